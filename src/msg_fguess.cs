/*
 * Holds curstrp, lvl, gid, bpt, ppt, opt and an ary list that is null until assigned.
 */
using System.Collections.Generic;

public class msg_fguess
{
   public uint curstrp;
   public uint lvl;
   public uint gid;
   public List<uint> ary;
   public uint bpt;
   public uint ppt;
   public uint opt;
}
