/// <summary>
/// Extends sell with mk_type; the sell constructor, including its delegate, runs before this
/// class's own delegate.
/// </summary>
public class market_data:sell
{
   public uint mk_type;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public market_data()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
