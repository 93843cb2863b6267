using System;

/// <summary>
/// Inlay slot type. id and mktp follow the ranges given in their existing comments.
/// </summary>
[Serializable]
public class cfg_client_general_tp_item
{
    /// <summary>
    /// 镶嵌物品类型
    /// </summary>
    public int itm;
    /// <summary>
    /// 功能名称
    /// </summary>
    public string fun = string.Empty;
    /// <summary>
    /// 与客户端装备类型一致
    /// </summary>
    public int tpid;
    /// <summary>
    /// 镶嵌位置索引：0开始，同装备位置索引顺序
    /// </summary>
    public int id;
    /// <summary>
    /// 交换类型：1道具-bag，2符石-holep
    /// </summary>
    public int mktp;
}
