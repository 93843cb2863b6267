using System.Collections.Generic;
using Cross;


/// <summary>
/// Boss 血量协议
/// </summary>
public class msg_buildhp
{
    /// <summary>
    /// Boss health grouped by map and then by monster.
    /// </summary>
    public uint clteid;     // 客户端id
    public List<mon_hp_pers_c> mon_hp_pers;
}

public class mon_hp_pers_c
{
    public uint mapid;      // 地图id
    public List<hp_pers_c> hp_pers;
}

public class hp_pers_c
{
    public uint mid;        // 怪物id
    /// <summary>
    /// Scaled 0 to 10000, so 2500 is 25 percent.
    /// </summary>
    public uint hp_per;     // 血量百分比(0-10000)
}
