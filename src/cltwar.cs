/// <summary>
/// Holds cntleft and clan point fields; cntleft is set to -9999999 before the constructor runs, so
/// the static delegate already sees that value.
/// </summary>
public class cltwar
{
   public int cntleft = -9999999;
   public uint owner_clanid;
   public uint max_clanid;
   public uint max_clanpt;
   public uint self_clanpt;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public cltwar()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
