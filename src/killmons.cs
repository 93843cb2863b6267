/*
 * Holds gid and a km list that stays null until assigned; the constructor runs the static delegate
 * if it is set.
 */
using System.Collections.Generic;

public class killmons
{
   public uint gid;
   public List<km> km;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public killmons()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
