using System;
using System.Collections.Generic;

/// <summary>
/// Skill ids for one career and camp pair. The list is created empty, so it is never null by
/// default.
/// </summary>
[Serializable]
public class cfg_client_general_cacheSkill
{
    /// <summary>
    /// 职业
    /// </summary>
    public int carr;
    /// <summary>
    /// 阵营
    /// </summary>
    public int camp;
    /// <summary>
    /// 技能id
    /// </summary>
    public List<int> skid = new List<int>();
}
