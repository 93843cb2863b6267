/// <summary>
/// Values shared by the game's systems.
/// </summary>
public static class GameCommon
{
    /// <summary>
    /// The equip positions that an avatar of the client's general table (education line, ava pos)
    /// names: its appearance gear (cloak) and its clothes (coat).
    /// </summary>
    public enum EVEQUIP
    {
        CLOAK = 6,
        COAT = 3,
    }
}
