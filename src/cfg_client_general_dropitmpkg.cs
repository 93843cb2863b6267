/*
 * Groups dropped items under a drop package id dpid; each item carries a template id, count and
 * attribute constraint list.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_dropitmpkg
{
    public int dpid;
    /// <summary>
    /// Starts as an empty list when an instance is constructed.
    /// </summary>
    public List<cfg_client_general_dropitmpkg_itm> itm = new List<cfg_client_general_dropitmpkg_itm>();
}

[Serializable]
public class cfg_client_general_dropitmpkg_itm
{
    /// <summary>
    /// 怪物掉落道具编号
    /// </summary>
    public int tpid;
    /// <summary>
    /// 怪物掉落道具数量
    /// </summary>
    public int cnt;
    /// <summary>
    /// 属性约束集合
    /// </summary>
    public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
}
