/*
 * Maps a career id to attribute entries, each naming one attribute string with a list of added
 * attribute strings.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_carrAtt
{
    /// <summary>
    /// 职业百分比设置
    /// </summary>
    public int id;
    public List<cfg_client_general_addAtt> addAtt = new List<cfg_client_general_addAtt>();
}

[Serializable]
public class cfg_client_general_addAtt
{
    public string att = string.Empty;
    public List<string> addAtts = new List<string>();
}
