/// <summary>
/// The kinds of the player's social lists (c2s_get_buddy's type).
/// </summary>
public static class socialType
{
    public const uint FRIEND = 1;
}
