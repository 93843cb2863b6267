/*
 * shield_dmg starts at -9999999, dpadd and hpadd are signed, and criatk stays null until assigned.
 */
using System.Collections.Generic;

public class msg_hpchange
{
   public int shield_dmg = -9999999;
   public int dpadd;
   public int hpadd;
   public bool die;
   public uint frm_iid;
   public uint sid;
   public uint hited;
   public List<uint> criatk;
   public bool dobdmg;
}
