/// <summary>
/// Holds atk_clanid, def_clanid and cntleft, and the constructor passes the new object to the
/// static delegate if it is set.
/// </summary>
public class clcqwar
{
   public uint atk_clanid;
   public uint def_clanid;
   public uint cntleft;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public clcqwar()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
