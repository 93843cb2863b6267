/*
 * Runs the side guide panel for a treasure level. Each frame it shows the countdown to the level's
 * end time. Every two seconds it rebuilds the boss lines from the boss list and their respawn
 * times. It also slides a left container between x -339 and x 24. _setModeD opens the panel,
 * builds the drop icons, schedules the automatic slide and fills the mission line, and server
 * events call back in to refresh the boss and mission labels. Extra time is bought through the
 * first add_time entry of the level config, either after a confirmation dialog or automatically at
 * 30 seconds left while the toggle is on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GetTreasureGuide : MonoBehaviour
{
    public Transform ItemParent;
    /// <summary>
    /// Icons created under ItemParent by SetAward, one per entry of NeutralMapDownData; SetBagItem
    /// writes into this same array, so it must already hold at least as many entries as the data it
    /// is given.
    /// </summary>
    private GuiBagItem[] bagitems;
    private string BossName;

    /// <summary>
    /// One label per boss slot; _setBossState fills slots that have a boss and blanks the rest.
    /// </summary>
    public UILabel[] BossBlood;
    public UILabel num;
    public UILabel timeText;
    public UILabel timeText1;
    /// <summary>
    /// Slide state read by Update: 0 is idle, 1 moves right toward x 24, and 2 moves left toward x
    /// -339, at 40 units per frame.
    /// </summary>
    private int leftState;
    public GameObject LeftContainer1;
    public UISprite btn_arrow;
    private bool isPoint;
    /// <summary>
    /// Records which end the container last reached: 1 after stopping at 24, 2 after stopping at
    /// -339. OnClickLeftFade uses it to pick the direction, and the starting value 2 makes the
    /// first toggle slide right.
    /// </summary>
    private int before = 2;
    public UILabel missDesc;
    public GameObject bg;


    public UILabel needMoneyLabel;
    public UILabel AutoDelayLAB;
    public UILabel DelayBtnLAB;

    public double _startTm;
    /// <summary>
    /// realtimeSinceStartup at the last boss refresh; Update compares against it to refresh at most
    /// once every two seconds. The local named gap in _setBossState is a separate variable.
    /// </summary>
    private float gap;

    /// <summary>
    /// Experience gathered through _updateGetEXP; _setModeD resets it to 0.
    /// </summary>
    private int _expF;

    private string bossid;

    public GameObject title;

    private bool isAutoBuy;
    /// <summary>
    /// Server second of the last auto-buy request, with -1 meaning none has been sent yet.
    /// </summary>
    private Int64 _autoBuySentTm = -1;
    public UIToggle autoBuy;

    void OnEnable()
    {
        // Clears the toggle on every enable, so auto-buy starts unchecked each time the panel
        // opens.
        autoBuy.Set(false);
        CheckMoneyLabel();
        AutoDelayLAB.text = SystemManager.database.GetLanguagePark("copyguidepanel", "gettreasurelabs1");
        DelayBtnLAB.text = SystemManager.database.GetLanguagePark("copyguidepanel", "gettreasurelabs0");
        title.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("copyguidepanel", "alllabs1");
    }

    void CheckMoneyLabel()
    {
        // Only the first add_time entry is priced, and with no entries the label is emptied. For
        // example, a costyb of 50 shows as "(50" followed by the per-yb text and ")".
        cfg_level_lvl lvlData = CfgDatabase.svrLevelConfig.get_level_data(GUIManager.CopyGuidePanel._curLvlData.ltpid);
        if (lvlData.add_time.Count <= 0)
        {
            needMoneyLabel.text = string.Empty;
            return;
        }
        cfg_level_add_time _curAddConf = lvlData.add_time[0];
        needMoneyLabel.text = string.Concat(new object[]{"(",_curAddConf.costyb,SystemManager.database.GetLanguagePark("newpanel", "perYb"),")"});

    }
    public void OnClickLeftFadeOut()
    {
        // This is an exact comparison, so a slide starts only from the rest position that Update
        // snaps to; a click while the container is moving does nothing.
        if (LeftContainer1.transform.localPosition.x == -339)
        {
            leftState = 1;
        }
    }


    public void OnClickLeftFadeIn()
    {
        if (LeftContainer1.transform.localPosition.x == 24)
        {
            leftState = 2;
        }
    }

	/// <summary>
	/// Acts as a toggle: from the right end (before 1) it slides back left, otherwise it slides
	/// right.
	/// </summary>
	public void OnClickLeftFade()
	{
		if (before == 1) 
		{
			OnClickLeftFadeIn();
			return;
		}
		OnClickLeftFadeOut();
	}

    public void OnPlayerIn()
    {
        // With the panel at rest on the left, the 4-second call slides it out to 24. The 8-second
        // call slides it back, but only if it is resting at 24 by then.
        APP.Instance.timer.doOnce(4 * 1000, OnClickLeftFade, true);
        APP.Instance.timer.doOnce(8 * 1000, OnClickLeftFadeIn, true);
    }

    void Update()
    {

        if (gameObject.activeInHierarchy)
        {
            onPointProcess();

            if (Time.realtimeSinceStartup - gap > 2)
            {
                gap = Time.realtimeSinceStartup;
                _setBossState();
            }
        }

        if (leftState == 1)
        {

            // Starting from -339, nine steps reach 21 and the tenth reaches 61, which is past 24,
            // so the slide ends after ten frames and the position is snapped back to exactly 24.
            LeftContainer1.transform.localPosition += new Vector3(40, 0, 0);
            Vector3 pos = LeftContainer1.transform.localPosition;
            if (pos.x >= 24)
            {
                leftState = 0;
                before = 1;
                // The sprite swap marks the side the panel now rests on.
                btn_arrow.spriteName = "隐藏";
                LeftContainer1.transform.localPosition = new Vector3(24, 0, 0);
            }

        }

        else if (leftState == 2)
        {
            LeftContainer1.transform.localPosition += new Vector3(-40, 0, 0);

            if (LeftContainer1.transform.localPosition.x <= -339)
            {
                leftState = 0;
                before = 2;
                btn_arrow.spriteName = "消息";
                LeftContainer1.transform.localPosition = new Vector3(-339, 0, 0);
            }
        }
    }


    public void onPointProcess()
    {
        // The server time is divided by 1000 so that it can be compared with _endTm as whole
        // seconds.
        Int64 now = NetSocket.Connection.cur_server_tm / 1000;
        if (GUIManager.CopyGuidePanel._endTm > now)
        {
            // The branch guarantees that _endTm is greater than now, so the UInt32 difference is
            // positive. For example, an end of 1000 and a now of 940 display 60 seconds.
            string t = UIUtility.get_time((UInt32)GUIManager.CopyGuidePanel._endTm - (UInt32)now, true, true);
            timeText.text = t;
            timeText1.text = SystemManager.database.GetLanguagePark("newpanel", "endTimer") + "[40ba3d]" + t + "[-]";

            if (isAutoBuy)
            {
                // The auto-buy fires only when exactly 30 seconds remain; the server second of the
                // last attempt is recorded so that only one request goes out within that second.
                if ((uint)GUIManager.CopyGuidePanel._endTm - (uint)now == 30 && _autoBuySentTm != now)
                {
                    _autoBuySentTm = now;
                    cfg_level_lvl lvlData = CfgDatabase.svrLevelConfig.get_level_data(GUIManager.CopyGuidePanel._curLvlData.ltpid);
                    if (lvlData.add_time.Count <= 0)
                    {
                        return;
                    }
                    cfg_level_add_time _curAddConf = lvlData.add_time[0];
                    // If the player has too little yb, no request is sent and no message is shown.
                    if (PlayerManager.characterInfo.yb >= _curAddConf.costyb)
                    {
						NetSocket.Request.c2s_ply_msg request = new NetSocket.Request.c2s_ply_msg();
                        request.tp = (int)ply_msg_type.PLY_MSG_LEVELING_BUY_TIME;
                        request.subtp = (UInt32)ply_msg_subtype.LEVELING_BUY_TIME_BEGIN;
                        request.add_time_id = (UInt32)_curAddConf.id;
                        request.buy_cnt = 1;
						NetworkManager.ClientHandle.Send(request);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The null guard lets this run even when the kill-count label is not assigned.
    /// </summary>
    public void SetKillCnt(string txt)
    {
        if (num != null)
        {
            num.text = txt;
        }
    }

    public void _updateGetEXP(int exp)
    {

        _expF += exp;

    }

    void _setBossState()
    {
        List<cfg_client_general_worldboss_boss> bossArr = GUIManager.GetTreasure.monsterArr;
        for (int i = 0; i < BossBlood.Length; i++)
        {

            if (i < bossArr.Count)
            {
                BossBlood[i].gameObject.SetActive(true);

                cfg_client_general_worldboss_boss bossData = bossArr[i];
                if (bossData == null)
                {
                    continue;
                }

                // If there is no spawn record, or the respawn time is not in the future, gap stays
                // at 0 or below and the boss shows the alive text. For example, a respawntm of
                // 1060 with a now of 1000 shows a 60-second countdown, while 990 shows alive.
                UInt32 spawnTm;
				String deadTm = string.Empty;

				Int64 now;
				int gap = 0;

                boss_spawn spawn = GUIManager.GetTreasure.GetBossReviveTime((UInt32)bossData.mid);
                if (spawn != null)
                {
                    spawnTm = spawn.respawntm;
                    now = NetSocket.Connection.cur_server_tm / 1000;
                    gap = (int)(spawnTm - now);

                }
                if (gap > 0)
                {
                    deadTm = UIUtility.get_time((UInt32)gap, true, true);

                }
                else if (spawn == null || gap <= 0)
                {
                    deadTm = SystemManager.database.GetLanguagePark("worldBosssLvl", "alive");
                }
				// Both the area name and the monster name are looked up by the boss's mid.
				String aid2name = SystemManager.database.GetLanguagePark("areaName", bossData.mid + "");
				String mid2name = SystemManager.database.GetLanguagePark("monName", bossData.mid + "");
				
				String suffix = deadTm;
				
				// Each line reads: area name in green, monster name in yellow, then the countdown
				// or the alive text, using NGUI color tags.
				BossBlood[i].text = "[40ba3d]" + aid2name + "[-]  [fcf31c]" + mid2name + "[-]  " + suffix;
            }
            else if (i < bossArr.Count)
            {
                if (i == 3)
                {
                    if (GUIManager.GetTreasure._pageIdx != 4)
                                BossBlood[i].text = SystemManager.database.GetLanguagePark("newpanel", "petOpen");
					else
                                BossBlood[i].text = string.Empty;
                }
            }
            else
            {
                // Slots past the end of the boss list are blanked.
                BossBlood[i].text = string.Empty;
            }
        }
    }

    private void _setBossDrop()
    {
        // Icons are filled only when the copy panel reports a non-empty drop list.
        List<cfg_client_general_drop_itm> dropItems = GUIManager.CopyGuidePanel._getDropItem();
        if (dropItems != null && dropItems.Count > 0)
        {
			GuiBagItemTools.SetBagItem(bagitems, dropItems);
        }
    }

    public void SetBagItem(List<Cross.Variant> data)
    {
        for (int i = 0; i < data.Count; i++)
        {
            bagitems[i].SetActive(true);
            bagitems[i].SetValue(data[i]["tpid"]._int32);
        }
    }

    private void SetAward()
    {
        // All icons are rebuilt on every call: the old children are destroyed and one new icon is
        // created per NeutralMapDownData entry, each set from that entry's id.
        int itemMum = GUIManager.GetTreasure.NeutralMapDownData.Length;

        NGUITools.DestroyChildren(ItemParent.transform);
        bagitems = null;

        if (bagitems == null)
		{
			bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent.transform, itemMum, 76f);
        }
        for (int i = 0; i < itemMum; i++)
        {
            bagitems[i].gameObject.SetActive(true);
            bagitems[i].SetValue(GUIManager.GetTreasure.NeutralMapDownData._arr[i]["id"]._int);
        }
        
        // After the icons are built, the automatic slide-out and slide-back are scheduled.
        OnPlayerIn();
    }

    public void flushBossSpawn(UInt32 data)
    {
        if (gameObject.activeInHierarchy)
        {
            // Only the first entry of boss_int_list counts, and 0 is used when the list is empty;
            // any other value leaves the labels unchanged.
            List<int> intList = GUIManager.CopyGuidePanel._curClientConf.boss_int_list;
            UInt32 bossIndex = 0;
            if (intList.Count > 0)
            {
                bossIndex = (UInt32)intList[0];
            }

            if (data == bossIndex)
            {
                _setBossState();
            }
        }
    }

    /// <summary>
    /// Shows the panel, hides the mission line, resets experience, rebuilds the icons and refreshes
    /// the bosses. The title sits at y 129 when the level has treasure missions and drops to y 76
    /// otherwise or when _setMission finds no match.
    /// </summary>
    public void _setModeD()
    {
        gameObject.SetActive(true);
        missDesc.gameObject.SetActive(false);
        _expF = 0;
        SetAward();
        _setBossState();

        title.transform.localPosition = new Vector3(-348, 129, 0);

        List<int> miss = CfgDatabase.clientGeneralConfig.GetTreasureMisssion((int)GUIManager.CopyGuidePanel._curLvlData.ltpid);
        if (miss != null)
        {
            _setMission(PlayerManager.Instance.mission._content);
        }
        else
        {
            title.transform.localPosition = new Vector3(-348, 76, 0);
        }
    }

    /// <summary>
    /// For each pair of a content entry and a level mission type with the same tp, the localized
    /// template in the mission text is swapped for its "_cur" form. If the template is absent, any
    /// text from the talk-npc title onward is replaced with the completion text. When several pairs
    /// match, the last one written wins.
    /// </summary>
    public void _setMission(List<Cross.Variant> content)
    {
        List<int> miss = CfgDatabase.clientGeneralConfig.GetTreasureMisssion((int)GUIManager.CopyGuidePanel._curLvlData.ltpid);
        if (miss == null)
        {
            return;
        }
        int nullMissMum = 0;

        for (int i = 0; i < content.Count; i++)
        {
            for (int j = 0; j < miss.Count; j++)
            {
                if (content[i]["tp"]._int == miss[j])
                {
                    string missionStr = content[i]["str"]._str;
                    // "[/url]" is stripped from the template before searching for it.
                    string old_str = SystemManager.database.GetLanguagePark("treasureMission", GUIManager.CopyGuidePanel._curLvlData.ltpid + "_" + miss[j]).Replace("[/url]",string.Empty);

                    string new_str = SystemManager.database.GetLanguagePark("treasureMission", GUIManager.CopyGuidePanel._curLvlData.ltpid + "_" + miss[j] + "_cur");

                    if (missionStr.IndexOf(old_str) > -1)
                    {
                        string desc = missionStr.Replace(old_str, new_str);
                        missDesc.gameObject.SetActive(true);
                        missDesc.text = desc;
                        missDesc.ResizeCollider();
                        
                    }
                    else if (missionStr.IndexOf(SystemManager.database.GetLanguagePark("mission_manager", "talk_npc_title")) > -1)
                    {
                        int findId = missionStr.IndexOf(SystemManager.database.GetLanguagePark("mission_manager", "talk_npc_title"));
                        // The text is cut from the first occurrence of the title to the end of the
                        // string.
                        string ErasePart = missionStr.Substring(findId);
                        string desc = missionStr.Replace(ErasePart, SystemManager.database.GetLanguagePark("newpanel", "completeMis"));
                        missDesc.gameObject.SetActive(true);
                        missDesc.text = desc;
                        missDesc.ResizeCollider();
                    }
                }
                else 
                {
                    nullMissMum++;
                }
            }
        }
        // The mission line is hidden when no pair matched, i.e. when the count equals
        // content.Count times miss.Count; an empty content list also ends here.
        if(nullMissMum == (content.Count * miss.Count))
        {
            missDesc.gameObject.SetActive(false);
            title.transform.localPosition = new Vector3(-348, 76, 0);
        }
    }

    


    /// <summary>
    /// The button names "1" to "4" select bosses 0 to 3, and a null boss list does nothing.
    /// </summary>
    public void GotoKillBoss(GameObject btn)
    {
        List<cfg_client_general_worldboss_boss> bossArr = GUIManager.GetTreasure.monsterArr;
        if (bossArr == null)
        {
            return;
        }
        if (btn.name == "1")
        {
            GotoKill((UInt32)bossArr[0].x, (UInt32)bossArr[0].y);
        }
        else if (btn.name == "2")
        {
            GotoKill((UInt32)bossArr[1].x, (UInt32)bossArr[1].y);
        }
        else if (btn.name == "3")
        {
            GotoKill((UInt32)bossArr[2].x, (UInt32)bossArr[2].y);
        }
        else if (btn.name == "4")
        {
            GotoKill((UInt32)bossArr[3].x, (UInt32)bossArr[3].y);
        }
    }

    public void GotoKill(UInt32 x, UInt32 y)
    {

        // Pathing always targets the copy panel's current map with the boss's x and y.
        UInt32 mapid = GUIManager.CopyGuidePanel._getCurMap();
        // 寻路
        GUIManager.CopyGuidePanel.autokillmon(mapid, x, y);
    }

    public void _onAddMon(NetSocket.Request.s2c_monster_enter_zone data)
    {
        if (gameObject.activeInHierarchy)
        {
            // 是否出boss 或者精英怪 
            for (int i = 0; i < data.monsters.Count; i++)
            {
                // Each entering monster id is looked up in the level's boss list; a match
                // refreshes the boss labels.
                if (GUIManager.CopyGuidePanel._curClientConf.boss_int_list.Contains((int)data.monsters[i].mid))
                {
                    _setBossState();
                }
            }
        }
    }

    public void OnClickExit()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // Plays the click sound, then opens a dialog whose confirm callback leaves the level.
        UIToolTipManager.Instance.ShowDialogTip(
               SystemManager.database.GetLanguagePark("newpanel", "quitCurLvl"), () => { GameDataManager.levelData.OutLevel(); return; }, null, true, string.Empty, string.Empty
              );
    }

    public void BuyDelayTimeBtn()
    {
        cfg_level_lvl lvlData = CfgDatabase.svrLevelConfig.get_level_data(GUIManager.CopyGuidePanel._curLvlData.ltpid);
        if (lvlData.add_time.Count <= 0)
        {
            return;
        }
        cfg_level_add_time _curAddConf = lvlData.add_time[0];
        string message = SystemManager.database.GetLanguagePark("multiLvlInfo", "buyTmDesc");
        // The cost of the first add_time entry is formatted into the localized description.
        message = DebugTrace.Printf(message, new string[] { _curAddConf.costyb.ToString() });
        UIToolTipManager.Instance.ShowDialogTip(
               message, () =>
               {
                   // The balance is checked when the player confirms, not when the dialog opens.
                   // If it is too low, a second dialog offers to open the shop on tab 2.
                   if (PlayerManager.characterInfo.yb < _curAddConf.costyb)
                   {
                       string desc =SystemManager.database.GetLanguagePark("firstcharge","notenoughmoney");
                       UIToolTipManager.Instance.ShowDialogTip(desc, () =>
                           {
                               GUIManager.PadShop.SetCurrentToggle(2);
                               GUIManager.PadShop.ShowPad(true);
                           }, null, true, string.Empty, string.Empty); 
                   }
                   else
                   {
					   // This is the same buy-time request that onPointProcess sends on auto-buy.
					   NetSocket.Request.c2s_ply_msg request = new NetSocket.Request.c2s_ply_msg();
                        request.tp = (int)ply_msg_type.PLY_MSG_LEVELING_BUY_TIME;
                        request.subtp = (UInt32)ply_msg_subtype.LEVELING_BUY_TIME_BEGIN;
                        request.add_time_id = (UInt32)_curAddConf.id;
                        request.buy_cnt = 1;
						NetworkManager.ClientHandle.Send(request);
                   }
               }, null, true, string.Empty, string.Empty);
    }

    public void ValueChanged()
    {
        // Mirrors the toggle into isAutoBuy, which onPointProcess reads every frame.
        isAutoBuy = autoBuy.value;

    }
}
