/// <summary>
/// A skill's effects (the effect table by resource id): what plays, and when the hit lands
/// (HitTime, seconds after the cast).
/// </summary>
public class Skill
{
    public int id;
    public float HitTime;
    public SkillEffect[] data = new SkillEffect[0];
}
