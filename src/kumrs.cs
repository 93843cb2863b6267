/*
 * Holds preptm, rndtm and an rndkpls list that stays null until assigned; the constructor calls
 * the static delegate.
 */
using System.Collections.Generic;

public class kumrs
{
   public uint preptm;
   public uint rndtm;
   public List<rndkpls> rndkpls;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public kumrs()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
