/// <summary>
/// Holds id, yb and end as unsigned values defaulting to 0.
/// </summary>
public class msg_yb_cost_rnk_pt_arr
{
    public uint id;
    public uint yb;
    public uint end;
}
