/// <summary>
/// 教育传承
/// </summary>

/// <summary>
/// 宠物培养
/// </summary>
public class msg_edu_pet
{
    
    // 宠物id
    public uint id;
    
    // 传承线
    public uint line;
    
    // 传承线等级
    public uint line_lvl;
    
    // 是否激活当前
    public bool is_active;
}


/// <summary>
/// 宝宝
/// </summary>
public class msg_edu_baobao
{
    
    // id
    public uint id;
    // 传承线
    public uint line;
    // 传承线等级
    public uint line_lvl;
    // 是否激活当前
    public bool is_active;
}


/// <summary>
/// 武器教育
/// </summary>
public class msg_edu_weapon
{
    // id
    public uint id;

    // 传承线
    public uint line;
    
    // 传承线等级
    public uint line_lvl;
    
    // 是否激活当前
    public bool is_active;
}



/// <summary>
/// 装备教育
/// </summary>
public class msg_edu_equip
{
    // id
    public uint id;
    
    // 传承线
    public uint line;
    
    // 传承线等级
    public uint line_lvl;
    
    // 是否激活当前
    public bool is_active;
}


/// <summary>
/// 妖魂教育
/// </summary>
public class msg_edu_monster
{
    
    // id
    public uint id;
    
    // 传承线
    public uint line;
    
    // 传承线等级
    public uint line_lvl;
    
    // 是否激活当前
    public bool is_active;
}

/// <summary>
/// Same line and level layout as the other edu classes.
/// </summary>
public class msg_edu_wing
{
    
    // id
    public uint id;
    
    // 传承线
    public uint line;
    
    // 传承线等级
    public uint line_lvl;
    
    // 是否激活当前
    public bool is_active;
}

/// <summary>
/// Same layout again; keep fields in step so shared handling still works.
/// </summary>
public class msg_edu_GodWing
{
    
    // id
    public uint id;
    
    // 传承线
    public uint line;
    
    // 传承线等级
    public uint line_lvl;
    
    // 是否激活当前
    public bool is_active;
}
