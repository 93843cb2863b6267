/// <summary>
/// The kind of a buddy the player adds.
/// </summary>
public enum FriendType
{
    Friend = 1,
}
