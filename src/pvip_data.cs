/*
 * Holds two parallel sets of fetch fields, one plain and one prefixed with blue, each made of a
 * uint id list and five counters. Both lists stay null unless assigned, and the constructor runs
 * the static delegate if it is set.
 */
using System.Collections.Generic;

public class pvip_data
{
   public List<uint> lmawd_ids;
   public uint dfetch;
   public uint ydfetch;
   public uint sdfetch;
   public uint newfetch;
   public uint specfetch;
   public List<uint> bluelmawd_ids;
   public uint bluedfetch;
   public uint blueydfetch;
   public uint bluesdfetch;
   public uint bluenewfetch;
   public uint bluespecfetch;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public pvip_data()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
