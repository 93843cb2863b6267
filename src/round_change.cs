/*
 * ghostcnt and preptm start at -9999999, cur_round and round_tm at 0, and winplycids stays null
 * unless the constructor's delegate or a caller assigns it.
 */
using System.Collections.Generic;

public class round_change
{
   public int ghostcnt = -9999999;
   public int preptm = -9999999;
   public List<uint> winplycids;
   public uint cur_round;
   public uint round_tm;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public round_change()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
