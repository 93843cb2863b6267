using System.Collections.Generic;
using Cross;

/// <summary>
/// Number of times each worship NPC has been worshipped.
/// </summary>
public class msg_worship_wscnt //膜拜次数
{
    public uint id; //膜拜的NPC ID
    public uint cnt; //受膜拜次数
}
/// <summary>
/// One worship entry: who worshipped, when and which NPC.
/// </summary>
public class msg_worship_logs //膜拜记录
{
    public uint cid; //膜拜NPC玩家CID
    public uint tm;  //膜拜时间戳
    public uint wsid; //膜拜的NPC 对应表ID
    public string nm; //膜拜玩家的名字
}
/// <summary>
/// cid here hides the inherited msg_worship_logs.cid, so the base cid stays separate; -9999999
/// marks unsent fields.
/// </summary>
public class msg_worship_god:msg_worship_logs//金像信息
{
    public uint carr; //膜拜NPC玩家职业
    public uint sex; //膜拜NPC玩家性别
    public List<msg_eqp> eqp;     // NPC 武器衣服

    public uint cid; //金像玩家CID
    public List<EquipInfo>Eqps;// 玩家装备列表
    public int clanid = -9999999;//公会id
    public int expire = -9999999;//过期时间
    public string name = string.Empty;//玩家名字
    public int camp = -9999999;//玩家阵营
    public int carrlvl = -9999999;//玩家职业等级
}
