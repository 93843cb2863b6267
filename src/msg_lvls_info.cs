/*
 * Extends msg_lvls; cntleft starts at -9999999, lastetm is a long, and diff_besttm stays null
 * until assigned.
 */
using System.Collections.Generic;

public class msg_lvls_info:msg_lvls
{
   public int cntleft = -9999999;
   public uint fin_diff;
   public uint fcnt;
   public uint besttm;
   public uint score;
   public long lastetm;
   public uint kmcnt;
   public List<msg_diff_besttm> diff_besttm;
}
