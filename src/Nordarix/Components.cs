namespace Nordarix
{
    /// <summary>
    /// The parts of a character in the scene: attributes, health, magic, skills, moving, the AI,
    /// the mount, the pets, the equipment models and (for a pet or mount) its master.
    /// </summary>
    public class Components
    {
        public AttributeInfo attr;
        public Health health;
        public Magic magic;
        public SkillMgr skillmgr;
        public Locomotor locomotor;
        public AImgr aiMgr;
        public Mount mount;
        public PetsManager petMgr;
        public EquipModelMgr equipModelMgr;
        public BaseController master;
    }
}
