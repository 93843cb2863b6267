/*
 * Holds winer and loser lists of msg_aply, both null until assigned.
 */
using System.Collections.Generic;

public class msg_aply_res
{
   public List<msg_aply> winer;
   public List<msg_aply> loser;
}
