/*
 * diff_lvl, fin_diff and besttm start at -9999999, and the achives list stays null until assigned.
 */
using System.Collections.Generic;

public class msg_ply_res
{
   public int diff_lvl = -9999999;
   public int fin_diff = -9999999;
   public int besttm = -9999999;
   public uint cid;
   public bool has_prz;
   public uint score;
   public List<uint> achives;
   public uint kmcnt;
}
