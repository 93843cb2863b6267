/*
 * Drives a server-launch activity window: the red-dot markers on its left-hand buttons, a
 * countdown caption refreshed every second, and a daily login gift page. SetRedTips reads the
 * formatted activity config and server time to light per-day dots from isShowKillMonRed and
 * claimable entries, then counts charge-back reasons in showchargered using ChargeTipsTable, which
 * SetChargeTips fills. ResoveMessage caches CurrentTitleStatus and starts RefreshActiveTime, and
 * OnDisable cancels it and unloads every texture name recorded in TextureTable. For login gifts,
 * ShowPad(true) runs initDate, which binds loginItems and then selects today's item through
 * SetNowDay. Day numbers come from seconds since firstracttmt, rounded up to whole days.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
using System;

public partial class Pad_NewServerActive : PadBase
{
    /// <summary>
    /// Rebuilds every red dot from scratch. The open-server dots are skipped once the activity is
    /// over; the charge-back dot is lit only if at least one reason is counted in showchargered.
    /// </summary>
    public void SetRedTips()
    {
        #region  开服活动相关
        // Clear the summary dots and counter first, because the code below only ever switches them
        // on.
        OpenServerRed.SetActive(false);
        showchargered = 0;
        ChargeBackRed.SetActive(false);
        List<kf_info> tem = GameDataManager.lguiNewKfActivityData._fomatKfActConf();
        long serOpenTime = GameDataManager.lguiNewKfActivityData.getServerTime();
        // tem[0] must exist. AddDays(start, 9) is start plus eight oneDayTime units, so from that
        // moment on the open-server tab is hidden rather than updated.
        bool isOver = serOpenTime > AddDays(tem[0].act_start, 9);
        if (isOver)
        {
            OpenServer.SetActive(false);
        }
        else
        {
            for (int i = 0; i < LeftButtonRed.Length; i++)
            {
                LeftButtonRed[i].SetActive(false);
            }

            // Seeds the per-day dots from isShowKillMonRed, so LeftButtonRed must be at least as
            // long as that array.
            for (int i = 0; i < isShowKillMonRed.Length; i++)
            {
                LeftButtonRed[i].SetActive(isShowKillMonRed[i]);
            }
            for (int i = 0; i < tem.Count; i++)
            {
                for (int j = 0; j < GameDataManager.newActivityData.cntKfCanGetsNew.Count; j++)
                {
                    if (!GameDataManager.newActivityData.cntKfCanGetsNew[j].cangetcnt) continue;
                    // A config day lights its dot only if the matching entry is claimable and its
                    // day has begun. For day 3 that means serOpenTime is past act_start plus two
                    // oneDayTime units, which lights LeftButtonRed[2].
                    if (tem[i].actdataid == GameDataManager.newActivityData.cntKfCanGetsNew[j].loacl_act_id && serOpenTime > AddDays(tem[i].act_start, tem[i].day))
                    {
                        LeftButtonRed[tem[i].day - 1].SetActive(true);
                    }
                }
            }
            // Any lit per-day dot turns on the open-server summary dot.
            for (int i = 0; i < LeftButtonRed.Length; i++)
            {
                if (LeftButtonRed[i].activeSelf)
                {
                    OpenServerRed.SetActive(true);
                }
            }
        }
        #endregion

        // Each nonzero slot of ChargeTipsTable lights its own button dot and adds one to the
        // count.
        for (int i = 0; i < ChargeTipsTable.Length; i++)
        {
            if (ChargeTipsTable[i] > 0)
            {
                showchargered += 1;
                ChargeBackLeftButtonRed[i].SetActive(true);
            }
            else
            {
                ChargeBackLeftButtonRed[i].SetActive(false);
            }
        }
        if (firstOpenWeek)
        {
            ChargeBackLeftButtonRed[5].SetActive(true);
            showchargered += 1;
        }
        // This adds to the count without lighting a dot; when ybpt is positive, firstOpenLevel
        // also adds again below, contributing two.
        if (firstOpenLevel && PlayerManager.characterInfo.ybpt > 0)
        {
            showchargered += 1;
        }
        if (firstOpenDay)
        {
            ChargeBackLeftButtonRed[2].SetActive(true);
            showchargered += 1;
        }
        if (firstOpenLevel)
        {
            ChargeBackLeftButtonRed[3].SetActive(true);
            showchargered += 1;
        }
        // After the activity ends, button 4 is hidden, and its dot stops counting so it cannot
        // keep the summary dot lit.
        if(isOver)
        {
            ChargeBackLeftButton[4].gameObject.SetActive(false);
            if (ChargeBackLeftButtonRed[4].activeSelf)
            {
                showchargered--;
            }
        }
        else
        {
            ChargeBackLeftButton[4].gameObject.SetActive(true);
        }
 
        if (GameDataManager.playerFunData._chessGameInfo != null)
        {
            // The Taiji dot follows tcnt != 0, but only a positive tcnt is counted and lights slot
            // 2, the same slot that firstOpenDay uses.
            GoToTaijiRed.SetActive(GameDataManager.playerFunData._chessGameInfo.tcnt != 0);
            if (GameDataManager.playerFunData._chessGameInfo.tcnt > 0)
            {
                showchargered += 1;
                ChargeBackLeftButtonRed[2].SetActive(true);
            }
        }

        ChargeBackRed.SetActive(showchargered > 0);
    }

    /// <summary>
    /// For index 0, value is stored only while some ChargeBackContent1_Btnreds entry tests true;
    /// otherwise the slot is forced to 0. For example, with every entry false, SetChargeTips(0, 3)
    /// stores 0. Other indices store value unchanged.
    /// </summary>
    public void SetChargeTips(int index, int value)
    {
        bool sign = true;
        if (index == 0)
        {
            for (int i = 0; i < ChargeBackContent1_Btnreds.Length; i++)
            {
                if (ChargeBackContent1_Btnreds[i])
                {
                    sign = false;
                    break;
                }
            }
            ChargeTipsTable[index] = sign ? 0 : value;
        }
        else
        {
            ChargeTipsTable[index] = value;
        }

    }

    /// <summary>
    /// Returns true when index is not 0 or no ChargeBackContent1_Btnreds entry tests true, which
    /// means no pending content marks. value is not used.
    /// </summary>
    public bool GetChargeTips(int index, int value)
    {
        bool sign = true;
        if (index == 0)
        {
            for (int i = 0; i < ChargeBackContent1_Btnreds.Length; i++)
            {
                if (ChargeBackContent1_Btnreds[i])
                {
                    sign = false;
                    break;
                }
            }
        }
        return sign;

    }

    void ResoveMessage()
    {
        CurrentTitleStatus = GameDataManager.lguiNewKfActivityData._fomatKfActConf();
        // Calls RefreshActiveTime at once and then every second by method name; CancelInvoke in
        // OnDisable stops it.
        InvokeRepeating("RefreshActiveTime", 0, 1);
    }
    void RefreshActiveTime()
    {
        // CurrentDayIndex is 1-based and -1 means nothing is selected; an index past the list
        // returns early.
        if (CurrentDayIndex == -1 || CurrentDayIndex - 1 >= CurrentTitleStatus.Count) return;
        if (CurrentTitleStatus != null && CurrentTitleStatus[CurrentDayIndex - 1] != null)
        {
            string str = string.Empty;
            long cur_time = GameDataManager.lguiNewKfActivityData.getServerTime();
            // Picks one of four captions: a not-yet-started ordinary day shows its start~end
            // window; a type-3 day shows the window from its own day start; a running day shows
            // the remaining time; a finished day shows the over text. If no branch matches, the
            // label is set to empty.
            if (cur_time < CurrentTitleStatus[CurrentDayIndex - 1].act_start && CurrentTitleStatus[CurrentDayIndex - 1].daytype != 3)
            {
                string startTime = GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)CurrentTitleStatus[CurrentDayIndex - 1].act_start,true);
                // act_over minus one second is shown, so the end is the last second still inside
                // the window. Remove(0, 5) drops the first five characters of each formatted time.
                string endTime = GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)CurrentTitleStatus[CurrentDayIndex - 1].act_over - 1,true);
                startTime = startTime.Remove(0, 5);
                endTime = endTime.Remove(0, 5);
                // "[-]" closes the previous NGUI colour and "[ffff00]" switches the time range to
                // yellow.
                str = A2 + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0")
                    + "[-][" + "ffff00" + "]" + startTime + "~" + endTime;
            }
            else if (cur_time < AddDays(CurrentTitleStatus[CurrentDayIndex - 1].act_start, CurrentTitleStatus[CurrentDayIndex - 1].day) && CurrentTitleStatus[CurrentDayIndex - 1].daytype == 3)
            {
                // For type-3 days the displayed start is act_start offset by (day - 1) oneDayTime
                // units, the same moment AddDays gives elsewhere.
                string startTime = GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)AddDays(CurrentTitleStatus[CurrentDayIndex - 1].act_start, CurrentTitleStatus[CurrentDayIndex - 1].day), true);
                string endTime = GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)CurrentTitleStatus[CurrentDayIndex - 1].act_over - 1,true);
                startTime = startTime.Remove(0, 5);
                endTime = endTime.Remove(0, 5);
                str = A2 + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0")
                    + "[-][" + "ffff00" + "]" + startTime + "~" + endTime;
            }
            else if (cur_time >= CurrentTitleStatus[CurrentDayIndex - 1].act_start && cur_time < CurrentTitleStatus[CurrentDayIndex - 1].act_over)
            {
                // The single-argument TimeStampToTime receives a duration, not a moment. For
                // example, act_over 1000 and cur_time 400 pass 600 seconds.
                str = A2 + SystemManager.database.GetLanguagePark("ui_text", "mdlg_kfactivity_10_new")
                + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(CurrentTitleStatus[CurrentDayIndex - 1].act_over - cur_time));
            }
            else if (cur_time >= CurrentTitleStatus[CurrentDayIndex - 1].act_over)
            {
                str = A2 + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ff0000]" + SystemManager.database.GetLanguagePark("lottery", "lucky_over");
            }
            // When day5 is 9, the first child's collider under BtnPossprite stays disabled until
            // the fifth config entry starts, so the list needs at least five entries. For any
            // other day5 value the collider is always enabled.
            if (day5 == 9)
            {
                if (cur_time >= CurrentTitleStatus[4].act_start)
                {
                    BtnPossprite.transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    BtnPossprite.transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                }
            }
            else
            {
                BtnPossprite.transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
            }

            SevenTextureLabel.text = str;
        }

    }

    private void CheckToggleShow()
    {
        // Open-system page (6, 2) gates the New button by level and carrlvl alone.
        OpenSystemPageData data = SystemManager.database.getOpenSystemPageDataById(6, 2);
        if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, data.OpenLevel, PlayerManager.characterInfo.carrlvl, data.OpenCarrlvl))
            New.SetActive(false);
        else
            New.SetActive(true);

        data = SystemManager.database.getOpenSystemPageDataById(6, 3);
        // cur_server_tm is divided by 1000 before subtracting firstracttmt, and the result is
        // rounded up to whole days. For example, 90000 s gives 2, 86400 s gives 1, and 0 gives 0.
        long Totaltime = NetSocket.Connection.cur_server_tm / 1000 - GameDataManager.activityData.firstracttmt;
        int days = (int)Math.Ceiling((double)Totaltime / 86400);
        if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, data.OpenLevel, PlayerManager.characterInfo.carrlvl, data.OpenCarrlvl))
        {
            // FKButton shows only on days 1 to 7 and only if page (6, 3) is unlocked; zero or
            // negative elapsed time hides it.
            if (days <= 0 || days >= 8)
                FKButton.SetActive(false);
            else
                FKButton.SetActive(true);
        }
        else
        {
            FKButton.SetActive(false);
        }
        titleGrid.enabled = true;
    }

    protected override void OnDisable()
    {
        // Stops the RefreshActiveTime ticker and any other pending Invoke on this component before
        // the base class tears down.
        CancelInvoke();


        base.OnDisable();
        LuaHelper.UnloadObject("uibg2", false);
        LuaHelper.UnloadObject("newserver_sc", false);
        // Unloads each texture name that the two texture loaders recorded. TextureTable itself is
        // left as is.
        for (int i = 0; i < TextureTable.Count; i++)
        {
            LuaHelper.UnloadObject(TextureTable[i], false);
        }
        labelType = 0;
        // Resets labelType and all three tab toggles so the next opening starts with none
        // selected.
        OpenServer.gameObject.GetComponent<UIToggle>().Set(false);
        ChargeBack.gameObject.GetComponent<UIToggle>().Set(false);
        FKButton.gameObject.GetComponent<UIToggle>().Set(false);

        LuaHelper.UnloadObject("playerlogintx");
        LuaHelper.UnloadObject("bg1");
    }

    /// <summary>
    /// type2 is 1-based and is stored 0-based, in NSType when type1 is 1 or in SmallType when it is
    /// 2. For any other type1, only BigType and labelType change.
    /// </summary>
    public void SetCurrentType(int type1, int type2, int type3 = 0)
    {
        BigType = type1;
        if (type1 == 1)
        {
            NSType = type2 - 1;
        }
        else if (type1 == 2)
        {
            SmallType = type2 - 1;
        }
        labelType = type3;

    }
    public override void ShowPad(bool isShow, int type)
    {
        base.ShowPad(isShow, type);
    }

    public void Closed()
    {
        ShowPad(false);
    }

    /// <summary>
    /// Fills the shared static PadBase fields with a callback that opens ShopPanel, marks it as
    /// needed, clears cachePb, then shows the shop pad on toggle 2.
    /// </summary>
    public void GotoCharge()
    {
        PadBase.needCallBack = true;
        PadBase.cachePb = null;
        PadBase.callback = delegate()
        {
            GUIManager.OpenWindow(open_window_type.ShopPanel, true);
        };
        GUIManager.PadShop.SetCurrentToggle(2);
        GUIManager.PadShop.ShowPad(true);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// Same callback setup as GotoCharge, but the shop pad is shown with type 4 instead of a preset
    /// toggle.
    /// </summary>
    public void GotoBShop()
    {
        PadBase.needCallBack = true;
        PadBase.cachePb = null;
        PadBase.callback = delegate()
        {
            GUIManager.OpenWindow(open_window_type.ShopPanel, true);
        };
        GUIManager.PadShop.ShowPad(true, 4);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }


    /**
     * 领取成功
     * */
    public void OpenGetAwdSucess()
    {

    }

    /// <summary>
    /// Same PadBase callback pattern; the callback reopens the Taiji dialog window.
    /// </summary>
    public void GotoTaiji()
    {
        PadBase.needCallBack = true;
        PadBase.cachePb = null;
        PadBase.callback = delegate()
        {
            GUIManager.OpenWindow(open_window_type.e_dlg_taiji, true);
        };
        GUIManager.taijiPan.ShowPad(true);
    }
    #region 首充

     protected List<cfg_client_general_awd_item> getFirstChargeAwdItems()
    {

        RoleInfo role = PlayerManager.characterInfo;
        // First-charge rewards depend on the current character's camp, carr and sex.
        return CfgDatabase.clientGeneralConfig.GetFirstChargeAwdItems(role.camp, role.carr, role.sex);
    }

     protected override void Start()
    {
        base.Start();
        opFstCharge();
        // Caches six config lists for activity types 1, 2, 6, 9, 10 and 11 in SevenDayData1 to
        // SevenDayData6.
        SevenDayData1 = SystemManager.database.getNewServerActiveDatasbyType(1);
        SevenDayData2 = SystemManager.database.getNewServerActiveDatasbyType(2);
        SevenDayData3 = SystemManager.database.getNewServerActiveDatasbyType(6);
        SevenDayData4 = SystemManager.database.getNewServerActiveDatasbyType(9);
        SevenDayData5 = SystemManager.database.getNewServerActiveDatasbyType(10);
        SevenDayData6 = SystemManager.database.getNewServerActiveDatasbyType(11);
    }

     void opFstCharge()
     {
 
     }

     void SetItems(List<Variant> items)
     {
         // Null and empty lists do nothing. A non-empty list is read at exactly indices 0 to 3, so
         // it needs four items and FirstGifts needs four slots.
         if (items == null) return;
         if (items.Count > 0)
         {
             for (int i = 0; i < 4; i++)
             {
                 FirstGifts[i].SetValue((int)items[i]["tpid"]);
             }
         }
     }

     public void OnClickGetGift()
     {
         // With a positive getTcyb the gift is claimed directly; otherwise the shop opens on
         // toggle 2 with an empty PadBase callback.
         if (GameDataManager.cardData.getTcyb() > 0)
         {
             GameDataManager.cardData.eventFstChargeCB("getgift");
         }
         else
         {
             PadBase.cachePb = null;
             PadBase.callback = null;
             PadBase.needCallBack = true;
             PadBase.callback = delegate()
             {
             };
             GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
             GUIManager.PadShop.SetCurrentToggle(2);
             GUIManager.OpenWindow(open_window_type.ShopPanel, true);

         }
     }
     #endregion




    /// <summary>
    /// Replaces, rather than adds to, the object's onClick handler. Every click plays the click
    /// sound, and a null action gives the sound only.
    /// </summary>
    public static void AddClick(GameObject go, Action action)
    {
        UIEventListener listener = UIEventListener.Get(go);
        if (listener == null)
        {
            Debug.LogError(("there is no UIEventListener on " + go.name));
            return;
        }
        listener.onClick = delegate(GameObject o)
        {
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            if (action != null)
            {
                action();
            }
        };
    }

    /// <summary>
    /// Records texName only when the target UITexture is non-null, and records it again on every
    /// load. _LoadTextrue instead checks the loaded texture and skips names already recorded.
    /// </summary>
    void LoadTextrue(UITexture tex, string texName)
    {
        LuaHelper.LoadTexture(texName,delegate(Texture2D tex1)
        {
            if (tex != null)
            {
                TextureTable.Add(texName);
                tex.mainTexture = tex1;
            }
        });

    }

    public void setLoginGift(bool resetGrid = true)
    {
    }


    public void getLoginGift(GameObject go)
    {
        // The clicked button's name is the day id; Convert.ToUInt32 throws on a name that is not a
        // number.
        GameDataManager.awardData.C2S_get_clogdawd(Convert.ToUInt32(go.name));

    }
    /// <summary>
    /// Wraps each character in "[y...]", so "AB" becomes "[yA][yB]" and an empty string returns
    /// empty.
    /// </summary>
    string transToHeadword(string text)
    {
        string ret = string.Empty;
        for (int i = 0; i < text.Length; i++)
        {
            var sig = text[i];
            ret += string.Format("[y{0}]", sig);
        }
        return ret;
    }

    void _LoadTextrue(UITexture tex, string texName)
    {
        LuaHelper.LoadTexture(texName, delegate(Texture2D tx)
        {
            if (tx != null)
            {
                tex.mainTexture = tx;
                if (!TextureTable.Contains(texName))
                {
                    TextureTable.Add(texName);
                }
            }
        });
    }
    /// <summary>
    /// Exact name match picks the item that gets the selected sprite; all the others get the
    /// unselected one.
    /// </summary>
    void loginItemChang(string name)
    {
        for (int i = 0; i < loginItems.Length; i++)
        {
            if (name == loginItems[i].name)
            {
                loginItems[i].transform.GetComponent<UISprite>().spriteName = "侧标一级选中";
            }
            else
            {
                loginItems[i].transform.GetComponent<UISprite>().spriteName = "侧标一级非选中";
            }
        }
    }

    public override void ShowPad(bool show)
    {
        base.ShowPad(show);

        if (show)
        {
            // "playerlogintx" is loaded with an empty callback and unloaded by name in OnDisable.
            LuaHelper.LoadTexture("playerlogintx", delegate(Texture2D tex)
            {
            });
            initDate();
        }
    }

    void DragModel(GameObject go, Vector2 delta)
    {
        if (_dragRotate == null)
        {
            // The UIDragRotation is added lazily to the first child of modelParent and reused for
            // later drags.
            _dragRotate = modelParent.transform.GetChild(0).gameObject.AddComponent<UIDragRotation>();
        }
        if (_dragRotate != null)
        {
            _dragRotate.OnDragObject(delta);
        }

    }

    public void initDate()
    {
        List<cfg_client_general_login> loginDayItem = CfgDatabase.clientGeneralConfig.GetLoginDay();
        if (loginDayItem != null)
        {
              int i = 0;
           // Binds config day i to loginItems[i], so loginItems must hold at least as many slots
           // as configured days. Surplus slots are hidden.
           for (i = 0; i < loginDayItem.Count; i++)
            {
                loginItems[i].SetData(i);
            }
              int temp = loginItems.Length - loginDayItem.Count;
              if (temp > 0)
              {
                  for (int j = loginDayItem.Count; j < loginItems.Length; j++)
                  {
                      loginItems[j].gameObject.SetActive(false);
                  }
              }
        }
        SetNowDay();
    }

    /// <summary>
    /// Highlights the chosen item, remembers it for RefurbishData and getLoginGifts, shows its
    /// model and reward text, then refreshes the claim button.
    /// </summary>
    public void SetRinghtData(playerLoginItem item)
    {
        loginItemChang(item.name);     
        _nowLoginItem = item;
        int resid = item.data.image;
        // Items without a cloak show a standalone model built from image, scale, rot and y. Items
        // with a cloak show the player's own character wearing it.
        if (modelParent != null && item.data.cloak <= 0)
        {
            modelParent.SpawnNuiModel(modelParent.transform, resid, _nowLoginItem.data.scale, _nowLoginItem.data.rot, null, _nowLoginItem.data.y);
        }
        
        if (item.data.cloak > 0)
        {
            int cloakId = item.data.cloak;
            if (PlayerManager.characterInfo.sex == 1 && cloakId == 8208)//处理披风没有female 
            {
                cloakId = 8358;
            }
            modelParent.SpawnGuiCharModel(modelParent.transform, PlayerManager.characterInfo.carr, (int)PlayerManager.characterInfo.sex, 0, 0, _nowLoginItem.data.scale);
            modelParent.ChangeCloth(cloakId);
        }

        string desc = SystemManager.database.GetLanguagePark("logindaty", item.data.rightedesc);
        awdDes.text = desc;
        string geti = SystemManager.database.GetLanguagePark("logindatyitem", "desc");
        string name= SystemManager.database.GetLanguagePark("logindatyitem", item.data.rightedesc);
        // "[00FF4D]" colours the reward name on the next line green.
        awdItem.text = geti + "[00FF4D]\n" + name;
        RefurbishData();


    }

    public void RefurbishData()
    {
        if (_nowLoginItem == null)
        {
            return;
         
        }
        long Totaltime = NetSocket.Connection.cur_server_tm / 1000 - GameDataManager.activityData.firstracttmt;
        // Same rounded-up day count as CheckToggleShow; day 1 marks current[0].
        int days = (int)Math.Ceiling((double)Totaltime / 86400);
        int id = _nowLoginItem.data.id;

        // Items after the fifth scroll the list to its end.
        if (id>5)
        {
            list.GetComponent<UIScrollView>().SetDragAmount(0, 1, false);
        }
        for (int i = 0; i < current.Length; i++)
        {
            if (i + 1 == days)
            {
                current[i].SetActive(true);
            }
            else
            {
                current[i].SetActive(false);
            }
        }
        if (id == days && (long)PlayerManager.characterInfo.level_ >= _nowLoginItem.data.level)
        {
            awdBtn.isEnabled = true;
        }
        else
        {
            awdBtn.isEnabled = true;
        }
        // Shows the required level by default; if the item's id is already in GetHasAwdDays, the
        // label becomes the claimed text and the button is disabled.
        btnName.text = _nowLoginItem.data.level + SystemManager.database.GetLanguagePark("ui_text", "logindatydesc");       
        for (int i = 0; i < GameDataManager.awardData.GetHasAwdDays.Count; i++)
        {
            if (GameDataManager.awardData.GetHasAwdDays[i] == id)
            {
                btnName.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_welfare_12");
                if (id == days)
                {
                    // Claiming today's reward also clears main-panel red point 7.
                    GUIManager.MainGUIPanel.SelfRedPoint[7].SetActive(false);
                }
                awdBtn.isEnabled = false;
            }
        }
    }

    /// <summary>
    /// 设置当前日期
    /// </summary>
    public void SetNowDay()
    {
        // Selects today's item only when the day count is 1 to the number of configured days. For
        // example, 172800 s gives day 2 and clicks loginItems[1].
        long Totaltime = NetSocket.Connection.cur_server_tm / 1000 - GameDataManager.activityData.firstracttmt;
        uint days = (uint)Math.Ceiling((double)Totaltime / 86400);
        List<cfg_client_general_login> loginDayItem = CfgDatabase.clientGeneralConfig.GetLoginDay();
        if (loginDayItem != null && days > 0 && days <= loginDayItem.Count)
        {
            loginItems[days - 1].OnClickItem();

        }
    }

    public void OnClosePanle()
    {
        ShowPad(false);
    }
    /// <summary>
    /// Needs a selected item. The claim is sent with indexDay only when the item's id is today and
    /// the level is met; otherwise a tip explains whether the level or the day is wrong.
    /// </summary>
    public void getLoginGifts()
    {
        long Totaltime = NetSocket.Connection.cur_server_tm / 1000 - GameDataManager.activityData.firstracttmt;
        int days = (int)Math.Ceiling((double)Totaltime / 86400);
        int id = _nowLoginItem.data.id;
        if (id == days && (long)PlayerManager.characterInfo.level_ >= _nowLoginItem.data.level)
        {
            GameDataManager.awardData.C2S_get_clogdawd((uint)_nowLoginItem.indexDay);
            GUIManager.MainGUIPanel.SelfRedPoint[7].SetActive(false);
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("playerlogin", "getaward"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        else if (id == days && (long)PlayerManager.characterInfo.level_ < _nowLoginItem.data.level)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("playerlogin", "beforelevel"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("playerlogin", "notnowday"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    public void RefreshKillMonRed()
    {
        CurrentTitleStatus = GameDataManager.lguiNewKfActivityData._fomatKfActConf();
        long serOpenTime = GameDataManager.lguiNewKfActivityData.getServerTime();
        for (int i = 0; i < CurrentTitleStatus.Count; i++)
        {
            // Only type-3 days whose flag is still true and whose start and end are both nonzero
            // are checked.
            if (CurrentTitleStatus[i].daytype == 3 && isShowKillMonRed[CurrentTitleStatus[i].day - 1] && CurrentTitleStatus[i].act_start != 0 && CurrentTitleStatus[i].act_over != 0)
            {
                // The flag stays true only from the day's start, act_start plus (day - 1)
                // oneDayTime, until act_over. Once false it is never rechecked, because the test
                // above requires true.
                isShowKillMonRed[CurrentTitleStatus[i].day - 1] = (serOpenTime > AddDays(CurrentTitleStatus[i].act_start, CurrentTitleStatus[i].day) && serOpenTime < CurrentTitleStatus[i].act_over);
            }
        }
    }

    /// <summary>
    /// Day 1 returns act_start unchanged; day 3 returns act_start plus two oneDayTime units.
    /// </summary>
    long AddDays(long act_start, int day)
    {
        return act_start + (day - 1) * oneDayTime;
    }


    /// <summary>
    /// The __callback_ handlers map fixed buttons to indices: title buttons pass 1, 2 and 5 to
    /// FirstTitleClick.
    /// </summary>
    private void __callback_OpenSerBtnPress()
    {
        FirstTitleClick(1);
    }


    private void __callback_EverydayBtnPress()
    {
        FirstTitleClick(2);
    }

    private void __callback_AlldayConsumeBtnPress()
    {
        FirstTitleClick(5);
    }

    /// <summary>
    /// SevenDay1 to SevenDay7 pass 0 to 6.
    /// </summary>
    private void __callback_SevenDay1BtnPress()
    {
        SevenDayClick(0);
    }

    private void __callback_SevenDay2BtnPress()
    {
        SevenDayClick(1);
    }

    private void __callback_SevenDay3BtnPress()
    {
        SevenDayClick(2);
    }

    private void __callback_SevenDay4BtnPress()
    {
        SevenDayClick(3);
    }

    private void __callback_SevenDay5BtnPress()
    {
        SevenDayClick(4);
    }

    private void __callback_SevenDay6BtnPress()
    {
        SevenDayClick(5);
    }

    private void __callback_SevenDay7BtnPress()
    {
        SevenDayClick(6);
    }

    private void __callback_ChargeBackToggle1BtnPress()
    {
        // Each charge-back tab also scrolls ContentScrollView back to the top and re-enables
        // ContentScrollGrid.
        LeftOrRightBtnClcik(0);
        ContentScrollView.SetDragAmount(0, 0, false);
        ContentScrollGrid.enabled = true;
    }

    private void __callback_ChargeBackToggle2BtnPress()
    {
        LeftOrRightBtnClcik(1);
        ContentScrollView.SetDragAmount(0, 0, false);
        ContentScrollGrid.enabled = true;
    }

    private void __callback_ChargeBackToggle3BtnPress()
    {
        LeftOrRightBtnClcik(2);
        ContentScrollView.SetDragAmount(0, 0, false);
        ContentScrollGrid.enabled = true;
    }

    /// <summary>
    /// Sure passes true and Cancel passes false to QuickUpgrade.
    /// </summary>
    private void __callback_SureBtnPress()
    {
        QuickUpgrade(true);
    }

    private void __callback_CancelBtnPress()
    {
        QuickUpgrade(false);
    }

    private void __callback_ChargeBackContent1_ToggleBtnIcon1BtnPress()
    {
        // Content icons 1 to 8 pass 0 to 7 to NSContentClick.
        NSContentClick(0);
    }

    private void __callback_ChargeBackContent1_ToggleBtnIcon2BtnPress()
    {
        NSContentClick(1);
    }

    private void __callback_ChargeBackContent1_ToggleBtnIcon3BtnPress()
    {
        NSContentClick(2);
    }

    private void __callback_ChargeBackContent1_ToggleBtnIcon4BtnPress()
    {
        NSContentClick(3);
    }

    private void __callback_ChargeBackContent1_ToggleBtnIcon5BtnPress()
    {
        NSContentClick(4);
    }

    private void __callback_ChargeBackContent1_ToggleBtnIcon6BtnPress()
    {
        NSContentClick(5);
    }

    private void __callback_ChargeBackContent1_ToggleBtnIcon7BtnPress()
    {
        NSContentClick(6);
    }

    private void __callback_ChargeBackContent1_ToggleBtnIcon8BtnPress()
    {
        NSContentClick(7);
    }

    private void __callback_LastPageBtnPress()
    {
        // Last page passes 0 and next page passes 1 to ChargeBackClick.
        ChargeBackClick(0);
    }

    private void __callback_NextPageBtnPress()
    {
        ChargeBackClick(1);
    }
}
