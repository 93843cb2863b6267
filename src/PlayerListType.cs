/// <summary>
/// The player lists of the friends' screen (its tabs Toggle_1..4: the request tab is 4).
/// </summary>
public enum PlayerListType
{
    IntoFriendApply = 4,
}
