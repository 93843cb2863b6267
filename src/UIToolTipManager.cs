/*
 * Holds every tooltip and popup sub-panel on one NGUI panel and routes show and hide requests to
 * them. Most show methods hide ToolPopTip, turn on the shared bg backdrop and then open their
 * target tip. SetToolTipsHide closes the sub-tips and turns bg off again. Update runs the quick,
 * pop and roll tip timers each frame. For characters of level 60 and up who are outside a level,
 * it also drives the activity icon TipSprite and the cross-server icon TipSprite3. Both read data
 * that GetTodayActivityData loads into _actDatas and cacheTime2, so that method must run before
 * either icon can appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cross;
using NetSocket.Request;
using UnityEngine;
using XLua;

/// <summary>
/// 这里存放所有道具之类信息，由脚本控制生存和执行
/// </summary>
/// 
[GCOptimize]
[RequireComponent(typeof(UIPanel))]
public class UIToolTipManager : PadBase
{
    /// <summary>
    /// Set in Start and cleared in OnDestroy, so Instance is null before the first Start and after
    /// destruction.
    /// </summary>
    private static UIToolTipManager _instance;

    public UIToolUseRndTitem useRndItem;//装备碎片
    public static UIToolTipManager Instance
    {
        [HotFix]
        get { return _instance; }
    }

    public UIToolTipBase ToolTipEquip;
    public UIToolSkilltip ToolTipSkill;
    public UIToolTipBase ToolTipItem;
    public UIToolPopTip ToolPopTip;
    public UIToolInfoTip ToolInfoTip;
    public UIToolDialogTip ToolDialogTip;
    public UIToolTipShop ToolTipShop;
    public UIToolPvpBuyCountTip ToolPvpBuyCountTip;
    public UIToolMarketBuy ToolTipMarketBuy;
    public UIToolHelpTip ToolHelpTip;
    public UIToolBatchUseTip ToolBatchUse;
    public UIToolWriteTip ToolWriteTip;
    public UIToolCheckInfoTip ToolCheckInfoTip;
    public UIToolChangePK ToolChangePk;
    public UIToolSystemTip ToolSystemTip;
    public UIToolRightBottonTip ToolRightBottonTip;
    public UISKillUseTipManager ToolSkillUseTip;
    public UIToolRollTip ToolRollTip;
    public UIToolmissonTip ToolmissonTip;
    public UIToolTextTip ToolTextTip;
    public UIToolLinkBag ToollinkbagTip;
    public UIToolReconnect ToolReconnect;
    public UIToolTeamTip ToolTeamTip;
    public UIToolBuffTip ToolBuffTip;
    public GameObject bg;
    public UIToolDeathTip ToolDeathTip;
    public UIToolTipEquipShow ToolEquipShow;

    public UIToolApplyPanel ToolApplyPanelTip;
    public UIToolInvitePanel ToolInvitePanelTip;
    public UIToolTeamPanel ToolTeamPanelTip;
    public ItemOrigion ToolItemOri;
    public RichManTip ToolRichManTip;
    public Cloakexchange ToolExchangePane;
    public ToolGiftTip ToolGiftTipPanel;
    /// <summary>
    /// 指活动图标 世界Boss或者防沉迷 或者 体验服
    /// </summary>
    public UISprite TipSprite;

    public UIGrid TipSpriteGrid;
    /// <summary>
    /// 活动Timerlbl
    /// </summary>
    public UILabel TipLabel;
    /// <summary>
    /// Buff图标
    /// </summary>
    public UISprite TipSprite2;
    /// <summary>
    /// Buff 中lbl
    /// </summary>
    public UILabel TipLabel2;

    public UISprite TipSprite3;

    public UILabel TipLabel3;

    public ToolQuickTip ToolQuickTip;

    private int _s_exp;

    public int S_exp
    {
        [HotFix]
        get { return _s_exp; }
        [HotFix]
        set { _s_exp = value; }
    }

    /// <summary>
    /// Looked up lazily by ChangeAlpha and cached after the first successful lookup.
    /// </summary>
    private UIPanel uipanel;

    [HotFix]
    public void ChangeAlpha(bool show)
    {
        // RequireComponent normally guarantees a UIPanel, but the lookup is still checked and the
        // method only logs and returns when it fails.
        if (uipanel == null)
        {
            uipanel = GetComponent<UIPanel>();
        }
        if (uipanel == null)
        {
            Debug.LogWarning("can not get main ui panle");
            return;
        }
        // Showing re-sorts the widgets and marks the panel dirty so it redraws at once. Hiding
        // only lowers alpha and leaves the panel and its children active.
        if (show)
        {
            uipanel.alpha = 255f;
            uipanel.SortWidgets();
            uipanel.SetDirty();
        }
        else
        {
            uipanel.alpha = 0.01f;
        }
    }


    [HotFix]
    void Start()
    {
        // Instance is published here, not in Awake, so static callers such as ShowPK need this
        // Start to have run first.
        _instance = this;
    }

    [HotFix]
    void OnDestroy()
    {
        _instance = null;
        // Resets the buff-derived value along with the singleton, so a new instance starts from
        // zero.
        S_exp = 0;
    }

    [NoToLua]
    public UIToolTipManager()
    {
        // -1 never equals a weekday index (0 to 6), so the first GetTodayActivityData call always
        // loads the activity list.
        cacheWeek = -1;
        isBuff = true;
        isOne = false;
    }

    [HotFix]
    void Update()
    {
        // These three timers advance every frame, whatever the level or activity state.
        ToolQuickTip.UpdateState();
        ToolPopTip.UpdateTime();
        ToolRollTip.UpdateTime();
        // Activity icons need all three conditions: not in a level, character level at least 60,
        // and _actDatas loaded by GetTodayActivityData. If any one fails, the else branch hides
        // both icons.
        if (!GameDataManager.levelData.in_level && PlayerManager.characterInfo.level >= 60 && _actDatas != null)
        {
            UpdateActivityProcess();

            // TipSprite3 is kept only while the main GUI button at index 20 is active, and only
            // while UpdateTip3Process found a live entry (Tip3Cnt above zero).
            if (GUIManager.MainGUIPanel.IconAllBtn[20].activeSelf)
            {
                UpdateTip3Process();
                if (Tip3Cnt <= 0) CloseTip3();
            }
            else
            {
                CloseTip3();
            }
        }
        else
        {
            if (TipSprite.gameObject.activeSelf)
            {
                OpenTipSprite(false);
            }
            CloseTip3();
        }
    }

    [HotFix]
    private void CloseTip3()
    {
        // Only calls OpenTipSprite when the icon is actually visible, which avoids repositioning
        // the grid every frame.
        if (TipSprite3.gameObject.activeSelf)
        {
            OpenTipSprite(false, 2);
        }
    }

    /// <summary>
    /// Today's activity list, taken from ActivityHallPanel. It stays null until
    /// GetTodayActivityData runs, and Update checks for that.
    /// </summary>
    private List<Variant> _actDatas;
    private int _num;
    private Dictionary<int, long> cacheTime;
    /// <summary>
    /// Cross-server icon entries keyed by ProcessIcon.index (the 1-based config position). Entries
    /// stay after their window ends, and UpdateTip3Process filters them by time.
    /// </summary>
    private Dictionary<int, ProcessIcon> cacheTime2;
    private int cacheWeek;
    /// <summary>
    /// Number of live cross-server entries found by the last UpdateTip3Process call. It is at most
    /// 1 because that loop stops at the first match.
    /// </summary>
    private int Tip3Cnt;
    private bool isBuff;

    /// <summary>
    /// 判断活动
    /// </summary>

    [HotFix]
    public void GetTodayActivityData()
    {
        // Server time is in milliseconds, so dividing by 1000 gives the seconds that
        // ConvertIntDateTime takes.
        DateTime now = APP.Instance.timer.ConvertIntDateTime(NetSocket.Connection.cur_server_tm / 1000);
        // Maps the weekday to 0 for Sunday up to 6 for Saturday. For example, a Wednesday gives 3.
        int wkTodayIndex = 0;
        if (now.DayOfWeek == DayOfWeek.Monday)
        {
            wkTodayIndex = 1;
        }
        else if (now.DayOfWeek == DayOfWeek.Tuesday)
        {
            wkTodayIndex = 2;
        }
        else if (now.DayOfWeek == DayOfWeek.Wednesday)
        {
            wkTodayIndex = 3;
        }
        else if (now.DayOfWeek == DayOfWeek.Thursday)
        {
            wkTodayIndex = 4;
        }
        else if (now.DayOfWeek == DayOfWeek.Friday)
        {
            wkTodayIndex = 5;
        }
        else if (now.DayOfWeek == DayOfWeek.Saturday)
        {
            wkTodayIndex = 6;
        }
        else if (now.DayOfWeek == DayOfWeek.Sunday)
        {
            wkTodayIndex = 0;
        }

        // The activity list is reloaded only when the weekday index changes. Repeated calls on the
        // same day reuse the existing _actDatas.
        if (cacheWeek != wkTodayIndex)
        {
            cacheWeek = wkTodayIndex;
            GUIManager.ActivityHallPanel.getActsData(now);
            _actDatas = GUIManager.ActivityHallPanel._actDatas;
        }

        // Cross-server entries are added on every call, and AddTip3Process replaces an index it
        // already holds. So a slot always keeps the entry from the latest call.
        addToProcessTip3(GetCrossActTime(GUIManager.crossServiceHall._curArenaConf));
    }

    [HotFix]
    public bool getisToolTextTip
    {
        // True from ShowTextTip until the next SetToolTipsHide.
        get { return isToolTextTip; }
    }

    private bool isToolTextTip;

    #region 开一打开道具提示相关窗口

    [HotFix]
    public void ShowPad(bool isShow, BagItem bi, bool notToolTextTip = false)
    {
        // An open text tip forces the re-show at the end. ShowTip calls SetToolTipsHide, which
        // passes false for the text tip's show flag, and the final call below passes true.
        if (ToolTextTip.gameObject.activeSelf)
            notToolTextTip = true;
        if (isShow)
        {
            // With isShow true and no item, the method returns before base.ShowPad, so the pad
            // state is left unchanged.
            if (bi == null) return;
            bg.SetActive(true);
            ShowTip(bi);
            ToolPopTip.Hide();
        }
        // Runs for both show and hide. Hiding only goes through base.ShowPad(false) and does not
        // close the sub-tips itself.
        base.ShowPad(isShow);
        if (notToolTextTip)
            ToolTextTip.show(string.Empty, string.Empty, null, null, true, false);
    }

    [HotFix]
    public void ShowPad(bool isShow, skillsInfo o)
    {
        if (isShow)
        {
            if (o == null) return;
            bg.SetActive(true);
            // Unlike the item path, this does not call SetToolTipsHide first, so other open tips
            // stay as they are.
            ToolTipSkill.Show(o, isShow);
            ToolPopTip.Hide();
        }
        base.ShowPad(isShow);
    }

    [HotFix]
    public void ShowShopSecondPad(bool isShow, TempShop o)
    {
        if (isShow)
        {
            if (o == null) return;
            bg.SetActive(true);
            // One template id is routed to the gift tip panel, and every other template goes to
            // the shop tip.
            if (o.tpid != 11541u)
            {
                ToolTipShop.Show(o, isShow);
            }
            else
            {
                ToolGiftTipPanel.Show(isShow, o);
            }
            // Stores the buy callback on the bag packs so the purchase flow can call it later. The
            // method returns without calling base.ShowPad, and a call with isShow false does
            // nothing.
            PlayerManager.bagPacks._buy_callback = o.buyCallback;
            return;
        }
    }

    [HotFix]
    public void ShowBatchUseTip(bool isShow, BagItem bi)
    {
        if (isShow)
        {
            if (bi == null)
                return;
            // Closes all other tips first, which also turns bg off, so bg must be turned on again
            // after it.
            SetToolTipsHide();
            bg.SetActive(true);
            ToolBatchUse.Show(bi, isShow);
            ToolPopTip.Hide();
        }
    }

    /// <summary>
    /// auc is passed to the market tip without a null check.
    /// </summary>
    [HotFix]
    public void ShowMarketBuy(bool isShow, NetSocket.Request.auc_itm auc)
    {
        if (isShow)
        {
            bg.SetActive(true);
            ToolTipMarketBuy.Show(auc, true);
            ToolPopTip.Hide();
        }

        base.ShowPad(isShow);
    }

    [HotFix]
    public static void ShowPK()
    {
        // Uses the static Instance, so this throws if called before Start or after OnDestroy. The
        // backdrop is turned off here instead of on.
        Instance.bg.SetActive(false);
        Instance.ToolChangePk.showPad(true);
    }

    [HotFix]
    public void ShowTip(BagItem bi)
    {
        // Clears every other tip and the backdrop before the item tip is chosen. That is why bg is
        // turned on again at the end.
        SetToolTipsHide();
        // Items with no base template fall back to the generic item tip.
        if (bi.baseItemTemp == null)
        {
            Debug.Log("baseItemTemplate is null");
            ToolTipItem.Show(bi, true);
            return;
        }
        // 这里需要进行类型判断
        if (bi.GetBaseItemTempTpid() == (int)ITEMBIGTYPEnum.ITEM_SMALLTYPE_MATERIAL)
        {
            ToolTipItem.Show(bi, true);
        }
        else if (bi.GetBaseItemTempTpid() == (int)ITEMBIGTYPEnum.ITEM_SMALLTYPE_CONSUMABLE)
        {
            ToolTipItem.Show(bi, true);
        }
        else if (bi.GetBaseItemTempTpid() == (int)ITEMBIGTYPEnum.ITEM_SMALLTYPE_EQUIP)
        {
            ToolTipEquip.Show(bi, true);
        }
        else if (bi.GetBaseItemTempTpid() == (int)ITEMBIGTYPEnum.ITEM_SMALLTYPE_PET)
        {
            ToolTipItem.Show(bi, true);
        }
        else
        {
            ToolTipItem.Show(bi, true);
        }
        bg.SetActive(true);
    }

    [HotFix]
    public void SetToolTipsHide()
    {
        // Every call here only hides a tip. The pop, roll, death, write, mission and right-bottom
        // tips are left as they are.
        ToolTipEquip.Show(null, false);
        ToolTipItem.Show(null, false);
        ToolTipSkill.Show(null, false);
        ToolInfoTip.Show(false);
        ToolDialogTip.Show(false);
        ToolTipShop.Show(null, false);
        ToolGiftTipPanel.Show(false, null);
        ToolPvpBuyCountTip.Show(false);
        ToolTipMarketBuy.Show(null, false);
        ToolHelpTip.show(null, false);
        ToolBatchUse.Show(null, false);
        ToolCheckInfoTip.Show(null, string.Empty, 0, false);
        ToolChangePk.showPad(false);
        ToolSystemTip.Show(false);
        ToolApplyPanelTip.Show(false);
        ToolInvitePanelTip.Show(false);
        ToolTeamPanelTip.Show(false);
        // Cleared together with the text tip so getisToolTextTip reports false from here on.
        isToolTextTip = false;
        ToolTextTip.show(string.Empty, string.Empty, null, null, false, false);
        // Buff, item-origin, rich and exchange tips are closed through this class's own methods,
        // using their hide branches.
        ShowBuffPad(false, null, null);
        bg.SetActive(false);
        ToolQuickTip.Show(null);
        ToolEquipShow.Hide();
        ToollinkbagTip.show(-1, null, null, false, 0, string.Empty);
        ShowItemOrigian(false, null);
        ShowRichTip(false, string.Empty);
        SetExChange(false, null);
    }

    /// <summary>
    /// 处理鼠标点击页面的反应
    /// </summary>

    [HotFix]
    public void OnClick()
    {
        // A pending shop close callback takes priority. It runs once and is then set to null, so
        // the next click falls through to the general handling below.
        if (ToolTipShop._buyitemData != null && ToolTipShop._buyitemData.closeCallback != null)
        {
            ToolTipShop._buyitemData.closeCallback();
            ToolTipShop._buyitemData.closeCallback = null;
            ToolTipItem.Show(null, false);
            ToolTipEquip.Show(null, false);
            return;
        }
        // Tips are closed when no dialog is open. With a dialog open, they are still closed if any
        // of the listed panels is active.
        if (ToolDialogTip.gameObject.activeSelf == false || GUIManager.ClanPanel.gameObject.activeSelf || GUIManager.CloakConvertPanel.gameObject.activeSelf || GUIManager.ActivityHallPanel._Pvp.activeSelf || GUIManager.pad_CopyMap.gameObject.activeSelf || GUIManager.PadPlayCraps.gameObject.activeSelf)
        {
            SetToolTipsHide();
        }
        // Once no pads remain in activePadBaseListClone, the world joystick is shown again.
        if (activePadBaseListClone.Count <= 0 && WorldManager.Instance != null)
        {
            WorldManager.Instance.ShowJoyStick(true);
        }
    }

    [HotFix]
    public void showErrTipByType(string[] arry)
    {
        // arry[1] must hold an integer. int.Parse throws on anything else.
        int type = int.Parse(arry[1]);
        // Types outside 1 to 9 return early. Types 8 and 9 pass this check but match no case
        // below, so nothing is shown for them.
        if (type > 9 | type < 1) return;
        var info = new s2c_chat_msg();
        // Each type picks a mix of channels. For example, type 4 shows a pop tip and also a chat
        // line with tp 6, while type 7 uses the pop tip, the roll tip and the chat line.
        switch (type)
        {
            case 1:
                ToolPopTip.Show(arry[0]);
                break;
            case 2:
                ShowRollTipMessage(arry[0]);
                break;
            case 3:
                info.msg = arry[0];
                info.tp = 6;
                GUIManager.chattingroomPanel.ShowChatMessage(info);
                break;
            case 4:
                ToolPopTip.Show(arry[0]);
                info.msg = arry[0];
                info.tp = 6;
                GUIManager.chattingroomPanel.ShowChatMessage(info);
                break;
            case 5:
                ShowRollTipMessage(arry[0]);
                info.msg = arry[0];
                info.tp = 6;
                GUIManager.chattingroomPanel.ShowChatMessage(info);
                break;
            case 6:
                ShowRollTipMessage(arry[0]);
                ToolPopTip.Show(arry[0]);
                break;
            case 7:
                ToolPopTip.Show(arry[0]);
                ShowRollTipMessage(arry[0]);
                info.msg = arry[0];
                info.tp = 6;
                GUIManager.chattingroomPanel.ShowChatMessage(info);
                break;
        }
    }

    [HotFix]
    public void ShowPopTipMessage(string msg,
        PopTipMsgType type = PopTipMsgType.SYSMSG_TYPE_MIDMSG, int TipsType = 0, bool isMon = false)
    {
        // TipsType 0 is plain text. A message with one '_' is split into text and display type.
        // For example, "Bag full_1" becomes the pop tip "Bag full". A message with no '_' goes
        // straight to the pop tip, and one with two or more '_' shows nothing.
        if (TipsType == 0)
        {
            if (msg.IsNullOrEmpty()) return;
            string[] msgs = msg.Split('_');
            if (msgs.Length == 1)
                ToolPopTip.Show(msg);
            else if (msgs.Length == 2)
                showErrTipByType(msgs);
            return;
        }
        // Types 1 to 4 are passed through to the pop tip's money display.
        if (TipsType == 1 || TipsType == 2 || TipsType == 3 || TipsType == 4)
        {
            ToolPopTip.ShowMoney(msg, TipsType, isMon);
            return;
        }
        // Type 5 expects three comma-separated parts. The second and third must parse as integers.
        // Any other TipsType shows nothing.
        if (TipsType == 5)
        {
            var itm = msg.split(",");
            ToolPopTip.ShowItem(itm[0], int.Parse(itm[1]), int.Parse(itm[2]));
            return;
        }
    }

    [HotFix]
    public void ShowQuickTip(string msg, float time = 5f)
    {
        ToolQuickTip.Show(msg, time);
    }

    [HotFix]
    public void ShowRollTipMessage(string msg, int times = 1)
    {
        ToolRollTip.Show(msg, times);
    }

    /// <summary>
    /// Shows the help tip.
    /// 功能帮助按钮调用展示帮助信息
    /// </summary>
    /// <param name="str">String.</param>

    [HotFix]
    public void ShowHelpTip(string str)
    {
        // Help, info and dialog tips all turn on the backdrop and hide the pop tip before they
        // open.
        bg.SetActive(true);
        ToolPopTip.Hide();
        ToolHelpTip.show(str, true);
    }

    /// <summary>
    /// Shows the info tip.
    /// 游戏内使用的临时的信息提示窗口
    /// </summary>
    /// <param name="title">Title.</param>
    /// <param name="info">Info.</param>

    [HotFix]
    public void ShowInfoTip(string title, string info)
    {
        bg.SetActive(true);
        ToolPopTip.Hide();
        ToolInfoTip.Show(title, info);
    }

    /// <summary>
    /// Shows the dialog tip.
    /// 对话弹出框架
    /// </summary>
    /// <param name="title">Title.</param>
    /// <param name="sure">Sure.</param>
    /// <param name="cancel">Cancel.</param>

    [HotFix]
    public void ShowDialogTip(string title, Action sure = null, Action cancel = null, bool isCancle = true, string surStr = "", string cacelStr = "")
    {
        bg.SetActive(true);
        // The dialog is the only one of these three that also registers the pad through
        // base.ShowPad.
        base.ShowPad(true);
        ToolPopTip.Hide();
        ToolDialogTip.Show(title, sure, cancel, isCancle, surStr, cacelStr);
    }

    [HotFix]
    public void ShowSystemTip(string desc, Action sure, Action cancel = null, string surelabel = "", string cancellabel = "")
    {
        // The system tip neither touches the backdrop nor calls base.ShowPad.
        ToolPopTip.Hide();
        ToolSystemTip.Show(desc, sure, cancel, surelabel, cancellabel);
    }

    [HotFix]
    public void ShowDeathTip(string desc, Action sure, Action cancel)
    {
        // The death tip registers the pad but leaves bg as it is.
        base.ShowPad(true);
        ToolPopTip.Hide();
        ToolDeathTip.Show(desc, sure, cancel);
    }

    [HotFix]
    public void ShowInvitePanelTip()
    {
        ToolPopTip.Hide();
        ToolInvitePanelTip.Show(true);
    }

    [HotFix]
    public void ShowToolPvpBuyCountTip()
    {
        ToolPopTip.Hide();
        bg.SetActive(true);
        ToolPvpBuyCountTip.Show(true);
    }

    [HotFix]
    public void ShowTeamPanelTip()
    {
        ToolPopTip.Hide();
        ToolTeamPanelTip.Show(true);
    }

    [HotFix]
    public void ShowApplyPanelTip()
    {
        ToolPopTip.Hide();
        ToolApplyPanelTip.Show(true);
    }

    [HotFix]
    public void ShowWriteTip(string title, string titleBtn, string msg, Action<string> act, bool isFirsst = true)
    {
        // The write tip turns the backdrop off instead of on.
        bg.SetActive(false);
        ToolPopTip.Hide();
        ToolWriteTip.Show(title, titleBtn, msg, act, isFirsst);
    }

    /// <summary>
    /// Button choices passed in a list to ShowCheckTip. The numeric values are fixed explicitly.
    /// </summary>
    public enum TipsEnum
    {
        lookInfo = 0,

        addFriend = 1,

        privateChat = 2,

        addTeam = 3,

        promoteToCap = 4,

        kickTeam = 5,

        addBlack = 6,

        cloakInfo = 7,

        back = 8,
    }

    [HotFix]
    public void ShowCheckTip(List<TipsEnum> BtnName, string name, uint cid, bool IsShow, Action OnClose = null)
    {
        bg.SetActive(true);
        ToolPopTip.Hide();
        ToolCheckInfoTip.Show(BtnName, name, cid, IsShow, OnClose);
    }

    [HotFix]
    public void ShowRightBottonTip(List<SisterNoticeData> Sisterdata, bool IsShow)
    {
        // The tip is delayed through a coroutine. It stops if this GameObject is deactivated or
        // destroyed before the wait ends.
        StartCoroutine(WaitShowRightBottomTip(Sisterdata, IsShow));
    }

    [HotFix]
    private IEnumerator WaitShowRightBottomTip(List<SisterNoticeData> Sisterdata, bool IsShow)
    {
        // WaitForSeconds uses scaled game time, so the delay stretches or stops with
        // Time.timeScale.
        yield return new WaitForSeconds(1);
        bg.SetActive(false);
        ToolRightBottonTip.gameObject.SetActive(true);
        ToolPopTip.Hide();
        // New entries are appended to the existing list without clearing it, so repeated calls
        // accumulate notices.
        for (int i = 0; i < Sisterdata.Count; i++)
            ToolRightBottonTip.Sisterdata.Add(Sisterdata[i]);
        ToolRightBottonTip.SetShowData();
    }

    [HotFix]
    public void UpdateRightBottonTip(EquipInfo info)
    {
        // Every queued notice with this item id gets the new count and the "batchuse" type. The
        // currently shown notice is checked separately below.
        for (int i = 0; i < ToolRightBottonTip.Sisterdata.Count; i++)
        {
            if (ToolRightBottonTip.Sisterdata[i].data.data.id == info.id)
            {
                ToolRightBottonTip.Sisterdata[i].data.data.cnt = info.cnt;
                ToolRightBottonTip.Sisterdata[i].type = "batchuse";
                ToolRightBottonTip.gameObject.SetActive(true);
                ToolRightBottonTip.UpdateShowData(info);
            }
        }
        if (ToolRightBottonTip._SisterNoticeData.data.data.id == info.id)
        {
            ToolRightBottonTip._SisterNoticeData.data.data.cnt = info.cnt;
            ToolRightBottonTip._SisterNoticeData.type = "batchuse";
            ToolRightBottonTip.gameObject.SetActive(true);
            ToolRightBottonTip.UpdateShowData(info);
        }
    }

    [HotFix]
    public void ShowMissTransTip(uint id, bool IsShow)
    {
        // The mission tip registers the pad but does not touch bg.
        base.ShowPad(true);
        ToolPopTip.Hide();
        ToolmissonTip.Show(id, IsShow);
    }


    [HotFix]
    public void ShowBagLinkInfos(int index, string title, BagLinkInfo info, bool isshow, int needlevel, string notopen = "")
    {
        bg.SetActive(true);
        ToolPopTip.Hide();
        ToollinkbagTip.show(index, title, info, isshow, needlevel, notopen);
    }

    [HotFix]
    public void ShowTextTip(string title, string txt, List<string> tpid, List<string> cnt, bool IsShow, bool isbaglink=false)
    {
        // Sets the flag that getisToolTextTip reports. The IsShow argument is not passed on, and
        // the tip is always shown with true.
        isToolTextTip = true;
        bg.SetActive(true);
        ToolPopTip.Hide();
        ToolTextTip.show(title, txt, tpid, cnt, true, isbaglink);
    }

    struct ActivityTime
    {
        private int year;
        private int month;
        private int day;
        private int hour;
        private int min;
    }

    [HotFix]
    private void UpdateActivityProcess()
    {
        // Counts activities that are not currently shown. If it reaches the list size, the icon is
        // hidden.
        _num = 0;
        // Integer division here, as in GetTodayActivityData. Both turn server
        // milliseconds into seconds before conversion.
        DateTime now = APP.Instance.timer.ConvertIntDateTime(NetSocket.Connection.cur_server_tm / 1000);
        // Current time in seconds, shifted by LocalTimeOffset before it is compared with the start
        // and end times that createByYMDHMS builds.
        long invTime = NetSocket.Connection.cur_server_tm / 1000 - APP.Instance.timer.LocalTimeOffset();
        for (int i = 0; i < _actDatas.Count; i++)
        {
            // Only the first act_tmchk entry of each activity is read, so only that one daily
            // window is considered.
            Variant itm = _actDatas[i]["act_tmchk"][0];
            if (cacheTime == null) cacheTime = new Dictionary<int, long>();
            
            long _ST = 0;
            long _ET = 0;
            if (!cacheTime.ContainsKey(now.Year + now.Month + now.Day + itm["dtb"]["h"]._int + itm["dtb"]["min"]._int))
            {
                // The window start is today's date at the configured hour and minute, and the end
                // below is built the same way.
                _ST = APP.Instance.timer.createByYMDHMS(now.Year, now.Month, now.Day, itm["dtb"]["h"]._int,
                    itm["dtb"]["min"]._int, 0);
            }
            else
            {
                _ST = cacheTime[ now.Year + now.Month + now.Day + itm["dtb"]["h"]._int + itm["dtb"]["min"]._int ];
                
            }
            if (!cacheTime.ContainsKey(now.Year + now.Month + now.Day + itm["dte"]["h"]._int + itm["dte"]["min"]._int))
            {
                _ET = APP.Instance.timer.createByYMDHMS(now.Year, now.Month, now.Day, itm["dte"]["h"]._int,
                    itm["dte"]["min"]._int, 0);
            }
            else
            {
                _ET = cacheTime[now.Year + now.Month + now.Day + itm["dte"]["h"]._int + itm["dte"]["min"]._int];
            }

            // When several activities are live at once, each overwrites the label and sprite, so
            // the last one in the list is shown.
            if (invTime >= _ST && invTime <= _ET && _actDatas[i]["showicon"]._bool)
            {
                // The label shows the seconds left. For example, an end time of 20:30 checked at
                // 20:00 passes 1800 to get_time.
                string timerStr = UIUtility.get_time((uint)(_ET - invTime));
                TipLabel.text = timerStr;
                TipSprite.spriteName = GetActSpriteName(_actDatas[i]["icon"]._str);
                if (_actDatas[i]["showicon"]._bool)
                {
                    if (!TipSprite.gameObject.activeSelf)
                    {
                        OpenTipSprite(true);
                    }
                }
                else { _num++; }
            }
            else{ _num++; }
        }

        if (_num == _actDatas.Count && TipSprite.gameObject.activeSelf) OpenTipSprite(false);
    }

    [HotFix]
    private void OpenTipSprite(bool isShow, int index = 0)
    {
        // Index 0 is the activity icon, 1 the buff icon and 2 the cross-server icon. Any other
        // index toggles nothing but still repositions the grid.
        if (index == 0)
        {
            TipSprite.gameObject.SetActive(isShow);
            TipSprite.MakePixelPerfect();
        }
        if (index == 1) TipSprite2.gameObject.SetActive(isShow);
        if (index == 2) TipSprite3.gameObject.SetActive(isShow);
        // The grid is repositioned on every call so the remaining visible icons close up.
        TipSpriteGrid.repositionNow = true;
    }

    [HotFix]
    public void SetTipSprite2(bool isShow, string timer = "")
    {
        TipLabel2.text = timer;
        OpenTipSprite(isShow, 1);
    }

    [HotFix]
    public bool GetTipSpite2State()
    {
        // Uses activeInHierarchy, so this returns false when a parent is inactive, unlike the
        // activeSelf checks used elsewhere.
        return TipSprite2.gameObject.activeInHierarchy;
    }

    [HotFix]
    public void OpenActivity()
    {
        // The open list is refreshed first. Then every open activity whose mapped sprite name
        // equals the current TipSprite name is made current and entered.
        GUIManager.ActivityHallPanel.refreshDayList();
        for (int i = 0; i < GUIManager.ActivityHallPanel.curOpenActs.Count; i++)
        {
            if (GetActSpriteName((string)GUIManager.ActivityHallPanel.curOpenActs[i]["icon"]) == TipSprite.spriteName)
            {
                GUIManager.ActivityHallPanel.currAct = GUIManager.ActivityHallPanel.curOpenActs[i];
                GUIManager.ActivityHallPanel.EnterLVL();
            }
        }
    }

    [HotFix]
    public string GetActSpriteName(string icon)
    {
        string str = string.Empty;
        // Maps an activity icon code to the sprite name used on TipSprite. Unknown codes return an
        // empty string.
        switch (icon)
        {
            case "mpz":
                str = "门派战";
                break;
            case "slz":
                str = "势力战";
                break;
            case "jhpd":
                str = "江湖泡点";
                break;
            case "qzbg":
                str = "奇珍宝阁";
                break;
            case "sbqzbg":
                str = "双倍奇珍宝阁";
                break;
            case "wlxz":
                str = "武林血战";
                break;
            case "xlzd":
                str = "修炼之地";
                break;
            case "kfjj":
                str = "跨服竞技";
                break;
            default:
                break;
        }
        return str;
    }

    [HotFix]
    private List<ProcessIcon> GetCrossActTime(cfg_level_arena vrt)
    {
        List<ProcessIcon> icon = new List<ProcessIcon>();

        DateTime now = APP.Instance.timer.ConvertIntDateTime(NetSocket.Connection.cur_server_tm / 1000);
        
        // Returns an empty list when the arena config or its time checks are missing, or when
        // cross-server play is not open.
        if (vrt != null && vrt.tmchk != null && GUIManager.crossServiceHall.isOpenCross())
        {
            for (int i = 0; i < vrt.tmchk.Count; i++)
            {
                cfg_tmchk tt = vrt.tmchk[i];
                // Time checks without both a begin and an end are skipped.
                if (tt != null && tt.ContainsKey("dtb") && tt.ContainsKey("dte"))
                {
                    ProcessIcon temp = new ProcessIcon();

                    temp.StarTime = APP.Instance.timer.createByYMDHMS(now.Year, now.Month, now.Day, tt.dtb.h, tt.dtb.min,
                        0);
                    temp.EndTime = APP.Instance.timer.createByYMDHMS(now.Year, now.Month, now.Day, tt.dte.h, tt.dte.min,
                        0);

                    // Only windows that contain the current server second are returned, compared
                    // in raw seconds without LocalTimeOffset.
                    if (NetSocket.Connection.cur_server_tm / 1000 <temp.StarTime || NetSocket.Connection.cur_server_tm / 1000 > temp.EndTime) continue;

                    temp.IconName = "跨服竞技";
                    // A 1-based config position, used as the cacheTime2 key. A later call for the
                    // same window replaces the stored entry.
                    temp.index = i + 1;
                    temp.clickFun = () =>
                    {
                        GUIManager.crossServiceHall.ShowPad(true);
                    };
                    icon.Add(temp);
                }
            }
        }

        return icon;
    }

    [HotFix]
    private void addToProcessTip3(List<ProcessIcon> datas)
    {
        for (int i = 0; i < datas.Count; i++)
        {
            AddTip3Process(datas[i]);
        }
    }

    [HotFix]
    private void AddTip3Process(ProcessIcon info)
    {
        if (cacheTime2 == null) cacheTime2 = new Dictionary<int, ProcessIcon>();

        if (!cacheTime2.ContainsKey(info.index))
        {
            cacheTime2.Add(info.index, info);
        }
        else
        {
            cacheTime2[info.index] = info;
        }
    }

    [HotFix]
    private void UpdateTip3Process()
    {
        Tip3Cnt = 0;
        if (cacheTime2 != null && cacheTime2.Count > 0)
        {
            // Raw server seconds, the same measure GetCrossActTime used to filter the entries, so
            // the two checks agree.
            long invTime = NetSocket.Connection.cur_server_tm / 1000;

            foreach (var pac in cacheTime2)
            {
                int _index = pac.Key;
                var value = pac.Value;
                int _ST = value.StarTime;
                int _ET = value.EndTime;
                string _icon = value.IconName;

                if (invTime >= _ST && invTime <= _ET)
                {
                    if (!string.IsNullOrEmpty(_icon))
                    {
                        // The click handler is attached only when the icon becomes visible, so it
                        // keeps that entry's clickFun while the icon stays up.
                        if (!TipSprite3.gameObject.activeSelf)
                        {
                            TipSprite3.spriteName = _icon;
                            UIEventListener.Get(TipSprite3.gameObject).onClick = (go) =>
                            {
                                value.clickFun();
                            };
                            OpenTipSprite(true, 2);
                        }
                        string timerStr = UIUtility.get_time((uint)(_ET - invTime));
                        TipLabel3.text = timerStr;
                        TipSprite3.spriteName = _icon;
                        Tip3Cnt++;
                        // Stops at the first live entry that has an icon name. Only one
                        // cross-server icon is shown, and Tip3Cnt stays at 0 or 1.
                        break;
                    }
                }
            }
        }
    }

    [HotFix]
    public void ShowMainGuiTeamTip(int index, List<team_join_reqs> teamJoins = null,
        s2c_invite_join_team inviteJoin = null)
    {
        ToolPopTip.Hide();
        ToolTeamTip.SetData(index, teamJoins, inviteJoin);
    }

    [HotFix]
    public void ShowBuffPad(bool isShow, msg_state_par o, Transform pos, bool Start = false)
    {
        // The show branch also refreshes the right-bottom tip. The hide branch passes nulls to the
        // buff tip.
        if (isShow)
        {
            bg.SetActive(true);
            ToolRightBottonTip.SetShowData();
            ToolBuffTip.ShowData(isShow, o, pos);
            ToolPopTip.Hide();
        }
        else
        {
            ToolBuffTip.ShowData(isShow, null, null);
        }

        // On a start call, the buff tip builds its text from the state data. If that text contains
        // the language-pack name for state_202, S_exp is set to 50. OnDestroy resets it to 0.
        if (Start && isBuff)
        {
            string str = ToolBuffTip.StartShowDatas(o);
            if (str.Contains(SystemManager.database.GetLanguagePark("buffStateName", "state_202")))
            {
                S_exp = 50;
            }
        }
    }

    [HotFix]
    public void OpenRidePanel()
    {
        GUIManager.ExperiencePanel.OpenRidePanel();
    }

    [HotFix]
    public void ShowItemOrigian(bool isShow, BagItem bagitem)
    {
        // Each of these show-or-hide helpers turns bg on only when showing. SetToolTipsHide uses
        // their hide branches.
        if (isShow)
        {
            bg.SetActive(true);
            ToolItemOri.SetOriData(bagitem, isShow);
            ToolPopTip.Hide();
        }
        else
        {
            ToolItemOri.SetOriData(null, false);
        }
    }

    [HotFix]
    public void ShowRichTip(bool ishow, string data)
    {
        if (ishow)
        {
            bg.SetActive(true);
            ToolRichManTip.ShowRichManTip(data);
            ToolPopTip.Hide();
        }
        else
        {
            ToolRichManTip.CloseTip();
        }
    }

    [HotFix]
    public void SetExChange(bool isshow, Variant data)
    {
        // Unlike the other helpers, the exchange panel does not touch bg in either branch.
        if (isshow)
        {
            ToolExchangePane.SetConvrtInfo(data);
            ToolPopTip.Hide();
        }
        else
        {
            ToolExchangePane.SetConvrtInfo(null);
        }
    }

    #endregion
}
