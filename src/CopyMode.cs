/// <summary>
/// How a copy is shown while the player is in it.
/// </summary>
public enum CopyMode
{
    CLIENT_CITYWAR = 1,
}
