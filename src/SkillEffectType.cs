/// <summary>
/// What a skill's settlement does to its target.
/// </summary>
public enum SkillEffectType
{
}
