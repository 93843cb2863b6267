namespace Nordarix
{
    /// <summary>
    /// A character's mana as the skills spend it: the current mana is the role's (the player) or
    /// the attribute record's.
    /// </summary>
    public class Magic
    {
        private BaseController inst;

        public Magic(BaseController es)
        {
            inst = es;
        }

        public int currentmp
        {
            get
            {
                if (inst.components.attr == null || inst.components.attr.mBaseAttrib == null)
                {
                    return 0;
                }
                return inst.components.attr.mBaseAttrib.mp;
            }
        }
    }
}
