/*
 * Holds an ordered list of task serial numbers as integers.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_dmisMis
{
    /// <summary>
    /// 任务序号
    /// </summary>
    public List<int> miss = new List<int>();
}
