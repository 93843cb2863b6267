/*
 * Extends cards_data with card fields. The cards list and lasttm are initialized before the base
 * constructor and its delegate run, while awd and eqp stay null.
 */
using System.Collections.Generic;

public class msg_cards : cards_data
{
   public string cardid;
   public string lasttm = string.Empty;
   public uint compare_etm;
   public uint compare_stm;
   public uint comparetp;
   public uint funcetm;
   public uint funcpar1;
   public uint funcstm;
   public uint functp;
   public uint maxcnt;
   public uint oldply;
   public uint tcyb;
   public List<string> cards = new List<string>();
   public List<msg_itm> awd;
   public List<msg_eqp> eqp;
   public uint num;
   public int st;
}
