/*
 * Holds day plus fetched and fetched_vip lists of uint, both null until assigned.
 */
using System.Collections.Generic;

public class msg_day_awd
{
   public uint day;
   public List<uint> fetched;
   public List<uint> fetched_vip;
}
