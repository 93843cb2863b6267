/// <summary>
/// Defines INT_MIN as -9999999, the initial value of many int fields in these records, and UINT_MIN
/// as 0.
/// </summary>
public class constants_define
{
   public const int INT_MIN = -9999999;
   public const uint UINT_MIN = 0;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public constants_define()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
