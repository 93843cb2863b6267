/// <summary>
/// Holds cid, sideid, kp, dc, pt and idx as unsigned values.
/// </summary>
public class msg_pvipinfo_board
{
   public uint cid;
   public uint sideid;
   public uint kp;
   public uint dc;
   public uint pt;
   public uint idx;
}
