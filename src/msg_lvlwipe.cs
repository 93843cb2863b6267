/// <summary>
/// 扫荡返回内容
///</summary>
using System.Collections.Generic;

/// <summary>
/// Each wiped level adds a finish time to the msg_lvls fields.
/// </summary>
public class msg_lvlwipe_lvls:msg_lvls
{
    // 完成时间
    public uint fintm;

};

/// <summary>
/// 扫荡
/// </summary>
public class msg_lvlwipe
{
    // 最大的连续层数
    public uint maxcnt;

    // 内容
    public List<msg_lvlwipe_lvls> lvls;
};
