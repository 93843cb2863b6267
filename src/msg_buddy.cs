/// <summary>
/// online starts at -1, offline, until the server reports 0 for online.
/// </summary>
public class msg_buddy
{
    // 好友cid
    public uint fcid;
    // 在线情况离线-1在线0
    public int online = -1;
    // 等级
    public uint lvl;
    public uint flvl;
    public uint fexp;
    // 玩家职业
    public uint carr;
    // 玩家职业等级
    public uint carrlvl;
    // 玩家名字
    public string name;
    // 玩家性别
    public uint sex;
    // 玩家国家
    public uint camp;
    // 玩家杀敌数
    public uint kcnt;
    // 战力
    public uint combpt;
    // 是否可以加好友
    public bool isAddfriend;
    // 关系类型
    public uint type;
}

/// <summary>
/// Same fields as msg_buddy, kept as a separate type for another message.
/// </summary>
public class msg_buddy_plys : msg_buddy
{

}

public class msg_buddy_ol
{
    public uint fcid;
    // 状态
    public bool online;
}
