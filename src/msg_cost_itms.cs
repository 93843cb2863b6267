/// <summary>
/// Id and count of one consumed item, listed in msg_eqp_forge_cost.modcnts.
/// </summary>
public class msg_cost_itms
{
    public uint id;
    public uint cnt;
}
