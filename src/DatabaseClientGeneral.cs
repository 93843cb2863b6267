/*
 * Holds the client's general configuration tree in `data` and answers lookups against it for many
 * game systems: shared key/value settings, smithy UI, tasks, bosses, dungeons, world maps, skills,
 * activities and rich-text formatting. Most methods scan a list in `data` from the start and
 * return the first matching entry, or a sentinel (null, 0, -1, an empty string or a new empty
 * list) when nothing matches; dictionary-backed sections use TryGetValue instead. A few results
 * are built on first use and cached in fields (_cloakEquAvatarList, _cloakCoatAvatarList,
 * _cgoaldata, ActRecipe_compose), so they reflect `data` as it was at that first call. Several
 * methods also read global player or level state (PlayerManager.characterInfo,
 * GameDataManager.levelData), so their answers depend on the current character. Lists returned
 * straight from `data` are the config's own objects, so changes a caller makes to them affect
 * every later lookup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text.RegularExpressions;
using Cross;
using NetSocket.Request;

/// <summary>
/// A MonoBehaviour whose only real state is the parsed configuration in `data` plus a few lazily
/// built caches; every lookup reads whatever tree `data` holds when it is called.
/// </summary>
[Serializable]
public class DatabaseClientGeneral : MonoBehaviour
{
    /// <summary>
    /// Root of the general configuration. It is public so a loader can fill or replace it, but the
    /// lazy caches below are built only once and are not rebuilt if this reference changes.
    /// </summary>
    public cfg_client_general_root data;
    /// <summary>外形装备位置时装</summary>
    public List<uint> _cloakEquAvatarList;
    /// <summary>外形装备衣服位置时装</summary>
    public List<uint> _cloakCoatAvatarList;

    /// <summary>
    /// Creates an empty root and the ShowStnIndexs dictionary, so neither is null before any
    /// configuration has been loaded into them.
    /// </summary>
    public DatabaseClientGeneral()
    {
        data = new cfg_client_general_root();
        this.ShowStnIndexs = new Dictionary<uint, object>();
    }

    private string[] spMap;
    /// <summary>
    /// Cache for GetCgoals, filled on its first call and keyed by the goal id as a string; while
    /// null, the next GetCgoals call rebuilds it.
    /// </summary>
    protected Variant _cgoaldata;
    private Variant _typeRmis;
    private Variant _RmisType;
    public Dictionary<uint, object> ShowStnIndexs;

    /// <summary>通用配置数字int列表</summary>
    public List<int> GetCommonConfIntList(string id)
    {
        // Looks the key up in the shared common-config dictionary. A missing key gives null, which
        // callers can tell apart from a configured but empty list.
        cfg_client_general_cfg c = null;
        if (data.common.cfg.TryGetValue(id, out c))
        {
            return c.val_int_list;
        }
        return null;
    }

    /// <summary>通用配置int列表强制有值返回(无返回空表,有返回者是ref)</summary>
    public List<int> GetCommonConfIntListForce(string id)
    {
        // Returns the configured list itself when the key exists. Otherwise it returns a new empty
        // list on every call, so anything a caller adds to that fallback list is not stored
        // anywhere.
        List<int> v = GetCommonConfIntList(id);
        if (v == null)
            v = new List<int>();
        return v;
    }
    /// <summary>通用数字int列表中是否存在某个int值</summary>
    public bool HasCommonConfIntValue(string id, int value)
    {
        // A missing key and a list without the value both give false, so callers need no null
        // check.
        List<int> vs = GetCommonConfIntList(id);
        if (vs != null && vs.Contains(value)) return true;
        return false;
    }
    /// <summary>通用配置字符串列表</summary>
    public List<string> GetCommonConfStrList(string id)
    {
        // Same lookup as GetCommonConfIntList, but it reads the string-list field of the entry;
        // null means the key is absent.
        cfg_client_general_cfg c = null;
        if (data.common.cfg.TryGetValue(id, out c))
        {
            return c.val_str_list;
        }
        return null;
    }

    /// <summary>通用配置字符串列表强制有值返回(无返回空表,有返回者是ref)</summary>
    public List<string> GetCommonConfStrListForce(string id)
    {
        // Repeats the dictionary lookup instead of calling GetCommonConfStrList; a missing key
        // gives a new empty list each time, and a present key gives the shared config list.
        cfg_client_general_cfg c = null;
        if (data.common.cfg.TryGetValue(id, out c))
        {
            return c.val_str_list;
        }
        return new List<string>();
    }
    /// <summary>通用配置值</summary>
    public string GetCommonConf(string id)
    {
        // Returns the entry's raw `val` string as stored; only a missing key is turned into
        // string.Empty here.
        cfg_client_general_cfg c = null;
        if (data.common.cfg.TryGetValue(id, out c))
        {
            return c.val;
        }
        return string.Empty;
    }

    /// <summary>通用配置字符串列表强制有值返回(无返回空字符,有返回者是ref)</summary>
    public string GetCommonConfStrForce(string id)
    {
        // Prefers the int-list form of the entry and joins it with commas, e.g. [3, 5, 8] becomes
        // "3,5,8". A null list means the key is absent, so the plain value is not checked in that
        // case.
        List<int> v = GetCommonConfIntList(id);
        if (v == null)
            return string.Empty;
        // An entry that exists but has an empty int list falls through to its plain string value
        // instead.
        if (v.Count > 0)
        {
            string str = string.Empty;
            for (int i = 0; i < v.Count; i++)
            {
                // A comma goes before every element except the first, so no separator leads or
                // trails.
                if (i > 0)
                    str += ',';
                str += v[i];
            }
            return str;
        }
        // GetCommonConf hands back the stored `val`, which may itself be null, so it is mapped to
        // an empty string here.
        string cf = GetCommonConf(id);
        if (cf == null)
            return string.Empty;
        return cf;
    }

    /// <summary>通用配置值</summary>
    public int GetCommonConfInt(string id)
    {
        // A missing or empty value gives 0 without parsing.
        string val = GetCommonConf(id);
        if (string.IsNullOrEmpty(val))
        {
            return 0;
        }
        int result = 0;
        // TryParse leaves result at 0 on failure, so "12" gives 12 while a non-numeric value such
        // as "abc" also gives 0, just like a missing key.
        int.TryParse(val, out result);
        return result;
    }

    /// <summary>获取铁匠铺UI配置</summary>
    public List<cfg_client_general_tp_item> GetSmithyUIItms(int page, int tp = 0)
    {
        // Finds the first smithy page entry that has a matching page and also contains the wanted
        // tp. If a page entry has no such tp, the scan goes on to later entries with the same page
        // number.
        for (int i = 0; i < data.smithyui.Count; i++)
        {
            cfg_client_general_smithyui smithyui = data.smithyui[i];
            if (smithyui.page != page) continue;
            for (int j = 0; j < smithyui.tp.Count; j++)
            {
                cfg_client_general_tp item = smithyui.tp[j];
                if (item.tp != tp) continue;
                return item.item;
            }
        }
        return null;
    }
    /// <summary>获取铁匠铺UI地图的配置</summary>
    public List<cfg_client_general_tp> GetSmithyUIItmsByPage(int page)
    {
        // Only the first entry with the given page is used; its whole tp list comes back shared,
        // not copied.
        for (int i = 0; i < data.smithyui.Count; i++)
        {
            cfg_client_general_smithyui smithyui = data.smithyui[i];
            if (smithyui.page != page) continue;
            return smithyui.tp;
        }
        return null;
    }

    /// <summary>获取铁匠铺UI配置</summary>
    public string GetSmithyUIOther(int page, uint tpid)
    {
        // Searches the `other.item` list of every entry with the given page and returns the `fun`
        // string of the first item whose itm equals tpid.
        for (int i = 0; i < data.smithyui.Count; i++)
        {
            cfg_client_general_smithyui smithyui = data.smithyui[i];
            if (smithyui.page != page) continue;
            for (int j = 0; j < smithyui.other.item.Count; j++)
            {
                cfg_client_general_item item = smithyui.other.item[j];
                // tpid is cast to int for the comparison, so a value above int.MaxValue wraps to a
                // negative number before it is compared.
                if (item.itm != (int)tpid) continue;
                return item.fun;
            }
        }
        return string.Empty;
    }

    public List<cfg_client_general_item> Getfh_buyitem()
    {
        return data.fh_buyitem.item;
    }

    public List<int> getSmithyNeedBuyItem()
    {
        // Thin wrapper over the common int-list key for smithy items that must be bought; null
        // when that key is not configured.
        return GetCommonConfIntList("smithy_need_buy");
    }

    /// <summary>是否需要分享的任务</summary>
    public bool IsShareMisid(uint id)
    {
        // Searches the daily share list first and then the second daily list, so an id in either
        // one counts as a share task.
        for (int i = 0; i < data.dayShareMis.mis.Count; i++)
        {
            cfg_client_general_mis mis = data.dayShareMis.mis[i];
            if (mis.gmis == id) return true;
        }

        for (int i = 0; i < data.DayFaluntMis.mis.Count; i++)
        {
            cfg_client_general_mis mis = data.DayFaluntMis.mis[i];
            if (mis.gmis == id) return true;
        }
        return false;
    }

    /// <summary>竞技场技能配置</summary>
    public cfg_client_general_combptAllSkill GetCombptAllSkillConfByLvl(int lvl)
    {
        // First entry whose lvl equals the argument; levels are compared exactly, not as ranges.
        for (int i = 0; i < data.combptAllSkill.Count; i++)
        {
            cfg_client_general_combptAllSkill combptAllSkill = data.combptAllSkill[i];
            if (combptAllSkill.lvl == lvl)
            {
                return combptAllSkill;
            }
        }
        return null;
    }

    /// <summary>跨服战击杀Boss数请求tar</summary>
    public cfg_client_general_tar GetKfKillMonTarConf(uint monid, int campid)
    {
        // Matches the monster first and then the camp inside its tar list. If one monster entry
        // has no tar for the camp, later entries with the same monid are still searched.
        for (int i = 0; i < data.kfAutoKillMon.Count; i++)
        {
            cfg_client_general_kfAutoKillMon kfAutoKillMon = data.kfAutoKillMon[i];
            if (kfAutoKillMon.monid != monid) continue;
            for (int j = 0; j < kfAutoKillMon.tar.Count; j++)
            {
                cfg_client_general_tar tar = kfAutoKillMon.tar[j];
                if (tar.camp == campid)
                {
                    return tar;
                }
            }
        }
        return null;
    }

    /// <summary>世界掉落宝箱配置</summary>
    public List<cfg_client_general_worldDrop> GetWorldDropConf(int camp)
    {
        // A new list is built on each call, but its elements are the shared config objects.
        List<cfg_client_general_worldDrop> ret = new List<cfg_client_general_worldDrop>();
        for (int i = 0; i < data.worldDrop.Count; i++)
        {
            cfg_client_general_worldDrop world_drop = data.worldDrop[i];
            // An entry with camp 0 applies to every camp, so camp = 2 collects entries whose camp
            // is 0 or 2.
            if (world_drop.camp == 0 || world_drop.camp == camp)
                ret.Add(world_drop);
        }
        return ret;
    }

    /// <summary>client采集时间</summary>
    public int GetCollectMonTm(int mid)
    {
        cfg_client_general_collectMon collectMon;
        // Dictionary lookup keyed by the monster id; a monster that is not configured gets the
        // fixed default of 1000 returned below.
        if (data.collectMon.TryGetValue(mid, out collectMon))
        {
            return collectMon.tm;
        }
        return 1000;
    }

    /// <summary>链系统</summary>
    public List<cfg_client_general_ChainSystem_item> GetChainSystemConf()
    {
        // Returns the dictionary's ValueList view of the chain entries rather than the dictionary
        // itself.
        return data.ChainSystem.item.ValueList;
    }
    /// <summary>链等级</summary>
    public List<cfg_client_general_ChainLevelToColor_item> GetChainLevelToColorConf()
    {
        return data.ChainLevelToColor.item.ValueList;
    }
    /// <summary>合成材料</summary>
    public cfg_client_general_composeMaterial_itm_dict GetComposeMaterialConf()
    {
        return data.composeMaterial.itm;
    }

    /// <summary>章节配置</summary>
    public List<cfg_client_general_chapter> GetChapterConf()
    {
        return data.chapter;
    }

    /// <summary>自动拾取配置</summary>
    public List<int> GetAutoPickItems(string type)
    {
        // First autoPick entry whose type string matches exactly; null when the type is not
        // configured.
        for (int i = 0; i < data.autoPick.Count; i++)
        {
            cfg_client_general_autoPick ap = data.autoPick[i];
            if (ap.type == type)
            {
                return ap.tpid;
            }
        }
        return null;
    }

    /// <summary>获取物品、技能的 默认快捷键</summary>
    public List<int> GetShortcutKey(string type)
    {
        // Only the two literal types "items" and "skill" are recognised; any other string,
        // including null, gives null.
        if (type == "items")
        {
            return data.shortcutKeys.items.id;
        }
        else if (type == "skill")
        {
            return data.shortcutKeys.skill.id;
        }
        return null;
    }

    /// <summary>提升*，成长计划Client</summary>
    public cfg_client_general_education_dict GetEducationClient()
    {
        return data.education;
    }

    /// <summary>
    /// TryGetValue sets the out variable to null when the id is missing, so this returns null for
    /// unknown ids without a separate check.
    /// </summary>
    public cfg_client_general_education GetEducationById(int id)
    {
        cfg_client_general_education education;
        data.education.TryGetValue(id, out education);
        return education;
    }
    /// <summary>根据Id和线数获取配置，找不到为0</summary>
    public cfg_client_general_line GetEduConfByIdAndLine(uint id, uint line = 0)
    {
        cfg_client_general_education educonfig;
        // The education section is keyed by int, so the uint id is cast before the lookup.
        if (!data.education.TryGetValue((int)id, out educonfig))
        {
            return null;
        }
        for (int i = 0; i < educonfig.line.Count; i++)
        {
            cfg_client_general_line line_conf = educonfig.line[i];
            if (line_conf.line == line)
            {
                return line_conf;
            }
        }
        return null;
    }
    /// <summary> 获取该Id对应该线索的名字 </summary>
    public string GetEduLineName(uint id, uint line = 0)
    {
        // Turns a missing education id or line into an empty name, so callers can display the
        // result directly.
        cfg_client_general_line conf = GetEduConfByIdAndLine(id, line);
        if (conf == null) return string.Empty;
        return conf.name;
    }
    /// <summary>
    /// 通用,获取线索的名字
    /// </summary>
    public string GetEduLineName(cfg_client_general_education edu, uint line = 0)
    {
        // Overload for a caller that already holds the education entry, which avoids a second
        // dictionary lookup; it has the same empty-string fallbacks.
        if (edu == null) return string.Empty;
        for (int i = 0; i < edu.line.Count; i++)
        {
            cfg_client_general_line conf = edu.line[i];
            if (conf.line == line)
            {
                return conf.name;
            }
        }
        return string.Empty;
    }
    /// <summary> 提升*的实现类型，颜色 </summary>
    public cfg_client_general_edu_color GetEduColor(int tp, int sub_tp)
    {
        string type = string.Concat(tp, "_", sub_tp); // 1_101/1_表示域外(神域外)1为类型提升带是神域带1_101为类型_子类型 提升带 子提升带
        // The key is compared as an exact string, so tp = 1 with sub_tp = 0 looks for "1_0" and
        // never matches an entry typed just "1".
        for (int i = 0; i < data.edu_color.Count; i++)
        {
            cfg_client_general_edu_color conf = data.edu_color[i];
            if (conf.type == type) return conf;
        }
        return null;
    }
    /// <summary>
    /// 获取提升图标
    /// </summary>
    public uint GetEduIconImg(uint id)
    {
        cfg_client_general_line conf = GetEduConfByIdAndLine(id, 1);
        if (conf != null) return (uint)conf.iconid;
        return 0;

    }
    /// <summary>
    /// Returns the type of the first boxId group whose id list contains the given id; 0 when no
    /// group lists it.
    /// </summary>
    public uint GetBoxId(uint id)
    {
        for (int i = 0; i < data.boxId.Count; i++)
        {
            cfg_client_general_boxId boxId = data.boxId[i];
            if (boxId.id.Contains((int)id))
            {
                return (uint)boxId.type;
            }
        }
        return 0;
    }

    /// <summary>客户端外形配置表</summary>
    public List<cfg_client_general_fashion> GetFashionAchieves()
    {
        return data.fashion;
    }

    /// <summary>判断某成就是否是外形成就</summary>
    public bool IsFashionAchid(int achid)
    {
        // A linear scan over the fashion list, comparing each entry's id with the achievement id.
        for (int i = 0; i < data.fashion.Count; i++)
        {
            cfg_client_general_fashion fashion = data.fashion[i];
            if (achid == fashion.id) return true;
        }
        return false;
    }
    public object GetFashionParts(uint id)
    {
        return null;
    }
    /// <summary>
    /// Matches the carr first and then the camp id inside that carr's camp list; later entries with
    /// the same carr are searched if the first has no matching camp.
    /// </summary>
    public cfg_client_general_camp GetTransferItem(uint carr, uint campid)
    {
        for (int i = 0; i < data.transferitm.Count; i++)
        {
            cfg_client_general_transferitm transferitm = data.transferitm[i];
            if (transferitm.carr != carr) continue;
            for (int j = 0; j < transferitm.camp.Count; j++)
            {
                cfg_client_general_camp camp = transferitm.camp[j];
                if (camp.id == campid)
                {
                    return camp;
                }
            }
        }
        return null;
    }
    /// <summary>可提醒获取的物品</summary>
    public cfg_client_general_reminditm GetRemindItem(uint tpid)
    {
        // First reminder entry whose tpid equals the argument, or null.
        for (int i = 0; i < data.reminditm.Count; i++)
        {
            cfg_client_general_reminditm item = data.reminditm[i];
            if (item.tpid == tpid)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>特殊活动副本配置</summary>
    public cfg_client_general_diff_lvl getSpVkmLvlObj(uint ltpid, uint diff)
    {
        // Finds the special-activity level by ltpid, then the difficulty by its id. The overload
        // taking an s2c_enter_lvl_res runs the same search with values taken from the message.
        for (int i = 0; i < data.sp_vkm_lvl.Count; i++)
        {
            cfg_client_general_sp_vkm_lvl sp_vkm_lvl = data.sp_vkm_lvl[i];
            if (sp_vkm_lvl.ltpid != ltpid) continue;
            for (int j = 0; j < sp_vkm_lvl.diff_lvl.Count; j++)
            {
                cfg_client_general_diff_lvl diff_lvl = sp_vkm_lvl.diff_lvl[j];
                if (diff_lvl.id == diff)
                {
                    return diff_lvl;
                }
            }
        }
        return null;
    }

    /// <summary> 配置自动任务 </summary>
    public cfg_client_general_mis GetMisAction(int misid)
    {
        // Each configured mission group lists several mission ids; the first group whose misid
        // list contains the argument is returned.
        for (int i = 0; i < data.misaction.mis.Count; i++)
        {
            cfg_client_general_mis mis = data.misaction.mis[i];
            if (mis.misid.Contains(misid)) return mis;
        }
        return null;
    }

    /// <summary>
    /// Nests camp, then sex, then carr. A partial match at an outer level does not stop the scan,
    /// so later camp entries are still tried when an earlier one lacks the sex or carr.
    /// </summary>
    public List<int> GetClientVipAwd(int camp, int sex, int carr)
    {
        for (int i = 0; i < data.vipawd.Count; i++)
        {
            cfg_client_general_vipawd vip = data.vipawd[i];
            if (vip.camp != camp) continue;
            for (int j = 0; j < vip.sex.Count; j++)
            {
                cfg_client_general_sex vip_sex = vip.sex[j];
                if (vip_sex.sex != sex) continue;
                for (int k = 0; k < vip_sex.carr.Count; k++)
                {
                    cfg_client_general_sex_carr vip_carr = vip_sex.carr[k];
                    if (vip_carr.carr == carr)
                    {
                        return vip_carr.tpids;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>心法套装 </summary>
    public cfg_client_general_win_awd_diff GetWinAwd(int ltpid, int diff)
    {
        // The requested diff is 1-based while the configured ids are 0-based: diff = 3 matches the
        // entry with id 2.
        for (int i = 0; i < data.win_awd.Count; i++)
        {
            cfg_client_general_win_awd winAwd = data.win_awd[i];
            if (winAwd.ltpid != ltpid) continue;
            for (int j = 0; j < winAwd.diff.Count; j++)
            {
                cfg_client_general_win_awd_diff diff_conf = winAwd.diff[j];
                if (diff_conf.id == (diff - 1))
                {
                    return diff_conf;
                }
            }
        }
        return null;
    }

    /// <summary> 特殊状态触发提示 </summary>
    public bool IsNeedStateAddTip(int id)
    {
        // Only key presence is checked; the value stored under the id is not looked at.
        return data.stateAddTip.ContainsKey(id);
    }

    /// <summary>获取自动buff技能列表</summary>
    public List<cfg_client_general_skillbuff> get_buffSkill()
    {
        // Returns the shared auto-buff list; IsBuffSkill below scans the same list by sid.
        return data.auto_buff.skillbuff;
    }

    /// <summary>判断一个技能是不是自动buff技能</summary>
    public bool IsBuffSkill(int skillId)
    {
        for (int i = 0; i < data.auto_buff.skillbuff.Count; i++)
        {
            cfg_client_general_skillbuff skillbuff = data.auto_buff.skillbuff[i];
            if (skillbuff.sid == skillId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The first npcfun entry whose id equals npcid, or null.
    /// </summary>
    public cfg_client_general_npcfun GetNpcFunData(uint npcid)
    {
        for (int i = 0; i < data.npcfun.Count; i++)
        {
            cfg_client_general_npcfun npcfun = data.npcfun[i];
            if (npcfun.id == npcid)
            {
                return npcfun;
            }
        }
        return null;
    }

    /// <summary>
    /// Reads the only_show_miss section; GetOnlyShowMissObj further down runs the same kind of
    /// search over the no_comlete_mis section instead.
    /// </summary>
    public cfg_client_general_miss GetOnlnyShowMiss(int misid)
    {
        for (int i = 0; i < data.only_show_miss.miss.Count; i++)
        {
            cfg_client_general_miss miss = data.only_show_miss.miss[i];
            if (miss.misid == misid)
            {
                return miss;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the tpid of the showTip entry with the given id, or 0 when none matches.
    /// </summary>
    public int getLotteryUseItemId(int showTipId)
    {
        for (int i = 0; i < data.lottery.showTip.Count; i++)
        {
            cfg_client_general_showTip showTipConf = data.lottery.showTip[i];
            if (showTipConf.id == showTipId)
            {
                return showTipConf.tpid;
            }
        }
        return 0;
    }

    /// <summary>
    /// Compares each entry's tpid with the argument cast to int; null when nothing matches.
    /// </summary>
    public cfg_client_general_clkuseitem GetClkUseItemConf(uint tpid)
    {
        for (int i = 0; i < data.clkuseitem.Count; i++)
        {
            if (data.clkuseitem[i].tpid == (int)tpid)
            {
                return data.clkuseitem[i];
            }
        }
        return null;

    }

    /// <summary>外形装备位置可换时装</summary>
    public List<uint> getCloakEquAvatarList()
    {
        // Built once and then cached: later calls return the same list object, even if `data`
        // changes, and a caller that changes the returned list changes the cache.
        if (_cloakEquAvatarList == null)
        {
            _cloakEquAvatarList = new List<uint>();
            // Walks every education entry and every line inside it, collecting avatar ids whose
            // position is the cloak slot.
            List<cfg_client_general_education> confs = GetEducationClient().ValueList;
            for (int i = 0; i < confs.Count; i++)
            {
                cfg_client_general_education ec = confs[i];
                if (ec.id == 304)
                {
                    DebugTrace.Log("1");
                }
                if (ec.line.Count > 0)
                {
                    for (int j = 0; j < ec.line.Count; j++)
                    {
                        cfg_client_general_line linec = ec.line[j];
                        // When a line has cha entries, only they are examined and the line's own
                        // ava list is ignored; otherwise the line's ava list is used.
                        if (linec.cha.Count > 0)
                        {
                            for (int k = 0; k < linec.cha.Count; k++)
                            {
                                cfg_client_general_cha cha = linec.cha[k];
                                if (cha.ava.Count > 0)
                                {
                                    // Only the first ava of each cha is considered here, unlike
                                    // the coat collector, which looks at every ava.
                                    cfg_client_general_ava ava = cha.ava[0];
                                    // IndexOf keeps each id only once; this is a linear search per
                                    // candidate, which is fine for config-sized lists.
                                    if (ava.pos == (int)GameCommon.EVEQUIP.CLOAK && _cloakEquAvatarList.IndexOf((uint)ava.id) == -1)
                                    {
                                        _cloakEquAvatarList.Add((uint)ava.id);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (linec.ava.Count > 0)
                            {
                                // Fallback for lines without cha entries; again only the first ava
                                // is examined.
                                cfg_client_general_ava ava = linec.ava[0];
                                if (ava.pos == (int)GameCommon.EVEQUIP.CLOAK && _cloakEquAvatarList.IndexOf((uint)ava.id) == -1)
                                {
                                    _cloakEquAvatarList.Add((uint)ava.id);
                                }
                            }
                        }
                    }
                }
            }
        }
        return _cloakEquAvatarList;
    }

    /// <summary>外形装备衣服位置可换时装</summary>
    public List<uint> getCloakCoatAvatarList()
    {
        // Cached the same way as the cloak list, and it walks the same education → line → cha
        // structure but collects coat-slot ids.
        if (_cloakCoatAvatarList == null)
        {
            _cloakCoatAvatarList = new List<uint>();
            List<cfg_client_general_education> confs = GetEducationClient().ValueList;
            for (int i = 0; i < confs.Count; i++)
            {
                cfg_client_general_education ec = confs[i];
                if (ec.line.Count > 0)
                {
                    for (int j = 0; j < ec.line.Count; j++)
                    {
                        cfg_client_general_line linec = ec.line[j];
                        if (linec.cha.Count > 0)
                        {
                            for (int k = 0; k < linec.cha.Count; k++)
                            {
                                cfg_client_general_cha cha = linec.cha[k];
                                if (cha.ava.Count > 0)
                                {
                                    // Every ava of the cha is checked here, so one cha can add
                                    // several coat ids.
                                    for (int l = 0; l < cha.ava.Count; l++)
                                    {
                                        cfg_client_general_ava ava = cha.ava[l];
                                        if (ava.pos == (int)GameCommon.EVEQUIP.COAT && _cloakCoatAvatarList.IndexOf((uint)ava.id) == -1)
                                        {
                                            _cloakCoatAvatarList.Add((uint)ava.id);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (linec.ava.Count > 0)
                            {
                                // Lines without cha entries contribute all of their own ava
                                // entries that sit in the coat slot.
                                for (int l = 0; l < linec.ava.Count; l++)
                                {
                                    cfg_client_general_ava ava = linec.ava[l];
                                    if (ava.pos == (int)GameCommon.EVEQUIP.COAT && _cloakCoatAvatarList.IndexOf((uint)ava.id) == -1)
                                    {
                                        _cloakCoatAvatarList.Add((uint)ava.id);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return _cloakCoatAvatarList;
    }

    public uint GetEduTpid(uint id, uint line)
    {
        // Resolves the line through the shared CfgDatabase.clientGeneralConfig instance rather
        // than through this object's `data`, so it reads that instance's configuration.
        cfg_client_general_line confLine = CfgDatabase.clientGeneralConfig.GetEduConfByIdAndLine(id, line);
        if (confLine == null)
        {
            return 0;
        }
        // cha entries are tried in order, and the first whose condition passes and which has an
        // avatar supplies the id; the line's own first ava is used only when no cha yields one.
        if (confLine.cha.Count > 0)
        {
            for (int j = 0; j < confLine.cha.Count; j++)
            {
                cfg_client_general_cha confCha = confLine.cha[j];
                // A cha without conditions is treated as unconditional, and its first avatar wins
                // at once.
                if (confCha.attchk.Count <= 0 && confCha.ava.Count > 0)
                {
                    return (uint)confCha.ava[0].id;
                }
                // Only the first condition of a cha is checked, against the current character
                // through PlayerManager.chks.attchk.
                if (PlayerManager.chks.attchk(PlayerManager.characterInfo, confCha.attchk[0]))
                {
                    if (confCha.ava.Count > 0)
                    {
                        return (uint)confCha.ava[0].id;
                    }
                }
            }
        }

        // Fallback to the line-level avatar when the line has no cha entries or none of them
        // produced an id.
        if (confLine != null && confLine.ava.Count > 0)
        {
            return (uint)confLine.ava[0].id;
        }
        return 0;
    }

    public int GetRideObj(int id)
    {
        cfg_client_general_ride rideConf;
        // Dictionary lookup by ride id; an unknown id gives 0 rather than null.
        if (data.ride.TryGetValue(id, out rideConf))
        {
            return rideConf.obj;
        }
        return 0;
    }

    /// <summary>
    /// Returns the whole monster entry, while GetKfKillMonTarConf goes one level deeper to the
    /// camp-specific tar.
    /// </summary>
    public cfg_client_general_kfAutoKillMon GetKfKillMonConf(uint monid)
    {
        for (int i = 0; i < data.kfAutoKillMon.Count; i++)
        {
            cfg_client_general_kfAutoKillMon kfAutoKillMon = data.kfAutoKillMon[i];
            if (kfAutoKillMon.monid == monid)
            {
                return kfAutoKillMon;
            }
        }
        return null;
    }

    /// <summary>
    /// First permanentItems tp entry whose type string matches, or null.
    /// </summary>
    public cfg_client_general_tp get_permanentItems_by_type(string type)
    {
        for (int i = 0; i < data.permanentItems.tp.Count; i++)
        {
            cfg_client_general_tp tpConf = data.permanentItems.tp[i];
            if (tpConf.type == type) return tpConf;
        }
        return null;
    }

    /// <summary>
    /// The configured entry's tpid field is compared with the ltpid argument.
    /// </summary>
    public cfg_client_general_openpkmode_lvl GetOpenPKModeConf(int ltpid)
    {
        for (int i = 0; i < data.openpkmode.lvl.Count; i++)
        {
            cfg_client_general_openpkmode_lvl lvl = data.openpkmode.lvl[i];
            if(lvl.tpid == ltpid)
            {
                return lvl;
            }
        }
        return  null;
    }

    public bool IsThousand(string name)
    {
        // A missing thousand_Str key means no name is treated as per-thousand.
        List<string> thousand_Str = GetCommonConfStrList("thousand_Str");
        if(thousand_Str == null)
        {
            return false;
        }
        return thousand_Str.IndexOf(name) >= 0;
    }

    /// <summary>
    /// For a name listed in thousand_Str, val/10 keeps its fraction: val=125 gives 12.5. Other
    /// names return val unchanged; with no list configured the result is 0.
    /// </summary>
    public double ChangeThousandToHundred(string name, int val)
    {
        // Checked before the loop, so an unconfigured list returns 0 even for names that would
        // otherwise return val unchanged.
        List<string> thousand_Str = GetCommonConfStrList("thousand_Str");
        if (thousand_Str == null)
        {
            return 0;
        }
        double ret = 0;
        for (int i = 0; i < thousand_Str.Count; i++)
        {
            if (name == thousand_Str[i])
            {
                ret = val / 10.0;
                return ret;
            }
        }
        ret = val;
        return ret;
    }

    public bool IsRateAttrName(string name)
    {
        // Uses the list without a null check, so the rate_attr_name key has to exist in the common
        // config for this call to return.
        List<string> rate_attr_name = GetCommonConfStrList("rate_attr_name");
        return rate_attr_name.IndexOf(name) >= 0;
    }

    public bool IsNegativeAttrName(string name)
    {
        // Same precondition as IsRateAttrName, here on the negative_attr_name key.
        List<string> negative_attr_name = GetCommonConfStrList("negative_attr_name");
        return negative_attr_name.IndexOf(name) >= 0;
    }

    /// <summary>外功替换数值</summary>
    public int GetExattCombpt(int att, int grade = 1)
    {
        int cbpt = 0;
        return cbpt;
    }

    public List<cfg_client_general_combpt> GetCombptConf()
    {
        return data.combpt;
    }

    /// <summary>获取战斗力系数，-1代表没有配置</summary>
    public int GetCombpt(string attname)
    {
        // Returns the first configured coefficient for the attribute name, so a configured 0 is a
        // real value, distinct from the -1 "not configured" result.
        for (int i = 0; i < data.combpt.Count; i++)
        {
            cfg_client_general_combpt combpt = data.combpt[i];
            if (combpt.attname == attname)
            {
                return combpt.per;
            }
        }
        return -1;
    }

    /// <summary>权位对应颜色转换</summary>
    public string getNobilityColor(int camp, int lvl)
    {
        // Finds the camp first and then the exact nobility level, and wraps the configured color
        // in brackets: a color of "ff0000" comes back as "[ff0000]".
        for (int i = 0; i < data.nob_color.camp.Count; i++)
        {
            cfg_client_general_camp campConf = data.nob_color.camp[i];
            if (campConf.camp_id != camp) continue;
            for (int j = 0; j < campConf.lvl.Count; j++)
            {
                cfg_client_general_lvl lvlConf = campConf.lvl[j];
                if (lvlConf.lvl == lvl)
                {
                    return string.Format("[{0}]", lvlConf.color);
                }
            }
        }
        // When no camp or level matches, a fixed default color is returned, already in the same
        // bracketed form.
        return "[47e517]";
    }

    /// <summary>获取功能开启配置</summary>
    public cfg_client_general_open GetfunOpen(string id)
    {
        // First funOpen entry whose id string matches exactly, or null.
        for (int i = 0; i < data.funOpen.open.Count; i++)
        {
            cfg_client_general_open open = data.funOpen.open[i];
            if (open.id == id)
            {
                return open;
            }
        }
        return null;
    }

    /// <summary>
    /// Checks five common string lists in turn (att_sort, rate, negative, fixed, thousand) and
    /// returns true at the first list that contains the name. Each list is used without a null
    /// check, so each of these keys has to be configured.
    /// </summary>
    public bool IsAttField(string str)
    {
        List<string> ret = GetCommonConfStrList("att_sort");
        int index = ret.IndexOf(str);
        if (index >= 0)
            return true;

        ret = GetCommonConfStrList("rate_attr_name");
        index = ret.IndexOf(str);
        if (index >= 0)
            return true;

        ret = GetCommonConfStrList("negative_attr_name");
        index = ret.IndexOf(str);
        if (index >= 0)
            return true;

        ret = GetCommonConfStrList("fixed_attr_name");
        index = ret.IndexOf(str);
        if (index >= 0)
            return true;

        ret = GetCommonConfStrList("thousand_Str");
        index = ret.IndexOf(str);
        if (index >= 0)
            return true;
        return false;
    }

    public List<cfg_client_general_openui> GetOpenUiData()
    {
        return data.openui;
    }

    /// <summary>
    /// Returns the unlock level of the first openui entry with this name, and 0 when the list is
    /// missing or the name is not listed.
    /// </summary>
    public uint getLimitLvlByName(string name)
    {
        uint level = 0;
        List<cfg_client_general_openui> list = GetOpenUiData();
        if (list == null)
        {
            return level;
        }


        for (int i = 0; i < list.Count; i++)
        {
            cfg_client_general_openui openui = list[i];
            // string.Compare returning 0 is the equality test here, using its default
            // culture-sensitive comparison.
            if (string.Compare(openui.name, name) == 0)
            {
                level = (uint)openui.lvl;
                return level;
            }
        }

        return level;
    }

    /// <summary>
    /// Picks the first world-map entry available to the camp (group 0 means every camp) whose
    /// inclusive minlvl..maxlvl range holds lvl, e.g. lvl 30 matches a range 20..30.
    /// </summary>
    public cfg_client_general_wm getAutoMapByLvl(int camp, int lvl)
    {
        int i = 0;
        cfg_client_general_wm map = null;
        for (i = 0; i < data.autoToMap.wm.Count; i++)
        {
            map = data.autoToMap.wm[i];
            if (map.group == 0 || map.group == camp)
            {
                if (lvl >= map.minlvl && lvl <= map.maxlvl)
                {
                    return map;
                }
            }
        }
        // With no match a new entry is created on each call with only mapid set to 1; it is not
        // part of the config, and its other fields keep their defaults.
        cfg_client_general_wm m1 = new cfg_client_general_wm();
        m1.mapid = 1;
        return m1;
    }

    public List<cfg_client_general_lvl> GetSinglelvlInfos(int torpType = 0)
    {
        if (torpType == 0)
        {
            // torpType 0 selects the single-player list; any other value selects the team list.
            return data.single_level.lvl;
        }
        return data.zudui_level.lvl;
    }

    public List<int> GetSinglelvlInfoLtpids(int torpType, int lvl_index)
    {
        List<cfg_client_general_lvl> list = GetSinglelvlInfos(torpType);
        // A negative index or one past the end gives null instead of throwing.
        if (lvl_index < 0 || lvl_index >= list.Count)
        {
            return null;
        }
        return list[lvl_index].ltpid;
    }
    public cfg_client_general_lvl GetSinglelvlInfo(uint ltpid)
    {
        // Searches only the single-player list, returning the level group whose ltpid list
        // contains the given id.
        for (int i = 0; i < data.single_level.lvl.Count; i++)
        {
            cfg_client_general_lvl lvl_conf = data.single_level.lvl[i];
            if (lvl_conf.ltpid.IndexOf((int)ltpid) >= 0) return lvl_conf;
        }
        return null;
    }

    public cfg_client_general_miss GetOnlyShowMissObj(int misid)
    {
        // Reads no_comlete_mis, not only_show_miss, despite returning the same entry type as
        // GetOnlnyShowMiss.
        for (int i = 0; i < data.no_comlete_mis.miss.Count; i++)
        {
            cfg_client_general_miss miss = data.no_comlete_mis.miss[i];
            if (miss.misid == misid)
            {
                return miss;
            }
        }
        return null;
    }

    public cfg_client_general_level GetAutoToLevel(uint tpid)
    {
        // Compares each entry's levelid, not its tpid, with the argument.
        for (int i = 0; i < data.autoTolevel.level.Count; i++)
        {
            cfg_client_general_level level = data.autoTolevel.level[i];
            if (level.levelid == tpid)
            {
                return level;
            }
        }
        return null;
    }

    public Variant GetAutoMis()
    {
        return null;
    }

    private cfg_client_general_level get_level_level(int tpid)
    {
        // First entry of the level section with the given tpid; the two private helpers below
        // build on it.
        for (int i = 0; i < data.level.level.Count; i++)
        {
            cfg_client_general_level lvl = data.level.level[i];
            if (lvl.tpid == tpid)
            {
                return lvl;
            }
        }
        return null;
    }

    private cfg_client_general_level_diff get_level_level_diff(int tpid, int diffid)
    {
        // Resolves the level first, so an unknown tpid gives null before any difficulty is
        // searched.
        cfg_client_general_level lvl = get_level_level(tpid);
        if (lvl == null)
        {
            return null;
        }
        for (int i = 0; i < lvl.diff.Count; i++)
        {
            cfg_client_general_level_diff dif = lvl.diff[i];
            if (dif.diffid == diffid)
            {
                return dif;
            }
        }
        return null;
    }

    private Variant level_level_diff_to_variant(cfg_client_general_level_diff diff)
    {
        if (diff == null)
        {
            return null;
        }
        // Each node becomes a group holding "x" and "y", pushed in config order; a difficulty with
        // no nodes gives an empty Variant, not null.
        Variant v = new Variant();
        for (int i = 0; i < diff.node.Count; i++)
        {
            cfg_client_general_node node = diff.node[i];
            v.pushBack(APP.createGroup(new object[]
            {
                "x",
                node.x,
                "y",
                node.y
            }));
        }
        return v;
    }

    public Variant get_lvl_node(int tpid, int diff)
    {
        cfg_client_general_level lvl = get_level_level(tpid);
        if (lvl == null)
        {
            return null;
        }
        // An exact difficulty match is used directly when it exists.
        cfg_client_general_level_diff dff = get_level_level_diff(tpid, diff);
        if (dff != null)
        {
            return level_level_diff_to_variant(dff);
        }
        // Otherwise the highest configured difficulty below the requested one is used: with diffs
        // {1, 3, 5} and diff = 4 the nodes of diff 3 are returned.
        int maxDiff = 0;
        for (int i = 0; i < lvl.diff.Count; i++)
        {
            int currDiff = lvl.diff[i].diffid;
            // maxDiff starts at 0, so difficulties of 0 or below are never chosen here; with diff
            // = 1 and diffs {1, 3} already matched above, but with diff = 1 and only {2}
            // configured, it looks up diffid 0 and returns null unless 0 is configured.
            if (currDiff < diff && maxDiff < currDiff)
            {
                maxDiff = currDiff;
            }
        }
        return level_level_diff_to_variant(get_level_level_diff(tpid, maxDiff));
    }

    /// <summary>根据mapid获取地图限制配置</summary>
    public cfg_client_general_mapLimit GetMapLimit(uint mapid)
    {
        // First map-limit entry whose mapid matches, or null.
        for (int i = 0; i < data.mapLimit.Count; i++)
        {
            cfg_client_general_mapLimit limit = data.mapLimit[i];
            if (limit.mapid == mapid)
            {
                return limit;
            }
        }
        return null;
    }

    public uint get_itemId_byFeatures(string type)
    {
        // The first entry with a matching type settles the result: its first tpid is returned, or
        // 0 if its list is empty, and later entries of the same type are not consulted.
        for (int i = 0; i < data.features.Count; i++)
        {
            cfg_client_general_features fe = data.features[i];

            if (fe.type != type)
            {
                continue;
            }
            if (fe.tpid.Count > 0)
            {
                return (uint)fe.tpid[0];
            }
            return 0;
        }
        return 0;
    }

    public cfg_client_general_auto getRandPosConfById(int id)
    {
        // Linear search of the random-position entries by id.
        for (int i = 0; i < data.randpos.auto.Count; i++)
        {
            if (data.randpos.auto[i].id == id)
            {
                return data.randpos.auto[i];
            }
        }
        return null;
    }

    public cfg_client_general_map getWorldmapDropItem(int mapid)
    {
        cfg_client_general_map mapconf;
        // First map entry in the drop-item section whose id equals mapid, or null.
        for (int i = 0; i < data.mapdropitems.map.Count; i++)
        {
            mapconf = data.mapdropitems.map[i];
            if (mapconf.id == mapid)
            {
                return mapconf;
            }
        }
        return null;

    }

    /// <summary>佣兵排名领取奖励</summary>
    public List<int> GetClanLvlRmis(int id = 1)
    {
        // The id defaults to 1. An unknown id gives a new empty list rather than null, so callers
        // can iterate it directly.
        for (int i = 0; i < data.rmisClan.Count; i++)
        {
            cfg_client_general_rmisClan rmisClan = data.rmisClan[i];
            if (rmisClan.id == id)
            {
                return rmisClan.rmis;
            }
        }
        return new List<int>();
    }

    /// <summary>获取任务颜色配置</summary>
    public cfg_client_general_ColorSet taskColor
    {
        get
        {
            // Exposes the ColorSet section of the configuration directly, with no lookup and no
            // copy.
            return data.ColorSet;
        }
    }

    /// <summary>主界面的任务栏置顶配置表</summary>
    public cfg_client_general_misTrackShowLevel GetMisTrackShowLevel()
    {
        return data.misTrackShowLevel;
    }

    /// <summary>技能书装备配置</summary>
    public List<int> getBookListCampId(int bktype, int carr, int campId = -1)
    {
        // Book type 1 is keyed by camp and then carr, book type 2 by carr only. Any other book
        // type matches neither branch, so the scan moves on and can end with null.
        List<cfg_client_general_book> list = data.bookList.book;
        for (int i = 0; i < list.Count; ++i)
        {
            cfg_client_general_book srcData = list[i];
            if (srcData.bktype == bktype)
            {
                if (bktype == 1)
                {
                    List<cfg_client_general_camp> camps = srcData.camp;
                    for (int campIdx = 0; campIdx < camps.Count; campIdx++)
                    {
                        // campId defaults to -1, so a type-1 lookup without an explicit camp
                        // matches only a config entry whose camp_id is -1.
                        if (camps[campIdx].camp_id == campId)
                        {
                            List<cfg_client_general_camp_carr> carrs = camps[campIdx].carr;
                            for (int carrIdx = 0; carrIdx < carrs.Count; carrIdx++)
                            {
                                if (carrs[carrIdx].carr_id == carr)
                                {
                                    return carrs[carrIdx].bkid;
                                }
                            }
                        }
                    }
                }
                else if (bktype == 2)
                {
                    List<cfg_client_general_carr> carrs = srcData.carr;
                    for (int carrIdx = 0; carrIdx < carrs.Count; carrIdx++)
                    {
                        if (carrs[carrIdx].carr_id == carr)
                        {
                            return carrs[carrIdx].bkid;
                        }
                    }
                }
            }
        }
        return null;
    }

    /// <summary>技能书技能配置</summary>
    public List<cfg_client_general_id> GetBookSkillForIndex(int bkid, int index = -1)
    {
        // With index -1 the book's whole shared list is returned. With any other index a new
        // single-element list holding the matching skill is returned, and the search goes on to
        // later entries with the same bkid if this one lacks it.
        for (int i = 0; i < data.bookSkill.bk_skill.Count; ++i)
        {
            cfg_client_general_bk_skill srcData = data.bookSkill.bk_skill[i];
            if (srcData.bkid == bkid)
            {
                if (index == -1)
                {
                    return srcData.id;
                }
                else
                {
                    for (int j = 0; j < srcData.id.Count; j++)
                    {
                        cfg_client_general_id skid = srcData.id[j];
                        if (skid.idx == index)
                        {
                            List<cfg_client_general_id> retlist = new List<cfg_client_general_id>();
                            retlist.Add(skid);
                            return retlist;
                        }
                    }
                }
            }
        }
        return null;
    }
    /// <summary> 根据技能id和技能书id 获取技能索引 </summary>
    public int GetBookSkillIdx(int bkid, int skid)
    {
        // Reuses the index -1 form to get the full list, then returns the idx of the skill with
        // the given skid, or -1.
        List<cfg_client_general_id> skillConfList = GetBookSkillForIndex(bkid, -1);
        if (skillConfList != null)
        {
            for (int i = 0; i < skillConfList.Count; i++)
            {
                cfg_client_general_id skillConf = skillConfList[i];
                if (skillConf.skid == skid)
                {
                    return skillConf.idx;
                }
            }
        }
        return -1;
    }

    /// <summary>通过技能书ID获取技能书种类</summary>
    public int GetKindOfBuyBook(int tpid)
    {
        // Returns the kind_id of the first book-kind group whose val list contains the book tpid,
        // or 0.
        for (int i = 0; i < data.bookKind.booktp.Count; ++i)
        {
            cfg_client_general_booktp srcData = data.bookKind.booktp[i];
            if (srcData.val.Contains(tpid))
            {
                return srcData.kind_id;
            }
        }
        return 0;
    }

    /// <summary>技能ID通过配置返回技能书ID  for client gm</summary>
    public int GetBkidFromSkid(int skid)
    {
        // Scans every book's skill list, so the first book that contains the skill id wins; 0
        // means no book teaches it.
        for (int i = 0; i < data.bookSkill.bk_skill.Count; ++i)
        {
            cfg_client_general_bk_skill srcData = data.bookSkill.bk_skill[i];

            for (int j = 0; j < srcData.id.Count; ++j)
            {
                cfg_client_general_id id = srcData.id[j];
                if (id.skid == skid)
                {
                    return srcData.bkid;
                }
            }
        }
        return 0;
    }

    /// <summary>主动技能</summary>
    public List<int> GetManualSkill()
    {
        // The manual-skill id list is returned as stored.
        return data.skill.manualskill.ids;
    }

    public List<cfg_client_general_link> GetAutogameLinks()
    {
        return data.links.link;
    }

    /// <summary> 获取三界试炼难度数据 </summary>
    public cfg_client_general_npcLevel GetNpcLevelConf(uint ltpid)
    {
        // Matches the configured tpid against ltpid; GetNpcLevelData builds on this to reach the
        // npc-specific level entry.
        for (int i = 0; i < data.NPC.npcLevel.Count; i++)
        {
            cfg_client_general_npcLevel npcLevel = data.NPC.npcLevel[i];
            if (npcLevel.tpid == ltpid)
            {
                return npcLevel;
            }
        }
        return null;
    }

    /// <summary> 获取三界试炼难度数据 </summary>
    public cfg_client_general_npcLevel_level GetNpcLevelData(uint ltpid, int npcid)
    {
        // Two-step lookup: the level entry for ltpid, then the level inside it whose npcid
        // matches.
        cfg_client_general_npcLevel npcLevelConf = GetNpcLevelConf(ltpid);
        if (npcLevelConf == null)
        {
            return null;
        }
        for (int i = 0; i < npcLevelConf.level.Count; i++)
        {
            cfg_client_general_npcLevel_level level = npcLevelConf.level[i];
            if (level.npcid == npcid)
            {
                return level;
            }
        }
        return null;
    }

    /// <summary> 获取消息走马灯新lvlDir 的ltpid配置 </summary>
    public List<int> GetLvlDirIds()
    {
        // Thin wrapper over the common int-list key for the lvlDir level ids; null when unset.
        return GetCommonConfIntList("lvlDirlvlId");
    }

    /// <summary>
    /// 今日襄助的奖励次数 劵品
    /// </summary>
    public int GetDailyQual(int mid, int rid, int qual)
    {
        return qual;
    }

    /// <summary>主角职业、国家、性别 相关配置</summary>
    public int GetCurCarrDefaultNSkill(int carr)
    {
        // Each defaultNSkill entry is keyed by carr; -1 means that carr has no default normal
        // skill configured.
        for (int i = 0; i < data.defaultNSkill.skill.Count; ++i)
        {
            cfg_client_general_skill srcData = data.defaultNSkill.skill[i];
            if (srcData.carr == carr)
            {
                return srcData.sid;
            }
        }
        return -1;
    }

    /// <summary>主角职业、国家、性别 相关配置</summary>
    public int GetCurCarrAngerySkill(int carr)
    {
        // Reads angery_id from the same carr-keyed entries that GetCurCarrDefaultNSkill uses, with
        // the same -1 fallback.
        for (int i = 0; i < data.defaultNSkill.skill.Count; ++i)
        {
            cfg_client_general_skill srcData = data.defaultNSkill.skill[i];
            if (srcData.carr == carr)
            {
                return srcData.angery_id;
            }
        }
        return -1;
    }

    /// <summary>判断技能是否是普攻</summary>
    public bool isNormalSkill(int skillId)
    {
        // A skill counts as a normal attack only when it equals some entry's sid; angery_id values
        // are not checked.
        for (int i = 0; i < data.defaultNSkill.skill.Count; ++i)
        {
            cfg_client_general_skill srcData = data.defaultNSkill.skill[i];
            if (srcData.sid == skillId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>获取物品、技能的 默认快捷键</summary>
    public List<int> GetShortcutKeyIds(string type)
    {
        // Same two recognised types and null fallback as GetShortcutKey.
        if (type == "items")
        {
            return data.shortcutKeys.items.id;
        }
        else if (type == "skill")
        {
            return data.shortcutKeys.skill.id;
        }
        return null;
    }

    public List<int> GetCacheSKill(int carr, int camp)
    {
        // Both carr and camp have to match. An unmatched pair gives a new empty list, so callers
        // never see null.
        for (int i = 0; i < data.cacheSkill.Count; ++i)
        {
            cfg_client_general_cacheSkill cache = data.cacheSkill[i];
            if (cache.carr == carr && cache.camp == camp)
            {
                return cache.skid;
            }
        }
        return new List<int>();
    }

    /// <summary>强化武器特效</summary>
    public string GetStrongWpnEff(int carr, int stronglevel)
    {
        // The strengthen level has to match exactly; no range or nearest-level fallback is
        // applied.
        for (int i = 0; i < data.strongwpnEff.Count; i++)
        {
            cfg_client_general_strongwpnEff strongEff = data.strongwpnEff[i];
            if (strongEff.carr == carr && strongEff.level == stronglevel)
            {
                return strongEff.particlename;
            }
        }
        return string.Empty;
    }

    /// <summary>符石武器特效</summary>
    public string GetfushuWpnEff(int carr, int stronglevel)
    {
        // The stronglevel argument is compared with the entry's kind field, not a level field.
        for (int i = 0; i < data.fushuwpnEff.Count; i++)
        {
            cfg_client_general_fushuwpnEff fushuwpnEff = data.fushuwpnEff[i];
            if (fushuwpnEff.carr == carr && fushuwpnEff.kind == stronglevel)
            {
                return fushuwpnEff.particlename;
            }
        }
        return string.Empty;
    }

    public int GetModelDieffect(int modelId)
    {
        // Returns the death effect resource id for the model, or 0 when none is configured.
        for (int i = 0; i < data.modeldieeff.Count; ++i)
        {
            cfg_client_general_modeldieeff modeldieeff = data.modeldieeff[i];
            if (modeldieeff.modelid == modelId)
            {
                return modeldieeff.effresid;
            }
        }
        return 0;
    }

    public uint GetModelDieFadetm(int modelId)
    {
        // Model id 0 short-cuts to 0 without scanning the table.
        if (modelId == 0)
        {
            return 0;
        }
        for (int i = 0; i < data.modeldieFadetime.Count; ++i)
        {
            cfg_client_general_modeldieFadetime modeldieeff = data.modeldieFadetime[i];
            if (modeldieeff.modelid == modelId)
            {
                // The configured time is cast to uint on return.
                return (uint)modeldieeff.time;
            }
        }
        return 0;
    }

    public cfg_client_general_mon GetMonOriConf(uint mid)
    {
        // Each entry lists several monster ids; the uint mid is cast to int for the Contains test.
        for (int i = 0; i < data.monori.mon.Count; i++)
        {
            cfg_client_general_mon mon = data.monori.mon[i];
            if (mon.mid.Contains((int)mid))
            {
                return mon;
            }
        }
        return null;
    }
    public cfg_client_general_levelCombKPTitle GetlevelCombKPTitle(uint kpcnt)
    {
        // First title whose kpcnt equals the argument exactly, or null.
        for (int i = 0; i < data.levelCombKPTitle.Count; i++)
        {
            cfg_client_general_levelCombKPTitle title = data.levelCombKPTitle[i];
            if (title.kpcnt == kpcnt)
            {
                return title;
            }
        }
        return null;
    }
    /// <summary>通关奖励面板 </summary>
    public cfg_client_general_levelTitle GetlevelTitle(uint tpid)
    {
        // First levelTitle entry whose tpid matches, or null.
        for (int i = 0; i < data.levelTitle.Count; i++)
        {
            cfg_client_general_levelTitle mon = data.levelTitle[i];
            if (mon.tpid == tpid)
            {
                return mon;
            }
        }
        return null;
    }

    public cfg_client_general_miss GetCompleteMissToDo(uint id)
    {
        cfg_client_general_miss info;
        // TryGetValue leaves info null when the id is not configured, and that null is returned.
        data.complete_mis_todo.miss.TryGetValue((int)id, out info);
        return info;
    }

    /// <summary>
    /// 考虑到Boss的 模型是复用的
    /// 有两个问题
    /// 1.一个Boss模型的特效碰撞动态修改问题:(解决办法是把bosss的静态特效写在boss预设的特效数组里静态管理)
    /// 2.要动态的修改  碰撞节点
    /// </summary>
    public cfg_client_general_cross_collision GetCrossCollisionConf(int cross_id)
    {
        // Dictionary lookup by cross id; an unknown id gives null through the out parameter.
        cfg_client_general_cross_collision crossC;
        data.cross_collision.TryGetValue(cross_id, out crossC);
        return crossC;
    }

    /// <summary>宝箱模型ID</summary>
    public bool GetTreasureBoxModelIDs(int modelID)
    {
        // Despite the name this returns a flag: true when the model id is listed under the common
        // "treasurebox" key, and false when it is not listed or the key is absent.
        List<int> config = GetCommonConfIntList("treasurebox");
        if (config == null)
        {
            return false;
        }
        return config.Contains(modelID);
    }


    /// <summary>vip需要道具的id相同功能的物品在配置表里默认排在最前面</summary>
    public uint GetVipNeedItm()
    {
        // Only the first configured item is used; an empty list gives 0.
        if (data.vipNeedItm.itm.Count > 0)
        {
            return (uint)data.vipNeedItm.itm[0].tpid;
        }
        return 0;
    }

    /// <summary>在配置表中查找返回vip状态栏功能等级开放配置</summary>
    public cfg_client_general_vip getVipStateData(int lvl)
    {
        // First vipState entry whose lvl equals the argument exactly, or null.
        for (int i = 0; i < data.vipState.vip.Count; i++)
        {
            cfg_client_general_vip vip = data.vipState.vip[i];
            if (vip.lvl == lvl)
            {
                return vip;
            }
        }
        return null;
    }

    public List<cfg_client_general_selfboss_boss> SingleMapBossData()
    {
        return data.selfboss.boss;
    }

    public List<cfg_client_general_boss> NewSingleBossData()
    {
        // Reads the boss list of the first selfboss_old entry, so at least one such entry has to
        // be configured.
        return data.selfboss_old[0].boss;
    }

    /// <summary>
    /// 根据bossid 获取装备描述 <item desc="闪避+5%" bossid="1" item="@1003638" /> 
    /// 根据carr camp 
    /// </summary>
    public List<cfg_client_general_worldbossDrop_boss_item> getBossDesc2(int bossid, RoleInfo selfData)
    {
        // Keeps the items of the boss whose optional carr, camp and sex keys all match the role. A
        // key that is absent matches anyone: an item with only carr = 2 is shown to every carr-2
        // role whatever its camp or sex.
        List<cfg_client_general_worldbossDrop_boss_item> ret = new List<cfg_client_general_worldbossDrop_boss_item>();
        var boss2desc = data.worldbossDrop.boss;
        cfg_client_general_worldbossDrop_boss award;
        if (boss2desc.TryGetValue(bossid, out award))
        {
            for (int i = 0; i < award.item.Count; i++)
            {
                var item = award.item[i];
                if (item.ContainsKey("carr") && item.GetInt("carr") != selfData.carr)
                {
                    continue;
                }
                if (item.ContainsKey("camp") && item.GetInt("camp") != selfData.camp)
                {
                    continue;
                }
                if (item.ContainsKey("sex") && item.GetInt("sex") != selfData.sex)
                {
                    continue;
                }
                ret.Add(item);
            }
        }
        return ret;
    }

    /// <summary>
    /// Adapter that casts the uint monster id to int and delegates to getBossDesc2.
    /// </summary>
    public List<cfg_client_general_worldbossDrop_boss_item> GetBossAwds(uint mid, RoleInfo selfData)
    {
        return getBossDesc2((int)mid, selfData);
    }

    private Variant translateStr(string str)
    {
        string[] strlst = str.split(",");
        if (strlst.Length == 0)
        {
            return null;
        }
        Variant map = new Variant();
        return map;
    }

    /// <summary>根据type mapid mid 给boss复活死亡播报用的</summary>
    private string get_boss_desc_bytype(string type, uint mapid, uint mid)
    {
        // Three match modes: with both ids given, mid and one of the boss's maps must match; with
        // only mapid, any listed map matches; with only mid, the boss must have no maps
        // configured. With neither id given there is nothing to match, and an empty string is
        // returned.
        if (mapid == 0 && mid == 0)
        {
            return string.Empty;
        }
        for (int i = 0; i < data.broad_boss.boss.Count; i++)
        {
            // The type string separates revive ("born") from death ("die") broadcasts.
            cfg_client_general_broad_boss_boss boss = data.broad_boss.boss[i];
            if (boss.type != type)
            {
                continue;
            }

            if (mapid != 0 && mid != 0)
            {
                //只有bossmid和mapid对上才满足,从怪物死亡采集过来
                if (boss.mid > 0 && boss.mapid.Count > 0 && boss.mid == mid && boss.mapid.Contains((int)mapid))
                {
                    return boss.desc;
                }
            }
            else if (mapid != 0)
            {
                //只有mapid对上才满足,从传送过来的
                if (boss.mapid.Count > 0 && boss.mapid.Contains((int)mapid))
                {
                    return boss.desc;
                }
            }
            else
            {
                //只有bossmid对上才满足,从怪物死亡采集过来
                if (boss.mid > 0 && boss.mapid.Count <= 0 && boss.mid == mid)
                {
                    return boss.desc;
                }
            }
        }
        return string.Empty;
    }
    public string get_bossrevive_desc_bytpid(uint mid = 0, uint mapid = 0)
    {
        // The private helper takes mapid before mid, so the public argument order is swapped here.
        return get_boss_desc_bytype("born", mapid, mid);
    }

    /// <summary>
    /// 根据bossid 获取转生弹框类型 
    /// </summary>
    public cfg_client_general_worldboss_boss getWorldBossConfById(int bossid, RoleInfo selfData)
    {
        // Matches on the boss mid and returns the first entry.
        for (int i = 0; i < data.worldboss.boss.Count; i++)
        {
            cfg_client_general_worldboss_boss boss = data.worldboss.boss[i];
            if (boss.mid == bossid)
            {
                return boss;
            }
        }
        return null;
    }

    public List<cfg_client_general_worldboss_boss> getWorldBossConfByMapId(uint mpid, RoleInfo selfData)
    {
        // Collects every world-boss entry on the map into a new list, which is empty when none
        // match.
        List<cfg_client_general_worldboss_boss> conf = new List<cfg_client_general_worldboss_boss>();
        for (int i = 0; i < data.worldboss.boss.Count; i++)
        {
            cfg_client_general_worldboss_boss boss = data.worldboss.boss[i];
            if (boss.mapid == mpid)
            {
                conf.Add(boss);
            }
        }
        return conf;
    }

    public bool isLevelBoss(int bossid)
    {
        for (int i = 0; i < data.worldboss.boss.Count; i++)
        {
            cfg_client_general_worldboss_boss boss = data.worldboss.boss[i];
            // A boss counts as a level boss only when its ltpid is positive; getLtpidOfLevelBoss
            // returns that ltpid, or 0.
            if (boss.mid == bossid && boss.ltpid > 0)
            {
                return true;
            }
        }
        return false;
    }

    public int getLtpidOfLevelBoss(int bossid)
    {
        for (int i = 0; i < data.worldboss.boss.Count; i++)
        {
            cfg_client_general_worldboss_boss boss = data.worldboss.boss[i];
            if (boss.mid == bossid && boss.ltpid > 0)
            {
                return boss.ltpid;
            }
        }
        return 0;
    }

    /// <summary>
    /// 根据mapid ltpid diff  阵营获取Boss刷新显示到主界面的配置 
    /// </summary>
    public List<cfg_client_general_worldboss_boss> getWorldBossConfByLtpid(uint mapid, uint ltpid, uint diff, RoleInfo selfData)
    {
        // Requires mapid, ltpid and diff to match together. Entries with a positive camp are kept
        // only for the camp of PlayerManager.characterInfo, while camp 0 or below is kept for
        // everyone.
        List<cfg_client_general_worldboss_boss> conf = new List<cfg_client_general_worldboss_boss>();
        for (int i = 0; i < data.worldboss.boss.Count; i++)
        {
            cfg_client_general_worldboss_boss boss = data.worldboss.boss[i];
            if (boss.mapid == mapid && boss.ltpid == ltpid && boss.diff == diff)
            {
                if (boss.camp > 0)
                {
                    if (boss.camp == PlayerManager.characterInfo.camp)
                    {
                        conf.Add(boss);
                    }
                }
                else
                {
                    conf.Add(boss);
                }
            }
        }
        return conf;
    }

    /// <summary>
    /// 根据ltpid mid 和 职业 判断是否主界面显示Boss信息
    /// </summary>
    public bool NoteBossInfo(uint ltpid, uint mid, int carr)
    {
        for (int i = 0; i < data.worldboss.boss.Count; i++)
        {
            cfg_client_general_worldboss_boss boss = data.worldboss.boss[i];
            // Matches only on ltpid and mid; the carr argument is not compared.
            if (boss.ltpid == ltpid && boss.mid == mid)
            {
                return true;
            }
        }
        return false;
    }

    public bool is_need_broad(int tpid)
    {
        // True when some broadcast item has this tpid; get_broadstr_bytpid reads the text from the
        // same list.
        for (int i = 0; i < data.broad_items.itm.Count; i++)
        {
            cfg_client_general_itm item = data.broad_items.itm[i];
            if (item.tpid == tpid)
            {
                return true;
            }
        }
        return false;
    }
    public string get_broadstr_bytpid(int tpid)
    {
        for (int i = 0; i < data.broad_items.itm.Count; ++i)
        {
            cfg_client_general_itm item = data.broad_items.itm[i];
            if (item.tpid == tpid)
            {
                // desc is a key into the "chat" language pack, so the localised text is returned
                // rather than the raw config string.
                return SystemManager.database.GetLanguagePark("chat", item.desc);
            }
        }
        return string.Empty;
    }

    public List<int> GetNeedHideMarketChatArray()
    {
        // The item id list takes precedence; the equipment list is used only when the item list is
        // empty, and the two are never merged.
        List<int> hideChat = data.need_hide_chat_market.item.id;
        if (hideChat.Count > 0)
        {
            return hideChat;
        }
        hideChat = data.need_hide_chat_market.eqp.id;
        if (hideChat.Count > 0)
        {
            return hideChat;
        }
        return null;
    }
    /// <summary>自动学习配置</summary>
    public bool IsAutoLearn(uint carr, uint skid)
    {
        for (int i = 0; i < data.autolearn.Count; i++)
        {
            cfg_client_general_autolearn atoLearn = data.autolearn[i];
            // True when an autolearn entry for the carr lists the skill id.
            if (atoLearn.carr == carr && atoLearn.skid.Contains((int)skid))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>宠物繁殖师配置</summary>
    public cfg_client_general_pet_breeder GetPetBreederConf(uint lvl)
    {
        for (int i = 0; i < data.pet_breeder.Count; i++)
        {
            cfg_client_general_pet_breeder conf = data.pet_breeder[i];
            // Inclusive level range; the first entry that covers lvl wins, so overlapping ranges
            // resolve to the earlier entry.
            if (conf.minlvl <= lvl && lvl <= conf.maxlvl)
            {
                return conf;
            }
        }
        return null;
    }

    public cfg_client_general_pet_breeder GetPetBreederConfBygrade(uint grade)
    {
        for (int i = 0; i < data.pet_breeder.Count; i++)
        {
            cfg_client_general_pet_breeder conf = data.pet_breeder[i];
            // Exact match on grade instead of a level range.
            if (conf.grade == grade)
            {
                return conf;
            }
        }
        return null;
    }

    /// <summary>自动学习配置</summary>
    public bool IsSelfLearn(uint carr, uint skid)
    {
        for (int i = 0; i < data.selflearn.Count; i++)
        {
            cfg_client_general_selflearn selfLearn = data.selflearn[i];
            // Same test as IsAutoLearn, but against the selflearn table.
            if (selfLearn.carr == carr && selfLearn.skid.Contains((int)skid))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 技能学习面板底下按钮的更新
    /// </summary>
    /// <param name="carr"></param>
    /// <param name="camp"></param>
    /// <param name="lvl"></param>
    public cfg_client_general_lvlupbk GetLvlupBookdata(uint carr, uint camp, uint lvl)
    {
        // Keeps the highest threshold that does not exceed the level: with thresholds 10, 20 and
        // 30 for the same carr and camp, lvl 25 picks the 20 entry. Equal thresholds keep the
        // earlier entry because the test is strict.
        cfg_client_general_lvlupbk bkConf = null;
        for (int i = 0; i < data.lvlupbk.Count; i++)
        {
            cfg_client_general_lvlupbk conf = data.lvlupbk[i];
            if (conf.carr == carr && conf.camp == camp && lvl >= conf.lvl)
            {
                if (bkConf == null || bkConf.lvl < conf.lvl)
                {
                    bkConf = conf;
                }
            }
        }
        return bkConf;
    }

    public string get_bossdie_desc_bytpid(uint mid = 0, uint mapid = 0)
    {
        // Death broadcasts share the revive helper's matching; only the type string differs.
        return get_boss_desc_bytype("die", mapid, mid);
    }

    /// <summary>世界boss.</summary>
    public cfg_client_general_boss_pos GetWordBossPos(uint id)
    {
        for (int i = 0; i < data.boss_pos.Count; i++)
        {
            cfg_client_general_boss_pos pos = data.boss_pos[i];
            // First boss position entry whose id matches, or null.
            if (pos.id == id)
            {
                return pos;
            }
        }
        return null;
    }

    public cfg_client_general_multi_level GetMultilvlInfo(int camp = 1)
    {
        // Camp 0 gives null; any other camp returns the same multi_level section, since the camp
        // is not otherwise used here.
        if (camp == 0) return null;
        return data.multi_level;
    }

    public int GetMultilvlInfoLtpidByIndex(int index, int camp = 1)
    {
        if(camp == 0)
        {
            return 0;
        }
        // An index outside the lvl list gives 0 rather than throwing.
        if (index < 0 || index >= data.multi_level.lvl.Count)
        {
            return 0;
        }
        cfg_client_general_multi_level_lvl mulv = data.multi_level.lvl[index];
        // A level with several ltpids is indexed by camp starting at 1: ltpid [101, 201] with camp
        // 2 gives 201, while a single ltpid is shared by every camp.
        if (mulv.ltpid.Count > 1)
        {
            return mulv.ltpid[camp - 1];
        }
        return mulv.ltpid[0];
    }

    public cfg_client_general_multi_level_lvl GetMultilvlInfoLvlByIndex(int index)
    {
        // Bounds-checked access to one multi-level entry; null when the index is out of range.
        if (index < 0 || index >= data.multi_level.lvl.Count)
        {
            return null;
        }
        return data.multi_level.lvl[index];
    }

    /// <summary>阵营副本</summary>
    public cfg_client_general_multi_level_lvl GetSinisterZoneInfo(int fbid, int camp = 1)
    {
        // Resolves each level's ltpid for the camp, as in GetMultilvlInfoLtpidByIndex, and returns
        // the level whose resolved id equals fbid. Camp 0 gives null.
        if (camp == 0) return null;
        for (int i = 0; i < data.multi_level.lvl.Count; i++)
        {
            cfg_client_general_multi_level_lvl lvl = data.multi_level.lvl[i];
            int lid = 0;
            if (lvl.ltpid.Count > 1)
            {
                lid = lvl.ltpid[camp - 1];
            }
            else
            {
                lid = lvl.ltpid[0];
            }

            if (lid == fbid)
            {
                return lvl;
            }
        }
        return null;
    }

    /// <summary>阵营副本</summary>
    public int GetSinisterZoneLtpid(int fbid, int camp = 1)
    {
        // Same search as GetSinisterZoneInfo, but it returns the matched id itself (equal to
        // fbid), or 0 when nothing matches.
        if (camp == 0) return 0;
        for (int i = 0; i < data.multi_level.lvl.Count; i++)
        {
            cfg_client_general_multi_level_lvl lvl = data.multi_level.lvl[i];
            int lid = 0;
            if (lvl.ltpid.Count > 1)
            {
                lid = lvl.ltpid[camp - 1];
            }
            else
            {
                lid = lvl.ltpid[0];
            }

            if (lid == fbid)
            {
                return lid;
            }
        }
        return 0;
    }

    protected int sortMultilvl(Variant lvla, Variant lvlb)
    {
        // Comparator that orders multi-level Variants by ascending "sort" value, returning 0 for
        // equal values.
        int sorta = lvla["sort"]._int;
        int sortb = lvlb["sort"]._int;
        if (sorta > sortb)
        {
            return 1;
        }
        else if (sorta < sortb)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>多人副本</summary>
    public cfg_client_general_multi_level_lvl GetMultiLvlConf(int ltpid, int camp = 1)
    {
        // Unlike GetSinisterZoneInfo, camp 0 is allowed here and resolves every level through its
        // first ltpid.
        for (int i = 0; i < data.multi_level.lvl.Count; i++)
        {
            var lvl = data.multi_level.lvl[i];
            int lid = 0;
            if (lvl.ltpid.Count > 1 && camp != 0)
            {
                lid = lvl.ltpid[camp - 1];
            }
            else
            {
                lid = lvl.ltpid[0];
            }

            if (lid == ltpid)
            {
                return lvl;
            }
        }
        return null;
    }

    public List<cfg_client_general_diff> GetMultiLvlDiffListConfWithCamp(int ltpid, int camp)
    {
        // A level with camp sub-entries uses the diff list of the camp whose id matches (and gives
        // null if none does); a level without camp entries uses its shared diff list.
        cfg_client_general_multi_level_lvl lvl = GetMultiLvlConf(ltpid, camp);
        if (lvl == null)
        {
            return null;
        }
        List<cfg_client_general_diff> diffList = null;
        if (lvl.camp.Count > 0)
        {
            for (int i = 0; i < lvl.camp.Count; i++)
            {
                cfg_client_general_camp cpc = lvl.camp[i];
                if (cpc.id == camp)
                {
                    diffList = cpc.diff;
                    break;
                }
            }
        }
        else
        {
            diffList = lvl.diff;
        }
        return diffList;
    }

    public cfg_client_general_diff GetMultiLvlDiffConfWithCamp(int ltpid, int camp)
    {
        List<cfg_client_general_diff> diffList = GetMultiLvlDiffListConfWithCamp(ltpid, camp);
        if (diffList == null)
        {
            return null;
        }

        // Prefers the difficulty whose lvl equals the current difficulty in
        // GameDataManager.levelData, and falls back to the first configured difficulty otherwise.
        cfg_client_general_diff diffcfg = null;
        //先按照 配置的当前 满足的当前副本Tzltpid下的 玩家当前难度diff
        for (int i = 0; i < diffList.Count; i++)
        {
            var diff = diffList[i];
            // The test depends only on the current level id, not on the loop item, so outside
            // single-boss levels no difficulty is matched and the fallback is used.
            if (GUIManager.GetTreasure.FindInSingleBoss(GameDataManager.levelData.Curltpid))
            {
                if (diff.lvl == GameDataManager.levelData.current_diff)
                {
                    diffcfg = diff;
                    break;
                }
            }
        }
        //如果玩家diff找不到在匹配配置
        if (diffcfg == null)
        {
            diffcfg = diffList[0];
        }
        return diffcfg;
    }

    public bool IsMultiLvlConfBossWithCamp(int ltpid, int camp, int boss)
    {
        cfg_client_general_diff diff = GetMultiLvlDiffConfWithCamp(ltpid, camp);
        if (diff == null)
        {
            return false;
        }
        // The boss counts when it appears in the flat int list or in any of the nested boss
        // groups.
        if (diff.boss_int_list.Contains(boss))
        {
            return true;
        }
        for (int i = 0; i < diff.boss.Count; i++)
        {
            cfg_client_general_diff_boss diffBoss = diff.boss[i];
            if (diffBoss.boss.Contains(boss))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Overload for an already-resolved difficulty; it runs the same two checks without looking
    /// anything up again.
    /// </summary>
    public bool IsMultiLvlConfBossWithCamp(cfg_client_general_diff info, int boss)
    {
        if (info.boss_int_list.Contains(boss))
        {
            return true;
        }
        for (int i = 0; i < info.boss.Count; i++)
        {
            cfg_client_general_diff_boss diffBoss = info.boss[i];
            if (diffBoss.boss.Contains(boss))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True as soon as any listed boss matches; a null list gives false. The difficulty is resolved
    /// again for each boss checked.
    /// </summary>
    public bool IsMultiLvlConfBossWithCamp(int ltpid, int camp, List<int> bossList)
    {
        if (bossList == null)
        {
            return false;
        }

        for (int i = 0; i < bossList.Count; ++i)
        {
            if (IsMultiLvlConfBossWithCamp(ltpid, camp, bossList[i]))
            {
                return true;
            }
        }

        return false;
    }

    public bool IsMultiLvlConfBossWithCamp(cfg_client_general_diff info, List<int> bossList)
    {
        if (bossList == null)
        {
            return false;
        }

        // Same as the overload above, but against an already-resolved difficulty.
        for (int i = 0; i < bossList.Count; ++i)
        {
            if (IsMultiLvlConfBossWithCamp(info, bossList[i]))
            {
                return true;
            }
        }

        return false;
    }

    public cfg_client_general_camp GetMultiLvlCampConf(cfg_client_general_multi_level_lvl lvl, int camp = 1)
    {
        if (lvl == null)
        {
            return null;
        }

        // Matches camp_id, whereas GetMultiLvlDiffListConfWithCamp matches the camp entries' id
        // field.
        for (int i = 0; i < lvl.camp.Count; ++i)
        {
            cfg_client_general_camp campInfo = lvl.camp[i];
            if (campInfo.camp_id == camp)
                return campInfo;
        }

        return null;
    }

    /// <summary>
    /// Camp 0 collects only shared maps (group 0). Any other camp collects its own maps, plus the
    /// shared ones when isMid is true. Each selected map is converted to a Variant.
    /// </summary>
    public List<Variant> getWorldMapByCamp(int camp, bool isMid = true, bool isNotCamp = true)
    {
        var map = data.worldmap.wm;
        List<Variant> wmlist = new List<Variant>();
        for (int i = 0; i < map.Count; i++)
        {
            var worldmap = map[i];
            if (camp == 0)
            {
                if (worldmap.group == camp)
                {
                    wmlist.Add(cfg_root_base.ObjToVariant(worldmap, string.Empty));
                }
            }
            else if (worldmap.group == camp)
            {
                wmlist.Add(cfg_root_base.ObjToVariant(worldmap, string.Empty));
            }
            else if (worldmap.group == 0)
            {
                if (isMid)
                    wmlist.Add(cfg_root_base.ObjToVariant(worldmap, string.Empty));
            }
        }
        // When isNotCamp is set, maps listed under the common key not_camp_map are added too, as
        // long as their group differs from the camp.
        List<int> campIdList = GetCommonConfIntList("not_camp_map");
        if (isNotCamp && campIdList != null && campIdList.Count > 0)
        {
            for (int i = 0; i < campIdList.Count; ++i)
            {
                var worldmap = getWorldMapConfByMapid(campIdList[i]);
                if (worldmap != null && worldmap.group != camp)
                {
                    wmlist.Add(cfg_root_base.ObjToVariant(worldmap, string.Empty));
                }
            }
        }

        // Orders the result by GetSortValue, ascending.
        wmlist.Sort(CompareWorldMapSortValue);
        return wmlist;
    }

    private int GetSortValue(Variant variant)
    {
        int sortValue = 0;
        // Maps with a carrlvl sort as carrlvl * 1000 + lvl, e.g. carrlvl 2 with lvl 35 gives 2035,
        // so they follow plain maps whose lvl is below 1000.
        if (variant.ContainsKey("carrlvl"))
            sortValue = variant["carrlvl"]._int * 1000 + variant["lvl"]._int;
        else
            sortValue = variant["lvl"]._int;
        return sortValue;
    }

    private int CompareWorldMapSortValue(Variant left, Variant right)
    {
        // Ascending comparator for List.Sort over the values computed by GetSortValue.
        int leftValue = GetSortValue(left);
        int rightValue = GetSortValue(right);
        if (leftValue > rightValue)
        {
            return 1;
        }
        if (leftValue == rightValue)
        {
            return 0;
        }
        return -1;
    }

    public List<cfg_client_general_wm> getAllWorldmap()
    {
        return data.worldmap.wm;
    }

    public cfg_client_general_wm getWorldMapConfByMapid(int mpid)
    {
        // First world-map entry whose mapid matches; also used by getWorldMapByCamp for the
        // not_camp_map ids.
        for (int i = 0; i < data.worldmap.wm.Count; i++)
        {
            cfg_client_general_wm worldmap = data.worldmap.wm[i];
            if (worldmap.mapid == mpid)
            {
                return worldmap;
            }
        }
        return null;
    }

    public cfg_client_general_notifyWing_itm GetNotifyWingInfoByTpid(int tpid)
    {
        for (int i = 0; i < data.notifyWing.itm.Count; i++)
        {
            cfg_client_general_notifyWing_itm notiWingItm = data.notifyWing.itm[i];
            // Each entry lists several tpids; the first entry containing the tpid is returned.
            if (notiWingItm.tpids.Contains(tpid))
            {
                return notiWingItm;
            }
        }
        return null;
    }

    public string getNotificationImgPath(string strNotifyType)
    {
        // Returns the image path for a notification type, or an empty string when the type is not
        // configured.
        for (int i = 0; i < data.notification.item.Count; i++)
        {
            cfg_client_general_notification_item item = data.notification.item[i];
            if (item.type == strNotifyType)
            {
                return item.path;
            }
        }
        return string.Empty;
    }

    public string GetColorByType(string s)
    {
        // Unknown types fall back to a fixed color string without brackets, unlike the bracketed
        // strings from getNobilityColor.
        for (int i = 0; i < data.showcolor.Count; i++)
        {
            cfg_client_general_showcolor showColor = data.showcolor[i];
            if (showColor.type == s)
            {
                return showColor.color;
            }
        }
        return "ffffff";
    }

    /// <summary>第一排为物攻系，符石名称：雷-->6，第二排为魔攻系，符璎珞名称：火-->1</summary>
    public int GetKindOfFushuAttr(string name)
    {
        // Returns the id of the first group whose attribute list contains the name, or -1.
        for (int i = 0; i < data.kindoffushuattrname.type.Count; ++i)
        {
            cfg_client_general_kindoffushuattrname_type srcData = data.kindoffushuattrname.type[i];
            if (srcData.att.Contains(name))
            {
                return srcData.id;
            }
        }
        return -1;
    }
    public cfg_client_general_mislinks GetMisLinks()
    {
        return data.mislinks;
    }
    public cfg_client_general_mislinks_mis GetMisLinksById(int misid)
    {
        // Dictionary lookup by mission id; null when the mission has no link entry.
        cfg_client_general_mislinks_mis t;
        data.mislinks.mis.TryGetValue(misid, out t);
        return t;
    }

    /// <summary>通过超文本的格式把消息str拆分并带上相对应格式</summary>
    public string TransToSuperText(string str)
    {
        // Splits the text at brace tags. {end} clears the style, {br} adds a newline, and any
        // other tag becomes the style for the text that follows. For example "a{c=red}b{end}c"
        // gives segments "a" with no style, "b" styled "c=red" and "c" with no style again.
        if (str == null)
        {
            return str;
        }
        // A tag is a brace pair whose content has no angle brackets, braces, square brackets or
        // parentheses.
        Regex reg = new Regex("{[^<>\\{\\}\\[\\]\\(\\)\\(\\)]+}"); // 所有完整标签
        System.Text.RegularExpressions.Match match = reg.Match(str);
        // Text without brace tags is returned unchanged if it already holds a self-closing <…/>
        // tag; otherwise the whole text becomes one unstyled segment.
        if (match == null || match.ToString() == string.Empty)
        {
            Regex reg2 = new Regex("<(.*?)\\/>"); // 所有完整标签
            System.Text.RegularExpressions.Match match2 = reg2.Match(str);
            if (match2 != null && match2.ToString() != string.Empty)
            {
                return str;
            }
            // 直接把字符串变成<RichText colour="0xffddca" >2112313</RichText>不允许带有换行
            return FormatSuperTextXML(str, null);
        }


        // 换规则去
        string retStr = string.Empty;
        string cont;
        string fmtStr = null;
        while (match != null && match.ToString() != string.Empty)
        {
            // Text before the tag is emitted with whatever style was in force before this tag.
            if (match.Index > 0)
            {
                retStr += FormatSuperTextXML(str.Substring(0, match.Index), fmtStr);
            }
            cont = match.ToString();
            // Drops the processed text and the tag, so the next match starts at the new beginning
            // of the string.
            str = str.Substring(match.Index + cont.Length);
            // Strips the surrounding braces, leaving "end", "br" or a style string such as
            // "c=red,b=1".
            cont = cont.Substring(1, cont.Length - 2);

            switch (cont)
            {
                case "end":
                    fmtStr = null;
                    break;
                case "br":
                    retStr += "\n";
                    break;
                default:
                    fmtStr = cont;
                    break;
            }
            // The pattern is searched again from position 0 of the shortened string on each pass,
            // which ends the loop when no tag remains.
            reg = new Regex("{[^<>\\{\\}\\[\\]\\(\\)\\(\\)]+}");
            match = reg.Match(str, 0);

        }
        // Text after the last tag is emitted with the style still in force, so a missing {end}
        // carries the style to the end.
        if (str.Length > 0)
        {
            retStr += FormatSuperTextXML(str, fmtStr);
        }

        return retStr;
    }

    /// <summary>根据样式和文本内容格式化输出样式文本</summary>
    public string FormatSuperTextXML(string str, string fmtStr)
    {
        // 转换成<RichText colour="0xffddca" />
        string rettext = "text=\"" + str + "\" ";
        // Turns a style string into attribute text: "c=red,b=1" applied to "hi" gives text="hi"
        // color="red" bold="1" (each attribute followed by a space), assuming "c"/"red" has no
        // language replacement.
        if (fmtStr != null)
        {
            Variant data = APP.split(fmtStr, ",", 1);
            foreach (string fmt in data._arr)
            {
                Variant fmtArr = APP.split(fmt, "=", 1);
                // Only key=value pairs with exactly one '=' are handled here; longer splits go to
                // the branch below.
                if (fmtArr.Length == 2)
                {
                    switch (fmtArr[0]._str)
                    {
                        case "c":
                            // A color key is first looked up in the "c" language-replacement
                            // group; a hit is written with a "0x" prefix, otherwise the raw value
                            // is used.
                            string colorValue = getLangtransRepText("c", fmtArr[1]._str);
                            if (colorValue != null)
                            {
                                rettext += "color=\"0x" + colorValue;
                            }
                            else
                            {
                                rettext += "color=\"" + fmtArr[1]._str;
                            }
                            break;
                        case "u":
                            rettext += "underline=\"" + fmtArr[1]._str;
                            break;
                        case "b":
                            rettext += "bold=\"" + fmtArr[1]._str;
                            break;
                        case "fmt":
                            rettext += "format=\"" + fmtArr[1]._str;
                            break;
                        case "sz":
                            rettext += "size=\"" + fmtArr[1]._str;
                            break;
                        case "st":
                            rettext += "style=\"" + fmtArr[1]._str;
                            break;
                        case "sp":
                            rettext += "letterSpacing=\"" + fmtArr[1];
                            break;
                        case "clk":
                            rettext += "onclick=\"" + fmtArr[1]._str;
                            break;
                        case "ckp":
                            rettext += "clickpar=\"" + fmtArr[1]._str;
                            break;
                        case "ovr":
                            rettext += "onover=\"" + fmtArr[1]._str;
                            break;
                        case "vrp":
                            rettext += "overpar=\"" + fmtArr[1]._str;
                            break;
                        case "out":
                            rettext += "onout=\"" + fmtArr[1]._str;
                            break;
                        case "otp":
                            rettext += "outpar=\"" + fmtArr[1]._str;
                            break;
                        case "evp":
                            rettext += "eventpar=\"" + fmtArr[1]._str;
                            break;
                        default:
                            // Unknown keys are skipped entirely, including the closing quote,
                            // since no attribute was opened for them.
                            continue;
                    }
                    rettext += "\" ";

                }
                else if (fmtArr.Length > 2)
                {
                    //后面会出现个数不定的等号，需做拼接
                    switch (fmtArr[0]._str)
                    {
                        // Only clickpar values may contain '='; the parts after the key are joined
                        // again, so "ckp=a=b" becomes clickpar="a=b". Other keys with extra '='
                        // are dropped.
                        case "ckp":
                            rettext += "clickpar=\"";
                            int fl = fmtArr.Length;
                            for (int i = 1; i < fl; i++)
                            {
                                rettext += fmtArr[i]._str;
                                if (i < (fl - 1))
                                {
                                    rettext += "=";
                                }
                            }
                            rettext += "\" ";
                            break;
                    }
                }
            }
        }
        return string.Concat(string.Empty, rettext, string.Empty);
    }


    /// <summary>
    /// Two-level lookup, first by group and then by text. Either miss gives null, which tells
    /// FormatSuperTextXML to fall back to the raw value.
    /// </summary>
    private string getLangtransRepText(string group, string txt)
    {
        cfg_client_general_ltrans ltrans = null;
        if (!data.ltrans.TryGetValue(group, out ltrans))
        {
            return null;
        }
        cfg_client_general_t t = null;
        if (!ltrans.t.TryGetValue(txt, out t))
        {
            return null;
        }
        return t.rept;
    }

    // 几大散件洗练的属性名字配置
    public string GetForgeAttrName(string type)
    {
        // Returns the id of the first forge type whose attribute list contains the type name, or
        // an empty string.
        for (int i = 0; i < data.attr_forge_type.type.Count; ++i)
        {
            cfg_client_general_attr_forge_type_type srcData = data.attr_forge_type.type[i];

            if (srcData.att.Contains(type))
            {
                return srcData.id;
            }
        }
        return string.Empty;
    }

    /// <summary>根据掉落ID获取掉落配置</summary>
    public cfg_client_general_dropitmpkg GetDropItmpkg(uint dpid)
    {
        // First drop package whose dpid matches, or null; GetGetDropItms filters its items.
        for (int i = 0; i < data.dropitmpkg.Count; ++i)
        {
            cfg_client_general_dropitmpkg srcData = data.dropitmpkg[i];
            if (srcData.dpid == dpid)
            {
                return srcData;
            }
        }
        return null;
    }

    /// <summary>获取挂机等级限制的配置</summary>
    public cfg_client_general_autogamelvl GetAutogameLvl(uint ltpid)
    {
        for (int i = 0; i < data.autogamelvl.Count; ++i)
        {
            cfg_client_general_autogamelvl srcData = data.autogamelvl[i];
            // The stored ltpid is compared with the argument cast to int.
            if (srcData.ltpid == (int)ltpid)
            {
                return srcData;
            }
        }
        return null;
    }

    public List<cfg_client_general_dropitmpkg_itm> GetGetDropItms(int dpid, RoleInfo chkObj)
    {
        // An unknown package gives an empty list. Otherwise only items whose attribute checks pass
        // for chkObj through checks.is_attchk are kept, in config order.
        cfg_client_general_dropitmpkg pkg = GetDropItmpkg((uint)dpid);
        List<cfg_client_general_dropitmpkg_itm> result = new List<cfg_client_general_dropitmpkg_itm>();
        if (pkg == null)
        {
            return result;
        }
        for (int i = 0; i < pkg.itm.Count; i++)
        {
            List<cfg_attchk_base> attchk = pkg.itm[i].attchk;
            if (checks.is_attchk(attchk, chkObj))
            {
                result.Add(pkg.itm[i]);
            }
        }
        return result;

    }

    /// <summary>
    /// These card getters are thin wrappers over common int-list keys and return null when a key is
    /// not configured.
    /// </summary>
    public List<int> getCustcomKfCards()
    {
        return GetCommonConfIntList("custcomKfCards");
    }

    public List<int> getCumHfCards()
    {
        return GetCommonConfIntList("cumHfCards");
    }

    public List<int> getDayCumHfCards()
    {
        return GetCommonConfIntList("dayCumHfCards");
    }

    public List<int> getDayCumComCards()
    {
        return GetCommonConfIntList("comDayCumHfCards");
    }

    public List<int> getCumComCards()
    {
        return GetCommonConfIntList("comCumHfCards");
    }
    /// <summary>元宝投资计划的卡片</summary>
    public List<int> GetInvestYb()
    {
        // Returns the shared yb list from the investment section as stored.
        return data.investYb.yb;
    }

    public int get_chat_need_lvl(int tp)
    {
        // Returns the chat level needed for the channel type, or -1 when the type is not
        // configured.
        for (int i = 0; i < data.chatLvl.chat.Count; ++i)
        {
            cfg_client_general_chat srcData = data.chatLvl.chat[i];
            if (srcData.tp == tp)
            {
                return srcData.lvl;
            }
        }
        return -1;
    }

    public List<int> get_chat_lvl_props(int tp)
    {
        // The argument is compared against each entry's inclusive min..max range; the first range
        // that holds it supplies the list.
        for (int i = 0; i < data.shopmsg.item.Count; ++i)
        {
            cfg_client_general_shopmsg_item srcData = data.shopmsg.item[i];
            if (srcData.max >= tp && srcData.min <= tp)
            {
                return srcData.val;
            }
        }
        return null;
    }
    /// <summary>获取新公告弹窗的中的button设置</summary>
    public string[] GetNewBroadcastWay()
    {
        // Goes through GetCommonConfStrForce, so a value configured as an int list [1, 2] becomes
        // "1,2" and then splits back into two entries; an empty value gives null.
        string way = GetCommonConfStrForce("newBroadcastWay");
        if (!string.IsNullOrEmpty(way))
        {
            string[] buttons = way.split(",");
            return buttons;
        }
        return null;
    }
    public cfg_client_general_bcase GetBossDieEffById(int id)
    {
        // First boss-death effect case whose id matches, or null.
        for (int i = 0; i < data.boss_die_eff.bcase.Count; ++i)
        {
            cfg_client_general_bcase srcData = data.boss_die_eff.bcase[i];
            if (srcData.id == id)
            {
                return srcData;
            }
        }
        return null;
    }
    public string get_acpmis_desc_bymisid(uint misid)
    {
        // Returns the raw desc for the mission, without the language-pack lookup the item
        // broadcasts use.
        for (int i = 0; i < data.broad_rmis_desc.rmis.Count; i++)
        {
            cfg_client_general_rmis rmis = data.broad_rmis_desc.rmis[i];
            if (rmis.misid == misid)
            {
                return rmis.desc;
            }
        }
        return string.Empty;
    }
    public string get_desc_bytpid(int tpid)
    {
        for (int i = 0; i < data.broad_mall_items.itm.Count; ++i)
        {
            cfg_client_general_itm item = data.broad_mall_items.itm[i];
            if (item.tpid == tpid)
            {
                // Same language-pack lookup as get_broadstr_bytpid, but over the mall item list.
                return SystemManager.database.GetLanguagePark("chat", item.desc);
            }
        }
        return string.Empty;
    }

    public string get_buff_desc_bytpid(int id, int lvl)
    {
        for (int i = 0; i < data.broad_citywar_buybuff.buff.Count; ++i)
        {
            cfg_client_general_buff item = data.broad_citywar_buybuff.buff[i];
            // A buff entry has to match both id and lvl.
            if (item.id == id && item.lvl == lvl)
            {
                return item.desc;
            }
        }
        return string.Empty;
    }

    /// <summary>佣兵团系统配置</summary>.
    public List<cfg_client_general_clanWarConf> GetClanWarConf()
    {
        return data.clanWarConf;
    }
    /// <summary>是否是最后任务</summary>
    public bool IsLastMis(uint misid)
    {
        // A mission counts as last when its id is at or beyond the awdmis of the final entry in
        // mlineTip's value list, so that list must be non-empty.
        bool isLast = false;
        var misLineList = data.mlineTip.ValueList;
        var misLineLast = misLineList.Count;
        isLast = misid >= misLineList[misLineLast - 1].awdmis;
        return isLast;
    }

    /// <summary>
    /// 外形装备合成兑换配置
    /// </summary>
    /// <returns></returns>
    public List<Variant> GetCloakConvertInfo()
    {
        // Converts every convert/compose entry into a Variant, in config order.
        List<Variant> rets = new List<Variant>();
        for (int i = 0; i < data.cloak_convert_compose.info.Count; ++i)
        {
            rets.Add(cfg_root_base.ObjToVariant(data.cloak_convert_compose.info[i], string.Empty));
        }
        return rets;
    }

    public List<int> GetCloakConverArr()
    {
        List<int> rets = new List<int>();
        for (int i = 0; i < data.cloak_convert_compose.info.Count; ++i)
        {
            cfg_client_general_cloak_convert_compose_info info = data.cloak_convert_compose.info[i];
            // Only entries that carry an "itemid" key contribute; isCloakRecipe tests membership
            // in the same set.
            if (info.ContainsKey("itemid"))
            {
                rets.Add(info.GetInt("itemid"));
            }
        }
        return rets;
    }

    public bool isCloakRecipe(int recipe)
    {
        for (int i = 0; i < data.cloak_convert_compose.info.Count; ++i)
        {
            cfg_client_general_cloak_convert_compose_info info = data.cloak_convert_compose.info[i];
            if (info.ContainsKey("itemid") && info.GetInt("itemid") == recipe)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>封榜系列活动</summary>
    public cfg_client_general_lvldiff_diff GetScriptItem(int tpid, int diff_lvl)
    {
        // Finds the level by id and then the difficulty by id inside it; null when either step
        // fails.
        for (int i = 0; i < data.level.lvldiff.Count; i++)
        {
            cfg_client_general_lvldiff lvldiff = data.level.lvldiff[i];
            if (lvldiff.id == tpid)
            {
                List<cfg_client_general_lvldiff_diff> diff = lvldiff.diff;
                for (int j = 0; j < diff.Count; j++)
                {
                    cfg_client_general_lvldiff_diff lvldiff_diff = diff[j];
                    if (lvldiff_diff.id == diff_lvl)
                    {
                        return lvldiff_diff;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>获取客户端检测任务的目标内容</summary>
    public Variant GetCgoals(int goalid)
    {
        // Built once: each goal's mission list is converted to a Variant, and each mission's
        // "link" key is replaced with its text from the "clientgoal" language pack.
        if (_cgoaldata == null)
        {
            _cgoaldata = new Variant();
            List<cfg_client_general_goal> goalist = data.clientgoal.goal;
            for (int i = 0; i < goalist.Count; ++i)
            {
                cfg_client_general_goal goal = goalist[i];
                Variant v = cfg_root_base.ObjToVariant(goal.mis, string.Empty);
                foreach (Variant mis in v._arr)
                {
                    string clnkinfo = SystemManager.database.GetLanguagePark("clientgoal", mis["link"]._str);
                    mis["link"] = clnkinfo;
                }
                // Stored under the goal id as a string; the lookup below uses the same string form
                // of goalid.
                _cgoaldata[goal.id.ToString()] = v;
            }
        }
        return _cgoaldata[goalid.ToString()];
    }

    /// <summary> 获取类型对应的奖励id </summary>
    public List<int> GetDalyrepTypeRmis(uint type)
    {
        for (int i = 0; i < data.rmisDalyrep.type.Count; i++)
        {
            cfg_client_general_rmisDalyrep_type rt = data.rmisDalyrep.type[i];
            // Returns the reward ids of the type whose id matches; GetDalyrepRmisType below runs
            // the reverse lookup.
            if (rt.id == type)
            {
                return rt.rmis;
            }
        }
        return null;
    }

    /// <summary> 根据奖励id 获取类型 </summary>
    public uint GetDalyrepRmisType(uint rmis)
    {
        for (int i = 0; i < data.rmisDalyrep.type.Count; i++)
        {
            cfg_client_general_rmisDalyrep_type rt = data.rmisDalyrep.type[i];
            // The first type whose reward list contains the reward id gives the result; 0 means it
            // is in no type.
            if (rt.rmis.Contains((int)rmis))
            {
                return (uint)rt.id;
            }
        }
        return 0;
    }
    // 需要播放对应cg的提交任务 
    Dictionary<uint, string> playcgMises;

    /// <summary>提交任务的cg </summary>
    public string isNeedPlayCgCommitMis(uint misID)
    {
        if (playcgMises == null)
        {
            playcgMises = new Dictionary<uint, string>();
        }
        if (playcgMises.ContainsKey(misID))
        {
            return playcgMises[misID];
        }
        return null;
    }

    /// <summary>Get Transfer Mission 转职任务集合</summary>
    public List<int> getTransferMis()
    {
        return data.transferMis.miss;
    }

    /// <summary>getDmisMis 预创建任务集合</summary>
    public List<int> getDmisMis()
    {
        return data.dmisMis.miss;
    }
    /// <summary> 根据id 获取到对应 预创建配置 </summary>
    public cfg_client_general_d GetDmis(int id)
    {
        // First pre-created mission entry whose id matches, or null.
        for (int i = 0; i < data.dmis.d.Count; ++i)
        {
            cfg_client_general_d srcData = data.dmis.d[i];
            if (srcData.id == id)
            {
                return srcData;
            }
        }
        return null;
    }

    /// <summary> 根据id 获取到对应 预创建配置 </summary>
    public uint GetDmisLimitLvl(int id)
    {
        // Reads the dmislvlimit section, not dmis, and casts the level to uint; 0 when the id is
        // not found.
        for (int i = 0; i < data.dmislvlimit.d.Count; ++i)
        {
            cfg_client_general_d srcData = data.dmislvlimit.d[i];
            if (srcData.id == id)
            {
                return (uint)srcData.level;
            }
        }
        return 0;
    }

    /// <summary>获取预创建任务权重排序</summary>
    public List<int> GetDmisSort()
    {
        return data.dmis.sort.ids;
    }

    /// <summary>获取符石属性类型描述</summary>
    public string GetKindOfFushuAttrString(int att)
    {
        // Maps attribute kinds 1 to 6 to fixed labels; any other value keeps the default label.
        string str = "其它";
        switch (att)
        {
            case 1:
                str = "火";
                break;
            case 2:
                str = "毒";
                break;
            case 3:
                str = "风";
                break;
            case 4:
                str = "水";
                break;
            case 5:
                str = "外功";
                break;
            case 6:
                str = "内功";
                break;
        }
        return str;
    }

    /// <summary>主界面关联listener</summary>
    public List<int> GetMisRelate(uint mis)
    {
        for (int i = 0; i < data.misRelate.Count; i++)
        {
            cfg_client_general_misRelate mr = data.misRelate[i];
            // Returns the list of related ids for the mission, or null.
            if (mr.id == mis)
            {
                return mr.rel;
            }
        }
        return null;
    }

    /// <summary>传送任务集合</summary>
    public Variant getTranMission(uint id)
    {
        return null;
    }

    // <summary>是.否在任务栏显示的isshowinmispanel配置表</summary>
    public bool isShowInMisPanel(uint tpid)
    {
        // The common key lists tpids to hide, so the test is negated: a missing key shows
        // everything.
        List<int> notShowId = GetCommonConfIntList("mispanelnotshow");
        return (notShowId == null || !notShowId.Contains((int)tpid));
    }

    /// <summary>聊天举报可点击的信息，挑战副本也会隐藏</summary>
    public bool GetHidAllUI(int tpid)
    {
        // Returns the matching entry's ischallengelvl flag, so a listed tpid can still give false.
        for (int i = 0; i < data.hide_all_ui.id.Count; i++)
        {
            cfg_client_general_id heId = data.hide_all_ui.id[i];
            if (heId.tpid == tpid)
            {
                return heId.ischallengelvl;
            }
        }
        return false;
    }

    /// <summary> 商品活动购物 </summary>
    public List<cfg_client_general_actShopingConf> GetActShopingConf()
    {
        return data.actShopingConf;
    }

    /// <summary>建兰德系列活动配置</summary>
    public List<cfg_client_general_kfactConf> GetKfActConf()
    {
        return data.kfactConf;
    }
    /// <summary>海森堡系列活动的配置</summary>
    public List<cfg_client_general_hfactConf> GetHfActConf()
    {
        return data.hfactConf;
    }

    /// <summary>通用活动tm持续搓配置</summary>
    public List<cfg_client_general_hfacttmchk> GetHfActTmConf()
    {
        return data.hfacttmchk;
    }


    /// <summary> 活动一种配置类型 </summary>
    public List<cfg_client_general_act1Conf> GetAct1Conf()
    {
        return data.act1Conf;
    }

    /// <summary> 活动的通用配置 </summary>
    public cfg_client_general_actConf GetActConf(uint id)
    {
        // First activity config entry with the matching id, or null.
        for (int i = 0; i < data.actConf.Count; i++)
        {
            cfg_client_general_actConf conf = data.actConf[i];
            if (conf.id == id)
            {
                return conf;
            }
        }
        return null;
    }

    /// <summary>建兰德系列活动配置</summary>
    public cfg_client_general_kfactConf GetKfActCliConf(string type, uint id)
    {
        for (int i = 0; i < data.kfactConf.Count; ++i)
        {
            cfg_client_general_kfactConf srcData = data.kfactConf[i];
            // Both the type string and the id have to match.
            if (srcData.type == type && srcData.id == id)
            {
                return srcData;
            }
        }
        return null;
    }

    /// <summary>海森堡系列活动的配置</summary>
    public cfg_client_general_hfactConf GetHfActCliConf(string type, uint id, int camp = 0)
    {
        for (int i = 0; i < data.hfactConf.Count; ++i)
        {
            cfg_client_general_hfactConf srcData = data.hfactConf[i];
            // Any entry whose id list contains id is returned whatever its type; the type test
            // only makes a single-id entry with a matching type return in the same pass.
            if (srcData.type == type && srcData.id.Count == 1 && srcData.id[0] == id)
            {
                return srcData;
            }
            else if (srcData.id.Contains((int)id))
            {
                return srcData;
            }
        }
        return null;
    }

    /// <summary>海森堡系列活动的配置获取Id </summary>
    public uint GetHfActCliConfId(cfg_client_general_hfactConf conf, int camp = 0)
    {
        // With camp sub-entries configured, camps 1 and 2 read id1 and id2 of the first camp
        // entry; other camps, or configs without camp entries, fall back to the first id, and then
        // to 0.
        if (conf.camp.Count > 0)
        {
            cfg_client_general_camp cpc = conf.camp[0];
            if (camp == 1)
            {
                return (uint)cpc.id1;
            }
            else if (camp == 2)
            {
                return (uint)cpc.id2;
            }
        }
        if (conf.id.Count > 0)
        {
            return (uint)conf.id[0];
        }
        return 0;
    }

    /// <summary>海森堡系列活动的配置</summary>
    public cfg_client_general_act1Conf GetComActCliConf(string type, uint id, int camp = 0)
    {
        for (int i = 0; i < data.act1Conf.Count; ++i)
        {
            cfg_client_general_act1Conf srcData = data.act1Conf[i];
            // Same matching rule as GetHfActCliConf, applied to the act1Conf list.
            if (srcData.type == type && srcData.id.Count == 1 && srcData.id[0] == id)
            {
                return srcData;
            }
            else if (srcData.id.Contains((int)id))
            {
                return srcData;
            }
        }
        return null;
    }

    /// <summary>海森堡系列活动的配置获取Id </summary>
    public uint GetComActCliConfId(cfg_client_general_act1Conf conf, int camp = 0)
    {
        // Returns the first configured id, or 0; the camp argument does not change the result.
        if (conf.id.Count > 0)
        {
            return (uint)conf.id[0];
        }
        return 0;
    }

    /// <summary>相机默认设置配置</summary>
    public cfg_ss_dict defaultSet
    {
        get
        {
            // The section is a list, and only its first dictionary is used; an empty list gives
            // null. autoSet and system below follow the same rule.
            if (data.defaultSet.Count <= 0)
            {
                return null;
            }
            return data.defaultSet[0];
        }
    }

    /// <summary>相机自动设置配置</summary>
    public cfg_ss_dict autoSet
    {
        get
        {
            if (data.autoSet.Count <= 0)
            {
                return null;
            }
            return data.autoSet[0];
        }
    }

    /// <summary>相机系统设置配置</summary>
    public cfg_ss_dict system
    {
        get
        {
            if (data.system.Count <= 0)
            {
                return null;
            }
            return data.system[0];
        }
    }

    /// <summary>Get_exp_pet_match</summary>
    public Variant Get_exp_pet_match()
    {
        return null;
    }
    /// <summary>获取mp药水配置</summary>
    public List<int> mpRecItms
    {
        get
        {
            // The tpid list for mp recovery items is returned as stored.
            return data.ai.mprecitms.tpids;
        }
    }

    /// <summary>获取hp药水配置</summary>
    public List<int> hpRecItms
    {
        get
        {
            // The tpid list for hp recovery items is returned as stored.
            return data.ai.hprecitms.tpids;
        }
    }

    /// <summary>阵营战配置信息</summary>
    public List<cfg_client_general_campWarConf> GetCampWarConf()
    {
        return data.campWarConf;
    }

    /// <summary>变身数据配置</summary>
    public List<cfg_client_general_scriptdropitem_lvl> GetScriptInfo()
    {
        return data.scriptdropitem.lvl;
    }

    /// <summary>挑战副本mis里level.</summary>
    public cfg_client_general_challenge_lvl_level GetChallengelvl()
    {
        // Only the first challenge level is exposed; an empty list gives null.
        if (data.challenge_lvl.level.Count > 0)
        {
            return data.challenge_lvl.level[0];
        }
        return null;
    }

    /// <summary> 成就展示逻辑 </summary>
    public List<int> GetAchiveForType(int type, int camp = 1)
    {
        // camp is 1-based and converted to an index, while type is already 0-based: camp = 2 with
        // type = 0 reads achiveType.camp[1].achive[0].id. Either index out of range gives null.
        camp -= 1;
        if (camp >= 0 && camp < data.achiveType.camp.Count)
        {
            cfg_client_general_camp cpc = data.achiveType.camp[camp];
            if (type >= 0 && type < cpc.achive.Count)
            {
                return cpc.achive[type].id;
            }
        }
        return null;
    }

    /// <summary>成就配置.</summary>
    public cfg_client_general_achiveInfo getAchiveData(int id)
    {
        // First achievement entry with the matching id, or null.
        for (int i = 0; i < data.achiveInfo.Count; i++)
        {
            cfg_client_general_achiveInfo ach = data.achiveInfo[i];
            if (ach.id == id) return ach;
        }
        return null;
    }

    /// <summary>根据职业和等级返回配置的颜色值</summary>
    public string getPlayerCarrStruct(uint carr, uint carrlvl)
    {
        cfg_client_general_carr carr_conf;
        // Looks up the carr, then indexes carrName by carrlvl. A configured color is returned as
        // stored, and an unknown carr or an out-of-range level gives a fixed bracketed default.
        if (!data.carr.TryGetValue((int)carr, out carr_conf))
        {
            return "[000000]";
        }
        if (carrlvl >= 0 && carrlvl < carr_conf.carrName.Count)
        {
            return carr_conf.carrName[(int)carrlvl].color;
        }
        return "[000000]";
    }

    /// <summary>根据ltpid 获取对应的自动购买配置 </summary>
    public cfg_client_general_lvlbuff_lvl lvl_need_buy_buff(int ltpid)
    {
        for (int i = 0; i < data.lvlbuff.lvlbuff_lvl.Count; ++i)
        {
            cfg_client_general_lvlbuff_lvl lvlbuff = data.lvlbuff.lvlbuff_lvl[i];
            // Each entry lists several level ids; the first entry containing ltpid is returned.
            if (lvlbuff.id.Contains(ltpid))
            {
                return lvlbuff;
            }
        }
        return null;
    }

    /// <summary>变身挑战副本id获取难度</summary>
    public cfg_client_general_diff_lvl getSpVkmLvlObj(s2c_enter_lvl_res msg)
    {
        // An ltpid of 0 in the message gives null at once; otherwise it runs the same
        // ltpid-then-difficulty search as the uint overload, using the message's ltpid and
        // diff_lvl.
        if (msg.ltpid == 0)
        {
            return null;
        }
        uint ltpid = msg.ltpid;
        uint diff = msg.diff_lvl;
        for (int i = 0; i < data.sp_vkm_lvl.Count; i++)
        {
            var lvl = data.sp_vkm_lvl[i];
            if (lvl.ltpid != ltpid) continue;
            for (int j = 0; j < lvl.diff_lvl.Count; j++)
            {
                var diff_lvl = lvl.diff_lvl[j];
                if (diff_lvl.id == diff)
                {
                    return diff_lvl;
                }
            }
        }
        return null;
    }

    /// <summary>根据npc id 获取对应的lentry 配置 </summary>
    public cfg_client_general_lentry get_npcLentry(int npcid)
    {
        // First lentry whose npcid matches, or null.
        for (int i = 0; i < data.NPC.lentry.Count; ++i)
        {
            cfg_client_general_lentry lentry = data.NPC.lentry[i];
            if (lentry.npcid == npcid)
            {
                return lentry;
            }
        }
        return null;
    }

    /// <summary>根据地图mapid 获取对于挖宝任务配置</summary>
    public List<int> GetTreasureMisssion(int ltpid)
    {
        // Matches on the level's ltpid and returns its mission id list, or null.
        for (int i = 0; i < data.treasureGuideMission.mis.Count; i++)
        {
            cfg_client_general_treasureGuideMission_mis mi = data.treasureGuideMission.mis[i];
            if (mi.ltpid == ltpid)
            {
                return mi.misid;
            }
        }
        return null;
    }

    /// <summary>根据等级重置隐藏的列表</summary>
    public List<cfg_client_general_shopFilter> GetItemsByResetlvl(int lvl)
    {
        // Entries with lvl 0 or below are never included; an entry is hidden while the given level
        // is below its threshold, e.g. threshold 40 hides it at lvl 39 but not at lvl 40.
        List<cfg_client_general_shopFilter> ret = new List<cfg_client_general_shopFilter>();
        for (int i = 0; i < data.shopFilter.Count; i++)
        {
            cfg_client_general_shopFilter shopFilter = data.shopFilter[i];
            if (shopFilter.lvl > 0)
            {
                if (lvl < shopFilter.lvl)
                {
                    ret.Add(shopFilter);
                }
            }
        }
        return ret;
    }

    /// <summary>获取装备合成配置</summary>
    public List<cfg_client_general_compose> get_compose_conf_atts(uint camp, uint carr, int sex)
    {
        // The role's camp, sex and carr are packed into the attribute map that config_util_attchk
        // evaluates; carr is also stored under "carr_n".
        var attObj = new Dictionary<string, uint>();
        attObj.Add("camp", camp);
        // 性别 
        attObj.Add("sex", (uint)sex);
        // 职业
        attObj.Add("carr", carr);
        attObj.Add("carr_n", carr);
        // Filtering works on the list returned by ListClone.Clone rather than on data.compose
        // directly.
        var res = ListClone.Clone<cfg_client_general_compose>(data.compose);
        for (int i = 0; i < res.Count; i++)
        {
            // 一个合成条
            var ComposeConf = res[i];
            for (int j = 0; j < ComposeConf.items.Count; j++)
            {
                var ComposeItems = ComposeConf.items[j];
                // Iterates backwards so RemoveAt does not shift entries that have not been checked
                // yet.
                for (int k = ComposeItems.info.Count - 1; k >= 0; k--)
                {
                    var ComposeConf_items_info = ComposeItems.info[k];
                    // Entries without conditions are kept; entries whose conditions fail for this
                    // role are removed.
                    if (ComposeConf_items_info.attchk.Count > 0 && !PlayerManager.chks.config_util_attchk(ComposeConf_items_info.attchk, attObj))
                    {
                        // 没有满足的条件那么就从其中删除掉 
                        ComposeItems.info.RemoveAt(k);
                    }
                }
            }
        }

        return res;
    }

    /// <summary>根据难度返回那配置</summary>
    public cfg_client_general_lvlmis GetTowerLvlMis(int ltpid)
    {
        // TryGetValue leaves info null for an unconfigured ltpid, and that null is returned.
        cfg_client_general_lvlmis info;
        data.tower.lvlmis.TryGetValue(ltpid, out info);
        return info;
    }

    /// <summary>获取增加奖励的道具id</summary>
    public List<cfg_client_general_multilevel> GetMultilevel()
    {
        return data.multilevel;
    }

    /// <summary>跨服战排名转换</summary>
    public cfg_client_general_achieve GetCrossWarAchieve(int rnkv)
    {
        // Inclusive rank range; the first range containing the rank wins, e.g. rank 5 matches min
        // 1, max 10.
        foreach (var achieve in data.crosswarAchieve.achieve)
        {
            if (rnkv >= achieve.min && rnkv <= achieve.max)
            {
                return achieve;
            }
        }
        return null;
    }

    /// <summary>得到跨服战Achieve配置</summary>
    public List<cfg_client_general_achieve> GetCrossAchieves()
    {
        return data.crosswarAchieve.achieve;
    }

    /// <summary>获取奖励配置</summary>
    public List<cfg_client_general_awd_item> GetFirstChargeAwdItems(uint camp, int carr, uint sex)
    {
        // camp, carr and sex all have to match exactly; null when no reward set fits the role.
        for (int i = 0; i < data.first_charge_awd.awd.Count; ++i)
        {
            cfg_client_general_awd awd = data.first_charge_awd.awd[i];
            if(awd.camp == camp && awd.carr == carr && awd.sex == sex)
            {
                return awd.item;
            }
        }
        return null;
    }

    public Variant getShowStnByItemId(uint tpid)
    {
        return null;
    }

    /// <summary>转盘获取物品的TPID</summary>
    public Variant getLotteryUseItems()
    {
        // Builds a Variant keyed by showTip id with the item tpid as value, on each call.
        Variant retValue = new Variant();
        foreach (var item in data.lottery.showTip)
        {
            retValue[item.id] = item.tpid;
        }
        return retValue;
    }

    public cfg_client_general_ltr GetlotterysByIdx(int id)
    {
        for (int i = 0; i < data.lottery.ltr.Count; ++i)
        {
            // Returns ltr[id] when id lies within the list, and null otherwise, including for an
            // empty list.
            if (id >= 0 && id < data.lottery.ltr.Count)
            {
                return data.lottery.ltr[id];
            }
        }
        return null;
    }

    public Variant GetMessengerConf(int opid, uint carr)
    {
        if (data.messenger_conf.Count > 0)
        {
            Variant v = new Variant();
            // Only the first entry with a matching opid is used. If it has no carr matching the
            // role, the loop breaks and null is returned, discarding the partly filled Variant.
            foreach (var conf in data.messenger_conf)
            {
                if (opid == conf.opid)
                {
                    v["opid"] = opid;
                    v["title"] = conf.title;
                    foreach (var c in conf.carr)
                    {
                        if (c.id == carr)
                        {
                            v["frmnm"] = c.frmnm;
                            v["msg"] = c.msg;
                            return v;
                        }
                    }
                    break;
                }
            }
        }
        return null;
    }

    public cfg_client_general_map getAutoGameConfByMapid(int mpid)
    {
        // First map entry in the auto-game section whose id equals mpid, or null.
        for (int i = 0; i < data.mapautogame.map.Count; i++)
        {
            cfg_client_general_map autoMap = data.mapautogame.map[i];
            if (autoMap.id == mpid)
            {
                return autoMap;
            }
        }
        return null;
    }

    public cfg_client_general_mapautogame getAutoGameConf()
    {
        return data.mapautogame;
    }

    public List<Variant> getcombatConfByInfo(RoleInfo playInfo)
    {
        List<Variant> ret = new List<Variant>();
        for (int i = 0; i < data.combatAnalyConf.Count; ++i)
        {
            // Flattens every analysis entry of every config block into one list of Variants;
            // entries with conditions are kept only when checks.is_attchk passes for playInfo.
            cfg_client_general_combatAnalyConf combat = data.combatAnalyConf[i];
            for (int j = 0; j < combat.a.Count; ++j)
            {
                cfg_client_general_a a = combat.a[j];
                if (a.attchk.Count > 0)
                {
                    if (checks.is_attchk(a.attchk, playInfo, null))
                    {
                        ret.Add(cfg_root_base.ObjToVariant(a, string.Empty));
                    }
                }
                else
                {
                    ret.Add(cfg_root_base.ObjToVariant(a, string.Empty));
                }
            }
        }
        return ret;
    }

    public List<Variant> getTypeArr()
    {
        // Produces one group per config block, holding that block's distinct a.type values in
        // first-seen order, e.g. types A, B, A give ["A", "B"].
        List<Variant> ret = new List<Variant>();
        for (int i = 0; i < data.combatAnalyConf.Count; ++i)
        {
            cfg_client_general_combatAnalyConf combat = data.combatAnalyConf[i];
            Variant types = new Variant();
            for (int j = 0; j < combat.a.Count; ++j)
            {
                cfg_client_general_a a = combat.a[j];
                bool isNewType = true;
                // Linear duplicate check against the types gathered so far for this block.
                for (int k = 0; k < types.Count; k++)
                {
                    if (a.type == types[k]._str)
                    {
                        isNewType = false;
                        break;
                    }
                }
                if (isNewType)
                    types.pushBack(a.type);
            }
            ret.Add(APP.createGroup(new object[]
            {
                "arr",
                types
            }));
        }
        return ret;
    }

    public int getdeEqpStonelvlBytpid(int tpid)
    {
        // Reverse of getdeEqpStoneTpidByStntpLvl: it returns the level of a stone tpid, or 0.
        for (int i = 0; i < data.stoneLvlTpid.tp.Count; i++)
        {
            var tp = data.stoneLvlTpid.tp[i];
            if (tpid == tp.tpid)
            {
                return tp.lvl;
            }
        }
        return 0;
    }

    public int getdeEqpStoneTpidByStntpLvl(int stntp, int lvl)
    {
        // Matches stone type and level together to find the stone tpid, or 0.
        for (int i = 0; i < data.stoneLvlTpid.tp.Count; i++)
        {
            var tp = data.stoneLvlTpid.tp[i];
            if (stntp == tp.stntp && tp.lvl == lvl)
            {
                return tp.tpid;
            }
        }
        return 0;
    }

    public int getdefalultEqpStoneTpid(int pos, int lvl)
    {
        // Requires an exact level and an entry whose pos list contains the slot; 0 when none fits.
        for (int i = 0; i < data.defalultEqpStone.lvl.Count; ++i)
        {
            var item = data.defalultEqpStone.lvl[i];
            if (item.lvl == lvl && item.pos.Contains(pos))
            {
                return item.tpid;
            }
        }
        return 0;
    }

    /// <summary>
    /// Unlike its neighbours, this falls back to 1 rather than 0 when no entry covers the slot.
    /// </summary>
    public int getdefalultAddattIdbyPos(int pos)
    {
        for (int i = 0; i < data.defalultAddatt.lvl.Count; ++i)
        {
            var item = data.defalultAddatt.lvl[i];
            if (item.pos.Contains(pos))
            {
                return item.att_id;
            }
        }
        return 1;
    }

    /// <summary>
    /// Works out the next level from the given tpid, then returns the tpid at that level for the
    /// slot. A tpid of 0 targets level 1; a tpid found at level 2, directly or in a badtpids list,
    /// targets level 3.
    /// </summary>
    public int getNextItemtpid(int pos, int tpid = 0)
    {
        var tpConf = data.anaNextItem.tp;
        int lvl = 1;
        if (tpid > 0)
        {
            for (int i = 0; i < tpConf.Count; i++)
            {
                var tpInfo = tpConf[i];

                // A tpid in an entry's badtpids list counts as being at that entry's level, and
                // the scan stops once a level above 1 is found.
                if (tpInfo.badtpids.Count > 0)
                {
                    if (tpInfo.badtpids.Contains(tpid))
                        lvl = tpInfo.lvl + 1;
                    if (lvl > 1)
                        break;
                }

                if (tpid == tpInfo.tpid)
                {
                    lvl = tpInfo.lvl + 1;
                    break;
                }
            }
        }

        // Second pass: the first entry whose pos list contains the slot and whose level equals the
        // target supplies the result.
        for (int i = 0; i < tpConf.Count; i++)
        {
            var tpInfo = tpConf[i];
            if (!tpInfo.pos.Contains(pos)) continue;
            if (lvl != tpInfo.lvl) continue;
            return tpInfo.tpid;
        }
        return 0;
    }

    /// <summary>情缘等级配置.</summary>
    public List<cfg_client_general_marry_level_lvl> GetMarryLevelInfos()
    {
        return data.marry_level.lvl;
    }

    /// <summary>
    /// Keeps the last entry whose marrylvl does not exceed lvl, so with marrylvl 0, 10 and 20 in
    /// that order, lvl 15 gives the 10 entry.
    /// </summary>
    public cfg_client_general_marry_level_lvl GetCurlvlconf(int lvl)
    {
        cfg_client_general_marry_level_lvl info = null;
        for (int i = 0; i < data.marry_level.lvl.Count; i++)
        {
            var level = data.marry_level.lvl[i];
            if (level.marrylvl <= lvl)
            {
                info = level;
            }
        }
        return info;
    }

    public List<cfg_client_general_itm_compose> get_CbCompose_conf()
    {
        return data.itm_compose;
    }

    public List<cfg_client_general_richman> getGeneralrichman()
    {
        return data.richman;
    }

    public cfg_client_general_richman_info GetRichmanStepInfo(int step)
    {
        // step is 1-based: step 1 reads info[0] of the first richman entry.
        if (data.richman.Count > 0)
            return data.richman[0].info[step - 1];

        return null;
    }

    /// <summary>获取增加时间时配的消耗道具和时间</summary>
    public cfg_client_general_lvl_add_time getLevelAddTime()
    {
        // Only the first configured entry is used; null when none exists.
        if (data.lvl_add_time.Count>0)
        {
            return data.lvl_add_time[0];
        }
        return null;
    }

    public List<cfg_client_general_login> GetLoginDay()
    {
        return data.loginbonus.login;
    }
    /// <summary>
    /// Bounds-checked index into the login bonus list; an out-of-range index gives null.
    /// </summary>
    public cfg_client_general_login GetLoginDayLogin(int index)
    {
        if (index >= 0 && index < data.loginbonus.login.Count)
            return data.loginbonus.login[index];
        return null;
    }

    public List<cfg_client_general_market> getMarketConf()
    {
        return data.market;
    }

    public List<int> GetFuShiExtraAward()
    {
        return GetCommonConfIntList("fushiextra_award");
    }

    public int getBookQual(int bkid)
    {
        // Returns the quality of the first group whose bkid list contains the book id, or 0.
        for (int i = 0; i < data.book_qual.Count; i++)
        {
            cfg_client_general_book_qual bookqual = data.book_qual[i];
            if (bookqual.bkid.Contains(bkid))
            {
                return bookqual.qual;
            }
        }
        return 0;
    }

    public List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item> getMdlg_Chainof_show_item(string tp)
    {
        // Matches on the type string and returns that group's item list, or null.
        for (int i = 0; i < data.mdlg_chainfo_show_buy_item.tp.Count; i++)
        {
            cfg_client_general_mdlg_chainfo_show_buy_item_tp chain_item = data.mdlg_chainfo_show_buy_item.tp[i];
            if (chain_item.type == tp)
            {
                return chain_item.item;
            }
        }
        return null;
    }

    public List<cfg_client_general_info> GetActConvertInfo()
    {
        // Reads the info list of the first active_compose entry, or returns null when that section
        // is empty.
        if (data.active_compose.Count > 0)
        {
            return data.active_compose[0].info;
        }
        return null;
    }

    /// <summary>
    /// Used as a set of recipe ids (values stay null), built once from GetActConvertInfo.
    /// </summary>
    Dictionary<int, Variant> ActRecipe_compose;
    public bool isActRecipe(int recipe)
    {
        // When the convert info is missing the cache stays null, so a later call tries to build it
        // again.
        if (ActRecipe_compose == null)
        {
            var infoList = GetActConvertInfo();
            if (infoList == null)
            {
                return false;
            }
            ActRecipe_compose = new Dictionary<int, Variant>();
            for (int i = 0; i < infoList.Count; ++i)
            {
                if (infoList[i].recipe > 0)
                {
                    // Only positive recipe ids are stored; a recipe id listed twice makes
                    // Dictionary.Add throw an ArgumentException.
                    ActRecipe_compose.Add(infoList[i].recipe, null);
                }
            }
        }
        return ActRecipe_compose != null && ActRecipe_compose.ContainsKey(recipe);
    }

    public List<Variant> GetActiveConvertInfo()
    {
        List<Variant> ret = new List<Variant>();
        // Reads active_convert, a different section from active_compose, and converts each info
        // entry to a Variant.
        for (int i = 0; i < data.active_convert[0].info.Count; ++i)
        {
            ret.Add(cfg_root_base.ObjToVariant(data.active_convert[0].info[i], string.Empty));
        }
        return ret;
    }

    public cfg_client_general_mis GetCurTimeMis()
    {
        int camp = 0;
        // With more than one time-mission group, the group index is camp - 1 (camp 0 uses group
        // 0); with a single group, index 0 is used for everyone.
        if (data.time_mission != null && data.time_mission.Count > 1)
        {
            if (PlayerManager.characterInfo.camp == 0)
            {
                camp = 0;
            }
            else
            {
                camp = (int)PlayerManager.characterInfo.camp - 1;
            }
        }

        List<cfg_client_general_mis> missions = GetTimeMis(camp);
        if (missions == null)
            return null;

        cfg_client_general_mis tempM = null;
        // Keeps the candidate with the lowest first mission id among those that pass CheckTimeMis;
        // entries without mission ids are skipped.
        foreach (var misinfo in missions)
        {
            if (misinfo.misid == null || misinfo.misid.Count == 0)
                continue;
            if (tempM == null || (misinfo.misid[0] < tempM.misid[0]))
            {
                if (CheckTimeMis(misinfo))
                {
                    tempM = misinfo;
                }
            }
        }
        return tempM;
    }

    private bool CheckTimeMis(cfg_client_general_mis mis)
    {
        // A value of -1 in campid, sex or carrid matches any character; any other value has to
        // equal the current character's value.
        if (mis.campid != -1 && mis.campid != PlayerManager.characterInfo.camp)
        {
            return false;
        }
        if (mis.sex != -1 && mis.sex != PlayerManager.characterInfo.sex)
        {
            return false;
        }
        if (mis.carrid != -1 && mis.carrid != PlayerManager.characterInfo.carr)
        {
            return false;
        }
        // The mission must still lie ahead: its first id has to be above the character's
        // cur_mission_id.
        if (mis.misid[0] <= PlayerManager.characterInfo.cur_mission_id)
        {
            return false;
        }
        return true;
    }

    private List<cfg_client_general_mis> GetTimeMis(int index)
    {
        if (data.time_mission == null || data.time_mission.Count == 0)
            return null;
        // Returns the missions of the chosen group, or null when no time-mission groups exist.
        return data.time_mission[index].mis;
    }

    public cfg_client_general_mis GetCurEqpMis()
    {
        // Picks the level-mission group by camp with the same rule as GetCurTimeMis.
        int camp = 0;
        if (data.level_mission != null && data.level_mission.Count > 1)
        {
            if (PlayerManager.characterInfo.camp == 0)
            {
                camp = 0;
            }
            else
            {
                camp = (int)PlayerManager.characterInfo.camp - 1;
            }
        }
        List<cfg_client_general_mis> missions = GetLevelAwdInfo(camp);
        if (missions == null)
            return null;

        cfg_client_general_mis tempM = null;
        // Keeps the lowest-level mission that passes CheckEqpMis, i.e. the nearest level reward
        // still ahead.
        foreach (var misinfo in missions)
        {
            if (tempM == null || (misinfo.lvl < tempM.lvl))
            {
                if (CheckEqpMis(misinfo))
                {
                    tempM = misinfo;
                }
            }
        }
        return tempM;
    }

    private bool CheckEqpMis(cfg_client_general_mis mis)
    {
        if (mis.campid != -1 && mis.campid != PlayerManager.characterInfo.camp)
        {
            return false;
        }
        if (mis.sex != -1 && mis.sex != PlayerManager.characterInfo.sex)
        {
            return false;
        }
        if (mis.carrid != -1 && mis.carrid != PlayerManager.characterInfo.carr)
        {
            return false;
        }
        // The mission qualifies only while its lvl is above the character's current level.
        if (mis.lvl <= PlayerManager.characterInfo.level)
        {
            return false;
        }
        return true;
    }

    private List<cfg_client_general_mis> GetLevelAwdInfo(int index)
    {
        if (data.level_mission == null || data.level_mission.Count == 0)
            return null;
        // Returns the missions of the chosen group, or null when level_mission is missing or
        // empty.
        return data.level_mission[index].mis;
    }

    public List<cfg_client_general_fragment> GetCurrSkillBookFragment(int carr, int camp, int carrlvl)
    {
        List<cfg_client_general_fragment> ret = new List<cfg_client_general_fragment>();
        if (data.skillbookfragments == null) return ret;
        // Reads only the first fragment group. carr and camp must match exactly, while carrlvl
        // acts as a ceiling, so fragments for lower career levels are included too.
        for (int i = 0; i < data.skillbookfragments[0].fragment.Count; i++)
        {
            if (data.skillbookfragments[0].fragment[i].carr == carr
                && data.skillbookfragments[0].fragment[i].camp == camp
                && data.skillbookfragments[0].fragment[i].carrlvl <= carrlvl)
            {
                ret.Add(data.skillbookfragments[0].fragment[i]);
            }
        }
        return ret;
    }

}
