/*
 * Defines serializable records that nest attchk and cfgchk lists. An eqpattchk holds itemFilter
 * entries, each with a tp and both check lists. It also holds sell entries, which go through
 * n_match_1 to match_chk groups holding the same two kinds of list. Constructors create every list
 * empty and every string as string.Empty.
 */
using System.Collections.Generic;

[System.Serializable]
public class cfg_client_general_eqpattchk
{
// 装备属性效验
    public List<cfg_client_general_itemFilter> itemFilter ;//m
    public List<cfg_client_general_sell> sell ;//m
    public cfg_client_general_eqpattchk()
    {
        itemFilter = new List<cfg_client_general_itemFilter>() ;    
            this.sell = new List<cfg_client_general_sell>() ;
    }
}

[System.Serializable]
public class cfg_client_general_itemFilter
{
// 装备属性效验
public int tp ;//1
public List<cfg_client_general_attchk> attchk ;//m
public List<cfg_client_general_cfgchk> cfgchk ;//m
    public cfg_client_general_itemFilter()
    {
        attchk = new List<cfg_client_general_attchk>() ;    
        cfgchk = new List<cfg_client_general_cfgchk>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_cfgchk
{
public string name ;//s
/// <summary>
/// val is a list of ints, so one cfgchk can carry several values under one name and fun string.
/// </summary>
public List<int> val ;//m
public string fun ;//s
    public cfg_client_general_cfgchk()
    {
        name = string.Empty ;    
        val = new List<int>() ;    
        fun = string.Empty ;    
    }
}

[System.Serializable]
public class cfg_client_general_sell
{
// 属性范围判断
    public List<cfg_client_general_n_match_1> n_match_1 ;//m
    public cfg_client_general_sell()
    {
            this.n_match_1 = new List<cfg_client_general_n_match_1>() ;
    }
}

[System.Serializable]
public class cfg_client_general_n_match_1
{
    /// <summary>
    /// Each n_match_1 holds several match_chk groups, and each group repeats the attchk and cfgchk
    /// pair used by itemFilter.
    /// </summary>
    public List<cfg_client_general_match_chk> match_chk ;//m
    public cfg_client_general_n_match_1()
    {
        match_chk = new List<cfg_client_general_match_chk>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_match_chk
{
public List<cfg_client_general_attchk> attchk ;//m
public List<cfg_client_general_cfgchk> cfgchk ;//m
    public cfg_client_general_match_chk()
    {
        attchk = new List<cfg_client_general_attchk>() ;    
        cfgchk = new List<cfg_client_general_cfgchk>() ;    
    }
}
