/*
 * Holds the list of recharge ingot amounts as plain integers.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_investYb
{
    /// <summary>
    /// 充值元宝
    /// </summary>
    public List<int> yb = new List<int>();
}
