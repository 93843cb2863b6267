/// <summary>
/// The player lists of the friends' screen.
/// </summary>
public enum PlayerListType
{
    IntoFriendApply = 1,
}
