/*
 * Drives the reward list of a day-based activity panel, where CurrentDay (0 to 6) and
 * CurrentDayType (tabs 1 to 3) pick what is shown. The InitDay* builders each load a
 * NewServerActiveData table and call InitDay first, which sets tab red dots, works out
 * CurrentDayIndex and fills the item icons of up to eight rows. Each builder then overwrites row
 * titles and claim-button states from a server message. NSContentClick turns a row click into a
 * claim event, schedules a delayed info refresh and hands the row's item list to the activity
 * data. CurrentDay, CurrentDayType, CurrentTitleStatus and sg_type are shared state and must be
 * set before any of these methods run.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Pad_NewServerActive : PadBase
{
    /// <summary>
    /// Sends a claim for row index of the current day and tab, then schedules a "reqInfo" refresh
    /// through DelayAction with a delay of 20. Last, it passes the row's item list to _setItemStr.
    /// The index is used straight into data with no bounds check, so callers must pass a row inside
    /// the table.
    /// </summary>
    private void NSContentClick(int index)
    {
        NewServerActiveData[] data = null;
        // The status day is 1-based and CurrentDay is 0-based, so CurrentDay 2 matches day 3. The
        // loop has no break, so if several statuses match, the last one's table is used.
        for (int i = 0; i < CurrentTitleStatus.Count; i++)
        {
            if (CurrentDay == CurrentTitleStatus[i].day - 1 && CurrentDayType == CurrentTitleStatus[i].daytype)
            {
                // The status's actdataid picks which reward table is loaded, so awdid and the
                // items below come from that table.
                data = SystemManager.database.getNewServerActiveDatasbyType(CurrentTitleStatus[i].actdataid);
            }
        }
        // Covers both no matching status and a null table. The tip is shown and nothing is sent,
        // so no claim or refresh happens.
        if (data == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage("数据异常!!!", PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
            return;
        }
        if (CurrentDay == 0)
        {
            if (CurrentDayType == 1)
            {
                // Rank claims send "<code>,<awdid>". Here the code is 1, so awdid 501 gives
                // "1,501". On most day and tab pairs the refresh code is the tab digit followed by
                // CurrentDay + 1, as "11" here.
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "1," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "11", 0, null);
                });
            }
            if (CurrentDayType == 2)
            {
                // Day 0 tab 2 is the only branch that uses the event name "clkGetRankAwdyb". Tab 2
                // on every other day sends "clkGetRankAwd".
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwdyb", "1," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "21", 0, null);
                });
            }
            if (CurrentDayType == 3)
            {
                // Level claims send "sg_type,row number,awdid", with the row number as index + 1.
                // For example, sg_type 7, index 0 and awdid 300 give "7,1,300". The same format is
                // used on every day's tab 3.
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetLvlAwd", sg_type + "," + (index + 1) + "," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "31", 0, null);
                });

            }
        }
        else if (CurrentDay == 1)
        {
            if (CurrentDayType == 1)
            {
                // From day 1 onward, the tab 1 claim code runs 12, 13, 14, 15 through day 4. Days
                // 5 and 6 use 18 and 4 instead.
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "12," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "12", 0, null);
                });
            }
            else if (CurrentDayType == 2)
            {
                // Tab 2 claim codes do not follow the day number: 2 here, then a camp-based code
                // on day 2, 3 on day 3, 19 on day 4 and 4 on day 6.
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "2," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "22", 0, null);
                });
            }
            else if (CurrentDayType == 3)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetLvlAwd", sg_type + "," + (index + 1) + "," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "32", 0, null);
                });
            }
        }
        else if (CurrentDay == 2)
        {
            if (CurrentDayType == 1)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "13," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "13", 0, null);
                });
            }
            else if (CurrentDayType == 2)
            {
                // The claim code depends on the character's camp: camp 1 sends 16 and any other
                // camp sends 17. The refresh code "23" is the same for both.
                int value = PlayerManager.characterInfo.camp == 1 ? 16 : 17;
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", value + "," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "23", 0, null);
                });
            }
            else if (CurrentDayType == 3)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetLvlAwd", sg_type + "," + (index + 1) + "," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "33", 0, null);
                });
            }
        }
        else if (CurrentDay == 3)
        {
            if (CurrentDayType == 1)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "14," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "14", 0, null);
                });
            }
            else if (CurrentDayType == 2)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "3," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "24", 0, null);
                });

            }
            else if (CurrentDayType == 3)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetLvlAwd", sg_type + "," + (index + 1) + "," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "34", 0, null);
                });
            }
        }
        else if (CurrentDay == 4)
        {
            if (CurrentDayType == 1)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "15," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "15", 0, null);
                });
            }
            else if (CurrentDayType == 2)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "19," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "25", 0, null);
                });
            }
            else if (CurrentDayType == 3)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetLvlAwd", sg_type + "," + (index + 1) + "," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "35", 0, null);
                });
            }
        }
        else if (CurrentDay == 5)
        {
            // On this day the rank claim and its refresh are sent on tab 1. Tab 3 sends a level
            // claim below.
            if (CurrentDayType == 1)
            {
                // Tab 1 on this day uses 18 for both the claim code and the refresh code.
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "18," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "18", 0, null);
                });
            }
            else if (CurrentDayType == 3)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetLvlAwd", sg_type + "," + (index + 1) + "," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "36", 0, null);
                });
            }
        }
        else if (CurrentDay == 6)
        {
            if (CurrentDayType == 1)
            {
                // This claim shares code 4 with tab 2 of the same day, and its refresh sends "14",
                // the same code as day 3 tab 1.
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "4," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "14", 0, null);
                });
            }
            else if (CurrentDayType == 2)
            {
                // Tab 2 here ignores the table found by the status lookup and uses SevenDayData6.
                // Both the awdid sent and the item string built below then come from that array.
                data = SevenDayData6;
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwd", "4," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "26", 0, null);
                });
            }
            else if (CurrentDayType == 3)
            {
                GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetLvlAwd", sg_type + "," + (index + 1) + "," + data[index].awdid, 0, null);
                DelayAction(20, delegate
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("reqInfo", "37", 0, null);
                });
            }
        }

        // Builds "id,count" pairs from the first three item slots, skipping any id of 0. For
        // example, items (10,2), (0,0) and (30,1) give "10,2,30,1". If itemId1 is 0, the string
        // starts with a comma: (0,0) then (20,5) gives ",20,5". The fourth item slot is not
        // included.
        if (data != null)
        {
            string itemStr = string.Empty;
            if (data[index].itemId1 != 0)
            {
                itemStr = data[index].itemId1 + "," + data[index].itemId1Cnt;
            }
            if (data[index].itemId2 != 0)
            {
                itemStr += "," + data[index].itemId2 + "," + data[index].itemId2Cnt;
            }
            if (data[index].itemId3 != 0)
            {
                itemStr += "," + data[index].itemId3 + "," + data[index].itemId3Cnt;
            }

            // This runs right after the claim is sent, before the delayed refresh fires.
            GameDataManager.lguiNewKfActivityData._setItemStr(itemStr);
        }
        // Scrolls the list back to its start after every click, including when no branch matched
        // the day and tab.
        ContentScrollView.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// Shared first step of every row builder. It stores index in day5, clears MyRank, sets the tab
    /// red dots and computes CurrentDayIndex. It then shows or hides up to four item icons in each
    /// of the eight row slots. The Content* arrays need at least eight entries; a table longer than
    /// eight shows only its first eight rows.
    /// </summary>
    void InitDay(NewServerActiveData[] data, int index)
    {
        day5 = index;
        int len = data.Length;
        MyRank.text = string.Empty;

        // The formatted config list gives, for each day and tab, its actdataid, act_start and
        // daytype. It is matched against the per-activity claimable flags.
        List<kf_info> kfInfo = GameDataManager.lguiNewKfActivityData._fomatKfActConf();
        for (int i = 0; i < kfInfo.Count; i++)
        {
            if (CurrentDay + 1 == kfInfo[i].day)
            {
                foreach (var cnt in GameDataManager.newActivityData.cntKfCanGetsNew)
                {
                    if (kfInfo[i].actdataid == cnt.loacl_act_id)
                    {
                        // daytype selects which tab's red dot to set: 1 sets the left tab, 2 the
                        // right tab and 3 the extra tab. Tab 1 and tab 2 dots come straight from
                        // cangetcnt.
                        switch (kfInfo[i].daytype)
                        {
                            case 1:
                                LeftTitleBtnRed.SetActive(cnt.cangetcnt);
                                break;
                            case 2:
                                RightTitleBtnRed.SetActive(cnt.cangetcnt);
                                break;
                            case 3:
                                // The extra tab's dot is only updated once server time is past
                                // AddDays(act_start, day). It then also lights when
                                // isShowKillMonRed is set for the current day. Before that time
                                // the dot keeps whatever state it had.
                                var curTm = GameDataManager.lguiNewKfActivityData.getServerTime();
                                if (curTm > AddDays(kfInfo[i].act_start, kfInfo[i].day))
                                {
                                    ExtraTitleBtnRed.SetActive(cnt.cangetcnt || isShowKillMonRed[CurrentDay]);
                                }
                                break;
                        }
                    }
                }
            }

        }

        // CurrentDayIndex becomes the 1-based position of the first config entry matching the day
        // and tab; a match at i = 2 gives 3. With no match it ends equal to kfInfo.Count.
        // InitDay1_2 reads CurrentTitleStatus[CurrentDayIndex - 1], so it only gets the right
        // status when both lists share the same order.
        CurrentDayIndex = 0;
        for (int i = 0; i < kfInfo.Count; i++)
        {
            CurrentDayIndex++;
            if (CurrentDay + 1 == kfInfo[i].day && CurrentDayType == kfInfo[i].daytype)
            {
                break;
            }
        }

        // Eight is the fixed number of row slots. Slots from data.Length upward are hidden, so an
        // empty table hides every row.
        for (int i = 0; i < 8; i++)
        {
            if (i < len)
            {
                ContentObj[i].SetActive(true);
                // Rows are renamed "00" to "07" on each rebuild. InitDay1_1 then adds a "_" prefix
                // to claimable rows, so this reset clears any earlier prefix.
                ContentObj[i].name = "0" + i;

                if (data[i].itemId1 != 0)
                {
                    ContentItem1[i].gameObject.SetActive(true);
                    ContentItem1[i].SetValue(data[i].itemId1);
                    // Only the first item slot shows a strengthen level. The flvl is written into
                    // bagItem after SetValue, so SetValue has to come first.
                    if (data[i].itemId1Flvl != 0)
                    {
                        ContentItem1[i].bagItem.info.flvl = (uint)data[i].itemId1Flvl;
                        ContentItem1[i].Showstrengthen();
                    }
                    // The stack count is shown only for counts above 1; a count of 1 or 0 shows no
                    // number.
                    if (data[i].itemId1Cnt > 1)
                    {
                        ContentItem1[i].ShowSpecialNum(data[i].itemId1Cnt.ToString());
                    }
                }
                else
                    ContentItem1[i].gameObject.SetActive(false);

                if (data[i].itemId2 != 0)
                {
                    ContentItem2[i].gameObject.SetActive(true);
                    ContentItem2[i].SetValue(data[i].itemId2);
                    if (data[i].itemId2Cnt > 1)
                    {
                        ContentItem2[i].ShowSpecialNum(data[i].itemId2Cnt.ToString());
                    }
                }
                else
                    ContentItem2[i].gameObject.SetActive(false);

                if (data[i].itemId3 != 0)
                {
                    ContentItem3[i].gameObject.SetActive(true);
                    ContentItem3[i].SetValue(data[i].itemId3);
                    if (data[i].itemId3Cnt > 1)
                    {
                        ContentItem3[i].ShowSpecialNum(data[i].itemId3Cnt.ToString());
                    }
                }
                else
                    ContentItem3[i].gameObject.SetActive(false);

                if (data[i].itemId4 != 0)
                {
                    ContentItem4[i].gameObject.SetActive(true);
                    ContentItem4[i].SetValue(data[i].itemId4);
                    if (data[i].itemId4Cnt > 1)
                    {
                        ContentItem4[i].ShowSpecialNum(data[i].itemId4Cnt.ToString());
                    }
                }
                else
                    ContentItem4[i].gameObject.SetActive(false);

                // Lays the row out again after its icons have been shown or hidden.
                ContentGrid[i].Reposition();
            }
            else
            {
                ContentObj[i].SetActive(false);
            }
        }
        // The outer grid is repositioned once, after all eight slots have been shown or hidden.
        ContentScrollGrid.Reposition();
        RefreshActiveTime();
    }

    /// <summary>
    /// Builds rows only for tab 3, and only while CurrentDay + 1 is at most the "sgYingZiZhuang"
    /// config value. For example, a value of 5 covers days 0 to 4. Any other case leaves the rows
    /// unchanged.
    /// </summary>
    public void InitDayContent(List<first_mode> msg)
    {
        int ysz = CfgDatabase.clientGeneralConfig.GetCommonConfInt("sgYingZiZhuang");
        if (CurrentDay + 1 <= ysz && CurrentDayType == 3)
        {
            InitDay1_2(msg);
        }
    }

    /// <summary>
    /// Hides every GotoPos marker, then sends the message to the builder for the current day and
    /// tab. Tab 3, and pairs with no case such as day 0 tab 2 or day 5 tab 2, only hide the
    /// markers.
    /// </summary>
    public void InitDayContent1(third_mode msg)
    {
        for (int i = 0; i < GotoPos.Length; i++)
        {
            GotoPos[i].SetActive(false);
        }

        if (CurrentDay == 0)
        {
            if (CurrentDayType == 1)
            {
                InitDay2_1(msg);
            }
        }
        else if (CurrentDay == 1)
        {
            if (CurrentDayType == 1)
            {
                InitDayWing(msg);
            }
            else if (CurrentDayType == 2)
            {
                InitDay2_2(msg);
            }
        }
        else if (CurrentDay == 2)
        {
            if (CurrentDayType == 1)
            {
                InitDayNob(msg);
            }
            else if (CurrentDayType == 2)
            {
                InitDay3_1(msg);
            }

        }
        else if (CurrentDay == 3)
        {
            if (CurrentDayType == 1)
            {
                InitDayMagicWeapon(msg);
            }
            else if (CurrentDayType == 2)
            {
                InitDay4_2(msg);
            }
        }
        else if (CurrentDay == 4)
        {
            if (CurrentDayType == 1)
            {
                InitDayPet(msg);
            }
            else if (CurrentDayType == 2)
            {
                InitDay7_1(msg);
            }
        }
        else if (CurrentDay == 5)
        {
            if (CurrentDayType == 1)
            {
                InitDay5_1(msg);
            }
        }
        else if (CurrentDay == 6)
        {
            if (CurrentDayType == 1)
            {
                InitDay7_2(msg);
            }
        }
    }

    public void InitDayContent2(int[] msg)
    {

    }

    /// <summary>
    /// Fills rows from SevenDayData1 and msg, so msg needs an entry for every row shown. InitDay
    /// runs first; the loop then replaces backgrounds, titles and buttons.
    /// </summary>
    public void InitDay1_1(List<first_mode> msg)
    {
        LoadTextrue(SevenTexture, "qmcjydl");
        SevenTextureLabel.text = string.Empty;
        NewServerActiveData[] data = SevenDayData1;
        InitDay(data, 1);
        int len = data.Length;
        for (int i = 0; i < 8; i++)
        {
            if (i < len)
            {
                ContentObj[i].SetActive(true);

                ContentBg[i].spriteName = "信息条";
                ContentBgLine[i].spriteName = "渐变线3";
                // A count string with no "/" gets "/maxply" appended: "3" with maxply 10 becomes
                // "3/10". A string that already holds "/" is shown as it is.
                string[] numArray = msg[i].left_cnt_str.split("/");
                string showNumStr = string.Empty;
                if (numArray.Length <= 1)
                {
                    showNumStr = msg[i].left_cnt_str + "/" + data[i].maxply;
                }
                else
                {
                    showNumStr = msg[i].left_cnt_str;
                }
                ContentTitle[i].text = data[i].titleName + "\n" + "[76EE00]( " + showNumStr + ")";
                // A claimed row shows a disabled button with the claimed label. Otherwise canGet
                // enables the button, and a claimable row's name gets a "_" prefix, so "02"
                // becomes "_02".
                if (msg[i].selfgot == true)
                {
                    ContentGetBtn[i].isEnabled = false;
                    ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                }
                else
                {
                    ContentGetBtn[i].isEnabled = msg[i].canGet;
                    ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");

                    if (msg[i].canGet)
                        ContentObj[i].name = "_" + ContentObj[i].name;
                }
                ContentGetBtn[i].gameObject.SetActive(true);
                ContentGetBtnGo[i].gameObject.SetActive(false);
            }
            else
            {
                ContentObj[i].SetActive(false);
            }
        }
        ContentScrollGrid.enabled = true;
    }

    /// <summary>
    /// Fills rows from the table picked by sg_type. Each title gets a monster name, a coloured kill
    /// count and, when active, a link. Each row shows either the claim button or the go button,
    /// depending on server time. It reads CurrentTitleStatus[CurrentDayIndex - 1], so it relies on
    /// the CurrentDayIndex that InitDay set just before.
    /// </summary>
    void InitDay1_2(List<first_mode> msg)
    {
        LoadTextrue(SevenTexture, "sgyzz");
        SevenTextureLabel.text = string.Empty;
        long curTm = GameDataManager.lguiNewKfActivityData.getServerTime();

        NewServerActiveData[] data = SystemManager.database.getNewServerActiveDatasbyType(sg_type);
        int len = data.Length;
        InitDay(data, sg_type);
        for (int i = 0; i < 8; i++)
        {
            if (i < len)
            {
                ContentObj[i].SetActive(true);

                ContentBg[i].spriteName = "信息条";
                ContentBgLine[i].spriteName = "渐变线3";
                string monStr = SystemManager.database.GetLanguagePark("monName", data[i].monid + string.Empty);
                // mon_cnt_str is read as "done/needed". Before AddDays(act_start, day) it shows
                // green "0/needed". After that, it is red when done is less than needed (for
                // example "2/5") and green otherwise (for example "5/5"). A string with no "/" or
                // with an empty half is shown uncoloured. int.Parse throws if a half is not a
                // number.
                string[] monCnts = msg[i].mon_cnt_str.split("/");
                string monCntstr = msg[i].mon_cnt_str;
                if (monCnts.Length > 1)
                {
                    if (!monCnts[0].IsNullOrEmpty() && !monCnts[1].IsNullOrEmpty())
                    {
                        if (curTm < AddDays(CurrentTitleStatus[CurrentDayIndex - 1].act_start, CurrentTitleStatus[CurrentDayIndex - 1].day))
                        {
                            monCntstr = "[76EE00]0" + "/" + monCnts[1];
                        }
                        else if (int.Parse(monCnts[0]) < int.Parse(monCnts[1]))
                        {
                            monCntstr = "[ff0000]" + monCntstr;
                        }
                        else
                        {
                            monCntstr = "[76EE00]" + monCntstr;
                        }
                    }
                }

                // Rows with a urlstr, or any row before act_start, get a plain title. Otherwise
                // the monster name becomes a link "autokillmon_<mapid>_<x>_<y>": mapid 101, x 20
                // and y 35 give "autokillmon_101_20_35".
                if (!string.IsNullOrEmpty(data[i].urlstr) && data[i].urlstr != string.Empty)
                {
                    ContentTitle[i].text = data[i].titleName + monStr + monCntstr;
                }
                else if (curTm < CurrentTitleStatus[CurrentDayIndex - 1].act_start)
                {
                    ContentTitle[i].text = data[i].titleName + monStr + monCntstr;
                }
                else
                {
                    ContentTitle[i].text = data[i].titleName + " " + "[ff0000][u][url=autokillmon_" + data[i].mapid + "_" + data[i].x + "_" + data[i].y + "]" + monStr + "[/url][/u][-]" + " " + monCntstr;
                }
                // The checks run in this order, and the first match wins. Claimed and past
                // AddDays(act_start, day) gives a disabled claimed button. Claimable and past that
                // time gives an enabled claim button. At or after act_over gives the over label.
                // Before AddDays(act_start, day) gives a disabled go button. Anything else gives
                // an enabled go button.
                if (msg[i].selfgot && curTm > AddDays(CurrentTitleStatus[CurrentDayIndex - 1].act_start, CurrentTitleStatus[CurrentDayIndex - 1].day))
                {
                    ContentGetBtn[i].gameObject.SetActive(true);
                    ContentGetBtnGo[i].gameObject.SetActive(false);

                    ContentGetBtn[i].isEnabled = false;
                    ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                }
                else if (msg[i].canGet && curTm > AddDays(CurrentTitleStatus[CurrentDayIndex - 1].act_start, CurrentTitleStatus[CurrentDayIndex - 1].day))
                {
                    ContentGetBtn[i].gameObject.SetActive(true);
                    ContentGetBtnGo[i].gameObject.SetActive(false);

                    ContentGetBtn[i].isEnabled = msg[i].canGet;
                    ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                }
                else if (curTm >= CurrentTitleStatus[CurrentDayIndex - 1].act_over)
                {
                    ContentGetBtn[i].gameObject.SetActive(true);
                    ContentGetBtnGo[i].gameObject.SetActive(false);

                    ContentGetBtn[i].isEnabled = msg[i].canGet;
                    ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("lottery", "lucky_over");
                }
                else if (curTm < AddDays(CurrentTitleStatus[CurrentDayIndex - 1].act_start, CurrentTitleStatus[CurrentDayIndex - 1].day))
                {
                    ContentGetBtn[i].gameObject.SetActive(false);
                    ContentGetBtnGo[i].gameObject.SetActive(true);
                    ContentGetBtnGo[i].GetComponent<UIButton>().isEnabled = false;
                    // The go button's label is read from its first child, so the button prefab
                    // must keep the label as child 0.
                    ContentGetBtnGo[i].transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "promptTile_1");
                }
                else
                {
                    ContentGetBtn[i].gameObject.SetActive(false);
                    ContentGetBtnGo[i].gameObject.SetActive(true);
                    ContentGetBtnGo[i].GetComponent<UIButton>().isEnabled = true;
                    ContentGetBtnGo[i].transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "promptTile_1");
                }
            }
            else
            {
                ContentObj[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Fills rows from table 3. Rows 0 to 2 read finAwdState[i], so it needs at least three entries
    /// when the table has three rows. Every later row reads encAwdState[0].
    /// </summary>
    public void InitDay2_1(third_mode msg)
    {
        LoadTextrue(SevenTexture, "cjydl");
        SevenTextureLabel.text = string.Empty;
        NewServerActiveData[] data = SystemManager.database.getNewServerActiveDatasbyType(3);
        int len = data.Length;
        InitDay(data, 3);
        for (int i = 0; i < 8; i++)
        {
            if (i < len)
            {
                ContentObj[i].SetActive(true);
                ContentTitle[i].text = data[i].titleName;
                if (i == 0)//第一个ui特殊赋值
                {
                    // Row 0 shows top[0].name when the list is not empty and that name is not "0".
                    // Otherwise it shows the fallback "none" text.
                    string namenative = SystemManager.database.GetLanguagePark("tranlive", "none");
                    if (msg.top.Count > 0)
                    {
                        top topCount = msg.top[0];
                        if (topCount.name != "0")
                        {
                            namenative = msg.top[0].name;
                        }
                    }
                    ContentBg[i].spriteName = "信息条";
                    ContentBgLine[i].spriteName = "渐变线1";
                    ContentTitle[i].text = data[i].titleName + "\n" + "[76EE00]" + namenative;
                }
                else
                {
                    ContentBg[i].spriteName = "信息条";
                    ContentBgLine[i].spriteName = "渐变线3";
                }
                if (i < 3)
                {
                    // Each row has three states. Not finished gives a disabled button with the
                    // claim label. Finished and claimable gives an enabled button. Finished but
                    // not claimable gives a disabled button with the claimed label.
                    if (msg.finAwdState[i].isFin == true)
                    {
                        if (msg.finAwdState[i].isCanGet == true)
                        {
                            ContentGetBtn[i].isEnabled = true;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            ContentGetBtn[i].isEnabled = false;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }

                    }
                    else
                    {
                        ContentGetBtn[i].isEnabled = false;
                        ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                }
                else
                {
                    if (msg.encAwdState[0].isFin == true)
                    {
                        if (msg.encAwdState[0].isCanGet == true)
                        {
                            ContentGetBtn[i].isEnabled = true;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            ContentGetBtn[i].isEnabled = false;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }

                    }
                    else
                    {
                        ContentGetBtn[i].isEnabled = false;
                        ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                }
                ContentGetBtn[i].gameObject.SetActive(true);
                ContentGetBtnGo[i].gameObject.SetActive(false);
            }
            else
            {
                ContentObj[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Same layout as InitDay2_1, but it reads table 4. Only row 0 reads finAwdState, and every
    /// other row reads encAwdState[0].
    /// </summary>
    void InitDay2_2(third_mode msg)
    {
        LoadTextrue(SevenTexture, "wlxz");
        SevenTextureLabel.text = string.Empty;

        NewServerActiveData[] data = SystemManager.database.getNewServerActiveDatasbyType(4);
        int len = data.Length;
        InitDay(data, 4);
        for (int i = 0; i < 8; i++)
        {
            if (i < len)
            {
                ContentObj[i].SetActive(true);
                ContentTitle[i].text = data[i].titleName;
                if (i == 0)//第一个ui特殊赋值
                {
                    string namenative = SystemManager.database.GetLanguagePark("tranlive", "none");
                    if (msg.top.Count > 0)
                    {
                        top topCount = msg.top[0];
                        if (topCount.name != "0")
                        {
                            namenative = msg.top[0].name;
                        }
                    }
                    ContentBg[i].spriteName = "信息条";
                    ContentBgLine[i].spriteName = "渐变线1";
                    ContentTitle[i].text = data[i].titleName + "\n" + "[76EE00]" + namenative;
                }
                else
                {
                    ContentBg[i].spriteName = "信息条";
                    ContentBgLine[i].spriteName = "渐变线3";
                }
                if (i < 1)
                {
                    if (msg.finAwdState[i].isFin == true)
                    {
                        // A positive fget blocks claiming even when isCanGet is set, and shows the
                        // claimed label instead.
                        if (msg.finAwdState[i].isCanGet == true && msg.fget <= 0)
                        {
                            ContentGetBtn[i].isEnabled = true;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            ContentGetBtn[i].isEnabled = false;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }

                    }
                    else
                    {
                        ContentGetBtn[i].isEnabled = false;
                        ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                }
                else
                {
                    if (msg.encAwdState[0].isFin == true)
                    {
                        if (msg.encAwdState[0].isCanGet == true && msg.fget <= 0)
                        {
                            ContentGetBtn[i].isEnabled = true;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            ContentGetBtn[i].isEnabled = false;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }

                    }
                    else
                    {
                        ContentGetBtn[i].isEnabled = false;
                        ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                }
                ContentGetBtn[i].gameObject.SetActive(true);
                ContentGetBtnGo[i].gameObject.SetActive(false);
            }
            else
            {
                ContentObj[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Fills rows from table 5. Row 0 reads finAwdState[0], and each later row i reads
    /// encAwdState[i - 1]; row 3 reads encAwdState[2]. encAwdState therefore needs one entry fewer
    /// than the number of rows.
    /// </summary>
    void InitDay3_1(third_mode msg)
    {
        LoadTextrue(SevenTexture, "wcmpzdz");
        SevenTextureLabel.text = string.Empty;

        NewServerActiveData[] data = SystemManager.database.getNewServerActiveDatasbyType(5);
        int len = data.Length;
        InitDay(data, 5);
        for (int i = 0; i < 8; i++)
        {
            if (i < len)
            {
                ContentObj[i].SetActive(true);

                ContentTitle[i].text = data[i].titleName;
                if (i == 0)//第一个ui特殊赋值
                {
                    ContentBg[i].spriteName = "信息条";
                    ContentBgLine[i].spriteName = "渐变线1";
                    string namenative = SystemManager.database.GetLanguagePark("tranlive", "none");
                    if (msg.top.Count > 0)
                    {
                        top topCount = msg.top[0];
                        if (topCount.name != "0")
                        {
                            namenative = msg.top[0].name;
                        }
                    }
                    ContentTitle[i].text = data[i].titleName + "\n" + "[76EE00]" + namenative;
                }
                else
                {
                    ContentBg[i].spriteName = "信息条";
                    ContentBgLine[i].spriteName = "渐变线3";
                }
                if (i < 1)
                {
                    if (msg.finAwdState[0].isFin == true)
                    {
                        if (msg.finAwdState[0].isCanGet == true)
                        {
                            ContentGetBtn[i].isEnabled = true;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            ContentGetBtn[i].isEnabled = false;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }

                    }
                    else
                    {
                        ContentGetBtn[i].isEnabled = false;
                        ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                }
                else
                {
                    if (msg.encAwdState[i - 1].isFin == true)
                    {
                        if (msg.encAwdState[i - 1].isCanGet == true)
                        {
                            ContentGetBtn[i].isEnabled = true;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            ContentGetBtn[i].isEnabled = false;
                            ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }

                    }
                    else
                    {
                        ContentGetBtn[i].isEnabled = false;
                        ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                }
                ContentGetBtn[i].gameObject.SetActive(true);
                ContentGetBtnGo[i].gameObject.SetActive(false);
            }
            else
            {
                ContentObj[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Fills rows from SevenDayData3. msg[0] is a state and msg[1] is a 1-based row, so msg needs
    /// at least two entries. Every row starts as a disabled claim button.
    /// </summary>
    void InitDay3_2(int[] msg)
    {
        LoadTextrue(SevenTexture, "ycjctg");
        SevenTextureLabel.text = string.Empty;

        NewServerActiveData[] data = SevenDayData3;
        InitDay(data, 6);
        int len = data.Length;
        for (int i = 0; i < 8; i++)
        {
            if (i < len)
            {
                ContentObj[i].SetActive(true);

                ContentBg[i].spriteName = "信息条";
                ContentBgLine[i].spriteName = "渐变线3";
                ContentTitle[i].text = data[i].titleName;
                ContentGetBtn[i].isEnabled = false;
                ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                // Only the row at msg[1] - 1 can change. For example, {1,2} enables row 1, and
                // {2,2} keeps row 1 disabled but gives it the claimed label. Any other state
                // leaves the row disabled.
                if (msg[1] == i + 1)
                {
                    if (msg[0] == 2)
                    {
                        ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                    else if (msg[0] == 1)
                    {
                        ContentGetBtn[i].isEnabled = true;
                        ContentGetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                }
                ContentGetBtn[i].gameObject.SetActive(true);
                ContentGetBtnGo[i].gameObject.SetActive(false);
            }
            else
            {
                ContentObj[i].SetActive(false);
            }
        }
    }
}
