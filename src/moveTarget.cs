/// <summary>
/// Plain data holder for an npcId, a monsterId and a finalMapId.
/// </summary>
public class moveTarget
{
    public int npcId;
    public int monsterId;
    public uint finalMapId;

    public moveTarget()
    {
    }
}
