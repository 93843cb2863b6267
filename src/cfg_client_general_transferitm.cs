/*
 * Per career id, lists camp entries of type cfg_client_general_camp.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_transferitm
{
    /// <summary>
    /// 职业ID
    /// </summary>
    public int carr;
    public List<cfg_client_general_camp> camp = new List<cfg_client_general_camp>();
}
