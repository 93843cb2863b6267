/// <summary>
/// The pk mode the player asks for (c2s_set_pk_state); the numbers are PK_STATE's.
/// </summary>
public enum PKState
{
    Frendly = 0,
    Team = 2,
    League = 3,
}
