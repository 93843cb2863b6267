/// <summary>
/// Holds a single pt value, and the constructor passes each new instance to the static delegate
/// when one is assigned.
/// </summary>
public class ainfo
{
   public uint pt;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public ainfo()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
