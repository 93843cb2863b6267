/*
 * Holds a clanid and a pls list that stays null until assigned.
 */
using System.Collections.Generic;

public class msg_cclan_res
{
   public uint clanid;
   public List<pls> pls;
}
