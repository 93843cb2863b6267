/// <summary>
/// Pairs tpid with can_trade_cnt; the constructor calls the static delegate when one is assigned.
/// </summary>
public class trade_to_cnt_data
{
   public uint tpid;
   public uint can_trade_cnt;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public trade_to_cnt_data()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
