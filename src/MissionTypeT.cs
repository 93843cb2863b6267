/// <summary>
/// The kinds of missions (the mission config's type).
/// </summary>
public enum MissionTypeT
{
    MTT_GUIDE_R = 3,
}
