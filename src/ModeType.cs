/// <summary>
/// The kind of a copy (level) as the server numbers it.
/// </summary>
public enum ModeType
{
    MST_PVE = 1,
    MST_PVE_TOWER = 2,
    MST_PVE_PersonalBOSS = 3,
    MST_PVE_Worship = 4,
}
