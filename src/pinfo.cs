/// <summary>
/// Holds exp, expex, max_hp, max_mp, max_dp and att_pt; the constructor passes each instance to the
/// static delegate if one is set.
/// </summary>
public class pinfo
{
   public uint exp;
   public uint expex;
   public uint max_hp;
   public uint max_mp;
   public uint max_dp;
   public uint att_pt;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public pinfo()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
