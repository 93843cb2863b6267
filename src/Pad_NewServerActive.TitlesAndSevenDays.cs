/*
 * Drives a panel with three top-level sections: a seven-day event section, a charge-back section
 * and a function section. Awake fills the labels and wires every button to a handler. OnEnable
 * reopens whichever section `BigType` names through FirstTitleClick. In the seven-day section,
 * SevenDayClick picks a day and then LeftOrRightBtnClcik picks one of up to three tabs, sends a
 * title message for each matching config entry and sets the path text. GotoPosMethod reads
 * `sg_type`, which SevenDayClick sets only on days that show the extra tab, so on other days it
 * uses whatever value was left from an earlier day.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Pad_NewServerActive : PadBase
{
    #region 消息处理

    #endregion

    #region UIPAD生命周期

    protected override void Awake()
    {
        // Base setup runs first. The iPhone X anchor fix and the drag listener on `dragbg`, which
        // rotates or moves the model through DragModel, are attached once for the object's
        // lifetime.
        base.Awake();
        AdjustForIpx(anchorFix, null);
        UIEventListener.Get(dragbg).onDrag += DragModel;
        InitLablesInfo();

        // Labels below index 24 read key "newserveractivelab" + i, and labels from 24 on read i +
        // 1. So label 24 reads "newserveractivelab25", and key 24 is never used. Null slots are
        // skipped.
        for (int i = 0; i < uilables.Length; i++)
        {
            if (uilables[i] != null && i < 18 + 6)
            {
                uilables[i].text = SystemManager.database.GetLanguagePark("newserveractive", "newserveractivelab" + i);
            }
            else if (uilables[i] != null)
            {
                uilables[i].text = SystemManager.database.GetLanguagePark("newserveractive", "newserveractivelab" + (i + 1));
            }
        }
        // Both content roots start hidden so that only the section chosen later in OnEnable
        // becomes visible.
        NSContent.SetActive(false);
        CBContent.SetActive(false);

        AddClick(OpenServer.gameObject, () =>
        {
            // Choosing the open-server section leaves SmallType and firstOpenWeek unchanged, so
            // the seven-day page returns to the day held in NSType.
            BigType = 1;

            FirstTitleClick(BigType);
        });
        AddClick(ChargeBack.gameObject, () =>
        {
            // Entering charge-back always resets SmallType to 0, so this button opens its first
            // sub page rather than the last one viewed.
            BigType = 2;
            firstOpenWeek = true;
            SmallType = 0;
            FirstTitleClick(BigType);
        });
        //功能开放
        AddClick(FKButton.gameObject, () =>
        {
            BigType = 5;
            firstOpenWeek = true;
            FirstTitleClick(BigType);
        });
        // SevenDayClick already calls QuickUpgrade(false) before switching. The parameterless call
        // here runs after the new day and tab have been set up.
        AddClick(LeftButton[0].gameObject, () =>
        {
            SevenDayClick(0);
            QuickUpgrade();
        });
        AddClick(LeftButton[1].gameObject, () =>
        {
            SevenDayClick(1);
            QuickUpgrade();
        });
        AddClick(LeftButton[2].gameObject, () =>
        {
            SevenDayClick(2);
            QuickUpgrade();
        });
        AddClick(LeftButton[3].gameObject, () =>
        {
            SevenDayClick(3);
            QuickUpgrade();
        });
        AddClick(LeftButton[4].gameObject, () =>
        {
            SevenDayClick(4);
            QuickUpgrade();
        });
        AddClick(LeftButton[5].gameObject, () =>
        {
            SevenDayClick(5);
            QuickUpgrade();
        });
        AddClick(LeftButton[6].gameObject, () =>
        {
            SevenDayClick(6);
            QuickUpgrade();
        });
        AddClick(LeftTitleBtn.gameObject, () =>
        {
            LeftOrRightBtnClcik(0);
            QuickUpgrade();
        });
        AddClick(RightTitleBtn.gameObject, () =>
        {
            LeftOrRightBtnClcik(1);
            QuickUpgrade();
        });
        AddClick(ExtraTitleBtn.gameObject, () =>
        {
            LeftOrRightBtnClcik(2);
            QuickUpgrade();
        });
        AddClick(BtntoUpgrade, () => { UpradeMethod(); });
        AddClick(UpgradepathPadsprite.gameObject, () => { UIManager.CreatPadNoEft(PadName.CampUpGradePad); });

        // Button index i passes i + 1, so the handler receives values 1 to 8 rather than array
        // indices.
        AddClick(ContentGetBtn[0].gameObject, () => { ContentGetBtnMethod(1); });
        AddClick(ContentGetBtn[1].gameObject, () => { ContentGetBtnMethod(2); });
        AddClick(ContentGetBtn[2].gameObject, () => { ContentGetBtnMethod(3); });
        AddClick(ContentGetBtn[3].gameObject, () => { ContentGetBtnMethod(4); });
        AddClick(ContentGetBtn[4].gameObject, () => { ContentGetBtnMethod(5); });
        AddClick(ContentGetBtn[5].gameObject, () => { ContentGetBtnMethod(6); });
        AddClick(ContentGetBtn[6].gameObject, () => { ContentGetBtnMethod(7); });
        AddClick(ContentGetBtn[7].gameObject, () => { ContentGetBtnMethod(8); });
        // Sub pages 0, 1, 3, 4 and 5 switch through ChargeBackClick. Button 2 only shows a popup
        // and never makes ChargeBackClick(2) run from here.
        AddClick(ChargeBackLeftButton[0].gameObject, () => { ChargeBackClick(0); });
        AddClick(ChargeBackLeftButton[1].gameObject, () =>
        {
            ChargeBackClick(1);
        });
        AddClick(ChargeBackLeftButton[2].gameObject, () =>
        {
            UIManager.PopChat("功能开放中", true);
        });
        AddClick(ChargeBackLeftButton[3].gameObject, () => { ChargeBackClick(3); });
        AddClick(ChargeBackLeftButton[4].gameObject, () => { ChargeBackClick(4); });
        AddClick(ChargeBackLeftButton[5].gameObject, () => { ChargeBackClick(5); });
        AddClick(ChargeBackContent1_Btn1.gameObject, () => { OpenCrossMonth(); });
        AddClick(ChargeBackContent1_Btn2.gameObject, () => { OpenActiveAll(); });
        AddClick(ChargeBackContent1_Btn3.gameObject, () => { CarnivalShopping(); });
        AddClick(ChargeBackContent1_Btn4.gameObject, () => { OpenCrossMonth(); });

        //祈福
        AddClick(ChargeBackContent1_Button.gameObject, () =>
        {
            UIManager.PopChat("功能开放中", true);
        });
        AddClick(ChargeBackContent2_GetBtn[0].gameObject, () => { ChargeBackContent2_GetBtnMethod(20); }); //在实现的时候注意顺序必须对照cfg_weekrebate.txt
        // These values do not follow button order: button 0 sends 20, button 1 sends 10 and button
        // 2 sends 50. Moving a button in the array changes which value it sends.
        AddClick(ChargeBackContent2_GetBtn[1].gameObject, () => { ChargeBackContent2_GetBtnMethod(10); });
        AddClick(ChargeBackContent2_GetBtn[2].gameObject, () => { ChargeBackContent2_GetBtnMethod(50); });
        AddClick(ChargeBackContent2_GetBtn[3].gameObject, () => { ChargeBackContent2_GetBtnMethod(30); });
        AddClick(ChargeBackContent2_GetBtn[4].gameObject, () => { ChargeBackContent2_GetBtnMethod(40); });
        AddClick(ChargeBackContent2_GetBtn[5].gameObject, () => { ChargeBackContent2_GetBtnMethod(60); });
        AddClick(ChargeBackContent3_GetBtn.gameObject, () => { ChargeShengYuSure(); });
        AddClick(ChargeBackContent4_GiveBtn.gameObject, () =>
        {
            UIManager.PopChat("请选择要申请赠送的返还奖励", true);
        });
        // Clicking the popup's background only hides the popup and changes no other state.
        AddClick(ChargeBackContent4_PopWindow_Bg.gameObject, () => { ChargeBackContent4_PopWindow_Bg.gameObject.SetActive(false); });

        //零元购二级单项跳转处理
        AddClick(ChargeBackContent4_PopWindow_Item[0], () => { ZeroBuyJump(0); });
        AddClick(ChargeBackContent4_PopWindow_Item[1], () => { ZeroBuyJump(1); });
        AddClick(ChargeBackContent4_PopWindow_Item[2], () => { ZeroBuyJump(2); });
        AddClick(ChargeBackContent4_PopWindow_Item[3], () => { ZeroBuyJump(3); });

        // Buttons 0 to 2 send 90 to 110, buttons 3 to 10 send 10 to 80 in steps of 10, and buttons
        // 11 to 14 send 120 to 150. The array order and the values sent are two separate mappings.
        AddClick(ChargeBackContent4_ItemGetBtn[0].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(90); });
        AddClick(ChargeBackContent4_ItemGetBtn[1].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(100); });
        AddClick(ChargeBackContent4_ItemGetBtn[2].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(110); });
        AddClick(ChargeBackContent4_ItemGetBtn[3].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(10); });
        AddClick(ChargeBackContent4_ItemGetBtn[4].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(20); });
        AddClick(ChargeBackContent4_ItemGetBtn[5].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(30); });
        AddClick(ChargeBackContent4_ItemGetBtn[6].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(40); });
        AddClick(ChargeBackContent4_ItemGetBtn[7].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(50); });
        AddClick(ChargeBackContent4_ItemGetBtn[8].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(60); });
        AddClick(ChargeBackContent4_ItemGetBtn[9].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(70); });
        AddClick(ChargeBackContent4_ItemGetBtn[10].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(80); });
        AddClick(ChargeBackContent4_ItemGetBtn[11].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(120); });
        AddClick(ChargeBackContent4_ItemGetBtn[12].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(130); });
        AddClick(ChargeBackContent4_ItemGetBtn[13].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(140); });
        AddClick(ChargeBackContent4_ItemGetBtn[14].gameObject, () => { ChargeBackContent4_ItemGetBtnMethod(150); });
        // The content-5 and content-6 item buttons pass their array index plus one, so the first
        // button sends 1.
        AddClick(ChargeBackContent5_ItemGetBtn[0].gameObject, () => { ChargeBackContent5_ItemGetBtnMethod(1); });
        AddClick(ChargeBackContent5_ItemGetBtn[1].gameObject, () => { ChargeBackContent5_ItemGetBtnMethod(2); });
        AddClick(ChargeBackContent5_ItemGetBtn[2].gameObject, () => { ChargeBackContent5_ItemGetBtnMethod(3); });
        AddClick(ChargeBackContent5_ItemGetBtn[3].gameObject, () => { ChargeBackContent5_ItemGetBtnMethod(4); });
        AddClick(ChargeBackContent5_ItemGetBtn[4].gameObject, () => { ChargeBackContent5_ItemGetBtnMethod(5); });
        AddClick(ChargeBackContent5_ItemGetBtn[5].gameObject, () => { ChargeBackContent5_ItemGetBtnMethod(6); });
        AddClick(ChargeBackContent5_ItemGetBtn[6].gameObject, () => { ChargeBackContent5_ItemGetBtnMethod(7); });
        AddClick(ChargeBackContent5_ItemGetBtn[7].gameObject, () => { ChargeBackContent5_ItemGetBtnMethod(8); });
        AddClick(ChargeBackContent5_ItemGetBtn[8].gameObject, () => { ChargeBackContent5_ItemGetBtnMethod(9); });
        AddClick(ChargeBackContent5_ItemGetBtn[9].gameObject, () => { ChargeBackContent5_ItemGetBtnMethod(10); });
        AddClick(ChargeBackContent6_ItemGetBtn[0].gameObject, () => { ChargeBackContent6_ItemGetBtnMethod(1); });
        AddClick(ChargeBackContent6_ItemGetBtn[1].gameObject, () => { ChargeBackContent6_ItemGetBtnMethod(2); });
        AddClick(ChargeBackContent6_ItemGetBtn[2].gameObject, () => { ChargeBackContent6_ItemGetBtnMethod(3); });
        AddClick(ChargeBackContent6_ItemGetBtn[3].gameObject, () => { ChargeBackContent6_ItemGetBtnMethod(4); });
        AddClick(ChargeBackContent6_ItemGetBtn[4].gameObject, () => { ChargeBackContent6_ItemGetBtnMethod(5); });
        AddClick(ChargeBackContent6_ItemGetBtn[5].gameObject, () => { ChargeBackContent6_ItemGetBtnMethod(6); });
        AddClick(ChargeBackContent6_ItemGetBtn[6].gameObject, () => { ChargeBackContent6_ItemGetBtnMethod(7); });
        // The content-6 give button is registered with an empty handler, so a click on it does
        // nothing.
        AddClick(ChargeBackContent6_GiveBtn, () => { });

        // Items are added to the existing list in their numbered order, and the list is not
        // cleared first. Item 1 therefore sits at list index 0.
        ChargeBackContent2_Item.Add(ChargeBackContent2_Item1);
        ChargeBackContent2_Item.Add(ChargeBackContent2_Item2);
        ChargeBackContent2_Item.Add(ChargeBackContent2_Item3);
        ChargeBackContent2_Item.Add(ChargeBackContent2_Item4);
        ChargeBackContent2_Item.Add(ChargeBackContent2_Item5);
        ChargeBackContent2_Item.Add(ChargeBackContent2_Item6);

        // GotoPos[i] passes i + 1, which GotoPosMethod turns back into row i of the table for the
        // current `sg_type`.
        AddClick(GotoPos[0], () => { GotoPosMethod(1); });
        AddClick(GotoPos[1], () => { GotoPosMethod(2); });
        AddClick(GotoPos[2], () => { GotoPosMethod(3); });
        AddClick(GotoPos[3], () => { GotoPosMethod(4); });
        AddClick(GotoPos[4], () => { GotoPosMethod(5); });
        AddClick(ContentGetBtnGo[0], () => { BtnGo(1); });
        AddClick(ContentGetBtnGo[1], () => { BtnGo(2); });
        AddClick(ContentGetBtnGo[2], () => { BtnGo(3); });
        AddClick(ContentGetBtnGo[3], () => { BtnGo(4); });
        AddClick(ContentGetBtnGo[4], () => { BtnGo(5); });
    }

    #region 读表方法

    private void InitLablesInfo()
    {
        // `nilb`, `nilb2` and `nilb3` are only aliases of titleLables, so each key is written to a
        // pair of labels. Key _0 goes to labels 0 and 1, _1 to labels 2 and 3, _2 to labels 4 and
        // 5, and _3 to label 6 alone. The array needs at least seven entries.
        UILabel[] nilb = titleLables;
        string abcstr = SystemManager.database.GetLanguagePark("ui_text", "newservertitle_0");
        titleLables[1].text = abcstr;
        nilb[0].text = abcstr;
        UILabel[] nilb2 = titleLables;
        abcstr = SystemManager.database.GetLanguagePark("ui_text", "newservertitle_1");
        titleLables[3].text = abcstr;
        nilb2[2].text = abcstr;
        UILabel[] nilb3 = titleLables;
        abcstr = SystemManager.database.GetLanguagePark("ui_text", "newservertitle_2");
        titleLables[5].text = abcstr;
        nilb3[4].text = abcstr;
        titleLables[6].text = SystemManager.database.GetLanguagePark("ui_text", "newservertitle_3");
    }

    public void SetSevenDayTips(int index, int value)
    {
        // Indexes 18 and above are dropped without error. Negative indexes are not checked and
        // reach the table write.
        if (index >= 18)
        {
            return;
        }

        SevenDayTipsTable[index] = value;
    }

    #endregion

    protected override void OnEnable()
    {
        // CheckToggleShow runs before base.OnEnable. ResoveMessage and SetRedTips run after it,
        // and the section is redrawn only after that.
        CheckToggleShow();

        base.OnEnable();
        ResoveMessage();
        SetRedTips();
        // Passing BigType reopens the section the player last chose rather than always the first
        // one.
        FirstTitleClick(BigType);
        // The background texture is assigned inside the load callback, and isfirstOpen is cleared
        // only when that callback runs.
        LuaHelper.LoadTexture("bg1", (t) =>
        {
            (UI as UITexture).mainTexture = t;
            isfirstOpen = false;
        });
    }

    //界面点击方法


    private void FirstTitleClick(int currentType)
    {
        // rightDiban is turned on for every type and turned off again only by type 5. Types 3 and
        // 4 just hide the NS and CB roots and leave FKContent, the frame and the toggles as they
        // were. Any other value changes nothing else.
        rightDiban.SetActive(true);
        if (currentType == 1)
        {
            SetFrameSpritePos(OpenServer.transform);
            FrameSprite1.SetActive(false);
            FrameSprite2.SetActive(true);
            FrameSprite3.SetActive(false);
            NSContent.SetActive(true);
            FKContent.SetActive(false);
            CBContent.SetActive(false);
            // The day is reopened from NSType before the toggles are set. CheckSevenDayCurrent
            // runs last to refresh the current-stage markers.
            SevenDayClick(NSType);
            OpenServer.gameObject.GetComponent<UIToggle>().Set(true);
            ChargeBack.gameObject.GetComponent<UIToggle>().Set(false);
            FKButton.gameObject.GetComponent<UIToggle>().Set(false);

            CheckSevenDayCurrent();
        }
        else if (currentType == 2)
        {
            SetFrameSpritePos(ChargeBack.transform);
            FrameSprite1.SetActive(true);
            FrameSprite2.SetActive(false);
            FrameSprite3.SetActive(false);
            NSContent.SetActive(false);
            FKContent.SetActive(false);
            CBContent.SetActive(true);
            OpenServer.gameObject.GetComponent<UIToggle>().Set(false);
            ChargeBack.gameObject.GetComponent<UIToggle>().Set(true);
            FKButton.gameObject.GetComponent<UIToggle>().Set(false);

            // Any stored SmallType of 6 or more falls back to 0, so ChargeBackClick gets a value
            // from 0 to 5. Negative values are not clamped.
            if (SmallType >= 6)
            {
                SmallType = 0;
            }

            ChargeBackClick(SmallType);
        }
        else if (currentType == 3)
        {
            NSContent.SetActive(false);
            CBContent.SetActive(false);
        }
        else if (currentType == 4)
        {
            NSContent.SetActive(false);
            CBContent.SetActive(false);
        }
        else if (currentType == 5)
        {
            SetFrameSpritePos(FKButton.transform);
            FrameSprite1.SetActive(false);
            FrameSprite2.SetActive(false);
            FrameSprite3.SetActive(true);
            NSContent.SetActive(false);
            FKContent.SetActive(true);
            CBContent.SetActive(false);
            rightDiban.SetActive(false);
            OpenServer.gameObject.GetComponent<UIToggle>().Set(false);
            ChargeBack.gameObject.GetComponent<UIToggle>().Set(false);
            FKButton.gameObject.GetComponent<UIToggle>().Set(true);
        }
    }

    private void SetFrameSpritePos(Transform trs)
    {
        // Unity keeps the world position when the parent changes, so localPosition is set after
        // the reparenting. This places the frame 27 units to the right of the new button's origin.
        FrameTrs.transform.parent = trs;
        FrameTrs.localPosition = new Vector3(27, 0, 0);
    }

    //检查七日狂欢的当前在哪一个阶段
    private void CheckSevenDayCurrent()
    {
        // Every marker is hidden first so that only stages active right now are shown again.
        foreach (var var in LeftCurrent)
        {
            var.SetActive(false);
        }

        long now = GameDataManager.lguiNewKfActivityData.getServerTime();

        for (int i = 0; i < CurrentTitleStatus.Count; i++)
        {
            bool isShow = false;
            bool isAfter = false;
            bool isForware = false;

            // For daytype 3 the start is AddDays applied to act_start and the entry's day. Other
            // daytypes use act_start as it stands. An entry shows only when `now` is strictly
            // after that start and not after act_over, so the end moment itself still counts as
            // open.
            if (CurrentTitleStatus[i].daytype == 3)
            {
                isAfter = now > AddDays(CurrentTitleStatus[i].act_start, CurrentTitleStatus[i].day);
                isForware = now > CurrentTitleStatus[i].act_over;
                if (isAfter == true && isForware == false)
                {
                    isShow = true;
                }
            }
            else
            {
                isAfter = now > CurrentTitleStatus[i].act_start;
                isForware = now > CurrentTitleStatus[i].act_over;
                if (isAfter == true && isForware == false)
                {
                    isShow = true;
                }
            }

            // Entry day d drives marker d - 1, so day 1 maps to marker 0, and day must lie between
            // 1 and LeftCurrent.Length. A marker is written only while it is inactive. If two
            // entries share a day and the first shows it, a later entry that is out of range
            // cannot hide it again.
            if (LeftCurrent[CurrentTitleStatus[i].day - 1].gameObject.activeSelf == false)
            {
                LeftCurrent[CurrentTitleStatus[i].day - 1].gameObject.SetActive(isShow);
            }
        }
    }

    //七日狂欢点击
    private void SevenDayClick(int day)
    {
        QuickUpgrade(false);
        // Only the button at `day` gets the first sprite name. All the others get the second.
        for (int i = 0; i < LeftButton.Length; i++)
        {
            if (i == day)
            {
                LeftButton[i].spriteName = "侧标一级选中";
            }
            else
            {
                LeftButton[i].spriteName = "侧标一级非选中";
            }
        }

        LeftTitleBtn.gameObject.SetActive(true); //每次都要先判断是否有ExtraTitleBtn
        // Extra tab hidden, left and right tabs shown is the default before each day's setup, so a
        // tab hidden for day 5 or 6 comes back when another day is chosen.
        ExtraTitleBtn.gameObject.SetActive(false);
        RightTitleBtn.gameObject.SetActive(true);
        List<kf_info> kf_list = GameDataManager.lguiNewKfActivityData._fomatKfActConf();
        int count = CfgDatabase.clientGeneralConfig.GetCommonConfInt("sgYingZiZhuang");

        // The extra tab appears only for days whose 1-based number is within the configured count.
        // With a count of 3, days 0, 1 and 2 show it and days 3 to 6 do not.
        if ((day + 1) <= count)
        {
            ExtraTitleBtn.gameObject.SetActive(true);
            List<int> actInfos = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("sg_active");
            // `sg_type` is taken from the config list at position `day`. The list needs more than
            // `day` entries, and on days without the extra tab `sg_type` keeps its old value.
            sg_type = actInfos[day]; //这个是七日比赛参数里面的
            ExtraTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "awdact_" + sg_type);
        }

        BtnPossprite.SetActive(false);

        if (day == 0) //破军任务
        {
            LeftTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_1");
            RightTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "ybract_1");
        }
        else if (day == 1) //开服福利1
        {
            LeftTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_20");
            RightTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_2");
        }
        else if (day == 2) //七日挑战
        {
            LeftTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_21");
            RightTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_25");
        }
        else if (day == 3) //开服福利2
        {
            LeftTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_22");
            RightTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_3");
        }
        else if (day == 4) //超值返利
        {
            LeftTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_23");
            RightTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_19");
        }
        else if (day == 5) //魅力争霸
        {
            // Days 5 and 6 have no right tab, so only the left label is set. The right label keeps
            // its previous text while hidden.
            RightTitleBtn.gameObject.SetActive(false);
            LeftTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_18");
        }
        else if (day == 6) //称霸沙城
        {
            RightTitleBtn.gameObject.SetActive(false);
            LeftTitleBtnLabel.text = SystemManager.database.GetLanguagePark("active_name", "rankact_4");
        }
        // CurrentDay and NSType are stored before the tab call because LeftOrRightBtnClcik matches
        // config entries against CurrentDay. NSType lets FirstTitleClick reopen this day later.
        CurrentDay = day;
        NSType = day;
        // LeftOrRightBtnClcik resets labelType to 0. Within this file, every day switch after the
        // first therefore opens the left tab.
        LeftOrRightBtnClcik(labelType);
    }

    //三个标签按钮点击
    private void LeftOrRightBtnClcik(int type)
    {
        BtntoUpgrade.SetActive(false);
        string s = string.Empty;
        labelType = 0;
        // Tab indices 0, 1 and 2 become CurrentDayType 1, 2 and 3, which is the daytype numbering
        // used in the kf_info entries below.
        CurrentDayType = type + 1;
        // The matching tab gets the first sprite name and the other two get the second.
        LeftTitleBtn.spriteName = (CurrentDayType == 1 ? "顶部标签选中" : "顶部标签非选中");
        RightTitleBtn.spriteName = (CurrentDayType == 2 ? "顶部标签选中" : "顶部标签非选中");
        ExtraTitleBtn.spriteName = (CurrentDayType == 3 ? "顶部标签选中" : "顶部标签非选中");
        // The content scroll view is reset to its start position on every tab change.
        ContentScrollView.SetDragAmount(0, 0, false);
        // The flag for the current day is cleared after the red dot object is switched on, so this
        // branch runs at most once per day until other code sets the flag again. The length check
        // keeps CurrentDay from indexing past the array.
        if (type == 2 && CurrentDay < isShowKillMonRed.Length && isShowKillMonRed[CurrentDay] == true)
        {
            ExtraTitleBtnRed.SetActive(isShowKillMonRed[CurrentDay]);
            isShowKillMonRed[CurrentDay] = false;
        }

        List<kf_info> kf_list = GameDataManager.lguiNewKfActivityData._fomatKfActConf();

        foreach (var var in kf_list)
        {
            // Every entry whose 1-based day and daytype both match sends its own message, so
            // several matches send several messages.
            if ((CurrentDay + 1) == var.day && CurrentDayType == var.daytype)
            {
                if (var.day == 3 && var.daytype == 2)
                {
                    // For the day-3, daytype-2 entry the entry's own id is replaced by 16 when
                    // camp is 1 and by 17 for any other camp.
                    if (PlayerManager.characterInfo.camp == 1)
                        GameDataManager.lguiNewKfActivityData.SendTitleMessage((uint) var.mode, var.type, 16, -1, false);
                    else
                        GameDataManager.lguiNewKfActivityData.SendTitleMessage((uint) var.mode, var.type, 17, -1, false);
                }
                else
                {
                    GameDataManager.lguiNewKfActivityData.SendTitleMessage((uint) var.mode, var.type, var.id, -1, false);
                }
            }
        }

        // `s` starts empty, so any day-and-tab pair without an assignment below clears the
        // BtntoPos text. Day 0 tab 3 and all of day 5 are such pairs.
        if (CurrentDay == 0)
        {
            if (CurrentDayType == 1)
            {
                s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath1");
                // Only day 0 tab 1 shows the upgrade button and fills each Upgradepath label with
                // "fuctionpath1_" plus its index, so label 2 reads "fuctionpath1_2".
                BtntoUpgrade.SetActive(true);
                string s3 = string.Empty;
                for (int i = 0; i < Upgradepath.Length; i++)
                {
                    s3 = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath1_" + i);
                    Upgradepath[i].SetText(s3);
                }
            }

            if (CurrentDayType == 2)
            {
                s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath5");
            }

            if (CurrentDayType == 3)
            {
            }
        }
        else if (CurrentDay == 1)
        {
            if (CurrentDayType == 1)
            {
                s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath5");
            }
            else if (CurrentDayType == 2)
            {
                s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath2");
            }
            else if (CurrentDayType == 3)
            {
            }
        }
        else if (CurrentDay == 2)
        {
            if (CurrentDayType == 1)
            {
                s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath5");
            }
            else if (CurrentDayType == 2)
            {
                s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath3");
            }
            else if (CurrentDayType == 3)
            {
            }
        }
        else if (CurrentDay == 3)
        {
            if (CurrentDayType == 1)
            {
                s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath5");
            }
            else if (CurrentDayType == 2)
            {
                s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath6");
            }
            else if (CurrentDayType == 3)
            {
            }
        }
        else if (CurrentDay == 4)
        {
            if (CurrentDayType == 1)
            {
                s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath5");
            }
            else if (CurrentDayType == 2)
            {
                BtnPossprite.SetActive(false);
            }
            else if (CurrentDayType == 3)
            {
            }

            // This assignment comes after the inner branches, so on day 4 every tab shows
            // "fuctionpath7", whatever was set above.
            s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath7");
        }
        else if (CurrentDay == 5)
        {
            BtnPossprite.SetActive(false);
            if (CurrentDayType == 3)
            {
            }
        }
        else if (CurrentDay == 6)
        {
            if (CurrentDayType == 1)
            {
                BtnPossprite.SetActive(false);
            }
            else if (CurrentDayType == 3)
            {
            }

            // Day 6 likewise ends with "fuctionpath9" for every tab.
            s = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath9");
        }

        BtntoPos.SetText(s);
    }


    #endregion

    #region 查看其他界面方法

    //查看其他界面方法
    private void GotoPosMethod(int index) //拉到另外一个功能面板
    {
        // The rows are looked up by the current `sg_type`, and click index n reads row n - 1. The
        // array must have at least n rows.
        NewServerActiveData[] newdata1 = SystemManager.database.getNewServerActiveDatasbyType(sg_type);

        // A non-empty URL takes priority: the link is followed and the pad closes without moving
        // the player.
        if (!string.IsNullOrEmpty(newdata1[index - 1].urlstr) && newdata1[index - 1].urlstr != string.Empty)
        {
            UrlTrigger.Linkfun(newdata1[index - 1].urlstr);
            ShowPad(false);
        }
        else
        {
            // With no URL, the row's map id and x, y coordinates are passed to GotoPos. An index
            // outside 1 to 5 moves nothing but still reaches ShowPad(false), which closes the pad.
            if (index == 1)
                GameDataManager.lguiNewKfActivityData.GotoPos(newdata1[0].mapid, newdata1[0].x, newdata1[0].y);
            if (index == 2)
                GameDataManager.lguiNewKfActivityData.GotoPos(newdata1[1].mapid, newdata1[1].x, newdata1[1].y);
            if (index == 3)
                GameDataManager.lguiNewKfActivityData.GotoPos(newdata1[2].mapid, newdata1[2].x, newdata1[2].y);
            if (index == 4)
                GameDataManager.lguiNewKfActivityData.GotoPos(newdata1[3].mapid, newdata1[3].x, newdata1[3].y);
            if (index == 5)
                GameDataManager.lguiNewKfActivityData.GotoPos(newdata1[4].mapid, newdata1[4].x, newdata1[4].y);
            ShowPad(false);
        }
    }

    #endregion
}
