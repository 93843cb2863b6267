/*
 * Holds mon_id, mon_iid, respawn_tm and hp_per as unsigned values; the constructor calls the
 * static delegate if it is assigned.
 */
using System;
using Random = System.Random;

public class monC
{
   public uint mon_id;
   public uint mon_iid;
   public uint respawn_tm;
   public uint hp_per;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public monC()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
