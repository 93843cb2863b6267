/*
 * Holds a list of book-type entries, each pairing a kind_id with a list of integer values shown by
 * default.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_bookKind
{
    public List<cfg_client_general_booktp> booktp = new List<cfg_client_general_booktp>();
}

[Serializable]
public class cfg_client_general_booktp
{
    /// <summary>
    /// 元素
    /// </summary>
    public int kind_id;
    /// <summary>
    /// 默认显示
    /// </summary>
    public List<int> val = new List<int>();
}
