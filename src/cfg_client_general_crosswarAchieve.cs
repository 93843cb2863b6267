/*
 * Wraps the list of grade entries, each with min and max score bounds.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_crosswarAchieve
{
    /// <summary>
    /// 段位
    /// </summary>
    public List<cfg_client_general_achieve> achieve = new List<cfg_client_general_achieve>();
}
