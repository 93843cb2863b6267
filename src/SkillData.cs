/*
 * Keeps the client's copy of the player's skills, skill books and the extra skill levels granted
 * by equipment and gems, each dictionary keyed by id. Server messages fill these stores through
 * set_skill_list, learn_skill and setUpSkill. After each change _all_skill_list is rebuilt, where
 * a skill with a bonus becomes a copy whose level is base plus bonus, and then the player and the
 * skill panel are told to refresh. CleanSkill empties every store and sends c2s_get_skill_info,
 * while set_skill_list takes an s2c_get_skill_info_res message. _isCanSendMsg lets SendSkillUpMsg
 * send one request until decCost or learn_skill sets it back to true.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class SkillData
{
	/// <summary>
	/// Base skills as the server sent them, keyed by skid; levels here leave out equipment and gem
	/// bonuses.
	/// </summary>
	protected Dictionary<uint, skillsInfo> _skill_list;
	/// <summary>
	/// Skills that belong to a book, each with idx set from client config for display order.
	/// </summary>
	protected Dictionary<uint, skillsInfo> _book_skill_list;
	/// <summary>
	/// Extra levels per skill from equipment, keyed by skid; merged with _stone_add_list by
	/// get_eqpAndstone_add_skill_data.
	/// </summary>
	protected Dictionary<uint,eqp_add_skill_lvl> _eqp_add_list;
	protected Dictionary<uint, stone_add_skill_lvl> _stone_add_list;
	protected Dictionary<uint, skillbooks> _book_list;
	/// <summary>
	/// Null until the first rebuild, then replaced by a new dictionary on every rebuild, so a
	/// reference taken earlier keeps the old contents.
	/// </summary>
	protected Dictionary<uint, skillsInfo> _all_skill_list;
	/// <summary>
	/// Cleared by SendSkillUpMsg and set again by learn_skill and decCost; the write-only property
	/// below lets other code set it as well.
	/// </summary>
	private bool _isCanSendMsg;//临时方案 训练技能时进入会重复发送多条数据
	public SkillData()
	{
		_skill_list = new Dictionary<uint, skillsInfo> ();
		_book_skill_list = new Dictionary<uint, skillsInfo> ();
		_eqp_add_list = new Dictionary<uint, eqp_add_skill_lvl> ();
		_stone_add_list = new Dictionary<uint, stone_add_skill_lvl> ();
		_book_list = new Dictionary<uint, skillbooks> ();
		_isCanSendMsg=true;
	}
	public bool isCanSendMsg { set { _isCanSendMsg = value; } }
	public bool isLearnSkill(int skid)
    {
		// A skill counts as learned only if it is in the base list with a nonzero level, so an
		// entry at level 0 returns false.
		return _skill_list.ContainsKey (((uint)skid))&&_skill_list[(uint)skid].sklvl!=0?true:false;
	}

    public Dictionary<uint, skillbooks> get_book_list()
    {
        return _book_list;
	}

	public Dictionary<uint, skillsInfo> get_skill_list()
	{
		return _skill_list;
	}
    public Dictionary<uint, skillsInfo> get_all_skill_list()
    {
        return _all_skill_list;
    }
    public uint get_book_lvl(uint bookid)
	{
		// Returns 0 for an unknown book and for a null entry alike, so 0 cannot tell a missing
		// book from a book at level 0.
		if(_book_list.Count>0&&_book_list.ContainsKey(bookid)&&_book_list [bookid]!=null)
			return _book_list [bookid].bk_lvl;
		else
			return 0;
	}
    public Dictionary<uint, skillsInfo> get_book_skill_list()
	{
		return _book_skill_list;
    }

    public Dictionary<uint,eqp_add_skill_lvl> get_eqp_add_skill_data()
    {
        return _eqp_add_list;
    }

    public Dictionary<uint, stone_add_skill_lvl> get_stone_add_skill_data()
    {
        return _stone_add_list;
    }

    #region SkillData add
    public void CleanSkill()
    {
        // _all_skill_list is null before the first rebuild, which is why it alone is checked; the
        // other dictionaries are created in the constructor.
        if (_all_skill_list != null)
            _all_skill_list.Clear();
        _book_list.Clear();
        _skill_list.Clear();
        _book_skill_list.Clear();
        _eqp_add_list.Clear();
        _stone_add_list.Clear();
        // Dropping the cache makes GetCloakSkillInfo rebuild it from the now empty list.
        cloakSkillList = null;
        //获取技能数据
        NetSocket.Request.c2s_get_skill_info k2 = new NetSocket.Request.c2s_get_skill_info();
        NetworkManager.ClientHandle.Send(k2);
    }

	public void set_skill_list(NetSocket.Request.s2c_get_skill_info_res msgData)
	{
        if (msgData.skills != null)
        {
            for (int i = 0; i < msgData.skills.Count;++i)
            {
                // A skill with a nonzero bkid also goes into the book list, and since both lists
                // get the same object, the idx set here shows through _skill_list too. Entries are
                // overwritten, not cleared, so skills missing from this message keep their earlier
                // data.
                if (msgData.skills[i].bkid != 0)
                {
                    _book_skill_list[msgData.skills[i].skid] = msgData.skills[i];
                    _book_skill_list[msgData.skills[i].skid].idx = CfgDatabase.clientGeneralConfig.GetBookSkillIdx((int)msgData.skills[i].bkid,(int)msgData.skills[i].skid);
                }
                _skill_list[msgData.skills[i].skid] = msgData.skills[i];
            }
        }
      
        if (msgData.books != null)
        {
            for (int i = 0; i < msgData.books.Count;++i)
            {
                _book_list[msgData.books [i].bkid] = msgData.books [i];
            }
        }
        if (msgData.eqp_add_skill_lvl != null)
        {
            List<eqp_add_skill_lvl> list = msgData.eqp_add_skill_lvl;
            for (int i = 0; i < list.Count;++i)
            {
                eqp_add_skill_lvl item = list[i];
                _eqp_add_list[item.skid] = item;
            }
        }

        if (msgData.stone_add_skill_lvl != null)
        {
            List<stone_add_skill_lvl> list = msgData.stone_add_skill_lvl;
            for (int i = 0; i < list.Count; ++i)
            {
                stone_add_skill_lvl item = list[i];
                _stone_add_list[item.skid] = item;
            }
        }
        // The combined list has to be rebuilt first, because the player and panel calls below
        // receive _all_skill_list.
        RefreshAllSkillList();
        if (PlayerManager.Instance != null) {
			PlayerManager.Instance.refreshSkillList (_all_skill_list,_book_list);
		}

        if (GUIManager.SkillPanel != null) {
            GUIManager.SkillPanel.refreshSkillList (_all_skill_list);
            GUIManager.SkillPanel.refreshBookList (_book_list);
            GUIManager.SkillPanel.setfunbarInfo ();
            GUIManager.SkillPanel.showAllCnt (); 
        }

        //任务检查
        if (GameDataManager.missionData != null) {
            // Runs after all lists are updated, so the mission check works on the new skill data.
            GameDataManager.missionData.skillMisChange ();
        }
	}

	/// <summary>
	/// Rebuilds the combined list and refreshes the player's skills, without the skill panel or
	/// mission calls that set_skill_list makes.
	/// </summary>
	public void RefreshSkillListAndSkillBtn()
	{
		RefreshAllSkillList ();
		if (PlayerManager.Instance != null) {
			PlayerManager.Instance.refreshSkillList (_all_skill_list,_book_list);
		}
	}

	/// <summary>
	/// 计算装备附加的技能等级  
	/// </summary>
	private void RefreshAllSkillList()
	{
		// A new dictionary each time, so a skill removed from _skill_list also leaves the combined
		// list.
		_all_skill_list = new Dictionary<uint, skillsInfo> ();
		cloakSkillList = null;
        Dictionary<uint, baseSkillInfo> eqpAndstone_add_skil_data = get_eqpAndstone_add_skill_data();

        foreach (KeyValuePair<uint, skillsInfo> item in _skill_list)
        {
            // _all_skill_list holds the same skillsInfo objects as _skill_list; a skill given a
            // bonus below gets a copy, so the base level stored in _skill_list stays as it is.
            _all_skill_list[item.Key] = item.Value;
            // A skill with no bonus, or one at level 0, keeps the shared base object with no bonus
            // added.
            if(!eqpAndstone_add_skil_data.ContainsKey(item.Value.skid))
            {
                continue;
            }
            if(item.Value.sklvl==0)
            {
                continue;
            }
            _all_skill_list[item.Value.skid] = item.Value.Clone();
            // For example, base sklvl 5 with a combined bonus of 3 gives a copy at sklvl 8, while
            // _skill_list still shows 5.
            _all_skill_list[item.Value.skid].sklvl = item.Value.sklvl + eqpAndstone_add_skil_data[item.Value.skid].sklvl;
        }
	}

    /// <summary>
    /// This rebuilds the whole list as RefreshAllSkillList does, each skill's bonus on a copy of
    /// its _skill_list entry, but leaves cloakSkillList as it is.
    /// </summary>
    void RefreshQgSkillList(uint id)
    {
        _all_skill_list = new Dictionary<uint, skillsInfo>();
        Dictionary<uint, baseSkillInfo> eqpAndstone_add_skil_data = get_eqpAndstone_add_skill_data();

        foreach (KeyValuePair<uint, skillsInfo> item in _skill_list)
        {
            _all_skill_list[item.Key] = item.Value;
            if (!eqpAndstone_add_skil_data.ContainsKey(item.Value.skid))
            {
                continue;
            }
            if (item.Value.sklvl == 0)
            {
                continue;
            }
            _all_skill_list[item.Value.skid] = item.Value.Clone();
            _all_skill_list[item.Value.skid].sklvl = item.Value.sklvl + eqpAndstone_add_skil_data[item.Value.skid].sklvl;
        }
    }

    /// <summary>
    /// 获取装备提升和玉石提升的技能数据集合
    /// </summary>
    /// <returns></returns>
    public Dictionary<uint, baseSkillInfo> get_eqpAndstone_add_skill_data()
    {
        Dictionary<uint, baseSkillInfo> eqpAndstone_add = new Dictionary<uint, baseSkillInfo>();
        foreach (var eqpitem in _eqp_add_list)
        {
            // Add cannot collide here, because _eqp_add_list is itself keyed by skid.
            eqpAndstone_add.Add(eqpitem.Value.skid, eqpitem.Value);
        }
        foreach (var stoneitem in _stone_add_list)
        {
            if (eqpAndstone_add.ContainsKey(stoneitem.Value.skid))
            {
                // When a skill has both equipment and gem bonuses, the sum goes into a new entry,
                // so the stored _eqp_add_list item keeps its level. For example, equipment +1 and
                // gem +2 give 3 on every call.
                eqpAndstone_add[stoneitem.Value.skid] = new baseSkillInfo { skid = stoneitem.Value.skid, sklvl = eqpAndstone_add[stoneitem.Value.skid].sklvl + stoneitem.Value.sklvl };
            }
            else
            {
                // A skill with only a gem bonus stores the _stone_add_list object itself, so the
                // result shares entries with the stored lists.
                eqpAndstone_add.Add(stoneitem.Value.skid, stoneitem.Value);
            }
        }
        return eqpAndstone_add;
    }

    public void learn_skill(NetSocket.Request.s2c_skill_learn msgData)
	{
        // A positive delete_skid means the message removes a skill. It is taken out of both lists,
        // the combined list is rebuilt and the player drops the skill, and the method then returns
        // without using the other fields or changing the send flag.
        if (msgData.delete_skid > 0)
        {
            uint key = msgData.delete_skid;
            if (_book_skill_list.ContainsKey(key))
            {
                _book_skill_list.Remove(key);
            }
            if (_skill_list.ContainsKey(key))
            {
                _skill_list.Remove(key);
            }
            RefreshAllSkillList();
            if (PlayerManager.Instance != null)
            {
                PlayerManager.Instance.RemoveSkill(key);
                PlayerManager.Instance.refreshSkillList(_all_skill_list, _book_list);
            }
            return;
        }

		// Lets SendSkillUpMsg send its next request.
		_isCanSendMsg=true;
        var skconf = CfgDatabase.svrSkillConfig.get_skill_conf((int)msgData.skid);

        skillsInfo data = new skillsInfo();
        data.skid = msgData.skid;
        data.sklvl = msgData.sklvl;
        data.bkid = msgData.bkid;
        data.bk_lvl = msgData.bk_lvl;
        data.edu_id = msgData.edu_id;
        data.spt = msgData.spt;
        // Here only skills whose config type is SKILL_TYPE_CHEATS join the book list, while
        // set_skill_list adds any skill with a nonzero bkid.
        if (msgData.bkid > 0 && skconf != null && skconf.skill_type == Const.SKILL_TYPE_CHEATS)
        {
            _book_skill_list[msgData.skid] = data;
            _book_skill_list[msgData.skid].idx = CfgDatabase.clientGeneralConfig.GetBookSkillIdx((int)msgData.bkid, (int)msgData.skid);
        }
		// Replaces any earlier entry for this skid with a new object, so fields not copied above,
		// such as cd, start from a new skillsInfo's values.
		_skill_list[msgData.skid] = data;
        //更新数据
        RefreshAllSkillList();
        //更新当前的技能点
        PlayerManager.Instance.addNewSkill(msgData);
		if (GUIManager.SkillPanel != null)
		{
			GUIManager.SkillPanel.addNewSkill (msgData);
			GUIManager.SkillPanel._skillprefabpanel.RefreshPanel(msgData.skid, msgData.sklvl);
		}
	}
    /// <summary>
    /// Applies the costs from a training reply: each positive gold, skexp and qexp cost is taken
    /// from the character, and zero costs are skipped. It also sets the send flag back to true.
    /// </summary>
    public void decCost(NetSocket.Request.s2c_skexp_up_res msgData)
    {
        _isCanSendMsg = true;
        if (msgData.gld_cost > 0)
        {
            PlayerManager.characterInfo.sub_gold(msgData.gld_cost);
        }
        if (msgData.skexp_cost > 0)
        {
            PlayerManager.characterInfo.on_skexp_change(-(int)msgData.skexp_cost);
        }
        if (msgData.qexp_cost > 0)
        {
            PlayerManager.characterInfo.on_qexp_change(-(int)msgData.qexp_cost);

        }
    }
    /// <summary>
    /// This is built on first use and rebuilt after the skill list is refreshed or cleaned.
    /// </summary>
    List<skillsInfo> cloakSkillList;
    /// <summary>
    /// Filters _skill_list by config skill type and leaves out skills with no config entry; the
    /// cached list holds the same objects as _skill_list.
    /// </summary>
    public List<skillsInfo> GetCloakSkillInfo()
    {
        if (cloakSkillList == null)
        {
            cloakSkillList = new List<skillsInfo>();
            foreach (uint key in _skill_list.Keys)
            {
                var skillInfo = CfgDatabase.svrSkillConfig.get_skill_conf((int)_skill_list[key].skid);
                if (skillInfo != null&& skillInfo.skill_type == Const.SKILL_TYPE_CLOAK)
                {
                    cloakSkillList.Add(_skill_list[key]);
                }
            }
        }
        return cloakSkillList;
    }

    public void setUpSkill(NetSocket.Request.s2c_skillup_res msgData)
    {
        //书技能升级
        if (msgData.tp > 0)
        {
            // isIn stays true only when no stored book has this bkid, so a new book is added to
            // the panel and a known one is shown as levelled up. The book entry is replaced before
            // either call, and any positive tp other than 1 does nothing.
            if (msgData.tp == 1)  //学会书技能
            {

                bool isIn = true;
                foreach (var item in _book_list.Values)
                {
                   if( item.bkid==msgData.bkid)
                   {
                        isIn = false;
                   }
                }
             
                skillbooks data = new skillbooks();
                data.bkid = msgData.bkid;
                data.bk_lvl = msgData.bk_lvl;
                _book_list[msgData.bkid] = data;
                if (isIn)
                {
                    //添加技能书
                    GUIManager.SkillPanel.addNewBook(msgData);
                }
                else //升级技能书
                {
                    GUIManager.SkillPanel.SetBookUpLvl(_book_list[msgData.bkid]);
                    GameManager.audioManager.PlayPeristSoundWithName("jm_ls_1","jm_ls_1", false, true);
                }
            }
        }
        else if (msgData.bkid > 0 && msgData.skid > 0) //修炼技能书技能
        {
            #region 通过服务器下发数据
            // The player is notified before the lists are updated, so it sees the message rather
            // than the stored data.
            PlayerManager.Instance.OnSkilLvlUp(msgData);
            skillsInfo data = new skillsInfo();
            data.skid = msgData.skid;
            data.sklvl = msgData.sklvl;
            data.bkid = msgData.bkid;
            data.bk_lvl = msgData.bk_lvl;
            // A level of 0 marks the book skill as not learned.
            data.islearn = msgData.sklvl!=0 ? true : false;
            _book_skill_list[msgData.skid] = data;
            _book_skill_list[msgData.skid].idx = CfgDatabase.clientGeneralConfig.GetBookSkillIdx((int)msgData.bkid, (int)msgData.skid);
            // The same object goes into both lists, so the idx set above shows through _skill_list
            // too.
            _skill_list[msgData.skid] = data;
            #endregion

            //更新数据
            RefreshAllSkillList();

            //技能修炼升级
            GUIManager.SkillPanel.setSkillUp(_skill_list[msgData.skid]);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ls_1","jm_ls_1", false, true);

        }
        else if (msgData.skid > 0) //技能升级
        {
            List<int> _YinYuanSkills=CfgDatabase.clientGeneralConfig.GetCommonConfIntList("yinyuan");
            // Skills listed under the "yinyuan" config key are skipped, with no data update, panel
            // call or sound.
            if(_YinYuanSkills.Contains((int)msgData.skid))
                    return;
            //更改内息技能等级
            _skill_list[msgData.skid].sklvl = msgData.sklvl;
            //更新数据
            RefreshQgSkillList(msgData.skid);
            //技能修炼升级
            GUIManager.SkillPanel.SetQiGongUpLvl(_all_skill_list[msgData.skid]);
            // The panel gets the base level from the message, while SetQiGongUpLvl above gets the
            // entry that includes bonuses.
            GUIManager.SkillPanel._skillprefabpanel.RefreshPanel(msgData.skid, msgData.sklvl);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ls_1", "jm_ls_1", false, true);

        }
    }

    /// <summary>
    /// 发送修炼技能消息
    /// </summary>
    /// <param name="skid">技能ID或者技能书Id</param>
    /// <param name="tp">tp=2 删除新修炼的</param>
    public void SendSkillUpMsg(uint skid, int tp = 0)
    {
        // While a request is pending, further calls are dropped with no message. tp 0 sends only
        // skid, tp 2 sends the id as bkid together with tp, and any other tp sends skid together
        // with tp.
        if (_isCanSendMsg)
        {
            _isCanSendMsg = false;
            NetSocket.Request.c2s_skexp_up k2 = new NetSocket.Request.c2s_skexp_up();
            if (tp == 0) 
            {
                k2.skid = (int)skid; 
                NetworkManager.ClientHandle.Send(k2);
            }
            else if (tp == 2)
            {
                k2.bkid = (int)skid;
                k2.tp = tp;
                NetworkManager.ClientHandle.Send(k2);
            }
            else
            {
                k2.skid = (int)skid;
                k2.tp = tp;
                NetworkManager.ClientHandle.Send(k2);
            }
        }
    }

    /// <summary>
    /// Book-list entries win over _skill_list; returns null when the skid is in neither list.
    /// </summary>
    public skillsInfo GetSkillData(uint skid)
    {
        skillsInfo skillinfo = null;
        foreach (var item in _book_skill_list.Values)
        {
            if (item.skid == skid)
            {
                skillinfo = item;
                break;
            }
        }
        if(skillinfo==null)
        {
            foreach (var item in _skill_list.Values)
            {
                if (skid == item.skid)
                {
                    skillinfo = item;
                    break;
                }
            }
        }
        return skillinfo;
    }
    /// <summary>
    /// The same lookup as GetSkillData, but the fallback reads _all_skill_list, so a skill outside
    /// the book list comes back with its equipment and gem bonus included.
    /// </summary>
    public skillsInfo Get_Skill_Data(uint skid)
    {
        skillsInfo skillinfo = null;
        foreach (var item in _book_skill_list.Values)
        {
            if (item.skid == skid)
            {
                skillinfo = item;
                break;
            }
        }
        if (skillinfo == null)
        {
            foreach (var item in _all_skill_list.Values)
            {
                if (skid == item.skid)
                {
                    skillinfo = item;
                    break;
                }
            }
        }
        return skillinfo;
    }

    /// <summary>
    /// Returns null when no stored book has this id.
    /// </summary>
    public skillbooks GetBookData(uint bookid)
	{
		foreach (var item in _book_list.Values) {
            if (bookid == item.bkid)
            {
                return item;
            }
		}
		return null;
	}
    #endregion
    #region
    public bool IsManualSkill(uint sid)
    {
        // The manual-skill list is requested from client config on every call.
        List<int> skArry = CfgDatabase.clientGeneralConfig.GetManualSkill();
        return skArry.Contains((int)sid);
    }
    #endregion

    /// <summary>
    /// 刷新技能CD
    /// </summary>
    /// <param name="data"></param>
    public void SetSkillCD(Cross.Variant data, Cross.Variant cds, Cross.Variant icd)
    {
        // Every skill with a config entry gets a new cd, and skills without config keep their old
        // value.
        long now_svr = NetSocket.Connection.cur_server_tm;
        // YYYYMMDDHH24miss
        long cdtm = now_svr + (data["cdtm"]._uint * 100);

        foreach (var item in _skill_list)
        {
            var conf = CfgDatabase.svrSkillConfig.get_skill_conf((int)item.Value.skid);
            if (conf == null)
            {
                continue;
            }
            int cdtmType = conf.cdtp;

            // When icd is given and its cdtp matches the skill's config cdtp, the skill uses icd's
            // start_tm plus cd_tm times 100 instead of the shared value.
            if (icd != null && icd["cdtp"]._int == cdtmType)
            {
                item.Value.cd = icd["start_tm"]._int + icd["cd_tm"]._int * 100;
            }
            else
            {
                item.Value.cd = (int)cdtm;
            }
        }
    }
    /// <summary>
    /// Reads interval_rage_buf_tm from the first attribute set of the config row for the skill's
    /// level. The level comes from _all_skill_list, so bonuses pick a higher row. Returns 0 when
    /// the skill or config is missing or the key is absent.
    /// </summary>
    public int GetQiSkillBySkillid(uint _skid)
    {
        int _value = 0;
        if (_all_skill_list.ContainsKey(_skid))
        {
            skillsInfo _sinfo = _all_skill_list[_skid];
            cfg_skill_skill _skillomfi = CfgDatabase.svrSkillConfig.get_skill_conf((int)_skid);
            if (_skillomfi != null)
            {
                List<cfg_skill_att> _listattr = _skillomfi.lv[(int)_sinfo.sklvl].att;
                if (_listattr[0].ContainsKey("interval_rage_buf_tm"))
                {
                    _value = _listattr[0].GetValue("interval_rage_buf_tm");
                }
            }

        }
      
        return _value;
    }
}
