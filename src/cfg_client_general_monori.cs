/*
 * Wraps one list of monster refresh entries of type cfg_client_general_mon.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_monori
{
    /// <summary>
    /// 描述怪物刷新的列表
    /// </summary>
    public List<cfg_client_general_mon> mon = new List<cfg_client_general_mon>();
}
