/*
 * Per type tp, lists tables, each an id with description entries.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_vipDesc
{
    /// <summary>
    /// 类型
    /// </summary>
    public int tp;
    public List<cfg_client_general_table> table = new List<cfg_client_general_table>();
}
