/// <summary>
/// Holds sideid, clanlvl and clname; the constructor passes each new object to the static delegate
/// if one is set.
/// </summary>
public class sideclan
{
   public uint sideid;
   public uint clanlvl;
   public string clname;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public sideclan()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
