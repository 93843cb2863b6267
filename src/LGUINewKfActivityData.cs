using System;
using System.Collections.Generic;
using UnityEngine;
using Cross;
using NetSocket.Request;

/// <summary>
/// Between the activity screens (Pad_NewServerActive, Pad_FestivalActive) and the activity data
/// (NewActivityData, CardData, PlayerFunData): a screen names an activity (mode, type, id) and this
/// asks the server for it and hands what is known to the screen; when a reply comes,
/// NewActivityData calls OnGetAwdInfo and the activity last named is shown again. The screens'
/// buttons come back here as events (evtCallBack, _onEvtBack) that become requests.
///
/// Times: getServerTime is in seconds (Connection.cur_server_tm is in ms).
/// The charge-back page's red tips (ChargeBackRedTips) are counted per NewSingleActType slot.
/// </summary>
public class LGUINewKfActivityData
{
    /// <summary>
    /// Red tips of the charge-back pages, by NewSingleActType: 0 login gift boxes, 1 bargain gift
    /// cards, 2 first-charge cards, 3 level investment, 4 week investment, 5 charge-back cards.
    /// </summary>
    public int[] ChargeBackRedTips = new int[6];

    /// <summary>
    /// The gift box chosen on the login-gift page (0-based).
    /// </summary>
    public uint _awdInfoIdx;

    // The shopping activity that holds the login gift boxes.
    private const uint GIFT_SHOP_ACT = 1;
    private const int GIFT_BOX_COUNT = 4;
    // c2s_get_ract sub-command that buys an item of a shopping activity (ractid, tid = item tpid).
    private const int TP_BUY_SHOP_ITEM = 17;
    // s2c_ply_msg / c2s_ply_msg kind of the double-level activity.
    private const int PLY_DOUBLE_LEVEL = 63;

    // The activity last named by a screen.
    private uint _curMode;
    private string _curType;
    private int _curId;
    private int _curIndex = -1;

    // The items of the last award got, "id,cnt,id,cnt...".
    private string _itemStr = string.Empty;
    private List<msg_level_info> _doubleLevel;
    private int _getBtnState;
    private int _getBtnTid;

    private static NewActivityData Act
    {
        get { return GameDataManager.newActivityData; }
    }

    #region time

    /// <summary>
    /// The server's time in seconds.
    /// </summary>
    public long getServerTime()
    {
        return NetSocket.Connection.cur_server_tm / 1000;
    }

    /// <summary>
    /// A time stamp (seconds) as a date, "yyyy-MM-dd HH:mm", when isDate; otherwise a length of
    /// time in seconds as days, hours, minutes and seconds ("1d 2h 3m 4s", no days when none).
    /// </summary>
    public string TimeStampToTime(uint tm, bool isDate = false)
    {
        if (isDate)
        {
            DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return start.AddSeconds(tm).ToString("yyyy-MM-dd HH:mm");
        }
        uint sec = tm % 60;
        uint min = tm / 60 % 60;
        uint hour = tm / 3600 % 24;
        uint day = tm / 86400;
        return (day > 0 ? day + "d " : string.Empty) + hour + "h " + min + "m " + sec + "s";
    }

    #endregion

    #region activities named by the screens

    /// <summary>
    /// A screen shows an activity: mode and type/id name it (type "rankact", "awdact", "ybract",
    /// "shoppingact", "festact", "csract"); index is the festival tab showing it (-1: the new-server
    /// screen). ask false shows what is known without asking the server.
    /// </summary>
    public void SendTitleMessage(uint mode, string type, int id, int index = -1, bool ask = true)
    {
        // The festival's red points' check (Pad_FestivalActive.CheckRedPoint) names its own
        // activities with index -1 too: they are only asked for, and the new-server screen keeps
        // the activity that it shows.
        if (index < 0 && !OnNewServerScreen(mode, type, id))
        {
            if (type == "rankact")
                Act.GetRankInfo(id);
            else if (type == "awdact")
                Act.flush_normal_act((uint)id);
            else if (type == "ybract")
                Act.GetYbRankInfo(id);
            return;
        }
        _curMode = mode;
        _curType = type;
        _curId = id;
        _curIndex = index;
        cur_select_act sel = new cur_select_act();
        sel.id = (uint)id;
        sel.type = type;
        sel.mode = mode;
        Act._curSelectAct = sel;

        switch (type)
        {
            case "rankact":
                // GetRankInfo asks the server itself when it has nothing or only old data.
                if (ask && Act.GetRankInfo(id) == null)
                {
                    return;
                }
                ShowRank(mode, type, id, index, Act.GetRankInfo(id));
                break;
            case "awdact":
                if (ask)
                {
                    Act.flush_normal_act((uint)id);
                }
                ShowAwdAct(type, id, index);
                break;
            case "ybract":
                // GetYbRankInfo asks the server at most every ten minutes.
                ybract yb = Act.GetYbRankInfo(id);
                ShowYb(mode, type, id, index, yb);
                break;
            case "shoppingact":
                if (ask)
                {
                    Act.GetShoppingData((uint)id);
                }
                ShowGiftBoxes((uint)id);
                break;
            case "festact":
                if (ask)
                {
                    Act.GetFestivaldData((uint)id);
                }
                break;
            case "csract":
                if (ask)
                {
                    Act.GetYbCostData((uint)id);
                }
                break;
        }
    }

    /// <summary>
    /// Whether the new-server screen shows the activity: a row of the client general's kfactConf
    /// (its type, id and mode; the camp war's row asks 17 for camp 2, LeftOrRightBtnClcik) or its
    /// gift boxes.
    /// </summary>
    private bool OnNewServerScreen(uint mode, string type, int id)
    {
        if (type == "shoppingact")
        {
            return true;
        }
        foreach (cfg_client_general_kfactConf c in CfgDatabase.clientGeneralConfig.GetKfActConf())
        {
            if (c.type == type && c.mode == mode && (c.id == id || (c.id == 16 && id == 17)))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The activity data changed (a reply of the activities came): the activity last named is shown
    /// again and the red tips are counted again.
    /// </summary>
    public void OnGetAwdInfo()
    {
        CountGiftBoxTips();
        if (!string.IsNullOrEmpty(_curType))
        {
            SendTitleMessage(_curMode, _curType, _curId, _curIndex, false);
        }
    }

    /// <summary>
    /// The activities' times changed: the activity of these mode/type/id (type empty: the one last
    /// named) is shown again.
    /// </summary>
    public void RefreshActivityInfo(int mode, string type, int id)
    {
        if (string.IsNullOrEmpty(type))
        {
            if (!string.IsNullOrEmpty(_curType))
            {
                SendTitleMessage(_curMode, _curType, _curId, _curIndex, false);
            }
            return;
        }
        SendTitleMessage((uint)mode, type, id, _curIndex, false);
    }

    private void ShowRank(uint mode, string type, int id, int index, third_mode info)
    {
        if (info == null)
        {
            return;
        }
        if (index >= 0)
        {
            Pad_FestivalActive fes = GUIManager.FestivalPanel;
            if (fes != null)
            {
                fes.InitFestivalContent(null, null, null, index, info);
            }
            return;
        }
        Pad_NewServerActive nsa = GUIManager.NewServerActive;
        if (nsa != null && nsa.gameObject.activeSelf)
        {
            nsa.SetSevenDayAct(id, (int)mode, type, info);
            nsa.InitDayContent1(info);
        }
    }

    private void ShowYb(uint mode, string type, int id, int index, ybract yb)
    {
        // Before the answer GetYbRankInfo gives a blank ybract (its ractid 0, its lists null): the page is drawn once the
        // answer comes (OnGetAwdInfo).
        if (yb.ractid == 0)
        {
            return;
        }
        if (index >= 0)
        {
            Pad_FestivalActive fes = GUIManager.FestivalPanel;
            if (fes != null)
            {
                fes.InitFestivalContent(null, null, yb, index);
            }
            return;
        }
        Pad_NewServerActive nsa = GUIManager.NewServerActive;
        if (nsa != null && nsa.gameObject.activeSelf)
        {
            nsa.SetSevenDayAct(id, (int)mode, type, null, yb);
            nsa.InitDay4_1(yb);
        }
    }

    private void ShowAwdAct(string type, int id, int index)
    {
        awdacts data = Act.GetAwdActInfo((uint)id);
        if (index >= 0)
        {
            Pad_FestivalActive fes = GUIManager.FestivalPanel;
            List<int> states = Act.GetContinueLoginData(id);
            if (fes != null && states != null)
            {
                // The tab's countdown (RunningPerSecond): the seconds left of the activity's time, as PlayerFunData
                // gives the shop's and the login gifts'.
                cfg_general_awdact conf;
                if (CfgDatabase.svrGeneralConfig.awdact.TryGetValue(id, out conf))
                    fes.SetFestivalOverTime(index + 1, (int)(GameDataManager.activityData.set_time_str(conf.tmchk).act_endtm / 1000 - getServerTime()));
                fes.InitFestivalContent(states, null, null, index);
            }
            return;
        }
        if (data != null)
        {
            // These two come back through refreshFirModeInfo and SetGetBtnEnable.
            Act._refershFirMode(data, type, id);
            Act._refreshSecMode(data, type, id);
        }
    }

    /// <summary>
    /// The targets of the activity shown (left list of the new-server screen).
    /// </summary>
    public void refreshFirModeInfo(List<first_mode> arr)
    {
        Pad_NewServerActive nsa = GUIManager.NewServerActive;
        if (nsa != null && nsa.gameObject.activeSelf)
        {
            nsa.InitDayContent(arr);
        }
    }

    /// <summary>
    /// The state of the claim button of the activity shown: 0 not yet, 1 claimable, 2 claimed;
    /// tid is the target it claims.
    /// </summary>
    public void SetGetBtnEnable(int state, int tid)
    {
        _getBtnState = state;
        _getBtnTid = tid;
    }

    #endregion

    #region login gift boxes (shopping activity)

    /// <summary>
    /// The gift box (1-based) to show first on the login-gift page: the first one still to be
    /// bought, or def when none is.
    /// </summary>
    public int GetGiftBoxStatus(int def)
    {
        for (int i = 0; i < GIFT_BOX_COUNT; i++)
        {
            if (Act.getBuyBtnState((uint)i, GIFT_SHOP_ACT) == 1 && Act.GetShopActInfo(GIFT_SHOP_ACT) != null)
            {
                return i + 1;
            }
        }
        return def;
    }

    private void ShowGiftBoxes(uint actid)
    {
        if (actid != GIFT_SHOP_ACT || Act.GetShopActInfo(actid) == null)
        {
            return;
        }
        Pad_NewServerActive nsa = GUIManager.NewServerActive;
        if (nsa == null || !nsa.gameObject.activeSelf)
        {
            return;
        }
        int[] st = new int[GIFT_BOX_COUNT];
        for (int i = 0; i < GIFT_BOX_COUNT; i++)
        {
            st[i] = Act.getBuyBtnState((uint)i, actid);
        }
        int tpid = Act.getCurBuyTpid((int)_awdInfoIdx, actid);
        List<int> arr = new List<int>();
        if (tpid > 0)
        {
            arr.Add(tpid);
            arr.Add(1);
        }
        nsa.InitContent1(arr, _awdInfoIdx < GIFT_BOX_COUNT ? st[_awdInfoIdx] : 0);
        nsa.SetRedGift(st[0], st[1], st[2], st[3]);
    }

    private void CountGiftBoxTips()
    {
        int cnt = 0;
        if (Act.GetShopActInfo(GIFT_SHOP_ACT) != null)
        {
            for (int i = 0; i < GIFT_BOX_COUNT; i++)
            {
                if (Act.getBuyBtnState((uint)i, GIFT_SHOP_ACT) == 1)
                {
                    cnt++;
                }
            }
        }
        ChargeBackRedTips[(int)NewSingleActType.LoginGet] = cnt;
    }

    private void BuyShopItem(uint actid, int idx)
    {
        int tpid = Act.getCurBuyTpid(idx, actid);
        if (tpid <= 0)
        {
            return;
        }
        c2s_get_ract msg = new c2s_get_ract();
        msg.tp = TP_BUY_SHOP_ITEM;
        msg.ractid = actid;
        msg.tid = (uint)tpid;
        NetworkManager.ClientHandle.Send(msg);
    }

    #endregion

    #region screen events

    /// <summary>
    /// A button of the charge-back pages or the festival's card pages:
    /// "onRadio" n: page n is opened (0 bargain gift, 1 first charge, 2 charge back, 3 week
    /// investment, 4 level investment; 10, 11 the festival's card pages on tab index);
    /// "get" tp: the award of the card kind tp is claimed; "askInvestYb" yb: yb is invested in the
    /// level fund; "getUplvlYb" level (extra: rebirth level): that level's fund return is claimed;
    /// "buyWeek": the week investment is bought; "getWeekAwd": today's week return is claimed.
    /// </summary>
    public void evtCallBack(string evt, int val, int index = -1, int extra = -1)
    {
        switch (evt)
        {
            case "onRadio":
                OnRadio(val, index);
                break;
            case "get":
                GameDataManager.cardData.get_itmcards(new List<uint> { (uint)val });
                break;
            case "askInvestYb":
                GameDataManager.playerFunData.SendUplvlInvestMsg((uint)val);
                break;
            case "getUplvlYb":
                GameDataManager.playerFunData.GetUplvlInvestAward((uint)val, extra > 0 ? (uint)extra : 0);
                break;
            case "buyWeek":
                GameDataManager.playerFunData.SendWeekInvestMsg();
                break;
            case "getWeekAwd":
                GameDataManager.playerFunData.GetWeekAward();
                break;
        }
    }

    private void OnRadio(int radio, int index)
    {
        if (radio == 3)
        {
            GameDataManager.playerFunData.GetWeekInfo();
            ShowWeekInvest(GameDataManager.playerFunData.weekInvestInfo);
            return;
        }
        if (radio == 4)
        {
            GameDataManager.playerFunData.GetUplvlInvestInfo();
            ShowUplvlInvest(GameDataManager.cardData.uplvlInvest);
            return;
        }
        List<msg_cards> cards = GameDataManager.cardData.GetActCards((uint)radio);
        int claim = cards.FindAll(c => c.st == 1).Count;
        if (index >= 0)
        {
            Pad_FestivalActive fes = GUIManager.FestivalPanel;
            if (fes != null)
            {
                fes.InitFestivalContent(null, cards, null, index);
            }
            return;
        }
        Pad_NewServerActive nsa = GUIManager.NewServerActive;
        switch (radio)
        {
            case 0:
                ChargeBackRedTips[(int)NewSingleActType.BugGift] = claim;
                if (nsa != null) nsa.InitContent2(cards);
                break;
            case 1:
                ChargeBackRedTips[(int)NewSingleActType.FirstRecharge] = claim;
                if (nsa != null) nsa.InitContent3(cards);
                break;
            case 2:
                ChargeBackRedTips[(int)NewSingleActType.RechargeBack] = claim;
                if (nsa != null) nsa.InitContent5(cards);
                break;
        }
    }

    /// <summary>
    /// The level fund's state (s2c_ply_msg with uplvl_invest_yb and noretbndyb) on the charge-back
    /// page.
    /// </summary>
    public void ShowUplvlInvest(s2c_ply_msg msg)
    {
        ChargeBackRedTips[(int)NewSingleActType.FatalDraw] = GameDataManager.playerFunData.isUpLvltouzi_hasawd ? 1 : 0;
        Pad_NewServerActive nsa = GUIManager.NewServerActive;
        if (msg == null || nsa == null)
        {
            return;
        }
        uint invested = msg.uplvl_invest_yb;
        uint yb = PlayerManager.characterInfo != null ? PlayerManager.characterInfo.yb : 0;
        nsa.InitContent4Msg1(invested.ToString(), yb.ToString());
        nsa.InitContent4Msg2(invested == 0);
        // The amounts that may be invested: those the player can pay.
        List<int> amounts = new List<int>();
        int[] choices = { 1000, 2000, 5000, 10000 };
        for (int i = 0; i < choices.Length; i++)
        {
            if (choices[i] <= yb)
            {
                amounts.Add(choices[i]);
            }
        }
        nsa.InitContent4Msg3(amounts);
        if (msg.noretbndyb != null)
        {
            nsa.InitContent4Msg4(msg.noretbndyb, invested);
        }
    }

    /// <summary>
    /// The week investment's state (start_time, retget: the days claimed) on the charge-back page.
    /// </summary>
    public void ShowWeekInvest(s2c_ply_msg msg)
    {
        ChargeBackRedTips[(int)NewSingleActType.Consecutive] = GameDataManager.playerFunData.isWeektouzi_hasawd ? 1 : 0;
        Pad_NewServerActive nsa = GUIManager.NewServerActive;
        if (msg == null || nsa == null)
        {
            return;
        }
        bool bought = msg.start_time != 0;
        nsa.InitContent6Msg1(!bought);
        uint today = 0;
        if (bought)
        {
            long sec = getServerTime() - msg.start_time;
            today = (uint)(sec / 86400) + 1;
            nsa.InitContent6Msg2((int)Math.Min(today, 7));
        }
        for (int day = 1; day <= 7; day++)
        {
            bool got = msg.retget != null && msg.retget.Contains((uint)day);
            // 1 claimable (today's, not yet claimed), 2 claimed, 0 not yet.
            int st = got ? 2 : (bought && day == today ? 1 : 0);
            nsa.InitContent6Msg(day - 1, st);
        }
    }

    /// <summary>
    /// A button of the new-server and festival screens, with its data as a string:
    /// "clkGetRankAwd" "ractid,awdid": a rank award is claimed; "clkGetRankAwdyb" likewise for a
    /// charge rank; "clkGetLvlAwd" "kind,tid,awdid": a target award of the activity shown;
    /// "reqInfo": the activity shown is asked again; "buyShopAct" "idx": the item idx of the
    /// shopping activity is bought (left: how many are left); "Active_Festival_Title"
    /// "actid,tid,awdid": a festival target award is claimed.
    /// </summary>
    public void _onEvtBack(string evt, string data, int left = 0, msg_php_itm itm = null)
    {
        string[] parts = string.IsNullOrEmpty(data) ? new string[0] : data.Split(',');
        switch (evt)
        {
            case "clkGetRankAwd":
            case "clkGetRankAwdyb":
                if (parts.Length >= 2)
                {
                    first_mode fm = new first_mode();
                    fm.actid = ToUint(parts[0]);
                    fm.awdid = ToUint(parts[1]);
                    if (evt == "clkGetRankAwd")
                    {
                        Act._getRankAwd(fm);
                    }
                    else
                    {
                        Act._getRankAwdyb(fm);
                    }
                }
                break;
            case "clkGetLvlAwd":
                if (parts.Length >= 3 && _curId > 0)
                {
                    Act.get_normal_act_awds((uint)_curId, ToUint(parts[1]), ToUint(parts[2]));
                }
                break;
            case "reqInfo":
                if (!string.IsNullOrEmpty(_curType))
                {
                    SendTitleMessage(_curMode, _curType, _curId, _curIndex, true);
                }
                break;
            case "buyShopAct":
                if (parts.Length >= 1)
                {
                    uint actid = _curType == "shoppingact" && _curId > 0 ? (uint)_curId : GIFT_SHOP_ACT;
                    BuyShopItem(actid, (int)ToUint(parts[0]));
                }
                break;
            case "Active_Festival_Title":
                if (parts.Length >= 3)
                {
                    Act.get_normal_act_awds(ToUint(parts[0]), ToUint(parts[1]), ToUint(parts[2]));
                }
                break;
        }
    }

    private static uint ToUint(string s)
    {
        uint v;
        return uint.TryParse(s.Trim(), out v) ? v : 0;
    }

    /// <summary>
    /// Goes to a point of a map (a "go" button of an activity) and closes the activity screens.
    /// </summary>
    public void GotoPos(int mapid, int x, int y)
    {
        AImgr.goto_map((uint)mapid, (uint)x, (uint)y);
        Pad_NewServerActive nsa = GUIManager.NewServerActive;
        if (nsa != null && nsa.gameObject.activeSelf)
        {
            nsa.gameObject.SetActive(false);
        }
        Pad_FestivalActive fes = GUIManager.FestivalPanel;
        if (fes != null && fes.gameObject.activeSelf)
        {
            fes.gameObject.SetActive(false);
        }
    }

    #endregion

    #region awards got, double level

    /// <summary>
    /// The items of the award being claimed, "id,cnt,id,cnt...", for the award panel shown when
    /// the claim's reply comes.
    /// </summary>
    public void _setItemStr(string items)
    {
        _itemStr = items ?? string.Empty;
    }

    public string GetItemStr()
    {
        return _itemStr;
    }

    /// <summary>
    /// Asks for the double-level activity's levels (festival tab 11).
    /// </summary>
    public void GetDoubleLvlData()
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = PLY_DOUBLE_LEVEL;
        NetworkManager.ClientHandle.Send(msg);
        if (_doubleLevel != null)
        {
            ShowDoubleLevel();
        }
    }

    /// <summary>
    /// The double-level activity's levels came (s2c_ply_msg 63: level_info).
    /// </summary>
    public void SetDoubleLevel(s2c_ply_msg msg)
    {
        _doubleLevel = msg.level_info != null ? msg.level_info : new List<msg_level_info>();
        ShowDoubleLevel();
    }

    public List<msg_level_info> doubleLevel
    {
        get { return _doubleLevel; }
    }

    private void ShowDoubleLevel()
    {
        Pad_FestivalActive fes = GUIManager.FestivalPanel;
        if (fes != null && fes.gameObject.activeSelf)
        {
            fes.InitFestivalContent(null, null, null, 11, null, _doubleLevel);
        }
    }

    #endregion

    #region cross-server activities

    /// <summary>
    /// The cross-server (new-server) activities of the client config, in order, with their times
    /// (seconds): from the server config's time check when it has one, else from the client's.
    /// </summary>
    public List<kf_info> _fomatKfActConf()
    {
        List<kf_info> list = new List<kf_info>();
        List<cfg_client_general_kfactConf> confs = Act.getOpenKFActCliConf();
        if (confs == null)
        {
            return list;
        }
        for (int i = 0; i < confs.Count; i++)
        {
            cfg_client_general_kfactConf c = confs[i];
            kf_info info = new kf_info();
            info.id = c.id;
            info.type = c.type;
            info.sort = c.sort;
            info.mode = c.mode;
            info.day = c.day;
            info.daytype = c.daytype;
            info.actdataid = c.actdataid;
            DBActConf svr = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(c.type, c.id);
            cfg_tmchk tm = svr != null && svr.tmchk != null ? svr.tmchk : (c.tmchk != null && c.tmchk.Count > 0 ? c.tmchk[0] : null);
            if (tm != null)
            {
                info.cltm = tm.cltm;
                info.optm = tm.optm;
                act_tm_str t = GameDataManager.activityData.set_time_str(tm);
                if (t != null)
                {
                    info.act_start = t.act_startm / 1000;
                    info.act_over = t.act_endtm / 1000;
                }
            }
            info.isOpen = tm == null || !Act.IsActOver(tm);
            list.Add(info);
        }
        list.Sort((a, b) => a.sort.CompareTo(b.sort));
        return list;
    }

    #endregion
}
