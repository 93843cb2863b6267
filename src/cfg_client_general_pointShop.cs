/*
 * Wraps the points-shop entries as a list of cfg_client_general_lvl records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_pointShop
{
    /// <summary>
    /// 积分商店
    /// </summary>
    public List<cfg_client_general_lvl> lvl = new List<cfg_client_general_lvl>();
}
