/// <summary>
/// All three int fields start at -9999999, the value of constants_define.INT_MIN, before the
/// constructor's delegate runs; vip_data keeps a list of these records.
/// </summary>
public class level_data
{
   public int ltpid = -9999999;
   public int collect_cnt = -9999999;
   public int cnt = -9999999;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public level_data()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
