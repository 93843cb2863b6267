/*
 * Holds getawd_cnt and a cards list of msg_cardgame_cards, null until assigned.
 */
using System.Collections.Generic;

public class msg_cardgame
{
   public uint getawd_cnt;
   public List<msg_cardgame_cards> cards;
}
