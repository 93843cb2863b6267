/*
 * Holds lvl and an itms list of itmsC entries, null until assigned.
 */
using System.Collections.Generic;

public class msg_rout
{
   public uint lvl;
   public List<itmsC> itms;
}
