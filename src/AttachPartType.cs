/// <summary>
/// The bind points things are put in (the name is the bone's).
/// </summary>
public enum AttachPartType
{
    addon_righthand,
    addon_lefthand,
}
