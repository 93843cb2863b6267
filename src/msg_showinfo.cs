/// <summary>
/// 玩家简要信息
///</summary>
using System.Collections.Generic;

/// <summary>
 /// 查看对方/ 自己信息 
/// </summary>
public class msg_showinfo
{
    
    // 用户cid
    public uint cid;
    
    // 等级
    public uint level;
    
    // 职业
    public uint carr;
    
    // 性别
    public uint sex;
    
    // 名称
    public string name = string.Empty;
    
    // 国家
    public uint camp;
    
    // 职业等级
    public uint carrlvl;

    // 装备列表
    public List<uint> eqp;
    
    // 装备教育
    public msg_edu_equip edu_equip = null;
    
    // 武器教育
    public msg_edu_weapon edu_weapon = null;
    
    // 翅膀教育
    public msg_edu_wing edu_wing = null;

    /// <summary>
    /// The edu fields start null and stay null when the server omits them, so readers must check
    /// them first.
    /// </summary>
    public msg_showinfo() { }
}
