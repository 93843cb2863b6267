/// <summary>
/// Where a skill effect plays: nowhere in particular (NONE), on the caster, on the target.
/// </summary>
public enum TargetType
{
    NONE,
    Self,
    Other,
}
