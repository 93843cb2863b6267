/*
 * Per interface type tp, lists the items that may be placed for refining, each a tpid with an idx.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_refiningItem
{
    /// <summary>
    /// 界面类型
    /// </summary>
    public int tp;
    /// <summary>
    /// 精炼可放置道具list
    /// </summary>
    public List<cfg_client_general_refiningItem_item> item = new List<cfg_client_general_refiningItem_item>();
}

[Serializable]
public class cfg_client_general_refiningItem_item
{
    public int tpid;
    public int idx;
}
