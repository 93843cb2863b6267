/// <summary>
/// Where a skill's effect comes from.
/// </summary>
public enum EffectOrigin
{
}
