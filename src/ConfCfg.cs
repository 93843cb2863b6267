/*
 * Serializable plain data classes that hold a client's general configuration as nested records: a
 * top-level entry holds lists or int-keyed dictionaries of smaller entries, which may hold lists
 * of their own. The classes have public fields and a constructor, and no other logic. Each
 * constructor sets its string fields to string.Empty and its collection and nested-object fields
 * to new empty instances, so a freshly constructed object has no null strings or collections,
 * while numbers start at 0 and flags at false. Several leaf types, such as the show, radio, miss
 * and time-check entries, are shared by more than one parent, so changing one of them changes
 * every parent that holds it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unlike the int idx of the other war confs, idx here is a string, and the constructor sets it to
/// empty so an unfilled entry reads as "" rather than null.
/// </summary>
[System.Serializable]
public class cfg_client_general_kfclanWarConf
{
    // 跨服家族战联赛
    public string idx;
    public int clanc;
    public cfg_client_general_kfclanWarConf()
    {
        idx = string.Empty;
    }
}

/// <summary>
/// Holds two separate coordinate pairs, x/y and img_x/img_y, beside the img name. Nothing here
/// relates the two pairs, and all four numbers are 0 until they are set.
/// </summary>
[System.Serializable]
public class cfg_client_general_WLWarConf
{
    public int idx;
    public string img;
    public int x;
    public int y;
    public int img_x;
    public int img_y;
    public cfg_client_general_WLWarConf()
    {
        img = string.Empty;
    }
}

/// <summary>
/// Only an int field, which already defaults to 0, so the constructor has nothing to set.
/// </summary>
[System.Serializable]
public class cfg_client_general_kfWLWarConf
{
    public int idx;
    public cfg_client_general_kfWLWarConf()
    {
    }
}

/// <summary>
/// Holds a list of camp entries. The same camp type is also held by the kill-monster rules, the
/// hfact config and the nob colour config, so changing its shape affects all four.
/// </summary>
[System.Serializable]
public class cfg_client_general_wuxun_eff_data
{
    // 武勋效果
    public List<cfg_client_general_camp> camp;
    public cfg_client_general_wuxun_eff_data()
    {
        camp = new List<cfg_client_general_camp>();
    }
}

/// <summary>
/// Wraps a list of show entries, the same element type that the npc name colour config holds.
/// </summary>
[System.Serializable]
public class cfg_client_general_monname_show_tp
{
    public List<cfg_client_general_show> show;
    public cfg_client_general_monname_show_tp()
    {
        show = new List<cfg_client_general_show>();
    }
}

/// <summary>
/// One entry can hold monster ids and npc ids under a single color string. Both lists start empty,
/// so either one may be left empty without a null check.
/// </summary>
[System.Serializable]
public class cfg_client_general_show
{
    public int id;
    public List<int> mon_id;
    public string color;
    public List<int> npc_id;
    public cfg_client_general_show()
    {
        mon_id = new List<int>();
        color = string.Empty;
        npc_id = new List<int>();
    }
}

[System.Serializable]
public class cfg_client_general_npcNameColor
{
    // npc颜色
    public List<cfg_client_general_show> show;
    public cfg_client_general_npcNameColor()
    {
        show = new List<cfg_client_general_show>();
    }
}

/// <summary>
/// tm and num are plain ints beside a list of article entries, and both stay 0 until set.
/// </summary>
[System.Serializable]
public class cfg_client_general_mistrack
{
    public int tm;
    public int num;
    public List<cfg_client_general_article> article;
    public cfg_client_general_mistrack()
    {
        article = new List<cfg_client_general_article>();
    }
}

/// <summary>
/// level_cnt_chk is spelled differently from LvlCntChk in the miss entry. Because Unity's
/// serializer matches public fields by name, each one is filled only under its own spelling, and
/// renaming either changes which data key it reads.
/// </summary>
[System.Serializable]
public class cfg_client_general_article
{
    public int id;
    public string desc;
    public int level_cnt_chk;
    public cfg_client_general_article()
    {
        desc = string.Empty;
    }
}

[System.Serializable]
public class cfg_client_general_recommend_kill_mon
{
    // 推荐杀怪规则
    public List<cfg_client_general_camp> camp;
    public cfg_client_general_recommend_kill_mon()
    {
        camp = new List<cfg_client_general_camp>();
    }
}

/// <summary>
/// Holds id entries, the same element type used by the skill experience cap config.
/// </summary>
[System.Serializable]
public class cfg_client_general_open_function
{
    // 根据功能id打开功能界面
    public List<cfg_client_general_id> id;
    public cfg_client_general_open_function()
    {
        id = new List<cfg_client_general_id>();
    }
}

/// <summary>
/// btnWord and btnWordl are two independent strings. tmchk uses the shared time-check entry type
/// that is also held by the hfact, act1, page, radio and miss entries.
/// </summary>
[System.Serializable]
public class cfg_client_general_kfactConf
{
    // 跨服活动
    public int sort;
    public int id;
    public int mode;
    public string type;
    public string btnWord;
    public string btnWordl;
    public string advertImg;
    public int day;
    public int daytype;
    public int actdataid;
    public List<cfg_tmchk> tmchk;
    public cfg_client_general_kfactConf()
    {
        type = string.Empty;
        btnWord = string.Empty;
        btnWordl = string.Empty;
        advertImg = string.Empty;
        tmchk = new List<cfg_tmchk>();
    }
}

/// <summary>
/// One monid maps to a list of tar entries, so a single monster can have several targets.
/// </summary>
[System.Serializable]
public class cfg_client_general_kfAutoKillMon
{
    public int monid;
    public List<cfg_client_general_tar> tar;
    public cfg_client_general_kfAutoKillMon()
    {
        tar = new List<cfg_client_general_tar>();
    }
}

/// <summary>
/// Each target pairs a camp value with a map id and an x/y point, and all four are 0 until set.
/// </summary>
[System.Serializable]
public class cfg_client_general_tar
{
    //自动查找目标
    public int camp;
    public int mapid;
    public int x;
    public int y;
    public cfg_client_general_tar()
    {
    }
}

/// <summary>
/// Holds only a list of time-check entries, with no other activity data.
/// </summary>
[System.Serializable]
public class cfg_client_general_hfacttmchk
{
    // 活动时间检查
    public List<cfg_tmchk> tmchk;
    public cfg_client_general_hfacttmchk()
    {
        tmchk = new List<cfg_tmchk>();
    }
}

/// <summary>
/// id is a list while isMultiId is a separate flag, and nothing here keeps the two in step. For
/// example, a list of three ids with isMultiId left false stays that way. Its five lists all start
/// empty.
/// </summary>
[System.Serializable]
public class cfg_client_general_hfactConf
{
    public int sort;
    public List<int> id;
    public bool isMultiId;
    public int mode;
    public string type;
    public string advertImg;
    public string btnimgday;
    public string btnimgname;
    public List<cfg_tmchk> tmchk;
    public List<cfg_client_general_camp> camp;
    public List<cfg_client_general_item_buy> item_buy;
    public List<cfg_client_general_item_add> item_add;
    public cfg_client_general_hfactConf()
    {
        id = new List<int>();
        type = string.Empty;
        advertImg = string.Empty;
        btnimgday = string.Empty;
        btnimgname = string.Empty;
        tmchk = new List<cfg_tmchk>();
        camp = new List<cfg_client_general_camp>();
        item_buy = new List<cfg_client_general_item_buy>();
        item_add = new List<cfg_client_general_item_add>();
    }
}

/// <summary>
/// Holds only a list of item template ids.
/// </summary>
[System.Serializable]
public class cfg_client_general_item_buy
{
    public List<int> tpids;
    public cfg_client_general_item_buy()
    {
        tpids = new List<int>();
    }
}

/// <summary>
/// Pairs one item template id with a func string, which starts empty.
/// </summary>
[System.Serializable]
public class cfg_client_general_item_add
{
    // 添加道具 领取道具功能
    public int tpid;
    public string func;
    public cfg_client_general_item_add()
    {
        func = string.Empty;
    }
}

/// <summary>
/// Shares sort, id, mode, type, isMultiId, advertImg and tmchk with the hfact config, adds btnWord,
/// and has none of the button image, camp or item fields.
/// </summary>
[System.Serializable]
public class cfg_client_general_act1Conf
{
    public int sort;
    public List<int> id;
    public int mode;
    public string type;
    public bool isMultiId;
    public string btnWord;
    public string advertImg;
    public List<cfg_tmchk> tmchk;
    public cfg_client_general_act1Conf()
    {
        id = new List<int>();
        type = string.Empty;
        btnWord = string.Empty;
        advertImg = string.Empty;
        tmchk = new List<cfg_tmchk>();
    }
}

/// <summary>
/// Heads a three-level nesting: this config holds pages, and each page holds radio and act entries.
/// </summary>
[System.Serializable]
public class cfg_client_general_actConf
{
    // 活动配置
    public int id;
    public List<cfg_client_general_page> page;
    public cfg_client_general_actConf()
    {
        page = new List<cfg_client_general_page>();
    }
}

/// <summary>
/// A page carries its own sort, mode, type and time checks beside its radio and act lists, and all
/// three lists start empty.
/// </summary>
[System.Serializable]
public class cfg_client_general_page
{
    public int sort;
    public int mode;
    public string type;
    public List<cfg_tmchk> tmchk;
    public List<cfg_client_general_radio> radio;
    public List<cfg_client_general_act> act;
    public cfg_client_general_page()
    {
        type = string.Empty;
        tmchk = new List<cfg_tmchk>();
        radio = new List<cfg_client_general_radio>();
        act = new List<cfg_client_general_act>();
    }
}

/// <summary>
/// Also held by the chainfo attchk config. Both imgword strings and btnSkin start empty, and attchk
/// and tmchk start as empty lists.
/// </summary>
[System.Serializable]
public class cfg_client_general_radio
{
    public string btnSkin;
    public string imgword_0;
    public string imgword_1;
    public int id;
    public List<cfg_client_general_attchk> attchk;
    public List<cfg_tmchk> tmchk;
    public cfg_client_general_radio()
    {
        btnSkin = string.Empty;
        imgword_0 = string.Empty;
        imgword_1 = string.Empty;
        attchk = new List<cfg_client_general_attchk>();
        tmchk = new List<cfg_tmchk>();
    }
}

/// <summary>
/// Only an int id, so the constructor has nothing to set.
/// </summary>
[System.Serializable]
public class cfg_client_general_act
{
    public int id;
    public cfg_client_general_act()
    {
    }
}

/// <summary>
/// A flat list of mission ids.
/// </summary>
[System.Serializable]
public class cfg_client_general_mis_no_remind
{
    public List<int> misids;
    public cfg_client_general_mis_no_remind()
    {
        misids = new List<int>();
    }
}

/// <summary>
/// An opid and a title, followed by a list of carr entries.
/// </summary>
[System.Serializable]
public class cfg_client_general_messenger_conf
{
    public int opid;
    public string title;
    public List<cfg_client_general_messenger_conf_carr> carr;
    public cfg_client_general_messenger_conf()
    {
        title = string.Empty;
        carr = new List<cfg_client_general_messenger_conf_carr>();
    }
}

/// <summary>
/// Each carr entry has its own id, a frmnm and two separate message strings, msg and msg2, all of
/// which start empty.
/// </summary>
[System.Serializable]
public class cfg_client_general_messenger_conf_carr
{
    public int id;
    public string frmnm;
    public string msg;
    public string msg2;
    public cfg_client_general_messenger_conf_carr()
    {
        frmnm = string.Empty;
        msg = string.Empty;
        msg2 = string.Empty;
    }
}

[System.Serializable]
public class cfg_client_general_nob_color
{
    public List<cfg_client_general_camp> camp;
    public cfg_client_general_nob_color()
    {
        camp = new List<cfg_client_general_camp>();
    }
}

[System.Serializable]
public class cfg_client_general_autogamelvl
{
    public int ltpid;
    public cfg_client_general_autogamelvl()
    {
    }
}

/// <summary>
/// An int-keyed dictionary of collision entries. Each entry also carries its own id, and nothing
/// here makes the key equal to that id.
/// </summary>
[System.Serializable]
public class cfg_client_general_cross_collision_dict : SerializableDictionary<int, cfg_client_general_cross_collision>
{
    public cfg_client_general_cross_collision_dict()
    {
    }
}

/// <summary>
/// start_ani and end_ani start empty, and up stays 0 until set.
/// </summary>
[System.Serializable]
public class cfg_client_general_cross_collision
{
    public int id;
    public string start_ani;
    public string end_ani;
    public int up;
    public cfg_client_general_cross_collision()
    {
        start_ani = string.Empty;
        end_ani = string.Empty;
    }
}

/// <summary>
/// Heads a four-level nesting: ltpid, then diff_lvl entries by id, then fin_check entries, then km
/// entries, each holding a mid and a cnt.
/// </summary>
[System.Serializable]
public class cfg_client_general_sp_vkm_lvl
{
    public int ltpid;
    public List<cfg_client_general_diff_lvl> diff_lvl;
    public cfg_client_general_sp_vkm_lvl()
    {
        diff_lvl = new List<cfg_client_general_diff_lvl>();
    }
}

[System.Serializable]
public class cfg_client_general_diff_lvl
{
    public int id;
    public List<cfg_client_general_fin_check> fin_check;
    public cfg_client_general_diff_lvl()
    {
        fin_check = new List<cfg_client_general_fin_check>();
    }
}

/// <summary>
/// Holds only a list of km entries, created in the constructor.
/// </summary>
[System.Serializable]
public class cfg_client_general_fin_check
{
    public List<cfg_client_general_km> km;

    public cfg_client_general_fin_check()
    {
        this.km = new List<cfg_client_general_km>();
    }
}

[System.Serializable]
public class cfg_client_general_km
{
    public int mid;
    public int cnt;
    public cfg_client_general_km()
    {
    }
}

/// <summary>
/// Five plain ints, all 0 after construction.
/// </summary>
[System.Serializable]
public class cfg_client_general_lvlupbk
{
    public int lvl;
    public int carr;
    public int bkid;
    public int bk_lvl;
    public int camp;
    public cfg_client_general_lvlupbk()
    {
    }
}

/// <summary>
/// Same shape as the self-learn config, a carr value with a list of skill ids, but it is a distinct
/// type, so data for one never fills the other.
/// </summary>
[System.Serializable]
public class cfg_client_general_autolearn
{
    public int carr;
    public List<int> skid;
    public cfg_client_general_autolearn()
    {
        skid = new List<int>();
    }
}

[System.Serializable]
public class cfg_client_general_selflearn
{
    public int carr;
    public List<int> skid;
    public cfg_client_general_selflearn()
    {
        skid = new List<int>();
    }
}

/// <summary>
/// Holds only a map id.
/// </summary>
[System.Serializable]
public class cfg_client_general_mapGuide
{
    public int mapid;
    public cfg_client_general_mapGuide()
    {
    }
}

/// <summary>
/// An id with a list of cur entries, so one id can hold several placements.
/// </summary>
[System.Serializable]
public class cfg_client_general_boss_pos
{
    public int id;
    public List<cfg_client_general_cur> cur;
    public cfg_client_general_boss_pos()
    {
        cur = new List<cfg_client_general_cur>();
    }
}

/// <summary>
/// Position and rotation are ints and scale is three floats. The constructor sets none of them, so
/// all seven start at 0, scale included.
/// </summary>
[System.Serializable]
public class cfg_client_general_cur
{
    public int posx;
    public int posy;
    public int rotX;
    public int rotY;
    public float scaleX;
    public float scaleY;
    public float scaleZ;
    public cfg_client_general_cur()
    {
    }
}

/// <summary>
/// Reuses the radio entry type held by activity pages.
/// </summary>
[System.Serializable]
public class cfg_client_general_mdlg_chainfo_attchk
{
    public List<cfg_client_general_radio> radio;
    public cfg_client_general_mdlg_chainfo_attchk()
    {
        radio = new List<cfg_client_general_radio>();
    }
}

/// <summary>
/// A map id maps to a list of tiles. Each tile holds an img name, a px/py position, and nameData
/// labels that carry their own x, y and color.
/// </summary>
[System.Serializable]
public class cfg_client_general_map_tile
{
    public int mapid;
    public List<cfg_client_general_tile> tile;
    public cfg_client_general_map_tile()
    {
        tile = new List<cfg_client_general_tile>();
    }
}

[System.Serializable]
public class cfg_client_general_tile
{
    // 地图瓦片
    public string img;
    public int px;
    public int py;
    public List<cfg_client_general_nameData> nameData;
    public cfg_client_general_tile()
    {
        img = string.Empty;
        nameData = new List<cfg_client_general_nameData>();
    }
}

[System.Serializable]
public class cfg_client_general_nameData
{
    public string name;
    public int x;
    public int y;
    public string color;
    public cfg_client_general_nameData()
    {
        name = string.Empty;
        color = string.Empty;
    }
}

/// <summary>
/// A list of ltpids shares one desc string.
/// </summary>
[System.Serializable]
public class cfg_client_general_lvlinfo
{
    public List<int> ltpids;
    public string desc;
    public cfg_client_general_lvlinfo()
    {
        ltpids = new List<int>();
        desc = string.Empty;
    }
}

/// <summary>
/// Unlike the no-complete and only-show configs, which keep miss entries in lists, this keeps them
/// in an int-keyed dictionary that is created in the constructor.
/// </summary>
[System.Serializable]
public class cfg_client_general_complete_mis_todo
{
    public cfg_client_general_miss_dict miss;
    public cfg_client_general_complete_mis_todo()
    {
        miss = new cfg_client_general_miss_dict();
    }
}

[System.Serializable]
public class cfg_client_general_miss_dict : SerializableDictionary<int, cfg_client_general_miss>
{
    public cfg_client_general_miss_dict()
    {
    }
}

/// <summary>
/// Shared by three holders. type, desc and tile start empty, tmchk starts as an empty list, and
/// misid, LvlCntChk and cnt stay 0 until set.
/// </summary>
[System.Serializable]
public class cfg_client_general_miss
{
    public int id;
    public string type;
    public string desc;
    public int misid;
    public string tile;
    public int LvlCntChk;
    public int cnt;
    public List<cfg_tmchk> tmchk;
    public cfg_client_general_miss()
    {
        type = string.Empty;
        desc = string.Empty;
        tile = string.Empty;
        tmchk = new List<cfg_tmchk>();
    }
}

/// <summary>
/// item and eqp are distinct types with identical shape, and both are created in the constructor,
/// so item.id and eqp.id can be read on a new instance without null checks.
/// </summary>
[System.Serializable]
public class cfg_client_general_need_hide_chat_market
{
    public cfg_client_general_need_hide_chat_market_item item;
    public cfg_client_general_eqp eqp;
    public cfg_client_general_need_hide_chat_market()
    {
        item = new cfg_client_general_need_hide_chat_market_item();
        eqp = new cfg_client_general_eqp();
    }
}

[System.Serializable]
public class cfg_client_general_need_hide_chat_market_item
{
    public List<int> id;
    public cfg_client_general_need_hide_chat_market_item()
    {
        id = new List<int>();
    }
}

[System.Serializable]
public class cfg_client_general_eqp
{
    public List<int> id;
    public cfg_client_general_eqp()
    {
        id = new List<int>();
    }
}

/// <summary>
/// Holds a list of mon entries.
/// </summary>
[System.Serializable]
public class cfg_client_general_monShadowEff
{
    public List<cfg_client_general_mon> mon;
    public cfg_client_general_monShadowEff()
    {
        mon = new List<cfg_client_general_mon>();
    }
}

/// <summary>
/// Holds a list of award entries, created in the constructor.
/// </summary>
[System.Serializable]
public class cfg_client_general_first_charge_awd
{
    public List<cfg_client_general_awd> awd;

    public cfg_client_general_first_charge_awd()
    {
        this.awd = new List<cfg_client_general_awd>();
    }
}

[System.Serializable]
public class cfg_client_general_no_comlete_mis
{
    public List<cfg_client_general_miss> miss;
    public cfg_client_general_no_comlete_mis()
    {
        miss = new List<cfg_client_general_miss>();
    }
}

/// <summary>
/// Each itm entry pairs an openid with a list of item template ids.
/// </summary>
[System.Serializable]
public class cfg_client_general_notifyWing
{
    // 通知属性翅膀
    public List<cfg_client_general_notifyWing_itm> itm;
    public cfg_client_general_notifyWing()
    {
        this.itm = new List<cfg_client_general_notifyWing_itm>();
    }
}

[System.Serializable]
public class cfg_client_general_notifyWing_itm
{
    public int openid;
    public List<int> tpids;
    public cfg_client_general_notifyWing_itm()
    {
        tpids = new List<int>();
    }
}

/// <summary>
/// Holds a list of map entries.
/// </summary>
[System.Serializable]
public class cfg_client_general_maplinkGoInfo
{
    public List<cfg_client_general_map> map;
    public cfg_client_general_maplinkGoInfo()
    {
        map = new List<cfg_client_general_map>();
    }
}


/// <summary>
/// Reuses the id entry type from the open-function config.
/// </summary>
[System.Serializable]
public class cfg_client_general_skexp_max
{
    public List<cfg_client_general_id> id;
    public cfg_client_general_skexp_max()
    {
        id = new List<cfg_client_general_id>();
    }
}

/// <summary>
/// Holds a list of the same miss entry type that is held by the complete-mission dictionary.
/// </summary>
[System.Serializable]
public class cfg_client_general_only_show_miss
{
    public List<cfg_client_general_miss> miss;
    public cfg_client_general_only_show_miss()
    {
        miss = new List<cfg_client_general_miss>();
    }
}

/// <summary>
/// Holds a list of wm entries.
/// </summary>
[System.Serializable]
public class cfg_client_general_autoToMap
{
    public List<cfg_client_general_wm> wm;
    public cfg_client_general_autoToMap()
    {
        wm = new List<cfg_client_general_wm>();
    }
}
/// <summary>
/// A tp value with a list of supervip tiers, each holding an rmb and a lvl int. Nothing here sorts
/// or checks the tiers.
/// </summary>
[System.Serializable]
public class cfg_client_general_supermember37
{
    // 超级会员
    public int tp;
    public List<cfg_client_general_supervip> supervip;
    public cfg_client_general_supermember37()
    {
        supervip = new List<cfg_client_general_supervip>();
    }
}

[System.Serializable]
public class cfg_client_general_supervip
{
    // 超级会员档次
    public int rmb;
    public int lvl;
    public cfg_client_general_supervip()
    {
    }
}

/// <summary>
/// Holds a list of level entries.
/// </summary>
[System.Serializable]
public class cfg_client_general_autoTolevel
{
    public List<cfg_client_general_level> level;
    public cfg_client_general_autoTolevel()
    {
        level = new List<cfg_client_general_level>();
    }
}

/// <summary>
/// Same shape and element type as the daily share config, but a distinct type.
/// </summary>
[System.Serializable]
public class cfg_client_general_FriendShareMis
{
    public List<cfg_client_general_mis> mis;
    public cfg_client_general_FriendShareMis()
    {
        mis = new List<cfg_client_general_mis>();
    }
}

[System.Serializable]
public class cfg_client_general_dayShareMis
{
    public List<cfg_client_general_mis> mis;
    public cfg_client_general_dayShareMis()
    {
        mis = new List<cfg_client_general_mis>();
    }
}
