/// <summary>
/// Holds tpid and left_cnt, and is the base type of market_data, whose construction runs this
/// delegate first.
/// </summary>
public class sell
{
   public uint tpid;
   public uint left_cnt;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public sell()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
