/// <summary>
/// How a copy is shown while the player is in it: the client multi_level row's mode, which picks the copy's guide
/// (CopyGuidePanel._setLevelDesc: the city war's guide for mode 5).
/// </summary>
public enum CopyMode
{
    CLIENT_CITYWAR = 5,
}
