/*
 * Type of msg_recharge_info.awd, holding gold, bndyb, and item and eqp lists.
 */
using System.Collections.Generic;

public class msg_recharge_info_awd
{
   public uint gold;
   public uint bndyb;
   public List<ItemInfo> item;
   public List<ItemInfo> eqp;
}
