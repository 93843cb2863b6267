/// <summary>
/// costbuycnt starts at -9999999, while tp, cntleft and buycnt default to 0.
/// </summary>
public class msg_lvlshare
{
   public int costbuycnt = -9999999;
   public uint tp;
   public uint cntleft;
   public uint buycnt;
}
