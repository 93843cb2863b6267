/// <summary>
/// 别人查看记录战报
///</summary>
using System.Collections.Generic;
/// <summary>
/// Adds the viewed player's growth levels and equipment to the base record.
/// </summary>
public class msg_lvl_res_bfin:msg_lvl_res_info
{
    
    // 等级
    public uint level;
    
    // 护体等级
    public uint wpnflvl;
    
    // 装备强化总等级
    public uint eqpflvl;
    
    // 龙魂等级
    public uint stnlvl;
    
    // 装备
    public List<msg_remote_eqp> eqp;

}
