/*
 * Holds type, level, timing and amount fields; the itm and eqp lists and all four strings stay
 * null until assigned.
 */
using System.Collections.Generic;

public class msg_tpawds
{
   public uint tp;
   public uint functp;
   public uint uidbind;
   public uint lvl;
   public uint acttm;
   public uint fintm;
   public string name;
   public uint gld;
   public uint yb;
   public uint bndyb;
   public List<msg_itm> itm;
   public List<msg_eqp> eqp;
   public string desc;
   public string cardid;
}
