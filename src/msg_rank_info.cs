/// <summary>
/// Holds one flat record with many optional columns. The 35 int fields start at -9999999, the value
/// of constants_define.INT_MIN, so a field never assigned can be told apart from one set to 0. The
/// seven strings start empty, so reading one before assignment gives an empty string rather than
/// null. Only rnkv and isMon start at their type defaults.
/// </summary>
public class msg_rank_info
{
   public int svrid = -9999999;
   public int cid = -9999999;
   public int carr = -9999999;
   public int carrlvl = -9999999;
   public int sex = -9999999;
   public int vip = -9999999;
   public int camp = -9999999;
   public int man = -9999999;
   public int mlvl = -9999999;
   public int mcarr = -9999999;
   public int mcarrlvl = -9999999;
   public int woman = -9999999;
   public int wlvl = -9999999;
   public int wcarr = -9999999;
   public int wcarrlvl = -9999999;
   public int lvl = -9999999;
   public int resetlvl = -9999999;
   public int ltpid = -9999999;
   public int besttm = -9999999;
   public int tm = -9999999;
   public int clanid = -9999999;
   public int whid = -9999999;
   public int whtp = -9999999;
   public int whlv = -9999999;
   public int wexp = -9999999;
   public int pid = -9999999;
   public int plvl = -9999999;
   public int qual = -9999999;
   public int rari = -9999999;
   public int attper = -9999999;
   public int tpid = -9999999;
   public int itmid = -9999999;
   public int ipar = -9999999;
   public int level = -9999999;
   public int gold = -9999999;
   public uint rnkv;
   public bool isMon;
   public string svrnm = string.Empty;
   public string name = string.Empty;
   public string mnm = string.Empty;
   public string wnm = string.Empty;
   public string pname = string.Empty;
   public string par = string.Empty;
   public string url = string.Empty;
}
