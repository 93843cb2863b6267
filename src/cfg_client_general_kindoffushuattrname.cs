/*
 * Lists attribute-name groups, each identified by an integer id and holding its attribute names as
 * strings.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_kindoffushuattrname
{
    /// <summary>
    /// 属性
    /// </summary>
    public List<cfg_client_general_kindoffushuattrname_type> type = new List<cfg_client_general_kindoffushuattrname_type>();
}

[Serializable]
public class cfg_client_general_kindoffushuattrname_type
{
    /// <summary>
    /// ID
    /// </summary>
    public int id;
    /// <summary>
    /// Attribute names for this id, empty until filled.
    /// </summary>
    public List<string> att = new List<string>();
}
