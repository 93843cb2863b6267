/// <summary>
/// Whether a friend is online, as the server numbers it.
/// </summary>
public enum PlayerOnlineState
{
    Offline = 0,
}
