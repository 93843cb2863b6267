/*
 * Holds ko, one winkpl and a losekpl list of rndkpls entries; both winkpl and losekpl stay null
 * until assigned.
 */
using System.Collections.Generic;

public class kumre
{
   public bool ko;
   public List<rndkpls> losekpl;
   public rndkpls winkpl;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public kumre()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
