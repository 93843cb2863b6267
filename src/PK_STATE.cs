/// <summary>
/// The player's pk mode as the server sends it (0 peace, 1 all, 2 team, 3 clan, 4 camp).
/// </summary>
public enum PK_STATE
{
    PK_STATE_ENEMY = 1,
    PK_STATE_ALLUSION = 2,
    PK_STATE_GUILD = 3,
    PK_STATE_CAMP = 4,
}
