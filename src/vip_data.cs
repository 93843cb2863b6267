/*
 * Holds nine unsigned counters, expire, and an lvlcnt list of level_data. The list stays null
 * unless the constructor's delegate or a caller assigns it.
 */
using System.Collections.Generic;

public class vip_data
{
   public uint trans;
   public uint ritm;
   public uint lot;
   public uint iawdcnt;
   public uint petracnt;
   public uint lmiscnt;
   public uint reset_attpt;
   public uint resetlvl;
   public uint respawn;
   public List<level_data> lvlcnt;
   public uint expire;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public vip_data()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
