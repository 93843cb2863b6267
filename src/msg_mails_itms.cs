using System.Collections.Generic;

/// <summary>
/// 物品列表
/// </summary>
public class msg_mails_itms
{
    // 元宝
    public uint bndyb;
    
    // 金钱
    public uint gld;
   
    // 道具列表
    public List<msg_mails_itm> itm;
   
    // 装备
    public List<msg_mails_eqp> eqp;

}
