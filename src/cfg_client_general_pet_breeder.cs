using System;
using System.Collections.Generic;

/// <summary>
/// Pet breeder band for a player grade within minlvl and maxlvl.
/// </summary>
[Serializable]
public class cfg_client_general_pet_breeder
{
    /// <summary>
    /// 玩家等级分类标准
    /// </summary>
    public int grade;
    /// <summary>
    /// 最低等级要求
    /// </summary>
    public int minlvl;
    /// <summary>
    /// 最高等级要求
    /// </summary>
    public int maxlvl;
    /// <summary>
    /// Pets for this band, starting as an empty list.
    /// </summary>
    public List<cfg_client_general_pet> pet = new List<cfg_client_general_pet>();
    /// <summary>
    /// 显示颜色
    /// </summary>
    public string color = string.Empty;
}
