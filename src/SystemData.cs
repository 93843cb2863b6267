/*
 * Builds three groups of settings (default, auto and system) from the client config, overlaying
 * any values already saved in PlayerPrefs, and answers setting queries from them. InitData must
 * run before the other members, since they all read the three Variants; InitSystemSet calls it and
 * then applies the audio and display settings. set_cache_data keeps PlayerPrefs and whichever
 * groups hold a key in step. pickItemFilter decides auto-pickup of gold, equipment and items from
 * the auto flags and item config. GetAutoBuyItemTpid picks a recovery item by the player's level
 * band.
 */
using UnityEngine;
using Cross;
using System.Collections.Generic;
using System;

/// <summary>
/// 系统设置数据类
/// </summary>
public class SystemData
{
    /// <summary>
    /// Each of the three groups is built by init_cache_data, so its keys are exactly the keys of
    /// its config dictionary and its values start as strings.
    /// </summary>
    public Variant _defaultData;//默认
    public Variant _autoData;//自动
    public Variant _systemData;//系统
    /// <summary>
    /// Filled once by init_exp_item_match, mapping an item id to its match value.
    /// </summary>
    public Dictionary<uint,uint> _exp_pet_matchData;//宠物匹配经验物品

    /// <summary>
    /// Seeded from the default group in InitData, then kept here as plain fields.
    /// </summary>
    public float autoHp = 0;//记录的hp值
    public float autoMp = 0;//记录的mp值
    public bool autoReauto = false;//未战斗时，自动战斗的话，打死人，是否继续战斗

    public void InitData()
    {
        // The groups must be built before the reads below, which convert the stored strings
        // through Variant.
        _defaultData = init_cache_data(CfgDatabase.clientGeneralConfig.defaultSet);
        _autoData = init_cache_data(CfgDatabase.clientGeneralConfig.autoSet);
        _systemData = init_cache_data(CfgDatabase.clientGeneralConfig.system);
        autoHp = _defaultData["autoHpValue"];
        autoMp = _defaultData["autoMpValue"];
        autoReauto = _autoData["autoReauto"];
        init_exp_item_match();
    }

    void init_exp_item_match() {
        // Only a null or empty map is rebuilt. A filled map returns early, so repeated InitData
        // calls do not Add the same ids twice, which Dictionary.Add would reject.
        if (_exp_pet_matchData == null || _exp_pet_matchData.Count <= 0) {
            _exp_pet_matchData = new Dictionary<uint, uint>();
        } else {
            return;
        }
        Variant exp_pet_match = CfgDatabase.clientGeneralConfig.Get_exp_pet_match();
        // Only the first element's "item" array is read. Entries missing "id" or "match" are
        // skipped.
        if (exp_pet_match != null && exp_pet_match._arr[0].ContainsKey("item")) {
            for (int i = 0; i < exp_pet_match._arr[0]["item"]._arr.Count; i++) {
                Variant matchEntry = exp_pet_match._arr[0]["item"]._arr[i];
                if (matchEntry.ContainsKey("id") && matchEntry.ContainsKey("match")) {
                    _exp_pet_matchData.Add(matchEntry["id"]._uint, matchEntry["match"]._uint);
                }
            }
        }
    }

    public Dictionary<uint, uint> GetBuffIds() {
        // Returns the field itself, so callers share the same map.
        return _exp_pet_matchData;
    }

    /// <summary>
    /// 初始化系统设置
    /// </summary>
    public void InitSystemSet(bool force = false)
    {
        // Every call reloads all three groups from config and PlayerPrefs.
        InitData();
        // Stored volumes are the raw 0..1 slider values, as the audio manager takes them.
        _SoundControl(_systemData["music"]._bool, _systemData["sound"]._bool, _systemData["musicValue"]._float, _systemData["soundValue"]._float, -1);
        ShowSetting();

        //检查隐藏设置项
        bool hidehu = false;
        // A Regex with the literal "hide" matches any key containing it, such as "hideMonst". The
        // scan stops at the first such key with a nonzero int value.
        foreach (var n in _systemData.StrKeys)
        {
            System.Text.RegularExpressions.Match issubStr = System.Text.RegularExpressions.Regex.Match(n, "hide");
            if (issubStr.Success)
            {
                if (_systemData[n]._int != 0)
                { hidehu = true; break; }
            }
        }

    }

    //获取物品是否可拾取
    public bool pickItemFilter(dropItem dpitm)
    {
        // Gold is picked only when autoPickOther exists and is true and BaoBao_id is not positive.
        if (dpitm.gold != null)
        {
            if (_autoData.ContainsKey("autoPickOther") && _autoData["autoPickOther"]._bool &&
                PlayerManager.characterInfo.BaoBao_id <= 0)
                return true;
            return false;
        }
        else if (dpitm.eqp != null)
        {
            // The equipment flags are tried in order, and only the first enabled branch runs. With
            // autoPickExtpurple on, autoPickExt is never consulted, even when the purple test
            // fails.
            if (_autoData["autoPickAllEqp"]._bool)
                return true;
            else if (_autoData["autoPickExtpurple"]._bool)
            {//极品紫色
                var itm = dpitm.eqp;
                if (_autoData.ContainsKey("autoPickExtpurple") && _autoData["autoPickExtpurple"]._bool)
                {
                    var eqlv = (int)_autoData["autoPickEqpLvl"];

                    var conf = CfgDatabase.svrItemConfig.get_item_conf(itm.id);
                    if (conf == null)
                        return false;
                    // The item level is the min of the first attchk named "level" and stays 0 if
                    // there is none. Example: autoPickEqpLvl 40, level min 50, qual 4 returns
                    // true; qual 3 falls through to false.
                    var item_lvl = 0;
                    // This branch uses a fixed quality threshold, while the orange branch below
                    // reads it from the common config key systemBuyItemQual.
                    var pick_qua = 4;

                    foreach (var at in conf.GetItemAttchks("attchk"))
                    {
                        if (at.name == "level")
                        {
                            item_lvl = at.min;
                            break;
                        }
                    }
                    if (conf.GetInt("qual") >= pick_qua && eqlv <= item_lvl)//品质大于等于紫色才拾取
                        return true;
                    
                }
            } else if (_autoData["autoPickExt"]._bool)
            {//橙装
                var itm = dpitm.eqp;
                if (_autoData.ContainsKey("autoPickExt") && _autoData["autoPickExt"]._bool)
                {
                    var eqlv = (int)_autoData["autoPickEqpLvl"];
                    var conf = CfgDatabase.svrItemConfig.get_item_conf(itm.id);
                    if (conf == null)
                        return false;
                    var item_lvl = 0;
                    var pick_qua = CfgDatabase.clientGeneralConfig.GetCommonConfInt("systemBuyItemQual");

                    foreach(var at in conf.GetItemAttchks("attchk"))
                    {
                        if (at.name == "level"){
                            item_lvl = at.min;
                            break;
                        }
                    }
                    if (conf.GetInt("qual") >= pick_qua && eqlv <= item_lvl)//品质大于等于橙才拾取
                        return true;

                }
            }
        }
        else if (dpitm.itm != null)
        {
			// Items flagged by IsNotColotItm are refused before autoPickAll is even checked.
			if (PlayerManager.bagPacks.IsNotColotItm(APP.createGroup("tpid", dpitm.itm.id)))
				return false;
			if (_autoData["autoPickAll"]._bool)
				return true;

            //符合条件的物品拾取
            var item = CfgDatabase.svrItemConfig.get_item_conf(dpitm.itm.id);
            if (item == null)
                return false;

            // Type codes 2, 16 and 32 are each tied to their own flag and tested in that order.
            if (_autoData.ContainsKey("autoPickStone") && _autoData["autoPickStone"]._bool && item != null && item.GetInt("type") == 2)
                return true;
            else if (_autoData.ContainsKey("autoPickDrugs") && _autoData["autoPickDrugs"]._bool && item.GetInt("type") == 16)
                return true;
            else if (_autoData.ContainsKey("autoPickMater") && _autoData["autoPickMater"] && item.GetInt("type") == 32)
                return true;
            else if (_autoData.ContainsKey("autoPickOther") && _autoData["autoPickOther"]._bool)
            {
                // The "other" flag covers every type except the listed codes, so stones, drugs and
                // materials are governed only by their own flags.
                var type = item.GetInt("type");
                if (type != 1 && type != 16 &&
                    type != 2 && type != 32 &&
                    type != 70001 &&
                    type != 70002)
                    return true;
            }
        }
        return false;
    }

    //音乐和音效设置
    void _SoundControl(bool musicFlag, bool soundFlag,float musicV,float soundV,int type)
    {
        // The on/off flags are inverted into the audio manager's stop flags: true means it plays.
        if (musicFlag)
            GameManager.audioManager.BlMusicStop = false;
        else
            GameManager.audioManager.BlMusicStop = true;

        if (soundFlag)
            GameManager.audioManager.BlSoundStop = false;
        else
            GameManager.audioManager.BlSoundStop = true;

        GameManager.audioManager.MusicVolume = musicV;
        GameManager.audioManager.SoundVolume = soundV;
    }
    /// <summary>
    /// 显示设置项
    /// </summary>
    public void ShowSetting()
    {
        // 显示级数 ，若为空则设置默认值
        if (get_cache_data("ShowLevel").IsNullOrEmpty())
        {
            // A missing or empty saved value falls back to 2 and is written back, so the next call
            // takes the else branch.
            GameManager.Instance.UpdateSettingInfo(2);
            set_cache_data("ShowLevel", "2");
        }
        else
            GameManager.Instance.UpdateSettingInfo(get_cache_data("ShowLevel").ToInt());

        // 显示人数，若为空则设置默认值
        if (get_cache_data("ShowPlayerNum").IsNullOrEmpty())
        {
            // The default of 25 players is saved, and the slider (0.5) and label are set only when
            // GUIManager.Instance exists.
            GameManager.Instance.OnMaxSettingShowChange(25);
            set_cache_data("ShowPlayerNum", "25");
            if (GUIManager.Instance != null)
            {
                GUIManager.SystemPanel.showPlayerNum.value = 0.5f;
                GUIManager.SystemPanel.showPlayerLabel.text = 25.ToString();
            }
        }
        else
            GameManager.Instance.OnMaxSettingShowChange(get_cache_data("ShowPlayerNum").ToInt());
    }
    /// <summary>
    /// 获取自动数据
    /// </summary>
    public Variant GetAutoData()
    {
        return _autoData;
    }

    /// <summary>
    /// 获取默认数据
    /// </summary>
    public Variant GetDefaultData()
    {
        return _defaultData;
    }

    /// <summary>
    /// 获取系统数据
    /// </summary>
    public Variant GetSystemData()
    {
        return _systemData;
    }




    /// <summary>
    /// 获取某个自动数据
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool GetAutoDataByName(string type)
    {
        // Returns true only for the exact string "true". A missing key, "false" or any other text
        // such as "1" gives false.
        if (_autoData.ContainsKey(type))
        {
            if(_autoData[type]._str == "true")
                {
                return true;
            }
            if (_autoData[type]._str == "false")
            {
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// 设置缓存数据
    /// </summary>
    public void set_cache_data(string name, string val, System.Action<string> fun = null)
    {
        // PlayerPrefs is written first. The value is then mirrored into every group holding the
        // key, and the callback receives the name only after all updates. A key in no group is
        // saved only in PlayerPrefs.
        PlayerPrefs.SetString(name, val);
        if (_defaultData.ContainsKey(name))
        {
            _defaultData[name] = val;
        }
        if (_autoData.ContainsKey(name))
        {
            _autoData[name] = val;
        }
        if (_systemData.ContainsKey(name))
        {
            _systemData[name] = val;
        }
        if (fun != null)
        {
            fun(name);
        }
    }

    public string get_cache_data(string name)
    {
        // Unity's GetString yields "" for an unknown key, and that is mapped to null here.
        var v = PlayerPrefs.GetString(name);
        if (!v.IsNullOrEmpty())
        {
            return v;
        }
        return null;
    }

    public Variant init_cache_data(cfg_ss_dict v)
    {
        // A saved non-empty value wins over the config default. Otherwise the default is used and
        // saved, so afterwards PlayerPrefs holds every config key. A saved empty string counts as
        // absent.
        var _used_data = new Variant();
        foreach (var item in v)
        {
            var key = item.Key;
            var v1 = item.Value;
            var v2 = PlayerPrefs.GetString(key);
            if (!v2.IsNullOrEmpty())
            {
                _used_data[key] = v2;
            }
            else
            {
                _used_data[key] = v1;
                PlayerPrefs.SetString(key, v1);
            }
        }
        return _used_data;
    }

    /// <summary>
    /// 判断自动拾取
    /// </summary>
    /// <param name="tpid"></param>
    /// <param name="type">autoPickitem autoBuyItem autoGetAssist</param>
    public bool _isCanPick(uint tpid, string type)
    {
        // The tpid is cast to int for the lookup. If no list exists for the type, the result is
        // false.
        var items = CfgDatabase.clientGeneralConfig.GetAutoPickItems(type);
        return items == null ? false : items.Contains((int)tpid);
    }

    public bool IsHideAll()
    {
        // Returns true only if every hide key that is present is true. Absent keys are ignored, so
        // with none present the result is true.
        bool hideAll = true;
        if(_systemData.ContainsKey("hideOther"))
        {
            hideAll = hideAll && _systemData["hideOther"]._bool;
        }
        if (_systemData.ContainsKey("hideOtherCamp"))
        {
            hideAll = hideAll && _systemData["hideOtherCamp"]._bool;
        }
        if (_systemData.ContainsKey("hideOtherClan"))
        {
            hideAll = hideAll && _systemData["hideOtherClan"]._bool;
        }
        if (_systemData.ContainsKey("hideMonst"))
        {
            hideAll = hideAll && _systemData["hideMonst"]._bool;
        }
        if (_systemData.ContainsKey("hideRidePet"))
        {
            hideAll = hideAll && _systemData["hideRidePet"]._bool;
        }
        if (_systemData.ContainsKey("hideTitle"))
        {
            hideAll = hideAll && _systemData["hideTitle"]._bool;
        }
        if (_systemData.ContainsKey("hideDamage"))
        {
            hideAll = hideAll && _systemData["hideDamage"]._bool;
        }
        return hideAll;
    }

    /// <summary>
    /// The level thresholds from systemBuyItemLvl are read on the first call and kept for the
    /// lifetime of this instance.
    /// </summary>
    private List<int> cachestrarr;
    public int GetAutoBuyItemTpid(int type)
    { 
        List<int> itemList;
        // Type 1 selects the hp list and any other value selects the mp list.
        if (type == 1)
        {
            itemList = CfgDatabase.clientGeneralConfig.hpRecItms;
        }
        else
        {
            itemList = CfgDatabase.clientGeneralConfig.mpRecItms;
        }
        if (cachestrarr == null)
        {
            cachestrarr = new List<int>();
            List<int> lvlstrarr = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("systemBuyItemLvl");
            if (lvlstrarr != null)
            {
                cachestrarr.AddRange(lvlstrarr);
            }
        }
        uint playerlv = PlayerManager.characterInfo.level;
        // Threshold i pairs with itemList[i]. With thresholds [1,30,60], level 45 matches 30 <= 45
        // < 60 and returns itemList[1], and level 70 hits the last open band, itemList[2]. A level
        // below the first threshold, or an empty threshold list, falls to itemList[0].
        for (int i = 0; i < cachestrarr.Count; i++)
        {
            int x1 = cachestrarr[i];
            int x2 = 0;
            if (i != (cachestrarr.Count - 1))
            {
                x2 = cachestrarr[i + 1];
                if (playerlv >= x1 && playerlv < x2)
                {
                    return itemList[i];
                }
            }
            else
            {
                if (playerlv >= x1)
                {
                    return itemList[i];
                }
            }
        }
        return itemList[0];
    }

}
