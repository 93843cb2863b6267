/// <summary>
/// What is asked about a clan territory (its tp).
/// </summary>
public enum TERR_GET
{
    CLANTER_GET_L1 = 1,
}
