/*
 * Defines serializable records for link entries and position sets. cfg_client_general_links and
 * cfg_client_general_randpos each pair an int tp with a list. Each link and each pos carries a
 * check list of cfg_attchk_base. Constructors create every list empty and set every string to
 * string.Empty.
 */
using System.Collections.Generic;

[System.Serializable]
public class cfg_client_general_links
{
//超链接配置
    public int tp ;//1
    public List<cfg_client_general_link> link ;//m
    public cfg_client_general_links()
    {
        link = new List<cfg_client_general_link>() ;
    }
}

[System.Serializable]
public class cfg_client_general_link
{
//超链接配置
    public int id ;//1
    public int type ;//1
    public string operate ;//s
    public string title ;//s
    public string format ;//s
    public string desc ;//s
    /// <summary>
    /// Starts empty, so a link with no configured checks has an empty list rather than null.
    /// </summary>
    public List<cfg_attchk_base> check ;//m
    public cfg_client_general_link()
    {
        operate = string.Empty ;    
        title = string.Empty ;    
        format = string.Empty ;    
        desc = string.Empty ;    
        check = new List<cfg_attchk_base>() ;
    }
}

[System.Serializable]
public class cfg_client_general_randpos
{
//随机位置
    public int tp ;//1
    public List<cfg_client_general_auto> auto ;//m
    public cfg_client_general_randpos()
    {
        auto = new List<cfg_client_general_auto>() ;
    }
}

[System.Serializable]
public class cfg_client_general_auto
{
    public int id ;//1
    /// <summary>
    /// Each auto entry groups several positions under one id, and each position holds a mapid, x
    /// and y along with its own check list.
    /// </summary>
    public List<cfg_client_general_pos> pos ;//m
    public cfg_client_general_auto()
    {
        pos = new List<cfg_client_general_pos>() ;
    }
}

[System.Serializable]
public class cfg_client_general_pos
{
    public int mapid ;//1
    public int x ;//1
    public int y ;//1
    public List<cfg_attchk_base> check ;//m
    public int mid ;//1
    public int mlvl ;//1
    public cfg_client_general_pos()
    {
        check = new List<cfg_attchk_base>() ;    
    }
}
