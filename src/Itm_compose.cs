using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plain data holder; fields are public and set directly by callers.
/// </summary>
public class Itm_compose
{


    /// <summary>
    /// 使用的物品列表
    /// </summary>
    public List<info_itemchk> itemchks;

    /// <summary>
    /// 合成结果
    /// </summary>
    public uint ComposeRepice;


    /// <summary>
    /// Template id for the craft, kept apart from the recipe id.
    /// </summary>
    public int ComposeTpid;

}
