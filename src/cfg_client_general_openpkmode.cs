/*
 * Lists per-map PK settings, each pairing a map tpid with a PK state value.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_openpkmode
{
    public List<cfg_client_general_openpkmode_lvl> lvl = new List<cfg_client_general_openpkmode_lvl>();
}

/// <summary>
/// A newly constructed entry's pk_state is -22222, not 0.
/// </summary>
[Serializable]
public class cfg_client_general_openpkmode_lvl
{
    /// <summary>
    /// 地图编号
    /// </summary>
    public int tpid;
    /// <summary>
    /// PK状态
    /// </summary>
    public int pk_state = -22222;
}
