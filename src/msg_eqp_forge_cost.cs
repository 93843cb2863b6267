/*
 * Gold, consumed item counts, removed item ids and frgcnt spent by one forge; msg_eqp_forge_batch
 * carries it.
 */
using System.Collections.Generic;

public class msg_eqp_forge_cost
{
    // 合成花费的金钱
    public uint gold;
   
    // 合成消耗的物品数量
    public List<msg_cost_itms> modcnts;
   
    // 合成移除的物品
    public List<uint> rmvids;
   
    // 合成消耗的强化符
    public uint frgcnt;

}
