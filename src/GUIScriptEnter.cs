/*
 * Runs the checks for entering a level and either shows a prompt or sends the player in.
 * ToEnterScript saves its arguments in _tmpData before any check, because dialog confirm actions
 * run later and to_lvl reads ltpid, npcid, diff, buy_enter_lvl, rank and mapid back from it. Each
 * dialog check returns true once its dialog is shown. Its confirm action creates a team for a team
 * level (lmtp 2) when the player has none, then enters. Entry goes through levelData.enter_scritp,
 * except on the cost path for a level that already has an instance, which sends c2s_enter_lvl
 * itself.
 */
using UnityEngine;
using System;
using Cross;
using NetSocket.Request;
using NetSocket;


/// <summary>
/// Entry dialog flow for a level. Checks run in order: difficulty, paid entry, required items,
/// purchase, team, difficulty items. The first check that shows a prompt ends the attempt, but
/// for a team leader's tip that the level is to be created.
/// </summary>
public class GUIScriptEnter : PadBase
{
    public const int SINGLE = 0;
    public const int MULTI = 1;
    private uint _id;
    /// <summary>
    /// Difficulty passed by EnterScript; it starts at 1 and nothing shown changes it.
    /// </summary>
    private int _curlvl;
    private uint _npcid;

    private uint _showtype;        //同場景的處理方式

    /// <summary>
    /// Arguments of the latest ToEnterScript call, read by to_lvl when a dialog is confirmed; a new
    /// call before confirmation replaces them.
    /// </summary>
    private Variant _tmpData;

    public GUIScriptEnter() 
    {
        _curlvl = 1;
        _tmpData = new Variant();
    }
    public void EnterScript(uint id_test, uint npcid_test)
    {
        // Uses _curlvl as difficulty and defaults for the remaining arguments.
        ToEnterScript(id_test,(int)npcid_test, _curlvl);
    }
    public void EnterScript_Ladder(uint ltpid, int npcid, int _curdif, int rank)
	{
        // Ladder entry passes its rank and keeps the default of no purchase and online.
        ToEnterScript(ltpid, npcid, _curdif, false, false, rank);
	}

    public void ToEnterScript(uint ltpid, int npcid = 0, int diff = 1, bool buy_enter_lvl=false, bool isOffline = false,int rank =-1,uint mapid = 0)
    {
        // Stored before the config lookup, so even an unknown ltpid replaces the previous values.
        _tmpData["rank"] = rank;
        _tmpData["ltpid"] = ltpid;
        _tmpData["npcid"] = npcid;
        _tmpData["diff"] = diff;

        _tmpData["buy_enter_lvl"] = buy_enter_lvl;
        _tmpData["mapid"] = mapid;
        
        cfg_level_lvl conf = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
        if(conf == null)
        {
            // An unknown level ends the attempt without any prompt.
            return;
        }
        // 檢查難度設定
        bool diff_known = false;
        bool diff_found = false;
        foreach(cfg_level_diff_lvl diff_lvl_conf in conf.diff_lvl.ValueList)
        {
            // Difficulty entries whose lvl is not a known root value are ignored. If some known
            // value exists and none equals the requested difficulty, entry is refused with a
            // "not_match" tip; a level whose entries give no lvl at all is not refused.
            if(!cfg_root_base.ContainsValue(diff_lvl_conf.lvl))
            {
                continue;
            }
            diff_known = true;
            // E.g. known entries 1 and 2 with diff 3 are refused; diff 2 is found and the loop
            // stops.
            if(diff_lvl_conf.lvl == diff)
            {
                diff_found = true;
                break;
            }
        }
        if(diff_known && !diff_found)
        {
            string nstr = SystemManager.database.GetLanguagePark("scriptenter", "not_match");
            UIToolTipManager.Instance.ShowPopTipMessage(nstr, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }

        // 檢查花費特殊貨幣
        if(costtp_to_lvl(ltpid, (uint)conf.lmtp, (uint)diff, buy_enter_lvl,mapid))
        {
            return;
        }
        
        // 檢查必須物品
        if(costitm_to_lvl(ltpid, conf.lmtp))
        {
            return;
        }
        
        // 檢查購買
        if(buy_enter_lvl)
        {
            // The purchase dialog is considered only when the caller asked to buy entry.
            if(buy_to_lvl((int)ltpid, conf.lmtp, diff))
            {
                return;
            }
        }

        // 請求組隊
        if (conf.lmtp == 2)
        {
            // Shows a dialog whose confirm action is creatTeam when selfHasTeam is false.
            if ( !GameDataManager.teamData.selfHasTeam )
            {
                string tipkey = SystemManager.database.GetLanguagePark("scriptenter", "teamNeed");
                
                UIToolTipManager.Instance.ShowDialogTip(tipkey, GUIManager.Teampanel.creatTeam);
                return;
            }
            // Looks up an existing instance of this level by its id.
            msg_lvls tplvl = GameDataManager.levelData.get_lvl_llid(ltpid);
            // There is no instance of this level yet. A non-leader is told it has not been
            // created and stops here; a leader is told it is to be created and goes on to create
            // it (to_lvl).
            if ( tplvl == null )
            {
                if ( !GameDataManager.teamData.isLeader )
                {
                    var show_str = SystemManager.database.GetLanguagePark("scriptenter", "not_created");
                    UIToolTipManager.Instance.ShowPopTipMessage(show_str, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                    return;
                }
                else
                {
                    var show_str =  SystemManager.database.GetLanguagePark("scriptenter", "to_created");
                    UIToolTipManager.Instance.ShowPopTipMessage(show_str, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                }
            }
        }

        // 檢查難度
        msg_lvls data = GameDataManager.levelData.get_lvl_llid((uint)conf.tpid);
        // Item tpids tied to this difficulty; empty when the difficulty has no cost entry.
        Variant diffcost = GetDiffCost(diff, conf.diff_lvl);

        // Offline entry skips the item check.
        if (diffcost.Count > 0 && !isOffline)
        {
            uint tpid = 0;
            // Picks the first listed item the bag holds none of; a tpid of 0 is skipped. E.g.
            // [101, 0, 205] with counts 3 and 0 gives 205.
            foreach (uint temp in diffcost._arr)
            {
                uint need_cnt = PlayerManager.bagPacks.pkg_get_item_count_bytpid(temp);
                // need_cnt is unsigned, so "<= 0" holds only at zero.
                if ( need_cnt <= 0 && temp > 0)
                {
                    tpid = temp;
                    break;
                }
            }
            if ( tpid > 0 )
            {
                // The shop pad opens only when the bag has no entry for the item; the attempt ends
                // either way.
                BagItem data_bag = PlayerManager.bagPacks.GetItemDataBytpid(tpid);
                if (data_bag == null)
                {
                    TempShop aad = new TempShop();
                    aad.buyType = "shop";
                    aad.tpid = tpid;
                    aad.npcid = 0;
                    aad.mktp = 1;
                    aad.gift_cid = -1;
                    aad.cnt = 1;
                    aad.buydata = null;
                    UIToolTipManager.Instance.ShowShopSecondPad(true,aad);
                }
                return;
            }
        }

        // Every check passed, so entry goes ahead with no extra cost type.
        to_lvl();
    }

    /// <summary>
    /// Returns an empty Variant when the dictionary is null, the difficulty is absent, or it has no
    /// cost entries. Otherwise it lists tpids from cost[0] only, expend items first and then
    /// required items, duplicates kept.
    /// </summary>
    public Variant GetDiffCost(int lvl, cfg_level_diff_lvl_dict diffArr)
    {
        Variant ret = new Variant();
        if (diffArr == null)
        {
            return ret;
        }
        if (!diffArr.ContainsKey(lvl))
        {
            return ret;
        }
        var detail = diffArr[lvl];
        if ( detail.cost.Count <= 0 )
        {
            return ret;
        }
        ret = new Variant ();
        var item = detail.cost[0];
        if ( item.expenditm.Count > 0 )
        {
            foreach ( var citem in item.expenditm)
            {
                ret.pushBack(citem.tpid);
            }
        }
        if ( item.reqitm.Count > 0 )
        {
            foreach ( var citem in item.reqitm)
            {
                ret.pushBack(citem.tpid);
            }
        }
        return ret;
    }

    private bool costtp_to_lvl(uint tpid, uint lmtp, uint diff=1, bool buy_enter_lvl = false, uint mapid=0)
    {
        // A free attempt left for this difficulty means no cost dialog.
        var res = GameDataManager.playerEnterData.GetLevelCntInfo(tpid, (int)diff);
        int freecnt = res["free_cnt"];
        if ( freecnt > 0 )
        {
            return false;
        }
        // No cost info for this level lets the attempt go on.
        var data = UIUtility.GetLevelCostTp(tpid, diff);
        if ( data == null )
        {
            return false;
        }
        uint costtp = 0;
        costtp = data["cost_tp"];
        var levelname = SystemManager.database.GetLanguagePark("levelName", tpid.ToString());
        var modkey =  SystemManager.database.GetLanguagePark("scriptenter", "costtpToLvl");
        var showPlayerLevelConf = CfgDatabase.svrLevelConfig.get_level_data(tpid);
        string tipstr = data["str"];
                           
        //屏蔽玩家不知道的东西
        if(showPlayerLevelConf.canbuy_enter_lvl_conf.Count > 0)
        {
            var tConf = showPlayerLevelConf.canbuy_enter_lvl_conf[0];
            var cost = tConf.costbndyb;
            if (tConf.level_sell_plan_id > 0)
            {
                uint total = 0;
                if (PlayerManager.characterInfo.isVip)
                {
                    total = (uint)(1 + tConf.vipbuycnt + tConf.buycnt);
                    cost = (int)CfgDatabase.svrGeneralConfig.get_plan_buy_cnt(tpid, total - data["cnt"]._uint, 1, 1);
                }
                else
                {
                    total = (uint)(1 + tConf.buycnt);
                    cost = (int)CfgDatabase.svrGeneralConfig.get_plan_buy_cnt(tpid, total - data["cnt"]._uint, 1, 1);

                }
            }
            tipstr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("common","batpt"), new string[]{cost.ToString()});
        }


        // Fills the dialog template with the tip, the level name and the count.
        modkey = DebugTrace.Printf(modkey,new string[]{tipstr,levelname,data["cnt"]});
        msg_lvls lvltmp = GameDataManager.levelData.get_lvl_llid(tpid);
        Variant lvldata = new Variant();
        // With an existing instance, the confirm sends its llid and diff_lvl straight to the
        // server; otherwise it goes through to_lvl_costtp.
        if (lvltmp != null)
        {
            lvldata = new Variant();
            lvldata.Add("tp", 1);
            lvldata.Add("npcid", 0);
            lvldata.Add("llid", lvltmp.llid);
            lvldata.Add("diff_lvl", lvltmp.diff_lvl);
            lvldata.Add("cost_tp", costtp);
            lvldata.Add("mapid",mapid);
            if (buy_enter_lvl)
            {
                lvldata.Add("buy_enter_lvl", buy_enter_lvl);
            }
            UIToolTipManager.Instance.ShowDialogTip(modkey, () => { to_DirectInlvl_costtp(lvldata); }, null);
        }
        else
        {
            lvldata = new Variant();
            lvldata.Add("lmtp", lmtp);
            lvldata.Add("cost_tp", costtp);
            if (buy_enter_lvl)
            {
                lvldata.Add("buy_enter_lvl", buy_enter_lvl);
            }
            UIToolTipManager.Instance.ShowDialogTip(modkey, () => { to_lvl_costtp(lvldata); }, null);
        }
        return true;
    }

    private void to_lvl_costtp(Variant data)
    {
        // A team level without a team creates one before entering; the chosen cost type is passed
        // to to_lvl.
        if ((int)data["lmtp"] == 2 && !GameDataManager.teamData.selfHasTeam)
        {
            GUIManager.Teampanel.creatTeam();
        }
        to_lvl((int)data["cost_tp"]);
    }

    private void to_DirectInlvl_costtp(Variant data)
    {
        c2s_enter_lvl tmp = new c2s_enter_lvl();
        tmp.tp = 1;
        tmp.npcid = 0;
        tmp.llid = (uint)data["llid"];
        tmp.diff_lvl = (uint)data["diff_lvl"];
        tmp.cost_tp = (uint)data["cost_tp"];
        // buy_enter_lvl is copied only when present; it is added to the data only when true.
        if (data.ContainsKey("buy_enter_lvl"))
        {
            tmp.buy_enter_lvl = data["buy_enter_lvl"];
        }
        if(data.ContainsKey("mapid"))
        {
            tmp.goto_map = data["mapid"];
        }
        NetworkManager.ClientHandle.Send(tmp);
    }

    private bool costitm_to_lvl(uint tpid, int lmtp)
    {
        return false;
    }

    private void to_lvl_costitm(int lmtp)
    {
        if (lmtp == 2 && !GameDataManager.teamData.selfHasTeam)
        {
            GUIManager.Teampanel.creatTeam();
        }
        to_lvl();
    }

    private bool buy_to_lvl(int tpid, int lmtp, int diff = 1)
    {
        cfg_level_lvl res = CfgDatabase.svrLevelConfig.get_level_data((uint)tpid);
        int tmpTpid = tpid;
        // Remaining entries for this level mean no purchase dialog.
        if (GameDataManager.levelData.get_lvl_residue_cnt((uint)tmpTpid) > 0)
        {
            return false;
        }
        // A level with no buy config lets the attempt go on.
        if (res.canbuy_enter_lvl_conf.Count <= 0)
        {
            return false;
        }
        int costyb = res.canbuy_enter_lvl_conf[0].costyb;
        cfg_level_diff_lvl diffData = res.diff_lvl[diff];
        string s = string.Empty;
        int cnt = 0;
        // The item name and count come from the first expend item of cost[0]; without one, cnt
        // stays 0.
        if (diffData != null && diffData.cost.Count > 0 && diffData.cost[0].expenditm.Count > 0)
        {
            s = SystemManager.database.GetLanguagePark("itemname", diffData.cost[0].expenditm[0].tpid.ToString());
            cnt = diffData.cost[0].expenditm[0].cnt;
        }
             

        int count = GameDataManager.levelData.GetCanBuyCnt((uint)tmpTpid);
        string modkey = string.Empty;
        // cnt 0 picks the tip without an item; e.g. cnt 2 of item "X" formats "X*2" into the item
        // tip.
        if (cnt == 0)
        {
            modkey = SystemManager.database.GetLanguagePark("scriptenter", "viptolvltip");
            modkey = DebugTrace.Printf(modkey, new string[] { costyb.ToString(), count.ToString() });
        }
        else
        {
            modkey = SystemManager.database.GetLanguagePark("scriptenter", "viptolvltip_itm");
            modkey = DebugTrace.Printf(modkey, new string[] { costyb.ToString(), s + "*" + cnt, count.ToString() });
        }
        
        // The confirm enters via to_lvl_vip; the dialog is shown and the attempt stops here.
        UIToolTipManager.Instance.ShowDialogTip(modkey, () => { to_lvl_vip(lmtp); }, null);
        return true;
    }

    private void to_lvl_vip(int lmtp)
    {
        if (lmtp == 2 && !GameDataManager.teamData.selfHasTeam)
        {
            GUIManager.Teampanel.creatTeam();
        }
        to_lvl();
    }

    private void to_lvl(int costtp = 0)
    {
        // All values come from _tmpData, so this enters the level of the latest ToEnterScript
        // call; costtp defaults to 0.
        GameDataManager.levelData.enter_scritp((uint)_tmpData["ltpid"], (uint)_tmpData["npcid"], (int)_tmpData["diff"],false, costtp, (bool)_tmpData["buy_enter_lvl"],(int)_tmpData["rank"],(uint)_tmpData["mapid"]);
    }
}
