/*
 * Wraps a list of cfg_client_general_id records in a serializable container. Their constructors
 * set every string to string.Empty and create the tmchk list empty.
 */
using System.Collections.Generic;

[System.Serializable]
public class cfg_client_general_hide_all_ui
{
// 隐藏UI配置
    public List<cfg_client_general_id> id ;//m
    public cfg_client_general_hide_all_ui()
    {
            this.id = new List<cfg_client_general_id>() ;
    }
}

[System.Serializable]
public class cfg_client_general_id
{
public int tpid ;//1
public bool ischallengelvl ;//b
public int idx ;//1
public int skid ;//1
/// <summary>
/// id, min, max, needmis and carrlvl stay at 0 and ischallengelvl stays false unless they are set.
/// </summary>
public int id ;//
public int min ;//
public int max ;//
public int needmis ;//1
public string show_desc ;//s
public string over_tips ;//s
public string icon ;//s
public string word ;//s
public List<cfg_tmchk> tmchk ;//m
public int carrlvl ;//1
    public cfg_client_general_id()
    {
        show_desc = string.Empty ;    
        over_tips = string.Empty ;    
        icon = string.Empty ;    
        word = string.Empty ;    
        tmchk = new List<cfg_tmchk>() ;    
    }
}
