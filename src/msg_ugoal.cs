/*
 * Holds an id and an awds list of msg_ugoal_awd, null until assigned.
 */
using System.Collections.Generic;

public class msg_ugoal
{
   public uint id;
   public List<msg_ugoal_awd> awds;
}
