/// <summary>
/// Pairs lvl with get_state; the constructor forwards each new instance to the static delegate when
/// one is assigned.
/// </summary>
public class fbvip_awd
{
   public uint lvl;
   public uint get_state;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public fbvip_awd()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
