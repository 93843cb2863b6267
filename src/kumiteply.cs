/// <summary>
/// Holds cid, combpt, lvl, stat and name; name stays null unless it is set, and the constructor
/// runs the static delegate.
/// </summary>
public class kumiteply
{
   public uint cid;
   public uint combpt;
   public uint lvl;
   public uint stat;
   public string name;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public kumiteply()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
