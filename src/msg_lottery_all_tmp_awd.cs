/*
 * Holds lolvl and a tmp_awd list of msg_lottery_tmp_awd, null until assigned.
 */
using System.Collections.Generic;

public class msg_lottery_all_tmp_awd
{
   public uint lolvl;
   public List<msg_lottery_tmp_awd> tmp_awd;
}
