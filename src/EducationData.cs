/*
 * Keeps the client's copy of the player's education items and turns server replies into model,
 * list and UI updates. The list stays null until the first OR_INFO reply; readers that find it
 * null send an OR_INFO request and return 0 or null, and RecEduData fills the list when the reply
 * arrives. RecEduData branches on the reply's subtp. Upgrade replies update either a remote player
 * (cid set) or the local character and the local list. Delete replies remove entries, and
 * evolution replies replace the failure counts. Config tables from CfgDatabase feed the combat
 * power, max line and max level queries and the type index built once by initNetData, while the
 * request methods at the end send c2s_ply_msg packets with tp PLY_EDU.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NetSocket.Request;
using Cross;
using XLua;

public class EducationData
{
    /// <summary>
    /// Index built by formatConf: keyed by edu_tp string, then edu_sub_tp string, and each leaf is
    /// an array of {svr: id, cli: id} groups kept sorted by svr; stays null until initNetData runs.
    /// </summary>
    private Variant _formatConf;

    /// <summary>
    /// Keyed by education id string, then line number string, with an empty Variant at each leaf;
    /// in this class it is only filled, never read.
    /// </summary>
    private Variant _fmtConfByLine;

    /// <summary>
    /// Null means the list is not loaded yet and makes readers send a request. It is replaced as a
    /// whole by OR_INFO replies and patched in place by addInfoToLocalData and subInfoToLocalData.
    /// </summary>
    private List<education> _educationData;

    /// <summary>
    /// Updated by addInfoToLocalData for configs with edu_tp 2 or below, but only when it is
    /// already non-null; nothing in this class assigns it.
    /// </summary>
    public msg_edu_equip _curCloak;

    /// <summary>
    /// Same role as _curCloak for configs with edu_tp 3.
    /// </summary>
    public msg_edu_weapon _curEduWeapon;

    /// <summary>
    /// Same role as _curCloak for configs with edu_tp 4.
    /// </summary>
    public msg_edu_monster _curSpirit;

    /// <summary>
    /// Same role as _curCloak for configs with edu_tp 5.
    /// </summary>
    public msg_edu_pet _curEduPet;

    /// <summary>
    /// Same role as _curCloak for configs with edu_tp 6.
    /// </summary>
    public msg_edu_baobao _curEduBaoBao;

    /// <summary>
    /// Consecutive failure count per education id. OR_UPGRADE_EVO replies replace it as a whole,
    /// and each OR_UPGRADE_EDU reply updates one entry.
    /// </summary>
    public List<msg_edu_evo> MyEvoInfo;

    /// <summary>
    /// Set once GetEduData has sent a request and cleared by the OR_INFO reply, so GetEduData does
    /// not send again while a request is pending.
    /// </summary>
    private bool _isgetingData;

    public static int CLOTHES = 1;

    public static int WING = 2;

    public static int WEAPEN = 3;

    public static int HORSE = 4;

    public static int PET = 5;

    public static int BAOBAO = 6;

    #region 网络数据处理
    /// <summary>
    /// 初始化网络数据
    /// </summary>
    public void initNetData()
    {
        // formatConf only builds the index while it is null, so later calls change nothing.
        this.formatConf();
    }

    /// <summary>
    /// 计算教育战斗力
    /// </summary>
    /// <returns></returns>
    public int getCombpt()
    {
        // When not loaded, this sends a request and returns 0; the real value appears on a call
        // made after the OR_INFO reply. The _isgetingData flag is not checked here, so each such
        // call sends another request.
        if (_educationData == null) 
        {
            GetEducationData();
            return 0;
        }
        int combpt = 0;
        // Each entry adds the combat power of the first attribute set of its current level: id
        // picks the config, line picks the line, and line_lvl picks the level. For example, two
        // entries whose attribute sets convert to 120 and 80 give 200.
        for (int i = 0; i < _educationData.Count; ++i)
        {
            education data = _educationData[i];
            cfg_general_education cfgCloak = CfgDatabase.svrGeneralConfig.GetEducationConfById(data.id);
            Dictionary<string, int> atts = new Dictionary<string, int>();
            // An entry without a config passes an empty attribute dictionary to GetAttToCombpt.
            if (cfgCloak != null)
            {
                cfg_general_edu_line curLineData = cfgCloak.edu_line[(int)data.line];
                cfg_general_att att = curLineData.line_lvl[(int)data.line_lvl].att[0];
                atts = att.GetDict();
            }

            combpt += UIUtility.GetAttToCombpt(atts);
        }
        return combpt;
    }

    #region 资源配置
	public Variant GetFormatConf(int tp)
	{
        if (this._formatConf != null)
        {
           
            // Returns the sub-type map for one edu_tp; for example, tp 3 reads the "3" key. The
            // result is null before initNetData.
            return this._formatConf[tp.ToString()];
        }
        return null;
	}

    public Variant GetFormatConfData()
    {
        return _formatConf;
    }

    #endregion
    /// <summary>
    /// 2015.01.20添加，教育数据请求
    /// </summary>
    /// <returns></returns>
    public List<education> GetEduData()
    {
        // The first call while unloaded sends the request, sets the flag and returns null. Later
        // calls while waiting return the still-null list without sending again.
        if (_educationData == null && !_isgetingData)
        {
            GetEducationData();
            _isgetingData = true;
            return null;
        }
        return _educationData;
    }
    /// <summary>
    /// 根据id获取相应的教育数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
	public education GetEduSataeById(int id)
	{
        // A linear scan that skips null items. It returns null when the id is absent or the list
        // is not loaded, and in the unloaded case it also triggers the gated request.
        if (_educationData == null)
        {
            GetEduData();
            return null;
        }
		foreach (education item in _educationData) {
			if(item!= null&& item.id == id)
			{
				return item;
			}
		}
		return null;
	}

    /// <summary>
    /// 根据网络收到的教育数据进行处理,通知界面刷新
    /// </summary>
    /// <param name="data"></param>
    public void RecEduData(s2c_ply_msg data)
    {
        // Error replies are dropped entirely, including the panel refresh at the end.
        if (data.subtp == (int)eMsgOperateRes.OR_ERROR)
            return;
        switch (data.subtp)
        {
            case (int)eMsgOperateRes.OR_INFO:
                // A full list from the server replaces the cache and clears the pending flag.
                _educationData = data.education;
                _isgetingData = false;
                remandRank();
                break;
            case (int)eMsgOperateRes.OR_UPGRADE_EDU:
                // The failure count is stored before the result check, so a failed attempt still
                // updates MyEvoInfo.
                SetMyEvoInfo(data.id, data.losecnt);
                if (data.res == 0)//进阶失败增加规则显示
                {
                    // The break leaves the switch, so a failed upgrade skips the model, list and
                    // sound updates, but the panel refresh below still runs.
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("uicloak", "evoRuletips"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0);
                    break;
                }
                if (PlayerManager.characterInfo != null)
                {
                    // The model is applied only if the upgraded id is one of the character's six
                    // equipped slots, and it is marked active before being applied.
                    if (PlayerManager.characterInfo.edu_equip.id == data.id || PlayerManager.characterInfo.edu_monster.id == data.id ||
                        PlayerManager.characterInfo.edu_weapon.id == data.id   || PlayerManager.characterInfo.edu_pet.id == data.id ||
                        PlayerManager.characterInfo.edu_baobao.id == data.id|| PlayerManager.characterInfo.edu_wing.id == data.id)
                    {
                        data.is_active = true;
                        PlayerManager.characterInfo.SetEduMod(data);
                    }
                }
                // The local list is updated whether or not the item is equipped.
                addInfoToLocalData(data);


                // Every open-UI entry whose name starts with "spiritAnmal" before the first
                // underscore, and whose lvl is below the player's level, sets NeedShowCloakId to
                // this id.
                List<cfg_client_general_openui> tui = CfgDatabase.clientGeneralConfig.GetOpenUiData();
                foreach (var item in tui)
                { 
                    string[] tb = item.name.Split('_');
                    if (tb[0] == "spiritAnmal" && PlayerManager.characterInfo.level > item.lvl)
                    {
                        GUIManager.PadCloak.NeedShowCloakId = (int)data.id;
                    }
                }

                GameManager.audioManager.PlayPeristSoundWithName("jm_ls_1", "jm_ls_1");
                break;
	            case (int)eMsgOperateRes.OR_UPGRADE_MONSTER:
                // A nonzero cid means the reply concerns another player. The cid resolves to an
                // entry, its iid resolves to the remote info that gets the model, and the break
                // skips the local path. With cid 0, only a nonzero id updates the local character.
                if (data.cid != 0)
                {
                    RemotePlayerEnter player1 = RemotePlayerManager.Instance.get_player_by_cid(data.cid);
                    RemotePlayerInfo remotePlayer1 = RemotePlayerManager.Instance.get_player_by_iid(player1.iid);
                    if (remotePlayer1 != null)
                    {
                        remotePlayer1.SetEduMod(data);
                    }
                    break;
                }
                else if (data.id != 0)
                {
                    //imp 处理收到的单条教育游戏数据
                    PlayerManager.characterInfo.SetEduMod(data);
                    // The equipped spirit slot's fields are copied from the reply after the model
                    // update.
                    PlayerManager.characterInfo.edu_monster.id = data.id;
                    PlayerManager.characterInfo.edu_monster.line = data.line;
                    PlayerManager.characterInfo.edu_monster.line_lvl = data.line_lvl;
                    PlayerManager.characterInfo.edu_monster.is_active = data.is_active;
                }
                break;
            case (int)eMsgOperateRes.OR_UPGRADE_EQUIP:
                // Same remote and local split as the monster branch, but with no id check on the
                // local path.
                if (data.cid != 0)
                {
                    RemotePlayerEnter player2 = RemotePlayerManager.Instance.get_player_by_cid(data.cid);
                    RemotePlayerInfo remotePlayer2 = RemotePlayerManager.Instance.get_player_by_iid(player2.iid);
                    if (remotePlayer2 != null)
                    {
                        remotePlayer2.SetEduMod(data);
                    }
                    break;
                }
                //imp 处理收到的单条教育游戏数据
                else
                { 
                    PlayerManager.characterInfo.SetEduMod(data);
                    PlayerManager.characterInfo.edu_equip.id = data.id;
                    PlayerManager.characterInfo.edu_equip.line = data.line;
                    PlayerManager.characterInfo.edu_equip.line_lvl = data.line_lvl;
                    PlayerManager.characterInfo.edu_equip.is_active = data.is_active;
                }
                // Only the local path reaches the sound, because the remote path breaks first.
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
                break;
            case (int)eMsgOperateRes.OR_DELETE_EDU:
                // A remote delete removes a single id and line. A local delete walks the whole
                // del_education list, removing each item from the model and the cached list and
                // passing it to the experience panel.
                if (data.cid != 0)
                {
                    RemotePlayerEnter player3 = RemotePlayerManager.Instance.get_player_by_cid(data.cid);
                    RemotePlayerInfo remotePlayer3 = RemotePlayerManager.Instance.get_player_by_iid(player3.iid);
                    if (remotePlayer3 != null)
                    {
                        remotePlayer3.RemoveEduMod(data.id, data.line);
                    }
                    break;
                }

                foreach (del_education item in data.del_education)
                {
                    PlayerManager.characterInfo.RemoveEduMod(item.id, item.line);
                    subInfoToLocalData(item);
                    GUIManager.ExperiencePanel.notifyCloaktimeReminder(item);
                }
                break;
            case (int)eMsgOperateRes.OR_UPGRADE_WEAPEN:
                // Same remote and local split, applied to the weapon slot.
                if (data.cid != 0)
                {
                    RemotePlayerEnter player4 = RemotePlayerManager.Instance.get_player_by_cid(data.cid);
                    RemotePlayerInfo remotePlayer4 = RemotePlayerManager.Instance.get_player_by_iid(player4.iid);
                    if (remotePlayer4 != null)
                    {
                        remotePlayer4.SetEduMod(data);
                    }
                    break;
                }
                //imp 处理收到的单条教育游戏数据
                else
                {
                    PlayerManager.characterInfo.SetEduMod(data);
                    PlayerManager.characterInfo.edu_weapon.id = data.id;
                    PlayerManager.characterInfo.edu_weapon.line = data.line;
                    PlayerManager.characterInfo.edu_weapon.line_lvl = data.line_lvl;
                    PlayerManager.characterInfo.edu_weapon.is_active = data.is_active;
                }
                break;
            case (int)eMsgOperateRes.OR_UPGRADE_PET:
                // Same remote and local split, applied to the pet slot.
                if (data.cid != 0)
                {
                    RemotePlayerEnter player3 = RemotePlayerManager.Instance.get_player_by_cid(data.cid);
                    RemotePlayerInfo remotePlayer3 = RemotePlayerManager.Instance.get_player_by_iid(player3.iid);
                    if (remotePlayer3 != null)
                    {
                        remotePlayer3.SetEduMod(data);
                    }
                    break;
                }
                //imp 处理收到的单条教育游戏数据
                else
                {
                    PlayerManager.characterInfo.SetEduMod(data);
                    PlayerManager.characterInfo.edu_pet.id = data.id;
                    PlayerManager.characterInfo.edu_pet.line = data.line;
                    PlayerManager.characterInfo.edu_pet.line_lvl = data.line_lvl;
                    PlayerManager.characterInfo.edu_pet.is_active = data.is_active;
                }
                break;
            case (int)eMsgOperateRes.OR_UPGRADE_BAOBAO:
                // Same remote and local split, applied to the baobao slot.
                if (data.cid != 0)
                {
                    RemotePlayerEnter player5 = RemotePlayerManager.Instance.get_player_by_cid(data.cid);
                    RemotePlayerInfo remotePlayer5 = RemotePlayerManager.Instance.get_player_by_iid(player5.iid);
                    if (remotePlayer5 != null)
                    {
                        remotePlayer5.SetEduMod(data);
                    }
                    break;
                }
                //imp 处理收到的单条教育游戏数据
                else
                {
                    PlayerManager.characterInfo.SetEduMod(data);
                    PlayerManager.characterInfo.edu_baobao.id = data.id;
                    PlayerManager.characterInfo.edu_baobao.line = data.line;
                    PlayerManager.characterInfo.edu_baobao.line_lvl = data.line_lvl;
                    PlayerManager.characterInfo.edu_baobao.is_active = data.is_active;
                }
                break;
            case (int)eMsgOperateRes.OR_UPGRADE_WING:
                // Same remote and local split, applied to the wing slot.
                if (data.cid != 0)
                {
                    RemotePlayerEnter player5 = RemotePlayerManager.Instance.get_player_by_cid(data.cid);
                    RemotePlayerInfo remotePlayer5 = RemotePlayerManager.Instance.get_player_by_iid(player5.iid);
                    if (remotePlayer5 != null)
                    {
                        remotePlayer5.SetEduMod(data);
                    }
                    break;
                }
                //imp 处理收到的单条教育游戏数据
                else
                {
                    PlayerManager.characterInfo.SetEduMod(data);
                    PlayerManager.characterInfo.edu_wing.id = data.id;
                    PlayerManager.characterInfo.edu_wing.line = data.line;
                    PlayerManager.characterInfo.edu_wing.line_lvl = data.line_lvl;
                    PlayerManager.characterInfo.edu_wing.is_active = data.is_active;
                }
                break;
            //幻化进阶返回MyEvoInfo赋值
            case (int)eMsgOperateRes.OR_UPGRADE_EVO:
                // A null or empty list becomes an empty MyEvoInfo.
                SetMyEvoInfo(data.edu_evo);
                break;
            default:
                break;
        }
        // The cloak panel refreshes after every reply that got past the error check, including
        // unknown subtypes, except OR_SET_EXPIRE.
        if (data.subtp != (int)eMsgOperateRes.OR_SET_EXPIRE)
            GUIManager.PadCloak.RefreshCloakUI();
    }
            

    public void remandRank()
    {
        // Pushes the current rank data to the rank panel.
        GUIManager.PadRank.refreshRank(GameDataManager.rankData.curRankData);
    }
    /// <summary>
    /// 更新或增加本地教育数据
    /// </summary>
    /// <param name="data"></param>
    private void addInfoToLocalData(s2c_ply_msg data)
    {
        // Replies that arrive before the first full list are not cached.
        if (_educationData == null) 
            return;
        bool isGet = false;
        education edu = new education();
        // An entry with the same id is updated in place. After the break, edu still points at it.
        foreach (education item in _educationData)
        {
            edu = item;
            if (edu != null && edu.id == data.id)
            {
                isGet = true;
                edu.id = data.id;
                edu.line = data.line;
                edu.line_lvl = data.line_lvl;
                edu.expire = data.expire;
                break;
            }
        }
        education newEdu = new education();
        // With no matching id, a new entry with the reply's id, line, level and expire is added
        // with Push.
        if (!isGet)
        {
            newEdu.id = data.id;
            newEdu.line = data.line;
            newEdu.line_lvl = data.line_lvl;
            newEdu.expire = data.expire;
            _educationData.Push(newEdu);
        }
        else
        {
            newEdu = edu;
        }

        // The config's edu_tp picks one current slot: 2 or below is cloak, then 3 weapon, 4
        // spirit, 5 pet and 6 baobao, and any other value updates none. A slot holding a different
        // id is set inactive and then overwritten; for example, weapon id 7 receiving id 9 ends as
        // id 9 with is_active false.
        cfg_general_education cfgCloak = CfgDatabase.svrGeneralConfig.GetEducationConfById(newEdu.id);
        if (cfgCloak.edu_tp <= 2)
        {
            if (_curCloak != null && _curCloak.id != newEdu.id)
            {
                _curCloak.is_active = false;
            }
            if (_curCloak != null)
            {
                _curCloak.id = newEdu.id;
                _curCloak.line = newEdu.line;
                _curCloak.line_lvl = newEdu.line_lvl;
            }
        }
        if (cfgCloak.edu_tp == 3)
        {
            if (_curEduWeapon != null && _curEduWeapon.id != newEdu.id)
            {
                _curEduWeapon.is_active = false;
            }
            if (_curEduWeapon != null)
            {
                _curEduWeapon.id = newEdu.id;
                _curEduWeapon.line = newEdu.line;
                _curEduWeapon.line_lvl = newEdu.line_lvl;
            }
        }
        if (cfgCloak.edu_tp == 4)
        {
            if (_curSpirit != null && _curSpirit.id != newEdu.id)
            {
                _curSpirit.is_active = false;
            }
            if (_curSpirit != null)
            {
                _curSpirit.id = newEdu.id;
                _curSpirit.line = newEdu.line;
                _curSpirit.line_lvl = newEdu.line_lvl;
            }
        }
        if (cfgCloak.edu_tp == 5)
        {
            if (_curEduPet != null && _curEduPet.id != newEdu.id)
            {
                _curEduPet.is_active = false;
            }
            if (_curEduPet != null)
            {
                _curEduPet.id = newEdu.id;
                _curEduPet.line = newEdu.line;
                _curEduPet.line_lvl = newEdu.line_lvl;
            }
        }
        if (cfgCloak.edu_tp == 6)
        {
            if (_curEduBaoBao != null && _curEduBaoBao.id != newEdu.id)
            {
                _curEduBaoBao.is_active = false;
            }
            if (_curEduBaoBao != null)
            {
                _curEduBaoBao.id = newEdu.id;
                _curEduBaoBao.line = newEdu.line;
                _curEduBaoBao.line_lvl = newEdu.line_lvl;
            }
        }


    }

    public void RemoveCloakTimerData(int id)
    {
    }
        /// <summary>
    /// 移除本地教育数据
    /// </summary>
    /// <param name="edudata"></param>
    protected void subInfoToLocalData(del_education edudata)
    {
        if (_educationData == null)
        {
            return;
        }
        // Scans from the end and removes only the last entry with a matching id.
        for (int i = _educationData.Count - 1; i >= 0; i--)
        {
            if (_educationData[i].id == edudata.id)
            {
                _educationData.RemoveAt(i);
                break;
            }
        }
    }

    #endregion

    public int GetMaxLineLevel(int id,int line)
    {
        // Returns the highest level index of one line, which is count minus one; for example, 5
        // levels give 4. It returns 0 when the config table or the id is missing.
        cfg_general_education_dict cfgGeneralEduDict = CfgDatabase.svrGeneralConfig.GetAllEducationConf();
        if (cfgGeneralEduDict != null)
        { 
            foreach (cfg_general_education item in cfgGeneralEduDict.ValueList)
            {
                if (item.id == id)
                {
                    // The line is used as a key and must exist in edu_line.
                    return item.edu_line[line].line_lvl.Count - 1;
                }
            }
        }
        return 0;
    }

    public int GetMaxLine(int id)
    {
        // Returns the number of lines for the id, or 0 when the table or the id is missing.
        cfg_general_education_dict cfgGeneralEduDict = CfgDatabase.svrGeneralConfig.GetAllEducationConf();
        if (cfgGeneralEduDict != null)
        { 
            foreach (cfg_general_education item in cfgGeneralEduDict.ValueList)
            {
                if (item.id == id)
                {
                    return item.edu_line.Count;
                }
            }
        }
        return 0;
    }

    //当前进阶线路是否是进阶线路
    public bool ThisLineIsEvo(uint id, int line)
    {
        // A line counts as an evolution line when its level 0 has a nonzero evo_rate. A missing
        // config or line gives false.
        cfg_general_education cfg = CfgDatabase.svrGeneralConfig.GetEducationConfById(id);
        if (cfg != null && cfg.edu_line.ContainsKey(line))
        {
            cfg_general_line_lvl levelCfg = cfg.edu_line[line].line_lvl[0];
            if (levelCfg.evo_rate != 0)
                return true;
        }
        
        return false;
    }
    /// <summary>
    /// 取幻化我的幻化等级达到的第一条线路
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public int GetEduFirstEvoLevel(uint id)
    {
        cfg_general_education cfg = CfgDatabase.svrGeneralConfig.GetEducationConfById(id);
        // Expects line keys numbered 1 to Count with no gaps.
        for (int i = 1; i <= cfg.edu_line.Count; i++)
        {
            if (cfg.edu_line[i].line_lvl[0].evo_rate != 0)
            {
                return i;
            }
        }
        return 0;
    }

    #region 资源处理
    /// <summary>
    /// 对资源信息数据进行处理
    /// </summary>
    private void formatConf()
    {
        // Builds both indexes only on the first call.
        if (this._formatConf == null)
        {
            this._formatConf = new Variant();
            this._fmtConfByLine = new Variant();
            cfg_general_education_dict eduConfig = CfgDatabase.svrGeneralConfig.GetAllEducationConf();

            foreach (cfg_general_education item in eduConfig.ValueList)
            {
                string eduTp = item.edu_tp.ToString();
                string eduSubTp = item.edu_sub_tp.ToString();
                if (this._formatConf.ContainsKey(eduTp) == false)
                {
                    this._formatConf[eduTp] = new Variant();
                    // Switches the per-type node to dictionary mode, so sub-type strings can be
                    // used as keys.
                    this._formatConf[eduTp].useDct();
                }
                if (this._formatConf[eduTp].ContainsKey(eduSubTp) == false)
                {
                    this._formatConf[eduTp][eduSubTp] = new Variant();
                }
                this._formatConf[eduTp][eduSubTp].pushBack(APP.createGroup("svr", item.id, "cli", item.id));
                // Sorting after each push keeps ids ascending; for example, pushing 12 and then 5
                // gives [5, 12].
                this._formatConf[eduTp][eduSubTp]._arr.Sort(this.sortArrayById);
            }

            // The second pass creates one empty node for each line of each education id.
            foreach (cfg_general_education item in eduConfig.ValueList)
            {
                string eduId = item.id.ToString();
                if (this._fmtConfByLine.ContainsKey(eduId) == false)
                    this._fmtConfByLine[eduId] = new Variant();

                foreach (cfg_general_edu_line itemLine in item.edu_line.ValueList)
                {
                    string grade = itemLine.line.ToString();
                    if (this._fmtConfByLine[eduId].ContainsKey(grade) == false)
                        this._fmtConfByLine[eduId][grade] = new Variant();
                }
            }
        }
    }

    public int sortArrayById(Variant a, Variant b)
    {
        // An ascending comparator on the "svr" id, used for the sort in formatConf.
        int tmp1 = (int)a["svr"];
		int tmp2 = (int)b["svr"];
        if (tmp1 > tmp2)
		{
			return 1;
		}
		if (tmp1 < tmp2)
		{
			return -1;
		}
		return 0;
    }
    #endregion

    /// <summary>
    /// 设置进阶等级
    /// </summary>
    /// <param name="eduEvo"></param>
    public void SetMyEvoInfo(List<msg_edu_evo> eduEvo)
    {
        // A non-empty input is stored as the list itself, not as a copy.
        MyEvoInfo = new List<msg_edu_evo>();
        if (eduEvo != null && eduEvo.Count > 0)
        {
            MyEvoInfo = eduEvo;
        }
    }

    /// <summary>
    /// 幻化处理更新连续失败记录
    /// </summary>
    /// <param name="id"></param>
    /// <param name="losecnt"></param>
    public void SetMyEvoInfo(uint id, uint losecnt)
    {
        // Updates the failure count of an existing id or appends a new entry, creating the list
        // first if needed.
        if (MyEvoInfo == null)
            MyEvoInfo = new List<msg_edu_evo>();

        bool IsAdd = false;
        for (int i = 0; i < MyEvoInfo.Count; i++)
        {
            if (MyEvoInfo[i].id == id)
            {
                MyEvoInfo[i].losecnt = losecnt;
                IsAdd = true;
                break;
            }
        }
        if (!IsAdd)
        {
            msg_edu_evo hE = new msg_edu_evo();
            hE.id = id;
            hE.losecnt = losecnt;
            MyEvoInfo.Add(hE);
        }
    }

    /// <summary>
    /// 获取本地进阶次数(用于显示成功率)
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public uint GetDEduEvoLoseCntByID(uint id)
    {
        // Returns 0 for an unknown id or when nothing has been recorded.
        if (MyEvoInfo != null && MyEvoInfo.Count > 0)
        {
            for (int i = 0; i < MyEvoInfo.Count; i++)
            {
                if (id == MyEvoInfo[i].id)
                {
                    return MyEvoInfo[i].losecnt;
                }
            }
        }
        return 0;
    }
      #region 网络请求
    public void GetEducationData()
    {
    	// The reply arrives as OR_INFO in RecEduData and fills _educationData.
    	c2s_ply_msg req = new c2s_ply_msg();
        req.tp = (int)Proto.PLY_EDU;
        req.subtp = (int)eMsgOperateRes.OR_INFO;

        NetworkManager.ClientHandle.Send(req);
    }

    public void UpEduAnimal(uint id, uint line, uint line_level, bool is_active = true)
	{
        // Always sends is_active_flag true together with the chosen is_active value.
        c2s_ply_msg req = new c2s_ply_msg();
        req.tp = (int)Proto.PLY_EDU;
        req.subtp = (int)eMsgOperateRes.OR_UPGRADE_MONSTER;
        req.id = id;
        req.line = line;
        req.line_lvl = line_level;
        req.is_active_flag = true;
        req.is_active = is_active;
        NetworkManager.ClientHandle.Send(req);
	}

    public void UpEduCloak(uint edu_type, uint id, uint line, uint line_level, bool is_active = true)
    {
        c2s_ply_msg req = new c2s_ply_msg();
        req.tp = (int)Proto.PLY_EDU;
        // The operation code comes from the caller rather than being fixed.
        req.subtp = edu_type;
        req.id = id;
        req.line = line;
        req.line_lvl = line_level;
        req.is_active_flag = true;
        req.is_active = is_active;
        NetworkManager.ClientHandle.Send(req);
    }

    public void UpEduWeapon(uint id, uint line, uint line_level, bool is_active = true)
    {
        c2s_ply_msg req = new c2s_ply_msg();
        req.tp = (int)Proto.PLY_EDU;
        req.subtp = (int)eMsgOperateRes.OR_UPGRADE_WEAPEN;
        req.id = id;
        req.line = line;
        req.line_lvl = line_level;
        req.is_active_flag = true;
        req.is_active = is_active;
        NetworkManager.ClientHandle.Send(req);
    }

    public void UpEduLevel(uint id, uint line, uint line_level)
    {
        // Sends no active flag. The reply arrives as OR_UPGRADE_EDU, which updates the failure
        // count and the local list.
        c2s_ply_msg req = new c2s_ply_msg();
        req.tp = (int)Proto.PLY_EDU;
        req.subtp = (int)eMsgOperateRes.OR_UPGRADE_EDU;
        req.id = id;
        req.line = line;
        req.line_lvl = line_level;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetEvoInfo()
    {
        // The reply arrives as OR_UPGRADE_EVO and replaces MyEvoInfo.
        c2s_ply_msg req = new c2s_ply_msg();
        req.tp = (int)Proto.PLY_EDU;
        req.subtp = (int)eMsgOperateRes.OR_UPGRADE_EVO;
        NetworkManager.ClientHandle.Send(req);
    }
    #endregion
}
