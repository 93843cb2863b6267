/// <summary>
/// Pairs cid with rnk_idx, both unsigned and defaulting to 0.
/// </summary>
public class msg_ply_rnk_idx
{
   public uint cid;
   public uint rnk_idx;
}
