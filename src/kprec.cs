/// <summary>
/// Holds six unsigned counters; the constructor passes each new instance to the static delegate
/// when one is assigned.
/// </summary>
public class kprec
{
   public uint mkp;
   public uint kp;
   public uint ckp;
   public uint dc;
   public uint mdc;
   public uint ac;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public kprec()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
