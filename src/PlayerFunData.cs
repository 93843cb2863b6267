/*
 * Holds client-side state for many player features and exchanges messages with the server for
 * them. Request methods fill a c2s_ply_msg (or c2s_camp_msg) with a type code in tp, usually a
 * subtype in subtp, and the needed fields, then send it through NetworkManager.ClientHandle. Reply
 * handlers branch on the subtype of an s2c_ply_msg, cache the data in private fields and push it
 * to GUIManager panels, PlayerManager and other GameDataManager stores. Caches such as
 * _chessGameInfo, _richmanData, _weekInvestInfo and offlineData are filled by one "full info"
 * subtype and then patched by the other subtypes, so that full reply has to be handled first.
 * chessinfo and GetCurrFeedBackInfo send a request when their cache is empty and return null until
 * the reply arrives. The seven-day target code turns server lists into per-day dictionaries keyed
 * by the account's day index, and keeps only the current half: days 0-6 or days 7-13.
 */
using System.Collections.Generic;
using System;
using NetSocket.Request;
using Cross;
using UnityEngine;
using XLua;
/// <summary>
/// XLua's Hotfix attribute lets the methods of this class be replaced from Lua at runtime.
/// </summary>
[XLua.Hotfix]
public class PlayerFunData
{

    #region 传闻
    /// <summary>
    /// One-shot callback. SetChangeLineAction stores it and OnChangeLine clears it after running
    /// it.
    /// </summary>
    private Action onChangeLine;

    /// <summary>
    /// Remaining purchase counts per shop. RefreshShopDataItemData creates it on first use, and
    /// GetItemLeftCanBuyCnt returns -1 while it is still null.
    /// </summary>
    private item_can_buy _itemCanBuyData;

    //boss 击杀信息
    protected Dictionary<uint, msg_k_boss> _bosskiller;
    #endregion

    #region 道具包裹
    //物品包裹
    private Action<PackUpItemInfo> _pkgBackFun;
    #endregion

    #region 每日重置数据

    /// <summary>
    /// The last daily reset message, kept whole so that updateDailyData can return it.
    /// </summary>
    private s2c_ply_msg _updateDailyData;

    #endregion
    #region 玩家包裹

    public s2c_ply_msg _lockData;

    #endregion
    #region 投资计划

    //月投资
    protected s2c_ply_msg _monthInvestInfo;
    /// <summary>
    /// A nonzero value makes IsMonthInvesting true. It is set only by the subtype 1 investment
    /// reply.
    /// </summary>
    protected uint _month_yb;

    //成长基金
    protected s2c_ply_msg _uplvlInvestInfo;
    /// <summary>
    /// A nonzero value makes IsUplvlInvesting true. uplvlInvestAll returns it, and it is set by the
    /// subtype 4 investment reply.
    /// </summary>
    protected uint _uplvl_invest_yb;

    /// <summary>
    /// Weekly investment state. Subtype 10 replaces it, while subtypes 8 and 9 patch its start_time
    /// and retget in place.
    /// </summary>
    protected s2c_ply_msg _weekInvestInfo;
    /// <summary>
    /// True when today's weekly rebate day does not yet appear in retget. showWeekRemind computes
    /// it.
    /// </summary>
    protected bool _isWeektouzi_hasawd;
    /// <summary>
    /// False when no weekly investment was started or when its seven-day window has passed.
    /// </summary>
    private bool _isWeekHadInvest;

    /// <summary>
    /// True when at least one growth-fund tier with a nonzero bndyb is already within the player's
    /// level.
    /// </summary>
    protected bool _isUpLvltouzi_hasawd;

    #endregion

    #region 离线数据

    public int JoinWorldExp;
    /// <summary>
    /// Set by the subtype 1 offline-robot reply. Subtype 6 and FirstOpenOffineData read fields from
    /// it, so that reply has to come first.
    /// </summary>
    public s2c_ply_msg offlineData;

    #endregion

    #region 跨服签到 七日充值

    #endregion

    #region 太极八卦
    /// <summary>
    /// Full board state from chess subtype 1. Later move and purchase replies patch its pos, tcnt,
    /// lvl and chessawd.
    /// </summary>
    public s2c_ply_msg _chessGameInfo;
    #endregion

    #region 答题
    /// <summary>
    /// Holds two answer lists: key 1 comes from answer_list and key 2 from sec_answer_list. Subtype
    /// 3 replies append to the list named by answertype.
    /// </summary>
    public Dictionary<int, List<msg_answer_list>> answerdata;
    /// <summary>
    /// Remaining quiz time in seconds, copied from start_tm.
    /// </summary>
    public float qaleftTime;
    /// <summary>
    /// Quiz end time in server milliseconds: current server time plus start_tm * 1000.
    /// </summary>
    public long EndTime;
    /// <summary>
    /// Set from awd_flag on init. A successful subtype 4 reply sets it to 1.
    /// </summary>
    public uint award_flag;
    #endregion
    #region 巡回相机
    #endregion
    #region 六界棋缘
    /// <summary>
    /// Board state rebuilt by richman subtype 1. Subtypes 2 to 6 each patch one part of it.
    /// </summary>
    private rich__man_data _richmanData;
    /// <summary>
    /// Lets the red point show when the next throw is close. Outside code switches it through
    /// FirstJHQYShowRed.
    /// </summary>
    private bool firstJHQYShowRed = true;
    #endregion

    #region 意见反馈
    /// <summary>
    /// The current survey. Subtype 1 creates or refreshes it, subtype 3 updates its questions, and
    /// subtypes 4 and 5 drop it.
    /// </summary>
    private curr_feed_back _currFeedBackInfo;
    #endregion

    #region 跨服婚礼

    /// <summary>
    /// Holds the need_marry_trans flag only while UpdataMarryTrans runs. It is reset to false
    /// before the transfer call.
    /// </summary>
    private bool _needMarryTrans = false;
    #endregion

    #region 副本伤害排行
    

    #endregion

    #region 祭坛导入数据
    #endregion
    #region 运营活动
    /// <summary>
    /// These lists are filled by SaveAppActDate by subtype: 1 app_act, 2 Cbact, 3 doubleEXP, 4
    /// DrapTime, 5 add_probability, 6 chargeback, 7 cloakEvo, 8 special. Each list is the message's
    /// own list, stored by reference.
    /// </summary>
    private List<msg_app_act> _app_act_data = null;
    private List<msg_app_act> _app_Cbact_data = null;
    private List<msg_app_act> _doubleEXP_data = null;
    private List<msg_app_act> _DrapTime_data = null;
    private List<msg_app_act> _add_probability_data = null;
    private List<msg_app_act> _app_chargeback_data = null;
    private List<msg_app_act> _app_special_data = null;
    private List<msg_app_act> _app_cloakEvo_data = null;

    #endregion


  
    #region 爵位爵位突破
    /// <summary>
    /// Taken from the lvl of the first nob_break entry. It is added as nobility_break_lvl * 5 to
    /// noblv when the nobility name is drawn.
    /// </summary>
    private uint nobility_break_lvl = 0;//爵位突破的板块
    /// <summary>
    /// Break-through progress for each nobtp. A success reply on an empty list seeds five entries,
    /// one for each nobtp from 1 to 5.
    /// </summary>
    private List<msg_nob_break> nobility_break; //爵位突破数据
    #endregion

    #region 神工打造及其活动
    /// <summary>
    /// Starts as an empty instance and is replaced whenever getNeedShowGift gets a non-null
    /// argument.
    /// </summary>
    private msg_php_shopping_act Shop_acts = new msg_php_shopping_act();
    /// <summary>
    /// Makes the first getNeedShowGift call only send data requests. Drawing starts from the second
    /// call.
    /// </summary>
    private bool firstGetGIfgMsg = true;

    #endregion 
    #region 通用产品
    /// <summary>
    /// Rebuilt by every getNeedShowLandingActItem call, keyed by act id, with day, can_get and
    /// show_itm filled in.
    /// </summary>
    public Dictionary<uint, msg_php_landing_act> LandingActIds = new Dictionary<uint, msg_php_landing_act>();
    /// <summary>
    /// Lets flush_normal_act run only for the acts handled in the first get_show_landing_act call.
    /// </summary>
    private bool first = true;
    #endregion

    #region  升华系统
    /// <summary>
    /// Holds LoginData from seven-target subtype 1 and LoginDataRes from subtype 2. The container
    /// is created by whichever of the two arrives first.
    /// </summary>
    public AllTargetData AllTargetDatas;

    private int curDayIndex = -9999999;

    /// <summary>
    /// Computed by SetAppIcon, which also shows or hides main icon 14.
    /// </summary>
    private bool sevenTargetIsOpen;

    private uint sevenRechargeYb;

    /// <summary>
    /// Set by GetLoginAllData. It is true once the account's day index passes 6, and then the
    /// second seven days are used.
    /// </summary>
    public bool IsHalfMonth = false;

    /// <summary>
    /// Level gate read from config key target_lvl_1. Below that level, daily login targets are left
    /// empty.
    /// </summary>
    private bool _canGetDayData;

    /// <summary>
    /// Level gate read from config key target_lvl_2. Below that level, recharge targets are left
    /// out.
    /// </summary>
    private bool _canGetRechargeData;

    #endregion



  
    //游戏数据初始化
    public PlayerFunData()
    {


    }

    #region 世界BOSS

    /// <summary>
    /// Sends message type 47 with the monster id and the bslvl flag. Nothing in this class handles
    /// a reply to it.
    /// </summary>
    public void askBossHurt(uint monid, bool bslvl)
    {
       
        

       
            c2s_ply_msg msg = new c2s_ply_msg();
            msg.tp = 47;
            msg.monid = monid;
            msg.bslvl = bslvl;

            NetworkManager.ClientHandle.Send(msg);
        
    }

    #endregion

    #region 传闻
    /// <summary>
    /// Replaces any pending callback, so only the last one registered runs.
    /// </summary>
    public void SetChangeLineAction(Action act)
    {


        onChangeLine = act;


    }

    /// <summary>
    /// 传闻中切换线路
    /// </summary>
    public void OnChangeLine()
    {
        // The callback runs at most once per registration. Clearing it means a second OnChangeLine
        // does nothing until SetChangeLineAction is called again.
        if (onChangeLine != null)
        {
            onChangeLine();
            onChangeLine = null;
        }
    }

    #endregion

    #region 切换服务器线路

    #region 稀有爵位
    /// <summary>
    /// Type 28 is shared with subtype 6 (UpdateKfActiveKillMonInfo) and subtype 7
    /// (GetShopDayItemData). Subtype 1 is the world-level request.
    /// </summary>
    public void UpdateWorldLvl()
    { 
    
      
            c2s_ply_msg msg = new c2s_ply_msg();
            msg.tp = 28;
            msg.subtp = 1;
       
            NetworkManager.ClientHandle.Send(msg);

    
    }
    #endregion
    #endregion

    #region 爵位
    /// <summary>
    /// Alias that only forwards to UpgradeNobility.
    /// </summary>
    public void UpgradeNoblv()
    {
        UpgradeNobility();
    }
    /// <summary>
    /// 升级爵位
    /// </summary>
    public void UpgradeNobility()
    {

        
            // Type 10 without a subtype asks for an upgrade, and type 10 subtype 1 changes the
            // display. Both replies come to OnUpgradeNobRes, which branches on subtp.
            c2s_ply_msg msg = new c2s_ply_msg();

            msg.tp = 10;

            NetworkManager.ClientHandle.Send(msg);

       

    }

    /// <summary>
    /// 设置爵位显示
    /// </summary>
    /// <param name="flag"></param>
    public void ChangeNobShow(bool flag)
    {
        // Alias that forwards to setNobilityShow.
        setNobilityShow(flag);
    }
    public void setNobilityShow(bool nobshow)
    {

      
            c2s_ply_msg msg = new c2s_ply_msg();

            msg.tp = 10;
            msg.subtp = 1;
            msg.nobshow = nobshow;

            NetworkManager.ClientHandle.Send(msg);

      

    }

    /// <summary>
    /// 升级爵位返回
    /// </summary>
    public void OnUpgradeNobRes(s2c_ply_msg data)
    {

        // Subtype 1 carries a display change for any player. The cid is compared with the local
        // player's to pick the remote or the local record.
        if (data.subtp == 1)
        {
            if (data.cid != PlayerManager.characterInfo.cid)
            {
                // The remote player has to be present in RemotePlayerManager, because the result
                // is used without a null check.
                RemotePlayerEnter remotePlayer = RemotePlayerManager.Instance.get_player_by_cid(data.cid);
                remotePlayer.nobshow = data.nobshow;
            }
            else
            {
                // Only the local player's change refreshes the panel and plays the sound.
                PlayerManager.characterInfo.nobshow = data.nobshow;
                GUIManager.WuxunPanel.refrshpanel();
                GameManager.audioManager.PlayPeristSoundWithName("jm_ls_1", "jm_ls_1");

            }
        }
        else
        {

            // The upgrade result applies the new level only when noblv is positive.
            if (data.noblv > 0)
            {
                // The particle is removed using the old noblv before the next line overwrites it.
                // With the two lines swapped, the particle for the new level would be removed
                // instead.
                PlayerManager.Instance.RemoveNobParticle(PlayController.Instance, PlayerManager.characterInfo.noblv, PlayerManager.characterInfo.camp);
                PlayerManager.characterInfo.noblv = data.noblv;
                if (PlayerManager.Instance != null && PlayController.Instance != null)
                {
                    // Displayed nobility is noblv plus five per break-through level. For example,
                    // noblv 12 with nobility_break_lvl 2 draws name 22.
                    PlayerManager.Instance.SetnNobName(PlayController.Instance, (int)PlayerManager.characterInfo.noblv + (int)GameDataManager.playerFunData.nobility_break_lvl * 5, (int)PlayerManager.characterInfo.camp, PlayerManager.characterInfo.nobshow);

                }
                // The anger skill is set up again because it depends on the nobility level just
                // changed.
                GUIManager.MainGUIPanel.playerskilluse.InitialAngrySKill();
            }
            if (data.nobpt >= 0)
            {
                PlayerManager.characterInfo.nobpt = data.nobpt;
            }

            // The success effect and the panel refresh run even when noblv was not positive.
            GUIManager.effectManager.ShowEffect("进阶成功", true, false);
            GUIManager.WuxunPanel.refrshpanel();
        }


    }
    #endregion

    #region 跨职业转职

    /// <summary>
    /// Sends message type 2 with no other fields.
    /// </summary>
    public void transfer()
    {

        
            c2s_ply_msg msg = new c2s_ply_msg();
            msg.tp = 2;

            NetworkManager.ClientHandle.Send(msg);


    }
    /// <summary>
    /// 显示跨职图标
    /// </summary>
    public void show_trans_icon()
    {
        // The transfer pad opens only when CanShowIcon passes.
        if(CanShowIcon())
        {
            GUIManager.TranferPad.openCallback();
        }
    }

    public bool CanShowIcon()
    {
        RoleInfo info = PlayerManager.characterInfo;

        int carr = PlayerManager.characterInfo.carr;
        int carrlvl = PlayerManager.characterInfo.carrlvl;
        // Career level 3 never shows the icon. Levels other than 0 and 3 skip the config checks
        // and reach the final true.
        if (carrlvl == 3)
        {
            return false;
        }
        else if (carrlvl == 0)
        {
            cfg_general_carr curr_carrlvl = CfgDatabase.svrGeneralConfig.GetCarrlvl(carr);
            if (curr_carrlvl != null)
            {
                // For career level 0, the code looks for the config entry whose lvl is 1. Each
                // attchk named "level" requires the player level to be at least min, and each
                // named "carrlvl" requires an exact match. Other names are ignored. For example,
                // level 35 against min 40 returns false.
                foreach (var v in curr_carrlvl.carrlvl.ValueList)
                {
                    if ((carrlvl + 1) == v.lvl)
                    {
                        foreach (var attchk in v.attchk)
                        {
                            if ("level" == attchk.name)
                            {
                                uint curr = info.level;
                                if (curr < attchk.min)
                                {
                                    return false;
                                }
                            }
                            else if ("carrlvl" == attchk.name)
                            {
                                if (carrlvl != attchk.equal)
                                {
                                    return false;
                                }
                            }
                        }
                        // Every check on the matching entry passed. With no config or no matching
                        // entry, control falls through to the final true.
                        return true;
                    }
                }
            }

        }
        return true;
    }
    public void AutoTranfer()
    {
    }


    public  bool is_can_trans_job()
    {
        // Returns false with no checks.
        return false;
    }

    #endregion
    #region 商城物品购买

    /// <summary>
    /// 获取商店物品剩余数据
    /// </summary>
    public void GetShopDayItemData()
    {

        // Type 28 subtype 7 asks for remaining shop purchase counts.
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 28;
        msg.subtp = 7;

        NetworkManager.ClientHandle.Send(msg);


    }
    /// <summary>
    /// 获取商店物品剩余购买数量
    /// </summary>
    public item_can_buy GetShopDayItemCntData()
    {
        // Returns null until RefreshShopDataItemData has run once.
        return _itemCanBuyData;
    }

    public void RefreshShopDataItemData(s2c_ply_msg msgData)
    {
        if (_itemCanBuyData == null)
            _itemCanBuyData = new item_can_buy();

        // Each dictionary is replaced only when the reply carries it. A partial reply leaves the
        // other shops' counts as they were.
        if (msgData.sell != null)
            _itemCanBuyData.sell = msgData.sell;

        if (msgData.bndsell != null)
            _itemCanBuyData.bndsell = msgData.bndsell;

        if (msgData.clan != null)
            _itemCanBuyData.clan = msgData.clan;

        //限时购买
        if (msgData.hsell != null)
            _itemCanBuyData.hsell = msgData.hsell;

        // Single-entry update. mk_type 1 selects sell, 7 selects bndsell and 4 selects clan, and
        // left_cnt of tpid is overwritten. The tpid must already be a key, because the dictionary
        // indexer throws KeyNotFoundException for a missing key. mk_type 0 and other values change
        // nothing.
        if (msgData.market_data != null)
        {
            if (msgData.market_data.mk_type > 0)
            {
                if (msgData.market_data.mk_type == 1)
                {
                    Dictionary<uint, sell> sells = _itemCanBuyData.sell;
                    if (sells != null)
                        sells[msgData.market_data.tpid].left_cnt = msgData.market_data.left_cnt;
                }
                else if (msgData.market_data.mk_type == 7)
                {
                    Dictionary<uint, sell> bndsells = _itemCanBuyData.bndsell;
                    if (bndsells != null)
                        bndsells[msgData.market_data.tpid].left_cnt = msgData.market_data.left_cnt;
                }
                else if (msgData.market_data.mk_type == 4)
                {
                    Dictionary<uint, sell> clan = _itemCanBuyData.clan;
                    if (clan != null)
                        clan[msgData.market_data.tpid].left_cnt = msgData.market_data.left_cnt;
                }
            }
        }

        // Shop and clan-shop panels and red points refresh on every reply, whether or not anything
        // changed.
        GUIManager.PadShop.RefreshShopData();
        GUIManager.PadShop.SetRedPoint();
        GUIManager.PadShop.CheckRedPoint();

        GUIManager.ClanPanel._clanShop.RefreshClanShop();
    }
    /// <summary>
    /// 获取各种单个剩余购买数量
    /// </summary>
    public int GetItemLeftCanBuyCnt(TempShop info, int mktp = (int)MarketType.MARKET_TYPE_SHOP_COMMON)
    {

        // A positive buyLimit on the item wins over server data. Otherwise -1 means no data or
        // item not listed, and 0 means a market type this method does not handle.
        if (info.buyLimit > 0)
        {
            return info.buyLimit;
        }
        else
        {
            if (_itemCanBuyData == null)
                return -1;

            // Only the common, bound-yuanbao and event markets are looked up, in sell, bndsell and
            // hsell. Any other mktp returns 0.
            if (mktp == (int)MarketType.MARKET_TYPE_SHOP_COMMON)
            {
                if (_itemCanBuyData.sell == null || !_itemCanBuyData.sell.ContainsKey(info.tpid))
                    return -1;
                else
                    return (int)_itemCanBuyData.sell[info.tpid].left_cnt;
            }
            else if (mktp == (int)MarketType.MARKET_TYPE_SHOP_BNDYB)
            {
                if (_itemCanBuyData.bndsell == null || !_itemCanBuyData.bndsell.ContainsKey(info.tpid))
                    return -1;
                else
                    return (int)_itemCanBuyData.bndsell[info.tpid].left_cnt;
            }
            else if (mktp == (int)MarketType.MARKET_TYPE_SHOP_HUODONG)
            {
                if (_itemCanBuyData.hsell == null || !_itemCanBuyData.hsell.ContainsKey(info.tpid))
                    return -1;
                else
                    return (int)_itemCanBuyData.hsell[info.tpid].left_cnt;
            }
            else
            {
                return 0;
            }
        }
    }

    #endregion

    #region boss
    public void SetBossKiller(Dictionary<uint, msg_k_boss> arr)
    {

        // The whole dictionary is replaced by reference, then the world-boss page is opened.
        _bosskiller = arr;

        GUIManager.GetTreasure.onOpenWorldBoss();
    }

    public msg_k_boss GetBossKiller(uint monid)
    {

        // Returns null when no data has arrived or the monster id is absent.
        if (_bosskiller != null && _bosskiller.ContainsKey(monid))
            return _bosskiller[monid];

        return null;

    }

    public Dictionary<uint, msg_k_boss> GetAllBossKiller()
    {
        // May return null before SetBossKiller runs.
        return _bosskiller;
    }
    #endregion
    #region 背包分解
    /// <summary>
    /// 背包物品分解取道具回调
    /// </summary>
    /// <param name="tpid"></param>
    /// <param name="cnt"></param>
    /// <param name="pkgs"></param>
    /// <param name="fun"></param>

    public void GetItemPkgs(uint tpid, uint cnt, List<Pkgs> pkgs, System.Action<PackUpItemInfo> fun = null)
    {

        // The callback is replaced only when one is given. Passing null keeps a callback left
        // pending by an earlier call.
        if (fun != null)
            _pkgBackFun = fun;


        c2s_ply_msg msg = new c2s_ply_msg();

        // Type 19 carries the item template id, the count and the pkgs list.
        msg.tp = 19;
        msg.tpid = (int)tpid;
        msg.cnt = cnt;
        msg.pkgs = pkgs;

        NetworkManager.ClientHandle.Send(msg);



    }

    public void PkgsItemBack(s2c_ply_msg msg)
    {


        if (msg != null)
        {
            if (msg.itm != null)
            {

                // The item is added to the bag before the callback runs, so the callback sees the
                // updated bag.
                PlayerManager.bagPacks.AddBagItem(msg.itm);


                // One-shot: the callback is cleared after it runs, so a later reply without a new
                // registration only updates the bag.
                if (_pkgBackFun != null)
                {
                    _pkgBackFun(msg.itm);
                    _pkgBackFun = null;
                }
                // Gold cost is charged per entry: each pkgs entry named "gold" subtracts val *
                // cnt. For example, val 500 and cnt 3 subtract 1500. msg.itm.pkgs has to be
                // non-null.
                foreach (Pkgs pk in msg.itm.pkgs)
                {
                    if (pk.name == "gold")
                    {
                        PlayerManager.characterInfo.sub_gold(pk.val * msg.itm.cnt);
                    }

                }

            }


        }

    }
    #endregion
    #region 碰撞跨服

    public void SetCrossCollision(s2c_ply_msg data)
    {

        // Only subtypes 1 and 2 act. The target coordinates are divided by 100 in place on the
        // message, for example to_x 12300 becomes 123, before they go to PlayerManager with
        // frm_iid.
        if (data.subtp == 1 || data.subtp == 2)
        {
            if (data.cross != null)
            {
                data.cross.to_x /= 100;
                data.cross.to_y /= 100;
                PlayerManager.Instance.SetPlayerCrossCollision((int)data.subtp, (int)data.frm_iid, data.cross);
            }
        }

    }
    #endregion

    #region 每日重置
    public s2c_ply_msg updateDailyData
    {
        get
        {
            return _updateDailyData;
        }

    }
    public void UpdateDailyData(s2c_ply_msg msgData)
    {
        // The message is stored first. Each flag below then triggers one other store's reset,
        // independently of the others.
        _updateDailyData = msgData;


        if (_updateDailyData.misacept != null)
        {
            GameDataManager.missionData.ResetAcceptedMis(_updateDailyData.misacept);
        }

        if (_updateDailyData.is_reset_signday)
        {
            GameDataManager.awardData.ResetAwardInfo();

        }
        if (_updateDailyData.is_reset_dmis)
        {
            GameDataManager.dmissionData.ResetDmisInfo();
        }

        if (_updateDailyData.lvlshare != null)
        {
            GameDataManager.levelData.SetLvlShare(_updateDailyData.lvlshare);
        }

        // A level reset asks for both the associated levels and the player's level info again.
        if (_updateDailyData.is_reset_level)
        {
            GameDataManager.levelData.get_associate_lvls();
            GameDataManager.levelData.get_ply_lvlinfo();
        }
        if (_updateDailyData.is_reset_rmis)
        {
            GameDataManager.rmissionData.ResetRmisInfo();
        }
    }
    #endregion

    #region 战斗内扫荡副本

    /// <summary>
    /// Type 38 subtype 1. By default it sweeps once at difficulty 1 with cost type 0.
    /// </summary>
    public void SweepSingleLvl(uint ltpid, uint diff_lvl = 1, uint fin_cnt = 1, uint cost_tp = 0)
    {

        //lvl = 38 subtp = 1
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 38;
        msg.subtp = 1;
        msg.ltpid = ltpid;
        msg.fin_cnt = fin_cnt;
        msg.diff_lvl = diff_lvl;
        msg.cost_tp = (int)cost_tp;

        NetworkManager.ClientHandle.Send(msg);


    }

    /// <summary>
    /// Type 38 subtype 2 collects the sweep reward for that level.
    /// </summary>
    public void GetSweepSingleLvlAwd(uint ltpid)
    { //lvl = 38 subtp = 2
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 38;
        msg.ltpid = ltpid;
        msg.subtp = 2;

        NetworkManager.ClientHandle.Send(msg);
    }

    #endregion

    #region 背包加密

    public void GetPackageLockData()
    {
        //lvl = 32 subtp=1
        c2s_ply_msg msg = new c2s_ply_msg();
        // Type 32 subtype 1 asks for the package lock data.
        msg.tp = 32;
        msg.subtp = 1;

        NetworkManager.ClientHandle.Send(msg);

    }

    public void SetPkgLockData(s2c_ply_msg msgData)
    {

        if (msgData.subtp == 1)
        {
        }
        else if (msgData.subtp == 2)
        {
        }

    }

    #endregion


    #region 跨服活动击杀boss

    //获取击杀boss的信息 
    public void UpdateKfActiveKillMonInfo() {
        // Type 28 subtype 6 asks for cross-server boss kill information.
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 28;
        msg.subtp = 6;

        NetworkManager.ClientHandle.Send(msg);

    }
    #endregion
    #region 投资计划
    public s2c_ply_msg weekInvestInfo
    {
        get
        {
            return _weekInvestInfo;
        }

    }
    /// <summary>
    /// Replies to the type 13 requests below, matched by subtype. Subtypes 1, 4 and 10 bring full
    /// state. Subtypes 2, 3, 5, 6, 8 and 9 are action results that patch state or fetch it again.
    /// </summary>
    public void OnInvestBack(s2c_ply_msg msg)
    {

        int type = (int)msg.subtp;
        switch (type)
        {
            case 1: //月投资信息 
                _month_yb = msg.month_yb;
                _monthInvestInfo = msg;
                break;
            case 2:
                // A purchase succeeds only with res 1. The price is deducted and the reply becomes
                // the new monthly info.
                if (msg.res == 1)
                {
                    PlayerManager.characterInfo.sub_yb((uint)msg.yb, true);
                    _monthInvestInfo = msg;
                }
                break;
            case 3: //领取月度返利及账户返还
                // Negative res is ignored. Otherwise retcnt and addret_isget are copied only when
                // positive and bndyb is credited. This needs _monthInvestInfo from case 1 or 2.
                if (msg.res < 0)
                {
                }
                else
                {
                    if (msg.retcnt > 0)
                        _monthInvestInfo.retcnt = msg.retcnt;

                    if (msg.addret_isget > 0)
                        _monthInvestInfo.addret_isget = msg.addret_isget;

                    PlayerManager.characterInfo.add_bndyb((uint)msg.bndyb);
                }
                break;
            case 4:  //成长基金信息 
                // Stores the growth-fund info, then lets the card data and the remind flag follow
                // it.
                _uplvlInvestInfo = msg;
                _uplvl_invest_yb = msg.uplvl_invest_yb;
                GameDataManager.cardData.RefreshUplvlInvest(msg);
                showUpLevelRemind(msg);
                break;
            case 5:
                // After a successful purchase, the info is requested again, so the new state
                // arrives through case 4 instead of being patched here.
                if (msg.res == 1)
                {
                    PlayerManager.characterInfo.sub_yb((uint)msg.yb, true);
                    GetUplvlInvestInfo();
                }
                break;
            case 6:
                if (msg.res == 1)
                {
                    PlayerManager.characterInfo.add_bndyb((uint)msg.bndyb);
                    GameDataManager.cardData.OnGetUplvlInvestBack(msg);
                }
                break;
            case 7: //返利记录 
                List<msg_invest_logs> logs = msg.logs;
                break;

            case 8://起始投资
                // Needs _weekInvestInfo from case 10. The claimed-day list is emptied in place for
                // the new investment period, then the remind state is recomputed.
                if (msg.res > 0)
                {
                    _weekInvestInfo.start_time = msg.start_time;
                    if (_weekInvestInfo.retget != null)
                        _weekInvestInfo.retget.Clear();
                    GameDataManager.cardData.RefreshTouziState(_weekInvestInfo);
                    showWeekRemind(_weekInvestInfo);
                }
                break;
            case 9://领取返利
                if (msg.res > 0)
                {
                    // Records the claimed day, credits the rebate and recomputes the remind state.
                    if (_weekInvestInfo.retget == null)
                        _weekInvestInfo.retget = new List<uint>();

                    _weekInvestInfo.retget.Add(msg.retday);
                    PlayerManager.characterInfo.add_bndyb((uint)msg.bndyb);
                    GameDataManager.cardData.RefreshTouziState(_weekInvestInfo);
                    showWeekRemind(_weekInvestInfo);
                }
                break;
            case 10://当前周投的进度
                // Replaces the weekly cache completely with this reply.
                _weekInvestInfo = msg;
                GameDataManager.cardData.RefreshTouziState(_weekInvestInfo);
                showWeekRemind(_weekInvestInfo);
                break;
        }
    }

    public void showWeekRemind(s2c_ply_msg data)
    {
        // A start_time of 0 means no weekly investment. _isWeektouzi_hasawd is left as it was.
        if (data.start_time == 0)
        {
            _isWeekHadInvest = false;
            return;
        }
        else
            _isWeekHadInvest = true;


        uint dayIndex = 0;
        long curtm = NetSocket.Connection.cur_server_tm;
        // start_time is in seconds and server time in milliseconds, so the start is multiplied by
        // 1000. Whole days elapsed plus one gives the day number. For example, start 100000 and
        // now 100000000 + 2*86400000 + 5000 give day 3.
        dayIndex = (uint)((curtm - (long)data.start_time * 1000) / 86400000) + 1;
        // Past day 7 the investment counts as finished, and the remind flag is left as it was.
        if (dayIndex > 7)
        {
            _isWeekHadInvest = false;
            return;
        }

        bool hasGet = false;
        // retget can be null before any day is claimed. Subtype 8 clears the list but does not replace it, and
        // subtype 9 creates it when it is missing.
        for (int j = 0; data.retget != null && j < data.retget.Count; j++)
        {
            if (data.retget[j] == dayIndex)
            {
                hasGet = true;
            }
        }
        // A rebate is waiting when today's day number is not in retget.
        _isWeektouzi_hasawd = !hasGet;
    }

    public void showUpLevelRemind(s2c_ply_msg data)
    {
        // noretbndyb has to be non-null. For example, tiers (level 30, bndyb 100) and (level 50,
        // bndyb 0) at player level 40 set the flag from the first tier.
        List<msg_noretbndyb> bdndArr = data.noretbndyb;
        bool hasGet = false;
        for (int i = 0; i < bdndArr.Count; i++)
        {
            msg_noretbndyb tier = bdndArr[i];
            if (tier.bndyb != 0)
            {
                if (tier.level <= PlayerManager.characterInfo.level)
                {
                    hasGet = true;
                }
            }
        }
        _isUpLvltouzi_hasawd = hasGet;
    }

    public bool isWeektouzi_hasawd
    {
        get
        {
            return _isWeektouzi_hasawd;
        }

    }

    public bool WeekHadInvest
    {
        get
        {
            return _isWeekHadInvest;
        }

    }

    public bool isUpLvltouzi_hasawd
    {
        get
        {
            return _isUpLvltouzi_hasawd;
        }

    }

    public bool IsMonthInvesting()
    {
        // Uses the invested amount from investment subtype 1 as the sign that a monthly investment
        // is active.
        return _month_yb != 0;
    }
    public bool IsUplvlInvesting()
    {
        return _uplvl_invest_yb != 0;
    }

    public uint uplvlInvestAll
    {
        get
        { return _uplvl_invest_yb; }
    }
    /// <summary>
    /// 获取月投资信息
    /// </summary>
    public void GetMonthInvestInfo()
    {
        // Every investment request uses type 13. Its subtype is the OnInvestBack case that handles
        // the reply.
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 13;
        msg.subtp = 1;

        NetworkManager.ClientHandle.Send(msg);


    }
    /// <summary>
    /// 发送月投资
    /// </summary>
    public void SendMonthInvestMsg()
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 13;
        msg.subtp = 2;

        NetworkManager.ClientHandle.Send(msg);

    }

    public void GetMonthAward()
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 13;
        msg.subtp = 3;
        // GetMonthAward and GetAcctAward share subtype 3. Which field is set to an empty string,
        // retcnt here or addret there, tells the two requests apart.
        msg.retcnt = string.Empty;

        NetworkManager.ClientHandle.Send(msg);
    }

    public void GetAcctAward()
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 13;
        msg.subtp = 3;
        // Setting addret instead of retcnt makes this the account-return claim.
        msg.addret = string.Empty;
        NetworkManager.ClientHandle.Send(msg);

    }

    /// <summary>
    ///成长基金信息 
    /// </summary>
    public void GetUplvlInvestInfo()
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 13;
        msg.subtp = 4;
        NetworkManager.ClientHandle.Send(msg);
    }
    /// <summary>
    /// 投资成长基金
    /// </summary>
    public void SendUplvlInvestMsg(uint costyb)
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 13;
        msg.subtp = 5;
        // costyb is the amount the player chose to invest. A successful reply deducts yb and
        // fetches subtype 4 again.
        msg.costyb = costyb;
        NetworkManager.ClientHandle.Send(msg);

    }

    /// <summary>
    /// 领取成长基金返利
    /// </summary>
    /// <param name="level"></param>
    /// <param name="carrlvl"></param>
    public void GetUplvlInvestAward(uint level, uint carrlvl = 0)
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 13;
        msg.subtp = 6;
        // carrlvl defaults to 0 and is sent together with the level tier being claimed.
        msg.carrlvl = carrlvl;
        msg.level = level;
        NetworkManager.ClientHandle.Send(msg);

    }

    /// <summary>
    /// 获取返利记录
    /// </summary>
    /// <param name="log_tp">1:月投资2:账户投资3:成长基金 4:个人特权 5:周投资</param>
    public void GetInvestLogs(uint log_tp)
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 13;
        msg.subtp = 7;
        msg.log_tp = log_tp;
        NetworkManager.ClientHandle.Send(msg);
    }

    #region 周投资
    public void SendWeekInvestMsg()
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        // Weekly investment uses subtypes 8 (start), 9 (claim) and 10 (progress), matching
        // OnInvestBack cases 8, 9 and 10.
        msg.tp = 13;
        msg.subtp = 8;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void GetWeekAward()
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 13;
        msg.subtp = 9;
        NetworkManager.ClientHandle.Send(msg);
    }
    public void GetWeekInfo()
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 13;
        msg.subtp = 10;
        NetworkManager.ClientHandle.Send(msg);
    }
    #endregion
    #endregion
    #region 阵营
    public void GetCampPlcnts()
    {
        // Camp requests use c2s_camp_msg. Type 1 asks for player counts per camp.
        c2s_camp_msg msg = new c2s_camp_msg();

        msg.tp = 1;

        NetworkManager.ClientHandle.Send(msg);
    }

    public void SetSelfCamp(uint camp, uint is_rand = 0)
    {
        // The SDK event name ends with the camp id, for example camp 2 gives "Game_Chose_Camp_2".
        // It is reported before the request is sent.
        PlatformSdkManager.Instance.SDKEventPoint("Game_Chose_Camp_" + camp);
        c2s_camp_msg msg = new c2s_camp_msg();
        msg.tp = 2;
        msg.camp = camp;
        msg.is_rand = is_rand;
        NetworkManager.ClientHandle.Send(msg);
    }


    public void SetCampPlcnts(List<msg_camp_plcnts> arr)
    {


        // Only logs how many entries arrived. Nothing is stored.
        DebugTrace.Log(arr.Count);


    }

    #endregion


    #region 离线挂机
    /// <summary>
    /// 离线挂机
    /// </summary>
    /// <param name="msg"></param>
    public void OfflineRobotSet(s2c_ply_msg msg)
    {

        // Subtype 1 stores the whole message as offlineData. Subtypes 2 to 5 and 7 cause no action
        // here.
        if (msg.subtp == 1)
        {
            GUIManager.SystemPanel.RefreshOffLineOption(msg);
            offlineData = msg;
        }
        if (msg.subtp == 2)
        {

        }
        if (msg.subtp == 3)
        {

        }
        if (msg.subtp == 4)
        {

        }
        if (msg.subtp == 5)
        {

        }
        if (msg.subtp == 6)
        {
            // Subtype 6 copies only offline_time into the cached offlineData, so subtype 1 must
            // have been handled before.
            GUIManager.SystemPanel.RefreshTimeLabel(msg);
            offlineData.offline_time = msg.offline_time;

        }
        if (msg.subtp == 7)
        {
            
        }
        // Runs for every subtype and clamps a negative offline time to zero, for example -30
        // becomes 0. It needs offlineData to be set.
        if (offlineData.offline_time < 0)
            offlineData.offline_time = 0;
    }

    /// <summary>
    /// 首次打开 离线运行截至时间>0 运行离线
    /// </summary>
    public void FirstOpenOffineData()
    {


        // Runs only when the offline robot has a positive start time.
        if (GameDataManager.playerFunData.offlineData.offline_robot_start_data.time > 0)
        {
            if (GUIManager.PadGiftBad.isNeedOpenOffLine)
            {
                // The flag is cleared first so the gift pad opens on page 4 only once.
                GUIManager.PadGiftBad.isNeedOpenOffLine = false;
                GUIManager.PadGiftBad.openPanel(true, 4);
            }
            else if (GUIManager.OPENO_ACTIVITY && PlayerManager.characterInfo.level_ > 2)
            {
                // Above level 2, the festival pad opens if icon 5 is shown, else the
                // combined-activity pad if icon 13 is shown. Otherwise OPENO_ACTIVITY is switched
                // off.
                if (GUIManager.MainGUIPanel.FirstIcons[5].activeSelf)
                {
                    GUIManager.FestivalPanel.ShowPad(true);
                }
                else if (GUIManager.MainGUIPanel.FirstIcons[13].activeSelf)
                {

                    GUIManager.CbActPanel.ShowPad(true);

                }
                else
                {
                    GUIManager.OPENO_ACTIVITY = false;
                }
            }


        }
    }
    /// <summary>
    /// 初始化离线设置数据
    /// </summary>
    public void init_offline_robot()
    {

        c2s_ply_msg msg = new c2s_ply_msg();

        // Type 14 groups offline-robot settings: subtype 1 fetches them, and subtypes 2, 3, 4, 5
        // and 7 set one option each.
        msg.tp = 14;
        msg.subtp = 1;

        NetworkManager.ClientHandle.Send(msg);


    }

    /// <summary>
    /// 设置 离线挂机状态
    /// </summary>
    /// <param name="value"></param>
    public void set_is_offline_robot(bool value)
    {

        c2s_ply_msg msg = new c2s_ply_msg();

        msg.tp = 14;
        msg.subtp = 2;

        // The bool is sent as 1 or 0.
        if (value)
            msg.is_offline_robot = 1;
        else
            msg.is_offline_robot = 0;

        NetworkManager.ClientHandle.Send(msg);


    }
    /// <summary>
    /// 设置 是否补充药水
    /// </summary>
    /// <param name="value"></param>
    public void set_offline_robot_buyhp(bool value)
    {

        c2s_ply_msg msg = new c2s_ply_msg();

        msg.tp = 14;
        msg.subtp = 3;

        // The bool is sent as 1 or 0.
        if (value)
            msg.offline_robot_buyhp = 1;
        else
            msg.offline_robot_buyhp = 0;

        NetworkManager.ClientHandle.Send(msg);



    }
    /// <summary>
    /// 设置品质
    /// </summary>
    /// <param name="qual">质量</param>
    public void set_offline_robot_pick_qual(List<uint> qual)
    {


        c2s_ply_msg msg = new c2s_ply_msg();

        msg.tp = 14;
        msg.subtp = 4;


        // The list of item qualities is sent as given.
        msg.offline_robot_pick_qual = qual;

        NetworkManager.ClientHandle.Send(msg);


    }

    /// <summary>
    /// 设置 随机复活
    /// </summary>
    /// <param name="value"></param>
    public void set_offline_robot_respawn(bool value)
    {

        c2s_ply_msg msg = new c2s_ply_msg();

        msg.tp = 14;
        msg.subtp = 5;

        // The bool is sent as 1 or 0.
        if (value)
            msg.offline_robot_respawn = 1;
        else
            msg.offline_robot_respawn = 0;

        NetworkManager.ClientHandle.Send(msg);



    }

    /// <summary>
    /// 设置 是否卖出
    /// </summary>
    /// <param name="value">if set to <c>true</c> value.</param>
    public void set_offline_robot_sale(bool value)
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        msg.tp = 14;
        msg.subtp = 7;

        // The bool is sent as 1 or 0.
        if (value)
            msg.offline_robot_sale = 1;
        else
            msg.offline_robot_sale = 0;

        NetworkManager.ClientHandle.Send(msg);
    }

    #endregion






    #region 太极八卦

    public void sendChessMsg(uint subtp)
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        // Type 48 with any subtype. Subtype 1 asks for the full board state.
        msg.tp = 48;
        msg.subtp = subtp;
        NetworkManager.ClientHandle.Send(msg);
    }
    public void S2CchessGameMsgRetrun(s2c_ply_msg msg)
    {
        switch (msg.subtp)
        {
            // Case 1 replaces the cached board and redraws it.
            case 1:
                _chessGameInfo = msg;
                GUIManager.taijiPan.InitTaiji(msg);
                break;
            case 2:
                //  移动棋盘消息回来后
                if (_chessGameInfo != null && msg.lvl > -9999999)
                    _chessGameInfo.lvl = msg.lvl;
                if (_chessGameInfo != null && msg.chessawd != null)
                    _chessGameInfo.chessawd = msg.chessawd;

                if (_chessGameInfo != null && msg.step > 0)
                {
                    // The position moves forward by the step. For example, pos 5 with step 3
                    // becomes 8.
                    var p = _chessGameInfo.pos;
                    p += msg.step;
                    _chessGameInfo.pos = p;
                }
                // Each move uses up one remaining try, and the count does not go below zero.
                var nt = _chessGameInfo.tcnt;
                if (nt > 0)
                {
                    nt--;
                    _chessGameInfo.tcnt = nt;
                }
                // The wheel and the award index are updated even when step is 0.
                GUIManager.taijiPan.CanRotate((int)msg.step);
                GUIManager.taijiPan.chessawdIndex(msg.chessawd);
                break;
            case 3:
                //购买继续游戏次数后改变值
                if (_chessGameInfo == null)
                {
                    sendChessMsg(1);
                }
                else
                {
                    _chessGameInfo.tcnt += msg.add_chess_cnt;
                    GUIManager.taijiPan.InitTaiji(_chessGameInfo);
                }
                break;
        }
    }

    public void chessAwdsClear()
    {
        // Needs _chessGameInfo to be set by chess subtype 1.
        _chessGameInfo.chess_awds.Clear();
    }

    public void AwdsClear()
    {
        _chessGameInfo.chessawd.Clear();
    }

    public void ClearnPos()  {
        // Puts the board position back to 0 on the cached state, which needs to be set.
        _chessGameInfo.pos = 0;
    }

    public s2c_ply_msg chessinfo
    {
        get
        {
            // The first read without state sends subtype 1 and returns null. Data is available
            // after that reply is handled.
            if (_chessGameInfo == null)
            {
                sendChessMsg(1);
            }
            return _chessGameInfo;
        }

    }
    #endregion

    #region 答题
    public void AnswerGameReturn(s2c_ply_msg msg)
    {
        if (msg.subtp == 1)
        {
            bool enterGame = false;
            // The dictionary is created on the first init. enterGame records this so the mission
            // tracker is refreshed once at the end.
            if (answerdata == null)
            {
                enterGame = true;
                answerdata = new Dictionary<int, List<msg_answer_list>>();
            }
            // Keys 1 and 2 are both overwritten on every init with the server's lists.
            if (!answerdata.ContainsKey(1))
            {
                answerdata.Add(1, msg.answer_list);
            }
            else
            {
                answerdata[1] = msg.answer_list;
            }
            if (!answerdata.ContainsKey(2))
            {
                answerdata.Add(2, msg.sec_answer_list);
            }
            else
            {
                answerdata[2] = msg.sec_answer_list;
            }
            // start_tm is in seconds and EndTime in milliseconds. For example, 90 gives server
            // time + 90000. Both keep their old values when start_tm is 0.
            if (msg.start_tm != 0)
            {
                qaleftTime = msg.start_tm;
                EndTime = NetSocket.Connection.cur_server_tm + msg.start_tm * 1000;
            }
            award_flag = msg.awd_flag;
            GUIManager.QAPad.UpdateAnswer();
            GUIManager.QAPad.ShowQuestion();
            if (enterGame)
                PlayerManager.Instance.mission.RefreshMisTrack(string.Empty);
        }
        else if (msg.subtp == 2)
        {
            // Subtype 2 always overwrites the timer, even with 0, but refreshes the answers only
            // when time is left.
            qaleftTime = msg.start_tm;
            EndTime = NetSocket.Connection.cur_server_tm + msg.start_tm * 1000;
            if (msg.start_tm > 0)
            {
                GUIManager.QAPad.UpdateAnswer();
            }
        }
        else if (msg.subtp == 3)
        {
            // The answer is appended to the list for its answertype. That key has to exist from
            // subtype 1, so it must be 1 or 2.
            msg_answer_list answers = new msg_answer_list();
            answers.id = msg.id;
            answers.flag = msg.flag;
            answers.exp = msg.exp;
            answerdata[(int)msg.answertype].Add(answers);
            // When the type 1 list reaches exactly 20 answers with fewer than 60 percent right,
            // the tracker refreshes. For example, 11 right gives 0.55.
            if (answerdata[1].Count == 20 && ProbOfAnswer(1) < 0.6f)
                PlayerManager.Instance.mission.RefreshMisTrack(string.Empty);
            GUIManager.QAPad.ShowQuestion();
            GUIManager.QAPad.UpdateAnswer();
        }
        else if (msg.subtp == 4)
        {
            // A successful claim sets award_flag to 1. The mission tracker is refreshed whatever
            // res is.
            if (msg.res == 1)
            {
                award_flag = 1;
                GUIManager.QAPad.UpdateAnswer();
                GUIManager.QAPad.UpdateQuestion();                
            }
            PlayerManager.Instance.mission.RefreshMisTrack(string.Empty);
        }
    }

    public float ProbOfAnswer(int type)
    {
        // Counts answers with flag 1 and divides by a fixed 20, not by the list length. For
        // example, 12 right out of 15 answered gives 0.6.
        float correctNum = 0.0f;
        List<msg_answer_list> answerList = answerdata[type];
        for (int i = 0; i < answerList.Count; i++)
        {
            if (answerList[i].flag == 1)
                correctNum++;
        }
        return correctNum / 20.0f;
    }
    public void get_answer_game_init(uint answertype)
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        // Type 57 serves the quiz. Subtypes 1 (init), 2 (start), 3 (answer), 4 (reward) and 5
        // (time reset) are handled by AnswerGameReturn.
        msg.tp = 57;
        msg.subtp = 1;
        msg.answertype = answertype;

        NetworkManager.ClientHandle.Send(msg);


    }
    public void start_answer_game(uint answertype = 2)
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        msg.tp = 57;
        msg.subtp = 2;
        msg.answertype = answertype;

        NetworkManager.ClientHandle.Send(msg);
    }

    public void test_answer_game(uint id, uint flag, uint answertype)
    {
        // A flag of 0 sends nothing.
        if (flag != 0)
        {
            c2s_ply_msg msg = new c2s_ply_msg();

            msg.tp = 57;
            msg.subtp = 3;
            msg.answertype = answertype;

            msg.id = id;
            msg.flag = flag;

            NetworkManager.ClientHandle.Send(msg);
        }

    }

    public void get_answer_game_awd(uint answertype)
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        msg.tp = 57;
        msg.subtp = 4;
        msg.answertype = answertype;

        NetworkManager.ClientHandle.Send(msg);


    }

    public void reset_answer_game_time()
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        msg.tp = 57;
        msg.subtp = 5;

        NetworkManager.ClientHandle.Send(msg);
    }
    #endregion

    #region 巡回相机

    #endregion
    #region 六界棋缘

    public void getRichman(uint subtp, uint cnt = 1, bool isbnd = false)
    {

        //lvl = 43 subtp = 1
        c2s_ply_msg msg = new c2s_ply_msg();
        // Type 43. isbnd and cnt are filled only for subtype 2, and other subtypes send only the
        // subtype.
        msg.tp = 43;
        msg.subtp = subtp;
        if (subtp == 2)
        {
            msg.isbnd = isbnd;
            msg.cnt = cnt;
        }
        NetworkManager.ClientHandle.Send(msg);

    }

    public bool FirstJHQYShowRed
    {
        get
        {
            return firstJHQYShowRed;
        }
        set
        {
            firstJHQYShowRed = value;
        }

    }

    public void S2CRichmanDataBack(s2c_ply_msg msgdata)
    {

        switch (msgdata.subtp)
        {
            // Case 1 builds a new record from the reply, discarding the old one.
            case 1:
                _richmanData = null;
                _richmanData = new rich__man_data();
                _richmanData.cur_gate = msgdata.cur_gate;
                _richmanData.cur_step = msgdata.cur_step;
                _richmanData.mov_to_step = msgdata.mov_to_step;
                _richmanData.next_throw_tm = msgdata.next_throw_tm;
                _richmanData.bndyb_buy_cnt = msgdata.bndyb_buy_cnt;
                _richmanData.richman_leftcnt = msgdata.richman_leftcnt;
                _richmanData.richmanlog = msgdata.richmanlog;

                GUIManager.PadPlayCraps.S2CRichmanDataBack(_richmanData);
                break;
            case 2:
                {
                    // Both flags are computed before the fields are overwritten. A higher gate
                    // means an item was earned, and a step dropping from above 1 back to 1, for
                    // example 12 to 1, counts as a dice roll.
                    bool hasGetItem = (_richmanData.cur_gate < msgdata.cur_gate);
                    bool diceRoll = (_richmanData.cur_step > 1) && (msgdata.cur_step == 1);

                    _richmanData.cur_gate = msgdata.cur_gate;
                    _richmanData.cur_step = msgdata.cur_step;
                    GUIManager.PadPlayCraps.S2CMoveFinBack(msgdata, hasGetItem, diceRoll);
                }
                break;
            case 3:


                // Cases 3 to 6 each patch one field and notify the pad. They need the record
                // created by case 1.
                _richmanData.mov_to_step = msgdata.mov_to_step;
                GUIManager.PadPlayCraps.S2CRowBack(msgdata);
                break;
            case 4:
                _richmanData.next_throw_tm = msgdata.next_throw_tm;
                GUIManager.PadPlayCraps.S2Cthrow_tm(msgdata);
                break;
            case 5:

                _richmanData.bndyb_buy_cnt = msgdata.bndyb_buy_cnt;
                GUIManager.PadPlayCraps.S2Cbndyb_cnt(msgdata);
                break;
            case 6:
                _richmanData.richman_leftcnt = msgdata.richman_leftcnt;
                GUIManager.PadPlayCraps.S2Cleftcnt(msgdata);
                break;
            case 7:
                break;
        }
        // The red point is set after every subtype, in this order. Gate 4 step 39 turns it off.
        // Remaining tries turn it on. A next throw within 1800 seconds turns it on while
        // firstJHQYShowRed is set. For example, next_throw_tm at now + 1200 turns it on.
        if (_richmanData.cur_gate == 4 && _richmanData.cur_step == 39)
        {
            GUIManager.pad_CopyMap.SetJHQYRedPoint(false);
        }
        else if (_richmanData.richman_leftcnt > 0)
        {
            GUIManager.pad_CopyMap.SetJHQYRedPoint(true);
        }
        else if ((_richmanData.next_throw_tm - (uint)(NetSocket.Connection.cur_server_tm / 1000)) < 1800 && firstJHQYShowRed)
        {
            GUIManager.pad_CopyMap.SetJHQYRedPoint(true);
        }
        else
        {
            GUIManager.pad_CopyMap.SetJHQYRedPoint(false);
        }

    }
    #endregion
    #region 意见反馈
    // subtp = 1 拉取当前调查表
    // subtp = 2 提交问卷结果
    // subtp = 3 仅拉取当前调查进度
    public void GetFeedBackAwardInfo(uint subtp, uint actId = 0, List<msg_ques> result = null)
    {

        c2s_ply_msg msg = new c2s_ply_msg();

        // Type 72. Subtype 2 also carries the survey id and answers, and subtype 3 only the id.
        msg.tp = 72;
        msg.subtp = subtp;

        if (subtp == 1)
        {



        }
        else if (subtp == 2)
        {
            msg.id = actId;
            msg.ques = result;
        }
        else if (subtp == 3)
        {
            msg.id = actId;
        }
        NetworkManager.ClientHandle.Send(msg);

    }

    public curr_feed_back GetCurrFeedBackInfo()
    {
        // With nothing cached, subtype 1 is sent and null is returned until the reply fills the
        // cache.
        if (_currFeedBackInfo == null)
        {
            GetFeedBackAwardInfo(1);

        }

        return _currFeedBackInfo;

    }

    public void GetFeedBackAward(List<msg_ques> data)
    {

        // Nothing is sent unless a survey is cached, because its id is needed.
        if (_currFeedBackInfo != null)
        {
            GetFeedBackAwardInfo(2, _currFeedBackInfo.id, data);
        }
    }

    public void GetPrecent()
    {

        if (_currFeedBackInfo != null)
        {
            GetFeedBackAwardInfo(3, _currFeedBackInfo.id);
        }

    }

    public void S2CFeedBackInfo(s2c_ply_msg msgdata)
    {

        switch (msgdata.subtp)
        {
            case 1:
                // The existing object is reused, with all four fields overwritten. If the survey
                // was already submitted, progress is requested through subtype 3.
                if (_currFeedBackInfo == null)
                    _currFeedBackInfo = new curr_feed_back();

                _currFeedBackInfo.id = msgdata.id;
                _currFeedBackInfo.isgot = msgdata.isgot;
                _currFeedBackInfo.ques = msgdata.ques;
                _currFeedBackInfo.ques_itm = msgdata.ques_itm;

                GUIManager.PadGiftBad.InitQuestions(_currFeedBackInfo);

                //已提交过 问卷 拉取进度
                if (msgdata.isgot)
                {
                    GetFeedBackAwardInfo(3, _currFeedBackInfo.id);
                }


                break;
            case 2:
                // Submitting marks the survey done and asks for progress. The pad is redrawn even
                // when nothing is cached.
                if (_currFeedBackInfo != null)
                {
                    _currFeedBackInfo.isgot = true;
                    GetFeedBackAwardInfo(3, _currFeedBackInfo.id);
                }
                GUIManager.PadGiftBad.InitQuestions(_currFeedBackInfo);
                break;
            case 3:

                // A progress reply replaces only the question data.
                if (_currFeedBackInfo != null)
                {
                    _currFeedBackInfo.ques = msgdata.ques;
                }

                GUIManager.PadGiftBad.InitQuestions(_currFeedBackInfo);
                break;
            case 4:

                // Subtype 4 drops the survey outright. Subtype 5 drops it only when the id
                // matches.
                _currFeedBackInfo = null;


                break;
            case 5:
                if (_currFeedBackInfo != null && _currFeedBackInfo.id == msgdata.id)
                {
                    _currFeedBackInfo = null;
                }
                break;
        }


    }
    #endregion

    #region 宗族系统
    #endregion

    #region 套装数据
    #endregion

    #region 跨服婚礼
    public void UpdataMarryTrans(s2c_ply_msg msg)
    {
        // The flag is used up at once. TransToLovers runs once for each reply that sets
        // need_marry_trans, and the field ends as false.
        _needMarryTrans = msg.need_marry_trans;
        if (_needMarryTrans)
        {
            _needMarryTrans = false;

            GameDataManager.marryData.TransToLovers();
        }
    }

    #endregion

    #region 伤害及排行
    /// <summary>
    /// 伤害及排行
    /// </summary>
    /// <param name="iid"></param>
    public void GetLvlDmgRank(uint iid)
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        // Type 77 has no subtype and carries only the level instance id.
        msg.tp = 77;
        msg.self_level_iid = iid;

        NetworkManager.ClientHandle.Send(msg);

    }
    #endregion

    #region 祭坛导入数据
    #endregion

    #region 运营活动系统
    public void GetAppAct(uint tp)
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        // Type 78. The subtype selects the activity kind that SaveAppActDate stores.
        msg.tp = 78;
        msg.subtp = tp;

        NetworkManager.ClientHandle.Send(msg);

    }

    public void GetAllApp()
    {

        // Sends seven requests, for subtypes 1 to 6 and 8.
        for (uint id = 1; id <= 8; id++)
        {
            if (id == 7)//特殊物品回馈单独拉取
                continue;
            GetAppAct(id);
        }
    }
    public List<msg_app_act> GetCbAppActData()
    {
        return _app_Cbact_data;
    }

    public List<msg_app_act> GetAppActData()
    {
        return _app_act_data;
    }

    public List<msg_app_act> GetDoubleExpData()
    {
        return _doubleEXP_data;
    }
    public List<msg_app_act> GetDrapTimeData()
    {
        return _DrapTime_data;
    }
    public List<msg_app_act> GetaddProbability()
    {
        return _add_probability_data;
    }
    public List<msg_app_act> GetChargeback()
    {
        return _app_chargeback_data;
    }

    public List<msg_app_act> GetSpecialControlTime()
    {
        return _app_special_data;
    }
    public List<msg_app_act> GetCloakEvo()
    {
        return _app_cloakEvo_data;
    }
    public bool IsAddCloakEvoRate()
    {
        // Times are in seconds. Only the first entry's window is checked, starttm <= now < endtm.
        // For example, starttm 1000, endtm 2000 and now 2000 give false.
        long time = NetSocket.Connection.cur_server_tm / 1000;
        if (_app_cloakEvo_data != null && _app_cloakEvo_data.Count > 0 && _app_cloakEvo_data[0].starttm <= time && time < _app_cloakEvo_data[0].endtm)
            return true;
        return false;
    }
    /// <summary>
    /// 保存运营活动
    /// </summary>
    /// <param name="msg"></param>
    public void SaveAppActDate(s2c_ply_msg msg)
    {
        // The whole reply is ignored when FestivalPanel is null. Subtypes 1 and 2 also push their
        // lists to the festival and combined-activity panels.
        if (GUIManager.FestivalPanel != null && msg != null)
        {
            if (msg.subtp == 1)
            {
                _app_act_data = msg.app_act_data;
                GUIManager.FestivalPanel.SetFesOpenStatusValue(msg.app_act_data);
            }
            else if (msg.subtp == 2)
            {
                _app_Cbact_data = msg.hf_act_data;
                GUIManager.CbActPanel.SetFesOpenStatusValue(msg.hf_act_data);
            }
            else if (msg.subtp == 3)
            {
                _doubleEXP_data = msg.doubleexp;
            }
            else if (msg.subtp == 4)
            {
                _DrapTime_data = msg.dropitm;
            }
            else if (msg.subtp == 5)
            {
                _add_probability_data = msg.add_probability;
            }
            else if (msg.subtp == 6)
            {
                _app_chargeback_data = msg.app_chargeback_data;
            }
            else if (msg.subtp == 7)
            {
                _app_cloakEvo_data = msg.app_cloak_evo;
            }
            else if (msg.subtp == 8)
            {
                _app_special_data = msg.app_special;
            }
        }
    }

    #endregion


  
    #region 爵位突破
    /// <summary>
    /// 获取订单爵位突破数据
    /// </summary>
    public List<msg_nob_break> Nobility_break
    {
        get
        {
            return nobility_break;
        }
    }

    /// <summary>
    /// 获取哪一个 爵位板块解锁
    /// </summary>
    public uint Nobility_break_lvl
    {
        get
        {
            return nobility_break_lvl;
        }
    }

    /// <summary>
    /// lvl=64 subtp=1 拉取爵位 突破信息
    /// </summary>
    /// <param name="subtp"></param>
    /// <param name="nobtp"></param>
    public void GetCurNobilityInfo(uint subtp, int nobtp = 0)
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        // Type 64. nobtp is filled only when positive.
        msg.tp = 64;
        msg.subtp = subtp;
        if (nobtp > 0)
        {
            msg.nobtp = (uint)nobtp;
        }
        NetworkManager.ClientHandle.Send(msg);

    }

    public void SetBrokenNobility(s2c_ply_msg msg)
    {

        // Subtype 1 stores the list, which may be null. The level comes from the first entry and
        // keeps its old value when the list is null or empty.
        if (msg.subtp == 1)
        {

            if (msg.nob_break != null && msg.nob_break.Count > 0)
            {
                nobility_break_lvl = msg.nob_break[0].lvl;
            }
            nobility_break = msg.nob_break;

        }
        else if (msg.subtp == 2)
        {

            // All three values at zero mean the attempt failed. A failure tip is shown and the
            // method returns early, skipping the success tip.
            if (msg.lvl == 0 && msg.exp == 0 && msg.nobtp == 0)
            {
                GUIManager.WuxunPanel.reFreshBroken();
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("nobility_break", "lvlFail"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                GUIManager.WuxunPanel.CheckRedPoint();
                return;

            }
            else
            {
                if (nobility_break != null)
                {
                    // An empty list gets five zeroed entries for nobtp 1 to 5, so the loop below
                    // can find msg.nobtp. A null list leaves nothing to update.
                    if (nobility_break.Count == 0)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            msg_nob_break info = new msg_nob_break();
                            info.nobtp = (uint)(i + 1);
                            info.lvl = 0;
                            info.exp = 0;
                            nobility_break.Add(info);
                        }
                    }
                    // Only the first entry with a matching nobtp is updated. For example, nobtp 3
                    // hits index 2 of a freshly seeded list.
                    for (int i = 0; i < nobility_break.Count; i++)
                    {
                        if (nobility_break[i].nobtp == msg.nobtp)
                        {
                            nobility_break[i].lvl = (uint)msg.lvl;
                            nobility_break[i].exp = (uint)msg.exp;
                            break;
                        }
                    }
                }
            }

            // The success tip and the refresh run even when the list was null.
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("nobility_break", "lvlSuccess"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            GUIManager.WuxunPanel.reFreshBroken();

        }
        else if (msg.subtp == 3)
        {//推广时


            // Subtype 3 takes the level from the first entry, or 0 without entries. The list then
            // becomes the message's list, and the head title is redrawn.
            if ((msg.nob_break != null) && (msg.nob_break.Count > 0))
            {
                nobility_break_lvl = msg.nob_break[0].lvl;
            }
            else
            {
                nobility_break_lvl = 0;
                if (nobility_break != null && nobility_break.Count == 0)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        msg_nob_break info = new msg_nob_break();
                        info.nobtp = (uint)(i + 1);
                        info.lvl = 0;
                        info.exp = 0;
                        nobility_break.Add(info);
                    }
                }
            }
            nobility_break = msg.nob_break;
            setHeadWuxun(nobility_break_lvl);
            GUIManager.WuxunPanel.reFreshBroken();
        }
        // The red point is checked for every subtype except the failed subtype 2, which checks it
        // before returning.
        GUIManager.WuxunPanel.CheckRedPoint();
    }

    private void setHeadWuxun(uint lvl)
    {
        // A level of 0 leaves the head display alone. Otherwise the same remove-then-set order as
        // in OnUpgradeNobRes is used.
        if (lvl > 0)
        {
            PlayerManager.Instance.RemoveNobParticle(PlayController.Instance, PlayerManager.characterInfo.noblv, PlayerManager.characterInfo.camp);

            if (PlayerManager.Instance != null && PlayController.Instance != null)
                PlayerManager.Instance.SetnNobName(PlayController.Instance, (int)PlayerManager.characterInfo.noblv + (int)GameDataManager.playerFunData.nobility_break_lvl * 5, (int)PlayerManager.characterInfo.camp, PlayerManager.characterInfo.nobshow);
            GUIManager.MainGUIPanel.playerskilluse.InitialAngrySKill();
        }
    }

    public void SetBrokenNobilityByJoinWorldMsg(s2c_join_world_res msg)
    {
        // A null list keeps the current state. An empty list is stored, but the old level is kept.
        if (msg.nob_break != null)
        {
            nobility_break = msg.nob_break;
            if (msg.nob_break.Count > 0)
            {
                nobility_break_lvl = msg.nob_break[0].lvl;
            }
        }
    }
    /// <summary>
    /// 是否突破到泰坦
    /// </summary>
    /// <returns></returns>
    public bool TaitanIsBroken()
    {
        // Needs nobility level 40 or more and at least one break-through level.
        return (PlayerManager.characterInfo.noblv >= 40 && GameDataManager.playerFunData.Nobility_break_lvl >= 1);
    }
    #endregion

    #region 充值连充活动
    public void GetActData(uint sutp, uint ltpid = 0)
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        // Type 90. ltpid is filled only when positive. getNeedShowGift sends subtype 2.
        msg.tp = 90;
        msg.subtp = sutp;
        if (ltpid > 0)
        {
            msg.ltpid = ltpid;
        }


        NetworkManager.ClientHandle.Send(msg);

    }

    #endregion

    #region 神工打造及活动
    /// <summary>
    /// 获取显示神工打造
    /// </summary>
    /// <param name="shop_act"></param>
    public void getNeedShowGift(msg_php_shopping_act shop_act = null)
    {
        // A non-null argument replaces the cached act. The first call then only asks for shopping
        // and activity data and returns, so drawing starts from the second call.
        if (shop_act != null)
        {
            Shop_acts = shop_act;
        }

        if (Shop_acts == null) return;

        if (firstGetGIfgMsg)
        {
            GameDataManager.newActivityData.GetShoppingData(Shop_acts.id);
            GameDataManager.playerFunData.GetActData(2);
            firstGetGIfgMsg = false;
            return;
        }

        List<msg_php_itm_arr> step2_itemarr = Shop_acts.itm;
        // The groups are sorted by idx in place, so Shop_acts.itm keeps the new order.
        step2_itemarr.Sort(delegate (msg_php_itm_arr Small, msg_php_itm_arr Big)
        {
            return Small.idx.CompareTo(Big.idx);
        });
        List<msg_php_itm> items = getGiftItems(step2_itemarr, Shop_acts.id);
        long curtm = NetSocket.Connection.cur_server_tm / 1000;
        // Each group gives at most one item. A smaller count means some group had nothing for this
        // role; the error is logged and drawing goes on.
        if (step2_itemarr.Count != items.Count)
        {
            Debug.LogError("FestivalActive ShopAct  Count Error");
        }
        GUIManager.FestivalPanel.InitContent7(items);
        // Remaining time is te minus now in seconds. For example, te 5000 and now 4000 give 1000.
        GUIManager.FestivalPanel.SetFestivalOverTime(ActiveData.ACT_SHOP, (int)(Shop_acts.tmchk.te - curtm));
    }
    /// <summary>
    /// 获取神工打造指定0 神工 1 商城中的打折物品
    /// </summary>
    /// <param name="arrs"></param>
    /// <param name="racid"></param>
    private List<msg_php_itm> getGiftItems(List<msg_php_itm_arr> arrs, uint racid)
    {

        List<msg_php_itm> items = new List<msg_php_itm>();
        RoleInfo role = PlayerManager.characterInfo;
        // For each group, the first entry that passes checkSelfAtt is stamped with racid and
        // taken. Null groups and groups with no match add nothing.
        for (int i = 0; i < arrs.Count; i++)
        {
            msg_php_itm_arr itm_arr = arrs[i];
            if (itm_arr != null && itm_arr.arr != null)
            {
                for (int j = 0; j < itm_arr.arr.Count; j++)
                {
                    if (checkSelfAtt(itm_arr.arr[j], role))
                    {
                        itm_arr.arr[j].racid = racid;
                        items.Add(itm_arr.arr[j]);
                        break;
                    }
                }
            }
        }
        return items;
    }

    #endregion

    #region 通用产品
    /// <summary>
    /// 通用产品显示结构设置
    /// </summary>
    /// <param name="landing_act"></param>
    public void getNeedShowLandingActItem(List<msg_php_landing_act> landing_act)
    {
        List<msg_php_landing_act> item_list = new List<msg_php_landing_act>();
        // A null list changes nothing.
        if (landing_act == null) return;
        // Acts are sorted by start time in place. After sorting, the first act supplies start_time
        // and end_time.
        landing_act.Sort(delegate (msg_php_landing_act small, msg_php_landing_act big)
        {
            return small.tmchk.tb.CompareTo(big.tmchk.tb);
        });
        GameDataManager.activityData.AddAwdActData(landing_act);
        uint start_time = landing_act[0].tmchk.tb;
        uint end_time = landing_act[0].tmchk.te;
        get_show_landing_act(landing_act, start_time);
        List<int> btnState = getBtnState(landing_act);
        long curtm = GameDataManager.lguiNewKfActivityData.getServerTime();
        // The panel is updated only while it is showing, though LandingActIds and the red table
        // are updated anyway.
        if (btnState != null && GUIManager.FestivalPanel.IsShow())
        {
            GUIManager.FestivalPanel.SetFestivalOverTime(ActiveData.ACT_NORMAL_LoginActivitys, (int)(end_time - curtm));
            GUIManager.FestivalPanel.InitFestivalContent(btnState, null, null, 0, null, null, landing_act);
        }
    }
    /// <summary>
    /// 通用btn 数据获取
    /// </summary>
    /// <param name="landing_act"></param>
    private List<int> getBtnState(List<msg_php_landing_act> landing_act)
    {
        // Any state of 1, meaning claimable, sets the red table to 1. Otherwise it is set to 0.
        List<int> showState = GetContinueLoginData(landing_act);
        bool hasNotGetYet = false;
        if (showState != null)
        {
            for (int i = 0; i < showState.Count; i++)
            {
                if (showState[i] == 1)
                {
                    hasNotGetYet = true;
                }
            }
        }

        GUIManager.FestivalPanel.SetRedTable(ActiveData.ACT_NORMAL_LoginActivitys, !hasNotGetYet ? 0 : 1);
        return showState;
    }


    public List<int> GetContinueLoginData(List<msg_php_landing_act> landing_act)
    {
        // Returns one state per act, in list order.
        if (landing_act == null) return null;
        List <int> state = new List<int>();
        for (int i = 0; i < landing_act.Count; i++)
        {
            state.Add(getBtnStateByPhp(landing_act[i]));
        }
        return state;
    }

    protected int getBtnStateByPhp(msg_php_landing_act act)
    {
        // awdact is read without a null check, so every act id needs award info in
        // newActivityData.
        awdacts awdact = GameDataManager.newActivityData.GetAwdActInfo(act.id);
        awdacts tarAct = GameDataManager.newActivityData.GetTargetactInfo(act.id);
        List<msg_php_target> target = act.target;
        bool open_act = false;
        // An act is open only with a target list, inside its time window, and when every target's
        // attchk passes.
        if (target != null)
        {
            open_act = checkTime(act.tmchk.tb, act.tmchk.te);
            if (open_act)
            {
                for (int i = 0; i < target.Count; i++)
                {
                    if (!checkAllCondition(target[i].attchk))
                    {
                        open_act = false;
                        break;
                    }
                }
            }
        }
        // 0 means not open, 1 claimable and 2 already claimed. Claimed also needs the act to be
        // open, so a claimed but closed act shows 0.
        int showState = 0;
        if ((awdact.tar != null && awdact.tar[0].selfgot) && open_act != false) //已领取 
        {
            showState = 2;
        }
        else if (open_act) //可领取 
        {
            showState = 1;
        }
        return showState;
    }

    public bool checkAllCondition(List<msg_php_attchk> attchks)
    {
        // An empty list returns false because open_act starts false. Otherwise the first failing
        // check stops the loop. checkAwdCondition treats an empty list the other way.
        bool open_act = false;
        for (int i = 0; i < attchks.Count; i++)
        {
            open_act = checks.attchk(PlayerManager.characterInfo, attchks[i]);
            if (!open_act)
            {
                break;
            }
        }
        return open_act;
    }
    public bool checkTime(uint tb, uint te)
    {
        // True only when the act has started and is not over.
        bool overTime = false;
        bool startTime = false;
        overTime = IsActOver(te);
        startTime = IsActStart(tb);
        if (!overTime)
        {
            if (startTime)
                return true;
        }
        return false;
    }
    public bool IsActStart(uint startTime)
    {
        long curtm = NetSocket.Connection.cur_server_tm / 1000;
        bool actStart = true;            //是否开启
        // A start time of 0 counts as not started. Otherwise it must be strictly before now, so
        // start 1000 at now 1000 gives false.
        if (startTime != 0)
            return actStart && (startTime < curtm);
        else
            return false;
    }

    public bool IsActOver(uint endTime)
    {
        long curtm = NetSocket.Connection.cur_server_tm / 1000;
        bool actOver = true;            //是否过期
        // An end time of 0 never expires. Otherwise now must be strictly later, so end 1000 at now
        // 1000 is not over.
        if (endTime != 0)
            return actOver && (curtm > endTime);
        else
            return false;
    }

    private void get_show_landing_act(List<msg_php_landing_act> landing_act, uint start_tm)
    {
        // The map is rebuilt. Act ids must be unique because Dictionary.Add throws on a repeated
        // key.
        LandingActIds.Clear();
        for (int i = 0; i < landing_act.Count; i++)
        {
            msg_php_landing_act cur_act = landing_act[i];
            // Day number relative to the first act's start, worked out by UIUtility.GetShowActDay.
            cur_act.day = (uint)UIUtility.GetShowActDay(cur_act.tmchk.tb, start_tm);
            // can_get uses the first target's conditions. A null or empty list counts as met.
            cur_act.can_get = checkAwdCondition(cur_act.target[0].attchk) ? true : false;

            cur_act.show_itm = get_show_itm(cur_act);
            LandingActIds.Add(cur_act.id, cur_act);
            // flush_normal_act runs only during the first call, because first is cleared after the
            // loop.
            if (first)
                GameDataManager.newActivityData.flush_normal_act(cur_act.id);

        }
        first = false;
    }


    private List<msg_php_itm> get_show_itm(msg_php_landing_act cur_act)
    {
        List<msg_php_itm> itms = new List<msg_php_itm>();
        // Every award of the first target whose conditions pass adds all of its items. awdid is
        // overwritten each time, so the last passing award's id remains.
        for (int i = 0; i < cur_act.target[0].awd.Count; i++)
        {
            msg_php_awdact_awd cur_awd = cur_act.target[0].awd[i];
            bool can_show_act = checkAwdCondition(cur_awd.attchk);
            if (can_show_act)
            {
                cur_act.awdid = cur_awd.awdid;
                for (int j = 0; j < cur_awd.itm.Count; j++)
                {
                    itms.Add(cur_awd.itm[j]);
                }
            }
        }
        return itms;
    }

    private bool checkAwdCondition(List<msg_php_attchk> cur_awd)
    {
        bool yes = false;
        // A null or empty list passes. Otherwise the first failing check returns false.
        if (cur_awd == null || cur_awd.Count <= 0) return true;
        for (int j = 0; j < cur_awd.Count; j++)
        {
            yes = checks.attchk(PlayerManager.characterInfo, cur_awd[j]);
            if (!yes)
            {
                break;
            }
        }
        return yes;
    }

    private bool checkSelfAtt(msg_php_itm itm, RoleInfo info)
    {
        // Sex, camp and career are each compared only when above -9999999, and any mismatch fails.
        // For example, unset sex with item camp 1 against player camp 2 gives false. A null item
        // also fails.
        int error = 0;
        if (itm != null)
        {
            if (itm.sex > -9999999)
            {
                if (info.sex != itm.sex) error--;
            }
            if (itm.camp > -9999999)
            {
                if (info.camp != itm.camp) error--;
            }
            if (itm.carr > -9999999)
            {
                if (info.carr != itm.carr) error--;
            }
            return error >= 0;
        }
        return false;
    }
    #endregion




    #region 七神
    public int GetGodWingAvaid(int grade)
    {



        // Returns the avatar id for that grade from the pad's wing data, or 0 when the grade is
        // absent.
        var view = GUIManager.GodFeatherPad.GodWing.GetAllWingData();
        if (view.ContainsKey(grade))
        {
            return view[grade].avatarid;
        }
        else
        {
            return 0;
        }

    }


    //神羽
    public void RefreshMyWingData(s2c_ply_msg msg)
    {

        // Wing replies answer type 91. Subtype 1 copies exp, line_lvl and line onto the player's
        // wing_info in place.
        if (msg.subtp == 1)
        {
            //升级返回
            msg_wing_info info = PlayerManager.characterInfo.wing_info;
            info.exp = (uint)msg.exp;
            info.line_lvl = msg.line_lvl;
            info.line = msg.line;
            GUIManager.GodFeatherPad.RefreshMyWingData((int)FeatherType.WingType, info);

        }
        else if (msg.subtp == 2)
        {
            //    祝福返回
            msg_wing_info info = PlayerManager.characterInfo.wing_info;
            // An exp above -9999999 means a level change, so all fields are copied. Otherwise only
            // lucky changed, and the gain is computed before the overwrite for the tip, for
            // example 30 to 45 shows 15.
            if (msg.exp > -9999999)
            {
                info.exp = (uint)msg.exp;
                info.line_lvl = msg.line_lvl;
                info.line = msg.line;
                info.lucky = msg.lucky;
            }
            else
            {
                info = PlayerManager.characterInfo.wing_info;
                uint lucky = msg.lucky - info.lucky;
                info.lucky = msg.lucky;
                string content = DebugTrace.Printf(SystemManager.database.GetLanguagePark("wing", "hint_15"), new string[1] { lucky.ToString() });
                UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }

            GUIManager.GodFeatherPad.RefreshMyWingData((int)FeatherType.WingType, info);

        }
        else if (msg.subtp == 3)
        {
            //    请求装备神羽状态返回
            if (msg.wear_id > 0)
            {
                msg_wing_info info;
                if (msg.iid == PlayerManager.characterInfo.iid)
                {
                    info = PlayerManager.characterInfo.wing_info;
                    info.wear_id = msg.wear_id;
                    info.wear_flag = msg.wear_flag;
                    GUIManager.GodFeatherPad.SetTakeonBtn((int)FeatherType.WingType, msg.wear_id, msg.wear_flag);
                    PlayerManager.characterInfo.SetMaigcMod(msg.iid, info, (int)FeatherType.WingType);
                }
                else
                {
                    info = new msg_wing_info();
                    info.wear_id = msg.wear_id;
                    info.wear_flag = msg.wear_flag;

                    PlayerManager.Instance.ChangeMaigcWeaponAndWing(msg.iid, info.wear_flag != 0, info.wear_id);
                }
            }

        }
        else if (msg.subtp == 4)
        {
            //    代替元宝使用返回
            PlayerManager.characterInfo.wing_info.auto = msg.auto;
            // The toggle shows whether auto is nonzero.
            GUIManager.GodFeatherPad.SetInsteadYbTog((int)FeatherType.WingType, PlayerManager.characterInfo.wing_info.auto != 0);
        }
        else if (msg.subtp == 5 && msg.res == 1)
        {
            // Shown only for res 1, with need_yb filled into the language text.
            string content = DebugTrace.Printf(SystemManager.database.GetLanguagePark("wing", "hint_14"), new string[1] { msg.need_yb.ToString() });
            UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }


    /// <summary>
    /// 神羽请求升级
    /// </summary>
    public void UpWing(uint subtp, int costtp = 0, uint auto = 0)
    {
        

        // Type 91. cost_tp and auto are filled only when positive.
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 91;
        msg.subtp = subtp;
        if (costtp > 0)
            msg.cost_tp = costtp;
        if (auto > 0)
            msg.auto = auto;

        NetworkManager.ClientHandle.Send(msg);
       
    }

    /// <summary>
    /// 神羽穿戴，flag神羽是否穿戴状态 1穿戴 0未穿戴
    /// takeon：0  takeoff:1
    /// </summary>
    public void WearWing(uint wear_id, uint flag)
    {

        c2s_ply_msg msg = new c2s_ply_msg();
        // Type 91 subtype 3 carries the wing to wear and its flag. The reply lands in subtype 3 of
        // RefreshMyWingData.
        msg.tp = 91;
        msg.subtp = 3;
        msg.wear_id = wear_id;
        msg.wear_flag = flag;
        NetworkManager.ClientHandle.Send(msg);
    }

    //神兵
    public void RefreshMyMagicData(s2c_ply_msg msg)
    {

        // Same flow as RefreshMyWingData, but on magic_info with MagicType. The requests use type
        // 92.
        if (msg.subtp == 1)
        {
            //升级返回
            msg_wing_info info = PlayerManager.characterInfo.magic_info;
            info.exp = (uint)msg.exp;
            info.line_lvl = msg.line_lvl;
            info.line = msg.line;
            GUIManager.GodFeatherPad.RefreshMyWingData((int)FeatherType.MagicType, info);

        }
        else if (msg.subtp == 2)
        {
            //祝福返回
            msg_wing_info info = PlayerManager.characterInfo.magic_info;
            if (msg.exp > -9999999)
            {
                info.exp = (uint)msg.exp;
                info.line_lvl = msg.line_lvl;
                info.line = msg.line;
                info.lucky = msg.lucky;
            }
            else
            {
                info = PlayerManager.characterInfo.magic_info;
                uint lucky = msg.lucky - info.lucky;
                info.lucky = msg.lucky;
                string content = DebugTrace.Printf(SystemManager.database.GetLanguagePark("wing", "hint_15"), new string[1] { lucky.ToString() });
                UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }

            GUIManager.GodFeatherPad.RefreshMyWingData((int)FeatherType.MagicType, info);

        }
        else if (msg.subtp == 3)
        {
            //请求装备神羽状态返回
            if (msg.wear_id > 0)
            {
                bool isShow = msg.wear_flag != 0;
                msg_wing_info info;
                if (msg.iid == PlayerManager.characterInfo.iid)
                {
                    info = PlayerManager.characterInfo.magic_info;
                    info.wear_id = msg.wear_id;
                    info.wear_flag = msg.wear_flag;
                    GUIManager.GodFeatherPad.SetTakeonBtn((int)FeatherType.MagicType, msg.wear_id, msg.wear_flag);
                    PlayerManager.characterInfo.SetMaigcMod(msg.iid, info, (int)FeatherType.MagicType);
                }
                else
                {
                    info = new msg_wing_info();
                    info.wear_id = msg.wear_id;
                    info.wear_flag = msg.wear_flag;

                    PlayerManager.Instance.ChangeMaigcWeaponAndWing(msg.iid, info.wear_flag != 0, info.wear_id);
                }
            }
        }
        else if (msg.subtp == 4)
        {
            //代替元宝使用返回
            PlayerManager.characterInfo.magic_info.auto = msg.auto;
            GUIManager.GodFeatherPad.SetInsteadYbTog((int)FeatherType.MagicType, PlayerManager.characterInfo.magic_info.auto != 0);
        }
        else if (msg.subtp == 5 && msg.res == 1)
        {
            string content = DebugTrace.Printf(SystemManager.database.GetLanguagePark("wing", "hint_14"), new string[1] { msg.need_yb.ToString() });
            UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }

    }

    /// <summary>
    /// 神兵穿戴
    /// </summary>
    public void WearWeapon(uint wear_id, uint flag)
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        // Type 92 subtype 3 is the weapon counterpart of WearWing.
        msg.tp = 92;
        msg.subtp = 3;
        msg.wear_id = wear_id;
        msg.wear_flag = flag;
        NetworkManager.ClientHandle.Send(msg);
    }
    public void UpWeapon(uint subtp, int costtp = 0, uint auto = 0)
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        // Type 92. cost_tp and auto are filled only when positive.
        msg.tp = 92;
        msg.subtp = subtp;
        if (costtp > 0)
            msg.cost_tp = costtp;
        if (auto > 0)
            msg.auto = auto;

        NetworkManager.ClientHandle.Send(msg);
    }
    /// <summary>
    /// 守护
    /// </summary>

    public void UpGuard(uint subtp, int costtp = 0, uint auto = 0)
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        // Type 93 serves the guard. cost_tp and auto are filled only when positive.
        msg.tp = 93;
        msg.subtp = subtp;
        if (costtp > 0)
            msg.cost_tp = costtp;
        if (auto > 0)
            msg.auto = auto;

        NetworkManager.ClientHandle.Send(msg);
    }

    public void RefreshMyGuardData(s2c_ply_msg msg)
    {

        if (msg.subtp == 1)
        {
            //升级返回
            msg_wing_info info = PlayerManager.characterInfo.guard_info;
            // Before the new line applies, the current state particle is removed. Its id is the
            // second '_' part of the language text under key "eff_<line>_<line_lvl>", for example
            // "eff_2_3", and that part must parse as an integer. This happens only when both
            // values are at least 1.
            if (info.line_lvl >= 1 && info.line >= 1)
            {
                string upeff = SystemManager.database.GetLanguagePark("Guard_name", "eff_" + info.line + "_" + info.line_lvl);
                string[] sArray = upeff.Split('_');
                SkillManager.RemoveStateParticle(System.Convert.ToInt32(sArray[1]), PlayerManager.characterInfo.iid);

            }
            info.exp = (uint)msg.exp;
            info.line_lvl = msg.line_lvl;
            info.line = msg.line;
            GUIManager.GodFeatherPad.RefreshMyWingData((int)FeatherType.GuardType, info);
            // The new particle is attached after the fields are updated, so it uses the new line
            // and level.
            PlayerManager.Instance.SetGuardParticle(PlayerManager.characterInfo.iid, info.line, info.line_lvl);

        }
        else if (msg.subtp == 2)
        {
            //祝福返回
            msg_wing_info info = PlayerManager.characterInfo.guard_info;
            // Same update rule as the wing blessing, but a gain in lucky alone shows no tip.
            if (msg.exp > -9999999)
            {
                info.exp = (uint)msg.exp;
                info.line_lvl = msg.line_lvl;
                info.line = msg.line;
                info.lucky = msg.lucky;
            }
            else
            {
                info = PlayerManager.characterInfo.guard_info;
                info.lucky = msg.lucky;
            }

            GUIManager.GodFeatherPad.RefreshMyWingData((int)FeatherType.GuardType, info);

        }
        else if (msg.subtp == 4)
        {
            //    代替元宝使用返回
            PlayerManager.characterInfo.guard_info.auto = msg.auto;
            GUIManager.GodFeatherPad.SetInsteadYbTog((int)FeatherType.GuardType, PlayerManager.characterInfo.guard_info.auto != 0);
        }
        else if (msg.subtp == 5 && msg.res == 1)
        {
            string content = DebugTrace.Printf(SystemManager.database.GetLanguagePark("wing", "hint_14"), new string[1] { msg.need_yb.ToString() });
            UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }

    }
    #endregion

    #region 升华系统


    public void SendGmSevenTarget(uint subtp, uint lstp)
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        // Type 79 subtype 3 with lstp.
        msg.tp = 79;
        msg.subtp = 3;
        msg.lstp = lstp;
        NetworkManager.ClientHandle.Send(msg);
    }


    public void GetSevenTargetData(uint subtp, uint lstp = 0, uint opregtm = 0, uint idx = 0, uint gearIdx = 0, uint cnt = 1)
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        // Type 79. lstp, opregtm and idx are filled only when positive, while gear_idx and cnt are
        // always sent.
        msg.tp = 79;
        msg.subtp = subtp;
        if (lstp > 0)
        {
            msg.lstp = lstp;
        }
        if (opregtm > 0)
        {
            msg.opregtm = opregtm;
        }
        if (idx > 0)
        {
            msg.idx = idx;
        }
        msg.gear_idx = gearIdx;
        msg.cnt = cnt;

        NetworkManager.ClientHandle.Send(msg);

    }

    public void GetSevenDayTargetData(uint subtp, uint tartp, string par, uint equal, int day = -1)
    {
        c2s_ply_msg msg = new c2s_ply_msg();

        msg.tp = 79;
        msg.subtp = subtp;
        msg.target_tp = tartp;
        msg.par = par;
        msg.equal = equal;
        // day is sent only when 0 or more, so the default -1 leaves it out.
        if (day > -1)
            msg.day = day;

        NetworkManager.ClientHandle.Send(msg);
    }

    public void RefreshSevenTargetData(s2c_ply_msg msg)
    {
        // Subtype 1 brings the configuration. Goal lists are filtered to the current half, and the
        // login awards are sorted by opening day before becoming the per-day dictionary.
        if (msg.subtp == 1)
        {
            LoginData curloginData = new LoginData();
            curloginData.opregtm = msg.opregtm;
            curloginData.clregtm = msg.clregtm;
            if (msg.ugoal != null)
            {
                curloginData.ugoal = DivideGoalByDay(msg.ugoal);
            }

            if (msg.goal != null)
            {
                curloginData.goal = DivideGoalByDay(msg.goal);
            }

            if (msg.loginawd != null)
            {
                var loginList = msg.loginawd;
                SortByDay(loginList);
                curloginData.allDayData = GetLoginAllData(loginList, curloginData.opregtm);
            }

            setSevenData(curloginData);

        }
        else if (msg.subtp == 2)
        {
            // Subtype 2 brings progress. It is stored before SendLoginDayMsg, which reads
            // LoginDataRes, and then the main icon is set.
            LoginDataRes LoginDataRes = new LoginDataRes();
            LoginDataRes.loginawd = DivideAwdResByDay(msg.seven_loginawd);
            LoginDataRes.loginawd_goal = DivideGoalResByDay(msg.seven_loginawd_goal);
            setSevenData(LoginDataRes);
            SendLoginDayMsg();
            SetAppIcon();
        }

        else if (msg.subtp == 4)
        {//已领取天数每日奖励
            // Finds the single-day entry, where opregtm equals clregtm, for msg.opregtm and
            // updates its flag. allDayData must have that day as a key.
            if (AllTargetDatas != null)
            {
                for (int i = 0; i < AllTargetDatas.LoginDataRes.loginawd.day.Count; i++)
                {
                    msg_seven_day_res day = AllTargetDatas.LoginDataRes.loginawd.day[i];
                    if (day.opregtm == day.clregtm && day.clregtm == msg.opregtm)
                    {
                        day.flag = msg.flag;
                        GUIManager.Pad_SevenTarget.RefreshDayLoginAwd(msg.opregtm, AllTargetDatas.LoginData.allDayData[msg.opregtm][0], AllTargetDatas.LoginDataRes.loginawd);
                        break;
                    }
                }
            }
        }
        else if (msg.subtp == 5)
        {//已领取目标奖励
            // ltarid is read as tp_equal_par, and a par of "0" means empty. For example, "3_10_0"
            // gives tp 3, equal 10 and par "". The first result matching all three, with its par
            // cut at '_', is updated, and the method returns.
            string ltarid = msg.ltarid;
            uint flag = msg.flag;
            string[] strs = ltarid.split("_");
            uint tp = Convert.ToUInt32(strs[0]);
            uint equal = Convert.ToUInt32(strs[1]);
            string par = strs[2] == "0" ? string.Empty : strs[2];
            if (AllTargetDatas != null)
            {
                for (int i = 0; i < AllTargetDatas.LoginDataRes.loginawd.target.Count; i++)
                {
                    msg_seven_target target = AllTargetDatas.LoginDataRes.loginawd.target[i];
                    for (int j = 0; j < target.res.Count; j++)
                    {
                        if (target.res[j].tp == tp && target.res[j].equal == equal && target.res[j].par.split("_")[0] == par)
                        {

                            target.res[j].flag = flag;
                            GUIManager.Pad_SevenTarget.RefreshTargetAwd(AllTargetDatas.LoginData.allDayData, AllTargetDatas.LoginDataRes.loginawd, tp, equal, par);
                            return;
                        }
                    }
                }
            }
        }
        else if (msg.subtp == 6)
        {
            if (AllTargetDatas != null)
            {
                // Finds the market for that day and the gear by gear_idx, sets the bought count
                // and returns after the first match.
                for (int i = 0; i < AllTargetDatas.LoginDataRes.loginawd.market.Count; i++)
                {
                    msg_seven_market market = AllTargetDatas.LoginDataRes.loginawd.market[i];
                    if (market.opregtm == msg.opregtm)
                    {
                        for (int j = 0; j < market.gear.Count; j++)
                        {
                            if (market.gear[j].gear_idx == msg.gear_idx)
                            {

                                market.gear[j].buycnt = msg.buycnt;
                                GUIManager.Pad_SevenTarget.RefreshMarkLoginAwd(msg.opregtm, AllTargetDatas.LoginData.allDayData[msg.opregtm][3], AllTargetDatas.LoginDataRes.loginawd, msg.gear_idx);
                                return;
                            }
                        }
                    }
                }
            }
        }
        else if (msg.subtp == 7)
        {
            if (AllTargetDatas != null)
            {
                // Finds the single-day recharge entry for msg.opregtm and the grade by idx, then
                // sets its flag.
                for (int i = 0; i < AllTargetDatas.LoginDataRes.loginawd.recharge.Count; i++)
                {
                    msg_seven_recharge recharge = AllTargetDatas.LoginDataRes.loginawd.recharge[i];
                    if (recharge.opregtm == recharge.clregtm && recharge.clregtm == msg.opregtm)
                    {
                        for (int j = 0; j < recharge.grade.Count; j++)
                        {
                            if (recharge.grade[j].idx == msg.idx)
                            {
                                recharge.grade[j].flag = msg.flag;
                                GUIManager.Pad_SevenTarget.RefreshRechargeLoginAwd(msg.opregtm, AllTargetDatas.LoginData.allDayData[msg.opregtm][0], AllTargetDatas.LoginDataRes.loginawd, (int)msg.idx);
                                return;
                            }
                        }
                    }
                }
            }
        }
        else if (msg.subtp == 8)
        {//当前进度
            // Progress updates every matching result, with no early exit, and redraws once per
            // match.
            List<msg_seven_monInfo> infos = msg.send;
            if (AllTargetDatas != null)
            {
                bool hasRef = false;
                for (int j = 0; j < msg.send.Count; j++)
                {
                    msg_seven_monInfo monInfo = msg.send[j];
                    string ltarid = monInfo.ltarid;
                    string[] strs = ltarid.split("_");
                    uint tp = Convert.ToUInt32(strs[0]);
                    uint equal = Convert.ToUInt32(strs[1]);
                    string par = strs[2] == "0" ? string.Empty : strs[2];

                    for (int i = 0; i < AllTargetDatas.LoginDataRes.loginawd.target.Count; i++)
                    {
                        msg_seven_target target = AllTargetDatas.LoginDataRes.loginawd.target[i];
                        for (int z = 0; z < target.res.Count; z++)
                        {
                            msg_seven_target_res targetRes = target.res[z];
                            if (targetRes.tp == tp && targetRes.equal == equal && targetRes.par.split("_")[0] == par)
                            {
                                targetRes.con = monInfo.con;

                                GUIManager.Pad_SevenTarget.RefreshTargetAwd(AllTargetDatas.LoginData.allDayData, AllTargetDatas.LoginDataRes.loginawd, tp, equal, par);
                            }
                        }
                    }
                }
            }
        }
        else if (msg.subtp == 9)
        {
            if (AllTargetDatas != null)
            {
                // The goal list is searched first. Only when nothing matched there is ugoal
                // searched.
                bool hasM = false;
                for (int i = 0; i < AllTargetDatas.LoginDataRes.loginawd_goal.goal.Count; i++)
                {
                    msg_seven_goal_res goal = AllTargetDatas.LoginDataRes.loginawd_goal.goal[i];
                    if (goal.equal == msg.equal)
                    {
                        goal.flag = msg.flag;
                        GUIManager.Pad_SevenTarget.RefreshGoals();
                        hasM = true;
                        break;
                    }
                }
                if (hasM)
                    return;

                for (int i = 0; i < AllTargetDatas.LoginDataRes.loginawd_goal.ugoal.Count; i++)
                {
                    msg_seven_goal_res goal = AllTargetDatas.LoginDataRes.loginawd_goal.ugoal[i];
                    if (goal.equal == msg.equal)
                    {
                        goal.flag = msg.flag;
                        GUIManager.Pad_SevenTarget.RefreshGoals();
                        break;
                    }
                }
            }
        }
    }


    /// <summary>
    /// 筛选目标栏中指定天数的数据
    /// </summary>
    /// <param name="goals"></param>
    private msg_ugoal DivideGoalByDay(msg_ugoal goals)
    {
        msg_ugoal result = new msg_ugoal();
        result.id = goals.id;
        result.awds = new List<msg_ugoal_awd>();
        // The threshold is 6 while the day index is at most 6, and 13 after. Awards with a later
        // day are kept, so day 3 keeps day 7 and on, and day 9 keeps day 14 and on.
        var dayIndex = GetCurDayIndex() <= 6 ? 6 : 13;
        for (int i = 0; i < goals.awds.Count; i++)
        {
            if (goals.awds[i].day > dayIndex)
            {
                result.awds.Add(goals.awds[i]);
            }
        }
        return result;
    }
    private List<msg_seven_goal_res> DivideGoalListResByDay(List<msg_seven_goal_res> goals)
    {
        List<msg_seven_goal_res> result = new List<msg_seven_goal_res>();
        // Same threshold rule as DivideGoalByDay, applied to result lists.
        var dayIndex = GetCurDayIndex() <= 6 ? 6 : 13;
        for (int i = 0; i < goals.Count; i++)
        {
            if (goals[i].day > dayIndex)
            {
                result.Add(goals[i]);
            }
        }
        return result;
    }
    private msg_seven_loginawd DivideAwdResByDay(msg_seven_loginawd awds)
    {
        // Targets are kept only when tm.clregtm equals the threshold, 6 or 13. The day, market and
        // recharge lists are copied by reference.
        var dayIndex = GetCurDayIndex() <= 6 ? 6 : 13;
        msg_seven_loginawd _msg_seven_loginawd = new msg_seven_loginawd();

        _msg_seven_loginawd.clregtm = awds.clregtm;
        _msg_seven_loginawd.opregtm = awds.opregtm;
        List<msg_seven_target> _msg_seven_target = new List<msg_seven_target>();
        for (int i = 0; i < awds.target.Count; i++)
        {
            uint tm = awds.target[i].tm.clregtm;
            if (tm == dayIndex)
            {
                _msg_seven_target.Add(awds.target[i]);
            }
        }
        _msg_seven_loginawd.target = _msg_seven_target;
        _msg_seven_loginawd.day = awds.day;
        _msg_seven_loginawd.market = awds.market;
        _msg_seven_loginawd.recharge = awds.recharge;

        return _msg_seven_loginawd;
    }

    private msg_seven_loginawd_goal DivideGoalResByDay(msg_seven_loginawd_goal goals)
    {
        // Filters both goal lists with the same day threshold.
        msg_seven_loginawd_goal _msg_seven_loginawd_goal = new msg_seven_loginawd_goal();
        _msg_seven_loginawd_goal.goal = DivideGoalListResByDay(goals.goal);
        _msg_seven_loginawd_goal.ugoal = DivideGoalListResByDay(goals.ugoal);
        return _msg_seven_loginawd_goal;
    }

    private void setSevenData(LoginData data)
    {
        // The container is created on first use, so subtype 1 and subtype 2 may arrive in either
        // order.
        if (AllTargetDatas == null)
        {
            AllTargetDatas = new AllTargetData();
        }
        AllTargetDatas.LoginData = data;
    }
    private void setSevenData(LoginDataRes data)
    {
        if (AllTargetDatas == null)
        {
            AllTargetDatas = new AllTargetData();
        }
        AllTargetDatas.LoginDataRes = data;
    }
    public bool SevenTargetIsOpen
    {

        get
        {
            return sevenTargetIsOpen;
        }
    }

    public uint SevenRechargeYb
    {

        get
        {
            return sevenRechargeYb;
        }
        set
        {
            sevenRechargeYb = value;
        }
    }

    public void SetAppIcon()
    {

        if (AllTargetDatas != null && AllTargetDatas.LoginData != null && AllTargetDatas.LoginDataRes != null)
        {
            // Times are in seconds. The end is the creation day's midnight plus (clregtm + 1)
            // days. For example, clregtm 6 gives midnight + 604800.
            long curtm = NetSocket.Connection.cur_server_tm / 1000;
            long endTime = AllTargetDatas.LoginData.clregtm;

            uint crteTm = PlayerManager.characterInfo.crttm;

            System.DateTime d = APP.Instance.timer.ConvertIntDateTime(crteTm);
            int zeroTime = APP.Instance.timer.createByYMDHMS(d.Year, d.Month, d.Day, 0, 0, 0, 0);
            endTime = (endTime + 1) * 86400 + zeroTime;

            OpenSystemData[] openSys = SystemManager.database.OpenSystemDatas;
            // The open level defaults to 20 and is replaced by the entry whose OpenName matches
            // the literal, with the last match winning.
            int openLvl = 20;
            for (int i = 0, length_i = openSys.Length; i < length_i; i++)
            {
                if (openSys[i].OpenName == "七日目标")
                {
                    openLvl = openSys[i].OpenLevel;
                }
            }
            // Open from the creation day's midnight until the end, and only at the required level.
            sevenTargetIsOpen = curtm >= zeroTime && endTime > curtm && PlayerManager.characterInfo.level >= openLvl;
            GUIManager.MainGUIPanel.FirstIcons[14].SetActive(sevenTargetIsOpen);
        }
        else
        {
            GUIManager.MainGUIPanel.FirstIcons[14].SetActive(false);
        }
    }

    private void SendLoginDayMsg()
    {

        if (AllTargetDatas != null)
        {
            var curDay = GetCurDayIndex();
            // Auto-claim: when today's index is 0 or more and an unclaimed day range covers it,
            // GET_AWARD is sent with lstp 1 and today's index.
            if (curDay >= 0 && GetCanSet(curDay))
            {
                GetSevenTargetData((uint)SevenTargetSubType.GET_AWARD, 1, (uint)curDay);
            }
        }
    }

    private bool GetCanSet(int curDayIndex)
    {
        bool canSet = false;
        // True when any day entry covers the index (opregtm <= day <= clregtm) and still has flag
        // 0.
        for (int i = 0; i < AllTargetDatas.LoginDataRes.loginawd.day.Count; i++)
        {
            msg_seven_day_res day = AllTargetDatas.LoginDataRes.loginawd.day[i];
            if (day.clregtm >= curDayIndex && curDayIndex >= day.opregtm && day.flag == 0)
            {
                canSet = true;
            }
        }
        return canSet;
    }

    public int GetCurDayIndex()
    {
        // The day index counts from midnight of the character's creation date. UIUtility.GetCurDay
        // turns the two times into a day number.
        long curtm = NetSocket.Connection.cur_server_tm / 1000;
        System.DateTime d = APP.Instance.timer.ConvertIntDateTime(PlayerManager.characterInfo.crttm);
        int zeroTime = APP.Instance.timer.createByYMDHMS(d.Year, d.Month, d.Day, 0, 0, 0, 0);
        int curDay = UIUtility.GetCurDay((uint)curtm, (uint)zeroTime);
        return curDay;
    }

    private Dictionary<uint, Dictionary<uint, SevenTargetData>> GetLoginAllData(List<msg_loginawd> loginawdData, uint opregtm)
    {
        Dictionary<uint, Dictionary<uint, SevenTargetData>> loginAllData = new Dictionary<uint, Dictionary<uint, SevenTargetData>>();
        // After day 6 the second half is used, starting at index 7. The list needs idx + 7
        // entries, otherwise an error is logged and an empty result returned.
        IsHalfMonth = GameDataManager.playerFunData.GetCurDayIndex() > 6 ? true : false;
        int idx = IsHalfMonth ? 7 : 0;
        if (idx + 7 > loginawdData.Count)
        {
            Debug.LogError("SevenTarget Data Is Error");
            return new Dictionary<uint, Dictionary<uint, SevenTargetData>>();
        }
        _canGetDayData = PlayerManager.characterInfo.level >= CfgDatabase.clientGeneralConfig.GetCommonConfInt("target_lvl_1");
        _canGetRechargeData = PlayerManager.characterInfo.level >= CfgDatabase.clientGeneralConfig.GetCommonConfInt("target_lvl_2");
        for (int i = idx; i < idx + 7; i++)
        {
            var curDayAct = loginawdData[i];
            Dictionary<uint, SevenTargetData> dayDictionaryData = new Dictionary<uint, SevenTargetData>();
            SevenTargetData dayTargetData = new SevenTargetData();
            SevenTargetData rechargeTargetData = new SevenTargetData();
            SevenTargetData marketTargetData = new SevenTargetData();
            List<SevenTargetData> targetTargetData = new List<SevenTargetData>();

            // Login and recharge data are read only when present and the level gate is met.
            // Otherwise a fresh SevenTargetData stays in place.
            if (curDayAct.day != null && _canGetDayData)
            {

                dayTargetData = GetLogintData(curDayAct, opregtm);

            }
            if (curDayAct.recharge != null && _canGetRechargeData)
            {

                rechargeTargetData = GetReChargeData(curDayAct);
            }

            // Recharge targets are appended to the login entry's list, so the login key holds both
            // kinds.
            if ((rechargeTargetData != null && rechargeTargetData.TargetsList != null))
            {
                for (int j = 0; j < rechargeTargetData.TargetsList.Count; j++)
                    dayTargetData.TargetsList.Add(rechargeTargetData.TargetsList[j]);
            }
            if (curDayAct.market != null)
            {

                marketTargetData = GetMarketData(curDayAct);
            }
            if (curDayAct.target != null)
            {
                targetTargetData = GetTargetData(curDayAct);
            }

            dayDictionaryData.Add((uint)SevenTarType.GMlogin, dayTargetData); // 一天开启 0
            // UseGoods and ClearPoint are added only when at least two target groups exist, taking
            // the first two in order.
            if (targetTargetData.Count >= 2)
            {
                dayDictionaryData.Add((uint)SevenTarType.UseGoods, targetTargetData[0]);  // 拥有** 0
                dayDictionaryData.Add((uint)SevenTarType.ClearPoint, targetTargetData[1]);  // 通关**2000
            }
            dayDictionaryData.Add((uint)SevenTarType.Market, marketTargetData); // 限时礼包2000

            // The outer key is the absolute day index i, 0-6 or 7-13, which is how handlers look
            // days up by msg.opregtm.
            loginAllData.Add((uint)i, dayDictionaryData);
        }

        return loginAllData;
    }
    private SevenTargetData GetLogintData(msg_loginawd curDayAct, uint opregtm)
    {
        SevenTargetData targetData = new SevenTargetData();

        if (curDayAct != null && curDayAct.day != null)
        {
            // Award groups are sorted by idx so GetComItem walks them in order.
            SortByIdx(curDayAct.day.awditem);
            targetData.OpenTime = curDayAct.day.tm.opregtm;
            targetData.CloseTime = curDayAct.day.tm.clregtm;

            targetData.TargetsList = GetLogintTargets(curDayAct, opregtm);

            SortByIdx(curDayAct.day.awditem);
        }



        return targetData;
    }

    private List<TargetData> GetLogintTargets(msg_loginawd curDayAct, uint opregtm)
    {

        List<TargetData> targetsList = new List<TargetData>();


        TargetData targets = new TargetData();
        targets.Tpye = SevenTargetType.Login;
        targets.ShowItem = GetComItem(curDayAct.day.awditem);
        // ConditionValue is the day number of the entry's opening relative to opregtm, worked out
        // by UIUtility.GetActOpenDayByDays.
        targets.ConditionValue = UIUtility.GetActOpenDayByDays(curDayAct.day.tm.opregtm, opregtm);

        targetsList.Add(targets);

        return targetsList;
    }
    private Dictionary<uint, msg_ugoal_item> GetComItem(List<msg_seven_Items> awdtems)
    {

        Dictionary<uint, msg_ugoal_item> showItems = new Dictionary<uint, msg_ugoal_item>();


        // For each group, the first item that passes UIUtility.checkSelfAtt is stored under the
        // group's idx. The idx values must be unique because Dictionary.Add rejects a repeated
        // key.
        for (int i = 0; i < awdtems.Count; i++)
        {
            uint idx = awdtems[i].idx;

            for (int j = 0; j < awdtems[i].item.Count; j++)
            {
                msg_ugoal_item item = awdtems[i].item[j];
                if (UIUtility.checkSelfAtt(item, PlayerManager.characterInfo))
                {
                    showItems.Add(idx, item);
                    break;
                }

            }
        }

        return showItems;
    }
    private SevenTargetData GetReChargeData(msg_loginawd curDayAct)
    {
        SevenTargetData targetData = new SevenTargetData();

        if (curDayAct != null && curDayAct.recharge != null)
        {
            var grade = curDayAct.recharge.grade;

            // Grades are sorted by idx in place before targets are built from them.
            SortByIdx(grade);

            targetData.OpenTime = curDayAct.recharge.tm.opregtm;
            targetData.CloseTime = curDayAct.recharge.tm.clregtm;


            targetData.TargetsList = GetReChargeTargets(grade);
        }

        return targetData;
    }

    private List<TargetData> GetReChargeTargets(List<msg_loginawd_recharge_grade> recharge)
    {

        List<TargetData> targetsList = new List<TargetData>();

        for (int i = 0; i < recharge.Count; i++)
        {

            var rechargeData = recharge[i];

            TargetData targets = new TargetData();

            // Each grade's own item groups are sorted by idx before being filtered.
            SortByIdx(rechargeData);
            var yb = recharge[i].yb;
            targets.Tpye = SevenTargetType.Recharge;
            targets.ShowItem = GetRechargeItem(rechargeData.items);
            targets.ConditionValue = (int)yb;
            targets.Idx = recharge[i].idx;

            targetsList.Add(targets);


        }

        return targetsList;
    }
    private Dictionary<uint, msg_ugoal_item> GetRechargeItem(List<msg_seven_Items> Items)
    {

        Dictionary<uint, msg_ugoal_item> showItems = new Dictionary<uint, msg_ugoal_item>();


        // Same rule as GetComItem: first matching item per idx, with idx unique.
        for (int i = 0; i < Items.Count; i++)
        {
            var val = Items[i];
            uint idx = val.idx;

            var itemList = val.item;
            for (int j = 0; j < itemList.Count; j++)
            {
                if (UIUtility.checkSelfAtt(itemList[j], PlayerManager.characterInfo))
                {
                    showItems.Add(idx, itemList[j]);
                    break;
                }

            }
        }

        return showItems;
    }
    private SevenTargetData GetMarketData(msg_loginawd curDayAct)
    {
        SevenTargetData targetData = new SevenTargetData();

        if (curDayAct != null && curDayAct.market != null)
        {
            var gear = curDayAct.market.gear;

            SortByIdx(gear);

            targetData.OpenTime = curDayAct.market.tm.opregtm;
            targetData.CloseTime = curDayAct.market.tm.clregtm;


            targetData.TargetsList = GetMarketTargets(gear);
        }

        return targetData;
    }

    private List<TargetData> GetMarketTargets(List<msg_loginawd_market_gear> gearList)
    {

        List<TargetData> targetsList = new List<TargetData>();

        for (int i = 0; i < gearList.Count; i++)
        {

            var gears = gearList[i];

            TargetData targets = new TargetData();

            targets.Tpye = SevenTargetType.LimitGift;
            targets.ShowMarketItem = GetMarketItem(gears);
            targets.Idx = gears.gear_idx;
            // A nonzero bndyb marks the gear as bought with bound yuanbao.
            targets.BndYbBuy = gears.bndyb != 0 ? true : false;
            targets.Price = gears.price;
            targets.Canbuycnt = gears.canbuycnt;

            // ConditionStr holds the price, AddCondition the real price and ConditionValue the buy
            // count, for display.
            targets.ConditionStr = gears.price.ToString();
            targets.AddCondition = gears.real_price.ToString();

            targets.ConditionValue = (int)gears.canbuycnt;

            targetsList.Add(targets);


        }

        return targetsList;
    }
    private TargetMarketItem GetMarketItem(msg_loginawd_market_gear items)
    {
        TargetMarketItem targetItems = new TargetMarketItem();
        targetItems.gear_idx = items.gear_idx;
        targetItems.price = items.price;
        targetItems.real_price = items.real_price;
        targetItems.canbuycnt = items.canbuycnt;
        targetItems.bndyb = items.bndyb;
        // The item groups are sorted by idx before the first matching item of each group is
        // chosen.
        SortMaketItem(items);
        targetItems.items = GetMarketCheckItem(items);

        return targetItems;
    }

    private static void SortMaketItem(msg_loginawd_market_gear items)
    {
        items.items.Sort(delegate (msg_loginawd_market_items small, msg_loginawd_market_items big)
        {
            return small.idx.CompareTo(big.idx);
        });
    }
    private List<msg_ugoal_item> GetMarketCheckItem(msg_loginawd_market_gear items)
    {

        List<msg_ugoal_item> checkeds = new List<msg_ugoal_item>();

        for (int i = 0; i < items.items.Count; i++)
        {
            // Groups with no item for this role add nothing, so the result can be shorter than
            // items.items.
            var itms = items.items[i];

            for (int j = 0; j < itms.item.Count; j++)
            {
                var item = itms.item[j];
                if (UIUtility.checkSelfAtt(item, PlayerManager.characterInfo))
                {
                    checkeds.Add(item);
                    break;
                }
            }
        }
        return checkeds;
    }

    private List<SevenTargetData> GetTargetData(msg_loginawd curDayAct)
    {
        List<SevenTargetData> target = new List<SevenTargetData>();

        if (curDayAct.target != null)
        {
            for (int i = 0; i < curDayAct.target.Count; i++)
            {
                var tars = curDayAct.target[i];
                SevenTargetData targetData = new SevenTargetData();

                // Each target group keeps its own open and close day and its id as TypeId.
                targetData.CloseTime = tars.tm.clregtm;
                targetData.OpenTime = tars.tm.opregtm;

                targetData.TargetsList = GetTargetTargets(tars);
                targetData.TypeId = tars.id;
                target.Add(targetData);
            }
        }

        return target;

    }
    private List<TargetData> GetTargetTargets(msg_loginawd_target curTarget)
    {

        List<TargetData> targetsList = new List<TargetData>();

        for (int i = 0; i < curTarget.tar.Count; i++)
        {

            var tar = curTarget.tar[i];

            TargetData targets = new TargetData();

            targets.ShowItem = GetComItem(tar.awd);
            targets.Tpye = SevenTargetType.Target;
            targets.ConditionValue = (int)tar.equal;
            // Idx is the position in tar. ConditionStr is "SevenTarget_" plus tp, for example tp 5
            // gives "SevenTarget_5", and AddCondition is the first '_' part of par.
            targets.Idx = (uint)i;
            targets.ConditionStr = "SevenTarget_" + tar.tp;
            targets.AddCondition = GetFirstAddPar("_", tar.par);

            targets.Par1 = tar.par1;
            targets.Par = tar.par;
            targets.Tp = tar.tp;
            targets.Fun = tar.fun;
            targets.Equal = tar.equal;
            targetsList.Add(targets);
        }

        return targetsList;
    }

    private string GetFirstAddPar(string splitStr, string par)
    {
        // A null or empty par is returned unchanged.
        if (!string.IsNullOrEmpty(par))
        {
            return par.split(splitStr)[0];
        }
        else
        {
            return par;
        }
    }
    private static void SortByIdx(List<msg_seven_Items> awdtems)
    {
        // Ascending by idx, in place.
        awdtems.Sort(delegate (msg_seven_Items small, msg_seven_Items big)
        {
            return small.idx.CompareTo(big.idx);
        });
    }


    private void SortByDay(List<msg_loginawd> logina)
    {
        logina.Sort(delegate (msg_loginawd small, msg_loginawd big)
        {
            // Ascending by the opening day of each entry's login award, in place. Each entry's day
            // must be non-null.
            return small.day.tm.opregtm.CompareTo(big.day.tm.opregtm);
        });
    }
    private static void SortByIdx(List<msg_loginawd_recharge_grade> awdtems)
    {
        // Ascending by idx, in place.
        awdtems.Sort(delegate (msg_loginawd_recharge_grade small, msg_loginawd_recharge_grade big)
        {
            return small.idx.CompareTo(big.idx);
        });
    }
    private static void SortByIdx(msg_loginawd_recharge_grade items)
    {

        // Sorts the grade's item groups by idx through the msg_seven_Items overload.
        SortByIdx(items.items);
    }
    private static void SortByIdx(List<msg_loginawd_market_gear> itemList)
    {
        // Ascending by gear_idx, in place.
        itemList.Sort(delegate (msg_loginawd_market_gear small, msg_loginawd_market_gear big)
        {
            return small.gear_idx.CompareTo(big.gear_idx);
        });
    }



    #endregion
}
