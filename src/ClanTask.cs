/*
 * Runs a clan task panel that lists up to eight clan tasks, shows their rewards and lets the
 * player accept, travel to, submit, refresh or reset them. RefreshClanMis reads the clan array
 * config and the server's clan task info, builds one Variant record per task in
 * _clanMissInfoArray, and hands those records to pooled template_clan_task rows through
 * UpdateTask. If the info is missing, it sends one request and returns, so a later call does the
 * rebuild. Update shows the refresh countdown, asks the server again when it runs out or when the
 * list stays empty, and rereads goal progress once a second. A row click stores the record in
 * _curClickMissInfo for setButton, setAward and OnClickDo.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;
using Cross;

public class ClanTask  : MonoBehaviour
{
    public GameObject addEffect;
    public UILabel taskNum;
    public UILabel _time;
    public UILabel btn_label;
    /// <summary>
    /// Replaced in Awake by slots built under itemCont; setAward shows at most awardItems.Length
    /// awards and hides the unused slots.
    /// </summary>
    public GuiBagItem[] awardItems;
    public GameObject itemCont;
    /// <summary>
    /// Clan task array config chosen from the rmisarr dictionary; its id goes into every info,
    /// refresh and reset request.
    /// </summary>
    cfg_mission_rmisarry _clanMisData = null;
    Variant _playerRmisInfo = null;
    /// <summary>
    /// Server reply holding rmisarry, rmisarryid and next_reflush_tm; Update does nothing while
    /// this is null.
    /// </summary>
    Variant _clanMissAllInfo = null;
    bool _firstSendMsg = true;                        //发出过第一条请求信息
    bool _firstGetSendMsg = true;                     //发出过第一条请求信息（第二个UI）
    /// <summary>
    /// Set when the server info belongs to a different array id than the current config; cleared as
    /// soon as it is handled.
    /// </summary>
    bool _isNeedResetSendMsg = false;                 //重置是否需要发消息
    /// <summary>
    /// Array ids already requested after a mismatch, so each mismatched id is requested at most
    /// once for the life of this component.
    /// </summary>
    List<int> _hasSendMsgArr = new List<int>();       //之前请求过的arrayid for msg   
    /// <summary>
    /// Rebuilt on each RefreshClanMis; after UpdateTask, entry i belongs to listtask[i], and
    /// UpdateUI depends on that pairing.
    /// </summary>
    List<Variant> _clanMissInfoArray = null;          //个人rmis+mis信息
    /// <summary>
    /// Pooled rows that only grow; if the record list shrinks, the extra rows keep their old data.
    /// </summary>
    List<template_clan_task> listtask = new List<template_clan_task>();         //任务列表控件

    public GameObject taskParent;

    public template_clan_task template;

    public Variant _curClickMissInfo = null;
    /// <summary>
    /// Tasks with finmis &gt; 0, as counted by the last RefreshClanMis or GetClanTask; it gates the
    /// per-second refresh, the buy prompt and OnClickReTask.
    /// </summary>
    public int hasFinishNum = 0;//完成的任务
    public GameObject UIEffect;

    public UILabel lable1;
    public UILabel lable2;
    public UILabel lable3;
    public UILabel lable4;
    public UILabel lable5;
    public UILabel lable6;
    public UILabel lable7;
    public UILabel lable8;
    /// <summary>
    /// Makes the all-finished buy prompt appear at most once.
    /// </summary>
    int addTipNum = 0;
    /// <summary>
    /// cacheTime limits UpdateUI to one call a second; cachetime limits the empty-list re-request
    /// to one every two seconds.
    /// </summary>
    float cacheTime = 0;
    float cachetime = 0;

    /// <summary>
    /// Mirrors the direciton toggle through NeverShow; when true, onClickRefersh sends the refresh
    /// without the cost popup.
    /// </summary>
    bool AutoRefersh;
    public GameObject showtip;
    public UILabel tip;
	public UIToggle direciton;

    private void Awake()
    {
        awardItems = GuiBagItemTools.instance.CreateGuiBagItems(itemCont.transform, 4, 85);
        initlab();
    }



    /// <summary>
    /// Fills the fixed labels from the clanpanel language table.
    /// </summary>
    private void initlab()
    {
        lable1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab43");
        lable2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab44");
        lable3.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab45");
        lable4.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab46");
        lable5.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab73");
        lable6.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab74");
        lable7.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab75");
        lable8.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab76");
    }
    /// <summary>
    /// 刷新战盟数据（json）
    /// </summary>
    public void RefreshClanMis()
    {
        //未打开界面
        if (!gameObject.activeSelf)
        {

           // Nothing is rebuilt while hidden, so the caller must call this again after showing the
           // panel.
           return;
        }

        //获取家族配置(id) 
        cfg_mission_rmisarry_dict misarrayDict = CfgDatabase.svrMissionConfig.get_rmisarr_conf();
        if (misarrayDict == null)
        {
            return;
        }
        _clanMisData = (GameDataManager.rmissionData.GetClanRmisData(misarrayDict));

        if (_clanMisData != null)
        {
            _clanMissAllInfo = GameDataManager.rmissionData.GetClanRmisInfo();
            if (_clanMissAllInfo == null)
            {
                // Only the first null result sends a request from here; _firstSendMsg is never set
                // back, so later calls just return until the info arrives.
                if (_firstSendMsg)
                {
                    _firstSendMsg = false;
                    GameDataManager.rmissionData.get_clan_rmis_info((uint)_clanMisData.id);
                }
                return;
            }
            // The info for the old array is still drawn in this pass; the request for the current
            // id only refreshes it later.
            if (_clanMissAllInfo["rmisarryid"]._int != _clanMisData.id)
            {
                _isNeedResetSendMsg = true;
            }

            if (_isNeedResetSendMsg)
            {
                _isNeedResetSendMsg = false;
                if (!_hasSendMsgArr.Contains(_clanMisData.id))
                {
                    _hasSendMsgArr.Add(_clanMisData.id);
                    GameDataManager.rmissionData.get_clan_rmis_info((uint)_clanMisData.id);
                }
            }

            // Built fresh each call, so records from a previous array are discarded.
            _clanMissInfoArray = new List<Variant>();
            Variant playerRmisInfo = null;
            Variant vMisinfo = null;
            int misID = 0;
            bool isAccept = false;
            bool isComplete = false;
            bool isCommit = false;
            cfg_var_base cfgMis = null;
            int finishedCount = 0;

            bool isFirst = true;
            for (int i = 0; i < _clanMissAllInfo["rmisarry"].Count; ++i)
            {
                Variant element = _clanMissAllInfo["rmisarry"]._arr[i];
                isAccept = false;
                playerRmisInfo = GameDataManager.rmissionData.GetPlayerRmisInfo((int)element["rmis_id"]);

                // Tasks without a personal record are skipped, so the list can be shorter than
                // rmisarry.
                if (playerRmisInfo == null)
                    continue;

                Variant appGoals = playerRmisInfo["appgoal"];
                int qual = 1;
                if (appGoals != null)
                    qual = (int)appGoals["qual"];


                misID = (int)playerRmisInfo["misid"];
                // Commit is counted before the config check below, so finishedCount also includes
                // tasks later skipped for missing config.
                isCommit = element.ContainsKey("finmis") && element["finmis"]._int > 0;
                if (isCommit)
                    finishedCount++;

                // For an accepted task, the acpmis id from the server replaces the misid from the
                // player record.
                if (element.ContainsKey("acpmis") && element["acpmis"]._int != 0)
                {
                    misID = (int)element["acpmis"];
                    isAccept = true;

                }

                if (isAccept == false)
                    isFirst = false;

                cfgMis = CfgDatabase.svrMissionConfig.get_mission_conf((uint)misID, PlayerManager.characterInfo.camp);
                if (cfgMis == null)
                    continue;
                // The goal detail supplies the complete flag and the text the row shows; it is
                // built with the accept state.
                Variant vMissInfo = PlayerManager.Instance.mission.get_goal_detail(cfgMis, null, "#c1472b", "notrans", isAccept, string.Empty, string.Empty);
                isComplete = vMissInfo["complete"]._bool;

                // Keeps misid and camp so UpdateUI can rebuild the config with
                // MissionData.GetMisConfByConfigData.
                Variant missConfigData = APP.createGroup(
                                                  "misid", misID,
                                                  "camp", PlayerManager.characterInfo.camp);

                // The keys of this record are read by the rows, setButton, setAward and OnClickDo.
                _clanMissInfoArray.Add(APP.createGroup(
                                                "rmis", element["rmis_id"],
                                               "misid", misID,

                                             "commit", isCommit,
                                           "complete", isComplete,
                                             "accept", isAccept,

                                       "playRmisInfo", playerRmisInfo,
                                            "misinfo", vMissInfo,
                                            "misconf", missConfigData));
            }
            // Sorting by ascending rmis id keeps rows in the same order from one rebuild to the
            // next.
            _clanMissInfoArray.Sort((Variant small, Variant big) =>
            {
                return small["rmis"]._int.CompareTo(big["rmis"]._int);
            });
            if (addTipNum < 1)
            {
                // Fires only on the move to all finished: a previous count of 7 and a current
                // count of 8 shows the prompt and the effect; 8 followed by 8 turns the effect
                // off.
                if (hasFinishNum == 7 && finishedCount == 8)
                {
                    addTipNum++;
                    ShowTipsOverTaskBuy();
                    addEffect.SetActive(finishedCount == 8);
                }
                else
                {
                    addEffect.SetActive(false);
                }
            }
            else
            {
                addEffect.SetActive(false);
            }
            // Shows, for example, "3 / 8"; hasFinishNum is updated afterwards so the next call can
            // compare against it.
            taskNum.text = finishedCount + " / " + 8;
            hasFinishNum = finishedCount;
        }
        // Also runs when _clanMisData is null, so the rows are then filled from the list kept from
        // the last rebuild.
        UpdateTask();
    }

    /// <summary>
    /// Counts finished tasks into hasFinishNum without building records or rows and without
    /// checking visibility; its first request uses its own flag.
    /// </summary>
    public void GetClanTask()
    {
        //获取家族配置(id) 
        cfg_mission_rmisarry_dict misarrayDict = CfgDatabase.svrMissionConfig.get_rmisarr_conf();
        if (misarrayDict == null)
        {
            return;
        }
        _clanMisData = (GameDataManager.rmissionData.GetClanRmisData(misarrayDict));

        if (_clanMisData != null)
        {
            _clanMissAllInfo = GameDataManager.rmissionData.GetClanRmisInfo();
            if (_clanMissAllInfo == null)
            {
                if (_firstGetSendMsg)
                {
                    _firstGetSendMsg = false;
                    GameDataManager.rmissionData.get_clan_rmis_info((uint)_clanMisData.id);
                }
                return;
            }

            bool isCommit = false;
            int finishedCount = 0;
            for (int i = 0; i < _clanMissAllInfo["rmisarry"].Count; ++i)
            {
                Variant element = _clanMissAllInfo["rmisarry"]._arr[i];
                isCommit = element.ContainsKey("finmis") && element["finmis"]._int > 0;
                if (isCommit)
                    finishedCount++;
            }
            hasFinishNum = finishedCount;
           
        }
    }

    //倒计时
    void Update()
    {
        //弹出失败或无数据时 
        if (_clanMissAllInfo == null)
        {
            return;
        }

        ////判断时间是否到 
        long servertm = NetSocket.Connection.cur_server_tm;
        // The server time is divided by 1000 before the subtraction; for example, next_reflush_tm
        // 1000 and a server time of 990500 give 10 seconds left.
        double seconds = System.Math.Ceiling((double)(_clanMissAllInfo["next_reflush_tm"]._uint - servertm / 1000));
        string s = UIUtility.get_time((uint)seconds, true, true);
        // After expiry, every frame sends the info request and leaves the label unchanged until a
        // reply moves next_reflush_tm forward.
        if (seconds < 0)
        {
            GameDataManager.rmissionData.get_clan_rmis_info((uint)_clanMissAllInfo["rmisarryid"]);
            return;
        }
        _time.text = s;

        // Progress is refreshed only while the panel is visible, fewer than eight tasks are
        // finished and task data exists.
        if (gameObject.activeSelf && hasFinishNum < 8)
        {
            if (_clanMissInfoArray != null && _clanMissInfoArray.Count > 0  && _clanMisData != null && _clanMissAllInfo.ContainsKey("rmisarry") &&
                _clanMissAllInfo["rmisarry"].Count > 0)
            {

                //魔王打败先处理这样 不处理mis部分
                if (PlayController.Instance.ObState != ObjectState.Attack)
                {
                    return;
                }

                // Calls are spaced at least one real second apart; realtimeSinceStartup is used,
                // so time scaling has no effect.
                if (Time.realtimeSinceStartup - cacheTime > 1)
                {
                    cacheTime = Time.realtimeSinceStartup;
                    UpdateUI();
                }
            }
        }
        // This runs whether or not the panel is visible, and it keeps asking every two seconds
        // while no records are built.
        if (_clanMissInfoArray == null || _clanMissInfoArray.Count == 0)
        {
            if (_clanMisData != null && _clanMisData.id > 0 && Time.realtimeSinceStartup - cachetime > 2)
            {
                GameDataManager.rmissionData.get_clan_rmis_info((uint)_clanMisData.id);
                cachetime = Time.realtimeSinceStartup;
            }
        }
    }

    ///更新UI
    private void UpdateUI()
    {
        // Only accepted tasks that are not committed and not complete are rebuilt; the complete
        // flag itself changes only on the next RefreshClanMis.
        for (int i = 0; i < _clanMissInfoArray.Count; i++)
        {
            if(_clanMissInfoArray[i]["accept"]._bool == true && !_clanMissInfoArray[i]["commit"]._bool && !_clanMissInfoArray[i]["complete"]._bool)
            {
                cfg_var_base cfgMis = MissionData.GetMisConfByConfigData(_clanMissInfoArray[i]["misconf"]);
                Variant vMissInfo = PlayerManager.Instance.mission.get_goal_detail(cfgMis, null, "#c1472b", "notrans", (bool)_clanMissInfoArray[i]["accept"], string.Empty, string.Empty);
                _clanMissInfoArray[i]["misinfo"] = vMissInfo;
                    listtask[i].UpdateDesc(_clanMissInfoArray[i]);
            }
        }
    }

    ///生成任务
    private void UpdateTask()
    {
        if (_clanMissInfoArray == null)
        {
            return;
        }
        // Creates only the missing rows: 8 records and 5 rows give 3 new rows, placed under
        // taskParent at zero position and unit scale before the table is repositioned.
        if (listtask.Count < _clanMissInfoArray.Count)
        {
            for (int i = _clanMissInfoArray.Count - listtask.Count,j=0; j < i; j++)
            {
                template_clan_task task = GameObject.Instantiate<template_clan_task>(template);
                NGUITools.SetChildLayer(task.transform, 23);
                NGUITools.SetLayer(task.gameObject, 23);
                task.transform.parent = taskParent.transform;
                task.transform.localPosition = Vector3.zero;
                task.transform.localScale = Vector3.one;
                NGUITools.SetActive(task.gameObject, true);
                listtask.Add(task);
            }
            taskParent.GetComponent<UITable>().repositionNow = true;
        }
        // Every record re-initialises its matching row, including rows that already existed.
        for (int i=0;i< _clanMissInfoArray.Count;++i)
        {
            listtask[i].InitData(_clanMissInfoArray[i]);
        }

    }

    /// <summary>
    /// The button and award slots are both driven by this same record, which OnClickDo later acts
    /// on.
    /// </summary>
    public void OnClick(Variant data)
    {
        _curClickMissInfo = data;

        setButton(data);
        setAward(data);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 设置奖励
    /// </summary>
    /// <param name="currmission"></param>
    void setAward(Variant currmission)
    {
        // Uses the record's misid, and falls back to the player record's misid when it is 0.
        uint misstid = (uint)currmission["misid"];

        for (int i = 0; i < awardItems.Length; i++)
        {
            // Clears every slot first, so the early returns below leave the slots empty.
            awardItems[i].SetValue(null);
        }

        Variant awarddata = new Variant();


        Variant curRmis = GameDataManager.rmissionData.GetPlayerRmisInfo((int)currmission["rmis"]);
        if (misstid == 0)
        {
            misstid = (uint)curRmis["misid"];
        }

        if (curRmis["appgoal"] == null)
        {
            return;
        }
        int qual = 1;
        if (curRmis["appgoal"].ContainsKey("qual") && curRmis["appgoal"]["qual"] != null)
        {
            qual = (int)curRmis["appgoal"]["qual"];
        }

        // appawd selects the award config whose qual_grp is looked up by qual; qual defaults to 1
        // when appgoal has none.
        int appawd = (int)curRmis["appgoal"]["appawd"];
        cfg_mission_appawd app = CfgDatabase.svrMissionConfig.get_mis_appawd((uint)appawd);
        if (app == null)
        {
            return;
        }
        cfg_mission_qual_grp_dict qualGrps = app.qual_grp;

        Variant awards = GameDataManager.missionData.get_mis_award(misstid);
        Variant awardsChanged = new Variant();
        foreach (string k in awards.StrKeys)
        {
            awardsChanged[k] = awards[k];
            if (awardsChanged[k].isInteger)
            {
                // Integer awards grow by whole hundreds times per: with 250 and per 20, this gives
                // 250 + 2*20 = 290. Non-integer values are copied unchanged.
                awardsChanged[k] = (int)awards[k] + (int)awards[k] / 100 * qualGrps[qual].per;//这里好做如果后端不给数据没有修正倍数这个处理方法
            }
        }

        awarddata["award"] = UIUtility.GetAwardItems(awardsChanged);
        cfg_mission_awards combinAwand = qualGrps[qual].awards;
        // Only the first combined award entry adds items, and an item without tpid gets it from
        // its id.
        if (combinAwand.award.Count > 0)
        {
            cfg_mission_award one_combin = combinAwand.award[0];
            if (one_combin.ContainsKey("itm"))
            {
                List<cfg_mission_itm> itms = one_combin.itm;

                for (int i = 0; i < itms.Count; ++i)
                {
                    Variant itm = cfg_root_base.ObjToVariant(itms[i]);
                    if (!itm.ContainsKey("tpid"))
                    {
                        itm["tpid"] = itm["id"];
                    }

                    awarddata["award"].pushBack(itm);
                }
            }
        }
        //显示的评分如果开了累计奖励双倍 那么固定传入5表示显示双倍奖励
		if((int)curRmis["appgoal"]["qual_grp_count"]> 2)
		{
		    awarddata["qual"] = qual;
		}
		else
		{
			awarddata["qual"] = 5;
		}
		// The quality picked above goes through GetDailyQual with the mission id and appawd, and
		// the result replaces it.
		awarddata["qual"] = CfgDatabase.clientGeneralConfig.GetDailyQual((int)misstid,appawd,(int)awarddata["qual"]);
        Variant award = awarddata["award"];
        // Awards fill the slots in order; awards beyond the slot count are not shown.
        for (int i = 0; i < awardItems.Length; i++)
        {
            if (i < award._arr.Count)
            {
                awardItems[i].SetActive(true);
                awardItems[i].ShowAwdInfo(award[i], false);
            }
            else
            {
                awardItems[i].SetActive(false);
            }
        }
    }


    public void onClickRefersh()
    {
        int acceptedCount = 0;

        // Counts the rows that report accepted; at eight or more, the refresh is refused with a
        // tip.
        for (int i = 0; i < listtask.Count; i++)
        {
            if (listtask[i].hasAcc())
            {
                acceptedCount++;
            }
        }

        if (acceptedCount >= 8)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("clanpanel","clanpanellab47"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
            return;
        }

        if (_clanMissAllInfo == null || _clanMisData == null)
        {
           
            return;
        }

        // The cost comes from reflush_cost_bndyb and is checked against the player's yb balance.
        int money =_clanMisData.reflush_cost_bndyb;
        if (PlayerManager.characterInfo.yb >= money)
        {
            // When the popup is used, OnSure sends the same tp 14 request after confirmation.
            if (AutoRefersh )
            {
                NetSocket.Request.c2s_rmis rmis = new NetSocket.Request.c2s_rmis();
                rmis.tp = 14;
                rmis.rmisarryid = (uint)_clanMisData.id;
                NetworkManager.ClientHandle.Send(rmis);
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            }
            else
            {
                tip.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab48"), new string[] { money.ToString() });
                showtip.SetActive(true);
            }
        }
        else
        {
            string tips = SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney");
            // With too little yb, confirming the dialog opens the shop on toggle 2.
            UIToolTipManager.Instance.ShowDialogTip(tips, () =>
            {
                GUIManager.PadShop.SetCurrentToggle(2);
                GUIManager.PadShop.ShowPad(true);
            });
        }
    }

	/// <summary>
	/// Reached only from the popup that onClickRefersh shows after its null checks, so _clanMisData
	/// is set by then.
	/// </summary>
	public void OnSure(){
		NetSocket.Request.c2s_rmis rmis = new NetSocket.Request.c2s_rmis ();
		rmis.tp = 14;
		rmis.rmisarryid = (uint)_clanMisData.id;
		NetworkManager.ClientHandle.Send (rmis);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		showtip.SetActive (false);
	}

	public void OnCanel(){
		showtip.SetActive (false);
	}

	public void NeverShow(){
		if (direciton.value) {
			AutoRefersh = true;
		} else {
			AutoRefersh = false;
		}
	}

    /// <summary>
    /// clickTime spaces actions one real second apart; the sound below plays even on ignored
    /// clicks.
    /// </summary>
    float clickTime = 0;
    public void OnClickDo()
    {
        if (Time.realtimeSinceStartup - clickTime > 1)
        {
            clickTime = Time.realtimeSinceStartup;
            if (_curClickMissInfo == null)
            {
                return;
            }
            // A task not yet accepted is accepted by rmis id; an accepted task that is not
            // complete sends the player toward it and closes the panel; anything else is
            // submitted.
            if (!_curClickMissInfo["accept"]._bool)
            {
                GameDataManager.rmissionData.AcceptRmis((uint)_curClickMissInfo["rmis"]);
            }
            else
            {
                uint misStid = (uint)_curClickMissInfo["misid"];
                if (misStid>0&&!GameDataManager.missionData.is_mis_complete(misStid))
                {
                    Gotomis(misStid);
                    GUIManager.ClanPanel.ShowPad(false);

                }
                else
                {
                    autocomitmis((int)_curClickMissInfo["misid"]);
                }
            }
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// Handles only kilmon goals: it walks to the first position of the first monster that has both
    /// monster config and at least one position. Other goal types do nothing.
    /// </summary>
    public void Gotomis(uint misid)
    {
        cfg_var_base _mission_config = CfgDatabase.svrMissionConfig.get_mission_conf(misid, PlayerManager.characterInfo.camp);
        if (_mission_config == null)
        {
            return;
        }
        if (!_mission_config.ContainsKey("goal"))
        {
            return;
        }
        cfg_var_base _goal_conf = Mission.get_goal_conf(_mission_config);
        if (_goal_conf.ContainsKey("kilmon"))
        {
            List<cfg_mission_kilmon> mapkillist = _goal_conf.GetObj("kilmon") as List<cfg_mission_kilmon>;
            for (int i = 0; i < mapkillist.Count; i++)
            {
                cfg_mission_kilmon curMonster = mapkillist[i];
                cfg_monster_mon cfgMon = CfgDatabase.svrMonsterConfig.get_monster_data((uint)curMonster.monid);
                if (cfgMon == null)
                {
                    continue;
                }
                if (curMonster.pos.Count > 0)
                {
                    cfg_mission_pos _firstpos = curMonster.pos[0];
                    AImgr.Transpos("kilmon", (uint)_firstpos.x, (uint)_firstpos.y, misid);
                    break;
                }
            }

        }



    }

    /// <summary>
    /// Submits only when mission config exists for the player's camp.
    /// </summary>
    void autocomitmis(int mis_id)
    {
        cfg_var_base cfg = CfgDatabase.svrMissionConfig.get_mission_conf((uint)mis_id, PlayerManager.characterInfo.camp);
        if (cfg == null)
        {
            return;
        }

        GameDataManager.missionData.comit_mis((uint)mis_id);
    }

    /// <summary>
    /// Resets the collider, sprite and effect to their defaults, then changes them by state; a
    /// committed task gets a zero-size collider so the button takes no clicks.
    /// </summary>
    void setButton(Variant data)
    {
        UIEffect.SetActive(true);
        btn_label.transform.parent.GetComponent<BoxCollider>().size = new Vector3(152,52,0);
		btn_label.GetComponentInChildren<UISprite> ().spriteName = "大按钮-黄色";
        if (data["accept"]._bool)
        {
            if (data["commit"]._bool)
            {
                btn_label.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab49");
                btn_label.transform.parent.GetComponent<BoxCollider>().size = new Vector3(0,0,0);
                UIEffect.SetActive(false);
				btn_label.GetComponentInChildren<UISprite> ().spriteName = "大按钮--绿色";
            }
            else if (data["complete"]._bool)
            {
                btn_label.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab50");
            }
            else
            {
                btn_label.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab51");
            }
        }
        else
        {
            btn_label.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab52");
        }
    }

    /// <summary>
    /// Needs all eight tasks finished; the confirmation shows the reflush_rmisarry_total cost, and
    /// confirming sends tp 15 if yb covers it.
    /// </summary>
    public void OnClickReTask()
    {
        if (hasFinishNum < 8)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("clanpanel","clanpanellab53"), PopTipMsgType.SYSMSG_TYPE_CENTER3, 0, false);
            return;
        }

        int money =0;
        money = CfgDatabase.svrGeneralConfig.get_game_general_data_int("reflush_rmisarry_total");
        UIToolTipManager.Instance.ShowSystemTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab48"),new string[]{money.ToString()} ),
            ()=> {
                if (PlayerManager.characterInfo.yb >= money)
                {
                    NetSocket.Request.c2s_rmis rmis = new NetSocket.Request.c2s_rmis();
                    rmis.tp = 15;
                    rmis.rmisarryid = (uint)_clanMisData.id;
                    NetworkManager.ClientHandle.Send(rmis);
                    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
                }
                else
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab54"), PopTipMsgType.SYSMSG_TYPE_CENTER3, 0, false);
                }
            }
        );

    }

    /// <summary>
    /// Opened automatically from RefreshClanMis on the move to all finished; it sends the same tp
    /// 15 reset as OnClickReTask, but only when yb is strictly greater than the cost.
    /// </summary>
    void ShowTipsOverTaskBuy()
    {
        int money = 0;
        money = CfgDatabase.svrGeneralConfig.get_game_general_data_int("reflush_rmisarry_total");
        UIToolTipManager.Instance.ShowDialogTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab55"),new string[] { money.ToString() }),
            () => {
                if (PlayerManager.characterInfo.yb > money)
                {
                    NetSocket.Request.c2s_rmis rmis = new NetSocket.Request.c2s_rmis();
                    rmis.tp = 15;
                    rmis.rmisarryid = (uint)_clanMisData.id;
                    NetworkManager.ClientHandle.Send(rmis);
                    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
                }
                else
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab54"), PopTipMsgType.SYSMSG_TYPE_CENTER3, 0, false);
                }
            }
        );
    }
}
