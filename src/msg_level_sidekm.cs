/*
 * Holds sideid and a km list of msg_level_km entries, null until assigned.
 */
using System.Collections.Generic;

public class msg_level_sidekm
{
   public uint sideid;
   public List<msg_level_km> km;
}
