/*
 * Defines serializable configuration records that nest through lists. A root_level holds levels,
 * each with difficulty entries made of x/y nodes, and separate lvldiff entries whose difficulties
 * carry awd and item lists. Standalone containers such as single_level, zudui_level, multi_level,
 * marry_level, challenge_lvl, scriptdropitem and lvlbuff each wrap one list of their element type.
 * The types hold no logic and no shared state. Each constructor creates every list field empty and
 * sets every string field to string.Empty, so a freshly built object never has a null collection
 * or string; int and bool fields keep the language defaults unless noted.
 */
using System.Collections.Generic;

[System.Serializable]
public class cfg_client_general_root_level
{
//游戏根配置
    public int tp ;//1
    /// <summary>
    /// The level and lvldiff lists are independent. Nothing here links a level entry to a lvldiff
    /// entry, so any matching between them happens outside these classes.
    /// </summary>
    public List<cfg_client_general_level> level ;//m
    public List<cfg_client_general_lvldiff> lvldiff ;//m
    public cfg_client_general_root_level()
    {
        level = new List<cfg_client_general_level>() ;    
        lvldiff = new List<cfg_client_general_lvldiff>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_level
{
//游戏配置
public int tpid ;//1
/// <summary>
/// Each entry holds a diffid and its own node list, so a level with two difficulties carries two
/// separate lists of x/y points.
/// </summary>
public List<cfg_client_general_level_diff> diff ;//m
public int room ;//1
public string bg ;//s
public int levelid ;//1
/// <summary>
/// The constructor leaves mincarrlvl, maxcarrlvl and maxlvl at 0, and nothing here checks that min
/// is at most max, so the values are stored exactly as given.
/// </summary>
public int mincarrlvl ;//1
public int maxcarrlvl ;//1
public int maxlvl ;//1
    public cfg_client_general_level()
    {
        diff = new List<cfg_client_general_level_diff>() ;    
        bg = string.Empty ;    
    }
}

[System.Serializable]
public class cfg_client_general_level_diff
{
//游戏难度配置
public int diffid ;//1
public List<cfg_client_general_node> node ;//m
    public cfg_client_general_level_diff()
    {
        node = new List<cfg_client_general_node>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_node
{
//节点配置
public int x ;//1
public int y ;//1
}

[System.Serializable]
public class cfg_client_general_lvldiff
{
//游戏副本难度
public int id ;//1
public int hint ;//1
/// <summary>
/// Unlike cfg_client_general_level.diff, this list holds cfg_client_general_lvldiff_diff entries,
/// which carry rewards and items instead of nodes.
/// </summary>
public List<cfg_client_general_lvldiff_diff> diff ;//m
    public cfg_client_general_lvldiff()
    {
        diff = new List<cfg_client_general_lvldiff_diff>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_lvldiff_diff
{
//游戏副本难度
public int id ;//1
public List<cfg_client_general_awd> awd ;//m
public int isSGold ;//1
public int isSExp ;//1
public int isSMethod ;//1
/// <summary>
/// The constructor leaves this tExp at 0, while cfg_client_general_awd gives its own tExp a default
/// of -22222, so the two same-named fields start from different values.
/// </summary>
public int tExp ;//1
public List<cfg_client_general_item> item ;//m
    public cfg_client_general_lvldiff_diff()
    {
            this.awd = new List<cfg_client_general_awd>() ;
        item = new List<cfg_client_general_item>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_awd
{
//等级奖励
public int isSGold ;//1
public int isSExp ;//1
public int isSMethod ;//1
public int tExp ;//1
public List<cfg_client_general_awd_item> item ;//m
public List<cfg_client_general_attchk> attchk ;//m
public int pt ;//1
public int id ;//1
public int camp ;//1
public int carr ;//1
public int sex ;//1
    public cfg_client_general_awd()
    {
        // The default is -22222 instead of 0, so an awd whose tExp was never set reads -22222.
        tExp = -22222 ;    
        item = new List<cfg_client_general_awd_item>() ;    
        attchk = new List<cfg_client_general_attchk>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_awd_item
{
    //道具
    public int id ;//1
    public int cnt ;//1
    public int tpid ;//1
    public int pos ;//1
}

[System.Serializable]
public class cfg_client_general_item
{
//道具
public int id ;//1
public int cnt ;//1
public int itm ;//1
public string fun ;//s
public int tpid ;//1
    public cfg_client_general_item()
    {
        fun = string.Empty ;    
    }
}

[System.Serializable]
public class cfg_client_general_lvlbuff
{
//副本TipsBuff配置
    public int tp ;//1
    /// <summary>
    /// Holds the list elements and sits beside a plain int tp.
    /// </summary>
    public List<cfg_client_general_lvlbuff_lvl> lvlbuff_lvl ;//m
    public cfg_client_general_lvlbuff()
    {
        lvlbuff_lvl = new List<cfg_client_general_lvlbuff_lvl>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_scriptdropitem
{
// 剧情掉落物品配置
    public List<cfg_client_general_scriptdropitem_lvl> lvl ;//m
    public cfg_client_general_scriptdropitem()
    {
        lvl = new List<cfg_client_general_scriptdropitem_lvl>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_scriptdropitem_lvl
{
public int ltpid ;//1
public string desc ;//s
/// <summary>
/// Each ball repeats the ltpid and desc field names of its parent entry, but the two values are
/// stored separately.
/// </summary>
public List<cfg_client_general_ball> ball ;//m
    public cfg_client_general_scriptdropitem_lvl()
    {
        desc = string.Empty ;    
        ball = new List<cfg_client_general_ball>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_ball
{
    public int ltpid ;//1
    public string desc ;//s
    public cfg_client_general_ball()
    {
        desc = string.Empty ;    
    }
}

[System.Serializable]
public class cfg_client_general_challenge_lvl
{
    // 副本挑战
    public List<cfg_client_general_challenge_lvl_level> level ;//m
    public cfg_client_general_challenge_lvl()
    {
        level = new List<cfg_client_general_challenge_lvl_level>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_challenge_lvl_level
{
    public int id ;//1
    public int ltpid ;//1
}

[System.Serializable]
public class cfg_client_general_single_level
{
    // 单人拉镖
    public List<cfg_client_general_lvl> lvl ;//m
    public cfg_client_general_single_level()
    {
        lvl = new List<cfg_client_general_lvl>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_lvl
{
/// <summary>
/// ltpid is a list of ints here, while most other classes in this group store ltpid as a single
/// int.
/// </summary>
public List<int> ltpid ;//
public string desc ;//s
public List<cfg_client_general_attchk> attchk ;//
public int optm ;//1
public string operate ;//s
public int idx ;//1
public int min ;//1
public int max ;//1
public int val ;//1
public int lvl ;//1
public List<cfg_client_general_attachEffect> attachEffect ;//
public int id ;//1
public int mapid ;//1
public int mid ;//1
public int x ;//1
public int y ;//1
public int tx ;//1
public int ty ;//1
public string color ;//s
/// <summary>
/// pos is a list of ints, kept separate from the scalar x, y, tx and ty fields, and it starts
/// empty.
/// </summary>
public List<int> pos ;//1
public int tpid ;//1
public int att_id ;//1
    public cfg_client_general_lvl()
    {
        ltpid = new List<int>() ;    
        desc = string.Empty ;    
        attchk = new List<cfg_client_general_attchk>() ;    
        // optm defaults to -22222. The other ints in this class, such as min, max and val, stay at
        // 0.
        optm = -22222 ;    
        operate = string.Empty ;    
        attachEffect = new List<cfg_client_general_attachEffect>() ;    
        color = string.Empty ;    
        pos = new List<int>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_zudui_level
{
    // 自动组队
    public List<cfg_client_general_lvl> lvl ;//m
    public cfg_client_general_zudui_level()
    {
        lvl = new List<cfg_client_general_lvl>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_marry_level
{
    public List<cfg_client_general_marry_level_lvl> lvl ;//m
    public cfg_client_general_marry_level()
    {
        lvl = new List<cfg_client_general_marry_level_lvl>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_marry_level_lvl
{
public int ltpid ;//1
public string desc ;//s
public int diff ;//1
public int marrylvl ;//1
public int lvl ;//1
/// <summary>
/// The trailing underscore is needed because lock is a C# keyword. Here lock_ is a string, while
/// the fields with that name in multi_level_lvl and diff are ints.
/// </summary>
public string lock_ ;//s
public string unlock ;//s
public int stone ;//1
public int sweetpt ;//1
    public cfg_client_general_marry_level_lvl()
    {
        desc = string.Empty ;    
        lock_ = string.Empty ;    
        unlock = string.Empty ;    
    }
}

[System.Serializable]
public class cfg_client_general_multi_level
{
    // 多人副本
    public List<cfg_client_general_multi_level_lvl> lvl ;//m
    public cfg_client_general_multi_level()
    {
        lvl = new List<cfg_client_general_multi_level_lvl>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_multi_level_lvl
{
public int sort ;//1
public int mode ;//1
public string desc ;//s
/// <summary>
/// Each cfg_client_general_diff entry carries its own map, position, boss, drop and attchk data.
/// Like every list in this class, it is created empty.
/// </summary>
public List<cfg_client_general_diff> diff ;//
public List<int> ltpid ;//
public List<cfg_client_general_attchk> attchk ;//
public List<cfg_client_general_camp> camp ;//
public int pkstate ;//1
public int marryLtpid ;//1
public int lock_ ;//1
    public cfg_client_general_multi_level_lvl()
    {
        desc = string.Empty ;    
        diff = new List<cfg_client_general_diff>() ;    
        ltpid = new List<int>() ;    
        attchk = new List<cfg_client_general_attchk>() ;    
        camp = new List<cfg_client_general_camp>() ;    
        // pkstate defaults to -22222 here and also in cfg_client_general_diff, while marryLtpid
        // and lock_ stay at 0.
        pkstate = -22222 ;    
    }
}

[System.Serializable]
public class cfg_client_general_diff
{
public int lvl ;//1
public int mapid ;//1
public int x ;//1
public int y ;//1
/// <summary>
/// boss holds cfg_client_general_diff_boss objects, while boss_int_list below holds plain ints.
/// Both start empty and are kept independently.
/// </summary>
public List<cfg_client_general_diff_boss> boss ;//m
/// <summary>
/// drop and dropex use different item types: drop_itm carries only a tpid, while itm adds a desc
/// string.
/// </summary>
public List<cfg_client_general_drop> drop ;//m
public int misid ;//1
public int npcid ;//1
public List<int> boss_int_list ;//m
public int pkstate ;//1
public int showid ;//1
public int finalmap ;//1
public List<cfg_client_general_collect_mons> collect_mons ;//
public int base_exp ;//1
public int lock_ ;//1
public int goto_map ;//1
public List<cfg_client_general_attchk> attchk ;//
public List<cfg_client_general_dropex> dropex ;//
    public cfg_client_general_diff()
    {
        boss = new List<cfg_client_general_diff_boss>() ;    
        drop = new List<cfg_client_general_drop>() ;    
        boss_int_list = new List<int>() ;    
        pkstate = -22222 ;    
        collect_mons = new List<cfg_client_general_collect_mons>() ;    
        attchk = new List<cfg_client_general_attchk>() ;    
        dropex = new List<cfg_client_general_dropex>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_diff_boss
{
// 特定Boss掉落
public List<int> boss ;//m
public List<cfg_client_general_attchk> attchk ;//m
public List<cfg_client_general_mon> mon ;//
    public cfg_client_general_diff_boss()
    {
        boss = new List<int>() ;    
        attchk = new List<cfg_client_general_attchk>() ;    
        mon = new List<cfg_client_general_mon>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_drop
{
//只会掉落单个物品
public List<cfg_client_general_attchk> attchk ;//m
public List<cfg_client_general_drop_itm> itm ;//
    public cfg_client_general_drop()
    {
        attchk = new List<cfg_client_general_attchk>() ;    
            this.itm = new List<cfg_client_general_drop_itm>() ;
    }
}

[System.Serializable]
public class cfg_client_general_drop_itm
{
    public int tpid ;//1
}

[System.Serializable]
public class cfg_client_general_collect_mons
{
    // 收集点加入怪物
    public int mid ;//1
    public int x ;//1
    public int y ;//1
}

[System.Serializable]
public class cfg_client_general_dropex
{
//只会掉落单个物品(扩展接口)
public List<cfg_client_general_attchk> attchk ;//m
public List<cfg_client_general_itm> itm ;//
    public cfg_client_general_dropex()
    {
        attchk = new List<cfg_client_general_attchk>() ;    
            this.itm = new List<cfg_client_general_itm>() ;
    }
}

[System.Serializable]
public class cfg_client_general_itm
{
    public int tpid ;//1
    public string desc ;//s
    public cfg_client_general_itm()
    {
        desc = string.Empty ;    
    }
}

[System.Serializable]
public class cfg_client_general_win_awd
{
    public int ltpid ;//1
    /// <summary>
    /// Each win_awd_diff entry holds only ints (id, exp, meript, bndyb), all left at 0 by default.
    /// </summary>
    public List<cfg_client_general_win_awd_diff> diff ;//m
    public cfg_client_general_win_awd()
    {
        diff = new List<cfg_client_general_win_awd_diff>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_win_awd_diff
{
    public int id ;//1
    public int exp ;//1
    public int meript ;//1
    public int bndyb ;//1
}
