/// <summary>
/// Holds one record. Seven int fields start at -9999999, so an unset value can be told apart from
/// zero. The uint fields default to 0 and the strings to null before the constructor's delegate
/// runs.
/// </summary>
public class m_ply
{
   public int svrid = -9999999;
   public int pt = -9999999;
   public int tpt = -9999999;
   public int win = -9999999;
   public int lose = -9999999;
   public int fcnt = -9999999;
   public int tfcnt = -9999999;
   public uint cid;
   public string svrnm;
   public uint level;
   public uint carr;
   public uint carrlvl;
   public uint cwin;
   public uint crttm;
   public string name;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public m_ply()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
