/*
 * Routes decoded server messages for trading, dungeons, clans, the marketplace, rankings and
 * related features to the client stores and panels that own that state. Each handler receives one
 * typed message and mostly forwards it to a GameDataManager store, a PlayerManager object or a
 * GUIManager panel, so the real state changes happen in those callees. Some handlers do their own
 * work. They show localized error tips keyed by the server result code, subtract currency the
 * server reports as spent, move items between bag and warehouse indexes, relocate drop items, or
 * correct character positions. No handler stores state of its own; all of them read and write the
 * shared managers directly.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NetSocket.Request;

public partial class MsgManager : MonoBehaviour
{
    #region 跨服每日冲榜

    private void WhenOlarenaLadder(s2c_olarena_ladder msg)
    {
        // Dispatches on the numeric tp field. Each listed value hands the whole message to one or
        // two data stores, and any tp value not listed in the switch is ignored.
        switch ((int)msg.tp)
        {
            #region 请求挑战对象列表返回
            case 7:
                GameDataManager.activityData.refreshChallengePlayerInfo(msg);
                break;
            #endregion
            #region 返回玩家信息返回
            case 4:
                // The self-info reply feeds two stores, activity data and rank data; dropping
                // either call would leave one of them without the update.
                GameDataManager.activityData.refreshSelfInfo(msg);
                GameDataManager.rankData.refreshOleraneSelfInfo(msg);
                break;
            #endregion
            #region 刷新挑战次数
            case 8:
                GameDataManager.activityData.refreshMaxChallengeTimesMsg(msg);
                break;
            #endregion
            #region 请求领奖返回
            case 6:
                GameDataManager.activityData.IsGetAwards(msg);
                break;
            #endregion
            #region 挑战记录
            case 3:
                GameDataManager.activityData.ManageChallengeLogs(msg);
                break;
            #endregion
            #region 排行榜信息返回
            case 2:
                GameDataManager.rankData.refreshOleraneInfo(msg);
                break;
            #endregion
        }
    }
    #endregion

    private void WhenTradeReqRes(s2c_trade_req_res msg)
    {
        // Only a result of 1 passes silently. Any other code becomes the key into the
        // ServerErrorCode language table and is shown with the MIDMSG tip type; for example, res
        // -5 looks up the entry "-5".
        if (msg.res != 1)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0);
        }
    }

    private void WhenTradeReq(s2c_trade_req msg)
    {
        GameDataManager.tradeData.setTradeReqData(msg);
    }

    private void WhenTradeReqConfirmRes(s2c_trade_req_confirm_res msg)
    {
        if (msg.confirm)
        {
            GameDataManager.tradeData.startTrade(msg);
        }
        else
        {
            // A declined request shows the no-trade tip only when the message's cid differs from
            // the local character's cid; when they match, nothing is shown.
            if (msg.cid != PlayerManager.characterInfo.cid)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(
                    SystemManager.database.GetLanguagePark("trade", "notrade"), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
            }
        }
    }

    private void WhenCancelTradeReqRes(s2c_cancel_trade_res msg)
    {
        // The tip text is built by joining two localized fragments: the trade-request function
        // name followed by the common cancel word.
        UIToolTipManager.Instance.ShowPopTipMessage(
             SystemManager.database.GetLanguagePark("buddy", "funcNameTradeRequest") +
             SystemManager.database.GetLanguagePark("common", "cancel"), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
        // Trade state is reset first, and then the trade panel is closed.
        GameDataManager.tradeData.initStatus();
        GUIManager.TradPanel.OnCloseTradePanel();
    }

    private void WhenTradeAddItm(s2c_trade_add_itm msg)
    {
        GameDataManager.tradeData.addItem(msg);
    }

    private void WhenTradeLockState(s2c_trade_lock_state msg)
    {
        GameDataManager.tradeData.lockTrade(msg);
    }

    private void WhenTradeErrMsg(s2c_trade_err_msg msg)
    {
        // Uses the same ServerErrorCode lookup as a failed trade request, then calls initStatus,
        // the same reset used when a trade is cancelled.
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0);
        GameDataManager.tradeData.initStatus();
    }

    private void WhenTradeDone(s2c_trade_done msg)
    {
        GameDataManager.tradeData.tradeDone(msg);
    }

    private void WhenTradeRmvItm(s2c_trade_rmv_itm msg)
    {
        GameDataManager.tradeData.rmvItem(msg);
    }

    /// <summary>
    /// 响应本地玩家退出地图
    /// </summary>
    private void WhenCloseLvlRes(s2c_close_lvl_res msg)
    {
        // Removes the level entry identified by the message's llid from level data.
        GameDataManager.levelData._rmv_lvl_llid(msg.llid);
    }

    private void WhenLvlmisChanged(s2c_lvlmis_changed msg)
    {
        // If level data is null, the message is dropped instead of being dereferenced.
        if (GameDataManager.levelData == null)
        {
            return;
        }
        GameDataManager.levelData.lvlmis_changed(msg);
    }

    /// <summary>
    /// 获得本副本的领取信息
    /// </summary>
    private void WhenGetLvlMisRes(s2c_get_lvlmis_res msg)
    {
        GameDataManager.levelData.get_lvlmis_res(msg);
    }

    /// <summary>
    /// 獻祭反馈
    /// </summary>
    private void WhenWorsgipRes(s2c_worship_res msg)
    {
        switch ((int)msg.tp)
        {
            case 1://玩家
                {
                    // god is optional, so its cid is passed to the activity hall panel only after
                    // the null check.
                    if (msg.god != null)
                    {
                        GUIManager.ActivityHallPanel.UpDataWLFirst(msg.god.cid);
                    }
                }
                break;
            case 2://门派
                {

                }
                break;
            case 3://装备  服务器没返回
                {

                }
                break;
            case 4://宠物
                {
                    if (msg.god != null)
                    {

                    }
                }
                break;
            case 5://伴侣
                {

                }
                break;
        }
    }
    /// <summary>
    /// 請求结婚/离婚返回
    /// </summary>
    private void WhenMarryRes(s2c_marry_res msg)
    {
        GameDataManager.marryData.MarryS2cBack(msg);
    }
    /// <summary>
    /// 修改包裹或仓库格子数与回应
    /// </summary>
    /// <param name="msg"></param>
    private void WhenModPkgSpcRes(s2c_mod_pkg_spc_res msg)
    {
        //发送扩包消息，成功返回的数据，客户端修改本地数据
        uint pkgType = msg.pkg_tp;//扩包类型  0 包裹格子  1 仓库格子  2 伙伴栏
        uint maxi_add = msg.maxi_add;//实际添加数值

        // Type 0 grows the bag through bagPacks and type 1 grows the warehouse through itemData;
        // both receive maxi_add exactly as the server sent it.
        if (pkgType == 0)//背包格子扩充
        {
            PlayerManager.bagPacks.pkg_add_grid(maxi_add);
        }
        else if (pkgType == 1)//仓库格子扩充
        {
            GameDataManager.itemData.repo_add_grid(maxi_add);
        }
        else if (pkgType == 2)//伙伴栏格子扩充
        {

        }

        // The expansion cost in yb is subtracted only when it is positive, whichever container
        // grew, so a zero cost leaves the balance untouched.
        if (msg.yb_cost > 0)
        {
            PlayerManager.characterInfo.sub_yb(msg.yb_cost, true);
        }
    }

    /// <summary>
    /// 返回仓库、背包相互转移结果
    /// </summary>
    private void WhenTransRepoItm(s2c_trans_repo_itm_res msg)
    {
        // item_id is wrapped in a one-element list because the warehouse removal helpers take a
        // list of ids.
        if (msg.repotp == 1)//一键转移
        {
            List<uint> templist = new List<uint>();
            templist.Add(msg.item_id);
            List<BagItem> list = GameDataManager.itemData.pkg_remove_wareitems(templist);
            for (int i = 0; i < list.Count; i++)
            {
                // Each moved item is marked as a bag item, registered in BagItemPackIndexs under
                // its info id, added through AddBagItem, and then checked for the timed prompt.
                list[i].posType = PositionType.Bag;
                PlayerManager.bagPacks.BagItemPackIndexs.Add(list[i].info.id, list[i]);
                PlayerManager.bagPacks.AddBagItem(list[i].info);
                //经验道具加到菜单
                PlayerManager.bagPacks.init_tm_prompt_itms(list[i].info);
                
            }
            // The bag panel is refreshed once, after the loop, rather than once per item.
            GUIManager.BagPanel.SetBagItems();
        }
        else
        {
            // For the other repotp values, direct chooses the way: 0 takes the item out of the
            // warehouse into the bag, 1 takes it out of the bag into the warehouse, and any other
            // value does nothing.
            if (msg.direct == 0)//transTypeEnum
            {
                List<uint> templist = new List<uint>();
                templist.Add(msg.item_id);
                List<BagItem> list = GameDataManager.itemData.repo_remove_items(templist);
                for (int i = 0; i < list.Count; i++)
                {
                    // Unlike the repotp 1 path, this path neither sets posType nor calls
                    // AddBagItem; the item is indexed and handed straight to the bag panel.
                    PlayerManager.bagPacks.BagItemPackIndexs.Add(list[i].info.id, list[i]);
                    GUIManager.BagPanel.AddBagItemForBagItemPack(list[i]);
                }
            }
            else if (msg.direct == 1)
            {
                // The BagItem returned by the bag removal is passed as-is to the warehouse store.
                BagItem bagItem = PlayerManager.bagPacks.pkg_remove_items(msg.item_id);
                GameDataManager.itemData.repo_add_items(bagItem);
            }
        }
    }

    /// <summary>
    /// 領奖返回结果
    /// </summary>
    private void WhenAwardRes(s2c_award_res msg)
    {
        GameDataManager.awardData.AwardRes(msg);
    }

    /// <summary>
    /// 請求成就信息
    /// </summary>
    private void WhenAchieveRes(s2c_achieve_res msg)
    {
        // Both branches call AchieveRes. The first response also sets _isInit to true beforehand,
        // so every later response takes the first branch.
        if (GameDataManager.achieveData._isInit)
        {
            GameDataManager.achieveData.AchieveRes(msg);
        }
        else
        {
            GameDataManager.achieveData._isInit = true;
            GameDataManager.achieveData.AchieveRes(msg);
        }
    }

    /// <summary>
    /// 請求精魄信息
    /// </summary>
    private void WhenItemCardRes(s2c_item_card_res msg)
    {
        GameDataManager.cardData.item_card_res(msg);
    }

    /// <summary>
    /// 玩家進入隐身狀態
    /// </summary>
    /// <param name="msg"></param>
    private void WhenSpriteInvisible(s2c_sprite_invisible msg)
    {
    }

    #region 排行

    private void WhenGetRankInfoRes(s2c_get_rank_info_res msg)
    {
        GameDataManager.rankData.setRankData(msg);
    }

    #endregion

    /// <summary>
    /// /服务器推送成就进阶信息
    /// </summary>
    private void WhenCurArchiveChange(s2c_cur_archive_change msg)
    {
        GameDataManager.achivesData.OnActAchiveChange(msg);
    }

    /// <summary>
    /// 服务器主动返回成就数据
    /// </summary>
    /// <param name="msg"></param>
    private void WhenGetArchivesRes(s2c_get_archives_res msg)
    {
        GameDataManager.achivesData.OnGetAchiveRes(msg);
    }

    /// <summary>
    /// 返回 获取在线时长奖励信息
    /// </summary>
    private void WhenGetOlawdRes(s2c_get_olawd_res msg)
    {

        // Online award info is stored only when res is 1; other results are dropped without any
        // tip.
        if (msg.res == 1)
        {
            GameDataManager.olAwardData.setOlAwardInfo(msg);
        }
    }

    /// <summary>
    ///返回  获取在线时长奖励
    /// </summary>
    private void WhenGetOlTmRes(s2c_get_ol_tm_res msg)
    {
        // The yb and gold costs are each subtracted only when positive, and both happen before the
        // award store handles the reply.
        if (msg.yb_cost > 0)
        {
            PlayerManager.characterInfo.sub_yb(msg.yb_cost, true);
        }

        if (msg.gld_cost > 0)
        {
            PlayerManager.characterInfo.sub_gold(msg.gld_cost);
        }

        GameDataManager.olAwardData.on_get_ol_tm_res(msg);  
    }
    #region 副本

    private void WhenLvlRes(s2c_lvl_res msg)
    {
        GameDataManager.levelData.on_lvl_res(msg);
    }

    private void WhenGetLvlInfoRes(s2c_get_lvl_info_res msg)
    {
        GameDataManager.levelData.get_lvl_info_res(msg);
    }

    private void WhenLvlGetPrizeRes(s2c_lvl_get_prize_res msg)
    {
        GameDataManager.levelData.lvl_get_prize_res(msg);
    }

    private void WhenGetAssociateLvlsRes(s2c_get_associate_lvls_res msg)
    {
        GameDataManager.levelData.get_associate_lvls_res(msg);
    }

    private void WhenModLvlSelfPvpinfo(s2c_mod_lvl_selfpvpinfo msg)
    {
        GameDataManager.levelData.mod_lvl_selfpvpinfo(msg);
    }

    private void WhenItemPickRes(s2c_pick_dpitem_res msg)
    {
        GameDataManager.itemData.pick_dropitem_res(msg);
    }

    private void WhenItemDrop(s2c_item_droped msg)
    {
        // Copies the drop's id, remaining time, item and equipment into a client dropItem. The
        // gold object is assigned only for a positive gold amount.
        dropItem dp_item = new dropItem();
        dp_item.dpid = msg.dpid;
        dp_item.left_tm = msg.left_tm;
        dp_item.itm = msg.itm;
        dp_item.eqp = msg.eqp;
        if (msg.gold > 0)
        {
            dp_item.gold = new gld();
            dp_item.gold.gold = msg.gold;
        }

        //解决在地图上不能走的地方生成掉落物 bug
        if (MapManager.Instance.IsWalkAble((int)msg.x, (int)msg.y) == false)
        {
            // The search starts from the server position and calls the nearby-cell lookup with
            // arguments 1 through 8. The first result that differs from the origin becomes the
            // drop position and ends the loop. If all eight calls return the origin, the drop is
            // never added.
            Point orign = new Point(msg.x, msg.y);
            for (int i = 1; i < 9; i++)
            {
                Point target = MapManager.Instance.FindCanMoveGridPosNearBy(orign, i);
                if (orign != target)
                {
                    // The grid coordinates are cast back to uint for the drop record.
                    dp_item.x = (uint)target.x;
                    dp_item.y = (uint)target.y;
                    GameDataManager.itemData.add_drop_item(dp_item);
                    break;
                }
            }
        }
        else
        {
            // A walkable server position is used unchanged.
            dp_item.x = msg.x;
            dp_item.y = msg.y;

            GameDataManager.itemData.add_drop_item(dp_item);
        }
    }

    private void WhenLvlKm(s2c_lvl_km msg)
    {
        GameDataManager.levelData.on_lvl_km(msg);
    }

    private void WhenLvlPvpinfoBoardRes(s2c_lvl_pvpinfo_board_res msg)
    {
        GameDataManager.levelData.lvl_pvpinfo_board_msg(msg);
    }


    private void WhenleaveLvl(s2c_leave_lvl msg)
    {
        // Leaving calls on_leave_lvl before OnOutLevel on the same level store.
        GameDataManager.levelData.on_leave_lvl();
        GameDataManager.levelData.OnOutLevel();
    }

    private void WhenLvlFin(s2c_lvl_fin msg)
    {
        GameDataManager.levelData.on_lvl_fin(msg);
    }
    #endregion
    #region 分线

    private void WhenLineChangeRes(s2c_line_change msg)
    {
        // The map panel and playerFunData.OnChangeLine both run before characterInfo.line is
        // assigned, so anything they read from characterInfo.line still holds the previous line.
        GUIManager.MapPanel.SetLine(msg.line);
        GameDataManager.playerFunData.OnChangeLine();
        PlayerManager.characterInfo.line = msg.line;
    }

    private void WhenLineRes(s2c_line_info_res msg)
    {
        // Line info goes to both the map panel and the system panel.
        GUIManager.MapPanel.line_info_res(msg);

        GUIManager.SystemPanel.line_info_res(msg);
    }

    #endregion
    #region 护送

    private void WhenRmisRes(s2c_rmis_res msg)
    {
        GameDataManager.rmissionData.rmis_res(msg);
    }

    #endregion
    #region 组队

    private void WhenQueryPlyInfoRes(s2c_query_ply_info_res msg)
    {
        RemotePlayerManager.Instance.on_query_ply_info_res(msg);
    }

    #endregion
    #region 帮派

    private void WhenCreateClanRes(s2c_create_clan_res msg)
    {
        GameDataManager.clanData.on_create_clan_res(msg);
    }

    private void WhenEnterLvl(s2c_enter_lvl_res msg)
    {
        GameDataManager.levelData.on_enter_lvl_res(msg);
    }

    private void WhenLvlErr(s2c_lvl_err_msg msg)
    {
        // A cid of -9999999 takes the branch that shows the code as an RB1 tip. Any other cid
        // records the code on pad_CopyMap, and for the five codes -2572 through -2576 it also
        // passes the message to the team confirm panel.
        if (msg.cid != -9999999)
        {
            GUIManager.pad_CopyMap.numErr = msg.res;
            if (msg.res == -2572 || msg.res == -2573 || msg.res == -2574 || msg.res == -2575 || msg.res == -2576)
            {
                GUIManager.TeamConfirm.SetErrLvl(msg);
            }
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
        }
    }

    public void WhenPosCorrect(s2c_pos_correct msg)
    {
        BaseController character = PlayerManager.Instance.get_Character_by_iid(msg.iid);
        if (character != null && character.GetReadyBc().CacheTrans != null)
        {
            // Server coordinates are divided by 100, so x 1250 becomes 12.5, and y maps to world
            // z. The character's current height is kept.
            Vector3 pos = new Vector3(msg.x / 100f, character.GetReadyBc().CacheTrans.position.y, msg.y / 100f);
            float dis = Math.Abs(Vector3.Distance(pos, character.GetReadyBc().CacheTrans.position));

            // Over 2 units away, add_speed is cleared and the locomotor moves the character to the
            // truncated position, so 12.5 becomes 12. Under 1 unit, the transform snaps directly.
            // Between 1 and 2, the position is left alone.
            if (dis > 2)
            {
                character.components.attr.mBaseAttrib.add_speed = 0;
                character.components.locomotor.onMsgCorrectPos((int)pos.x, (int)pos.z);
            }
            else if (dis < 1)
            {
                character.GetReadyBc().CacheTrans.position = pos;
            }

            if (msg.moveto != null)
            {
                // The moveto target uses unsigned integer division by 100u before the cast, so
                // to_x 1250 gives 12. It is passed with a third argument of 0.
                character.components.locomotor.onMsgCorrectPos((int)(msg.moveto.to_x / 100u), (int)(msg.moveto.to_y / 100u), 0);
            }
        }
    }
    private void WheCheckInLvlRes(s2c_check_in_lvl_res msg)
    {
        GameDataManager.levelData.on_check_in_lvl_res(msg);
    }

    private void WheCheckLvlRes(s2c_create_lvl_res msg)
    {
        GameDataManager.levelData.on_create_lvl_res(msg);
    }

    private void WhenJoinClanReq(s2c_join_clan_req msg)
    {
        GameDataManager.clanData.add_clan_req(msg);
    }

    private void WhenPlJoinClan(s2c_pl_join_clan msg)
    {
        // A newly joined player is added to the clan roster, and the pending join request with the
        // same cid is removed.
        GameDataManager.clanData.add_clan_ply(msg);
        GameDataManager.clanData.remove_clan_req(msg.cid);
    }

    private void WhenJoinClan(s2c_join_clan msg)
    {
        GameDataManager.clanData.on_join_clan(msg);
    }

    private void WhenPlLeaveClan(s2c_pl_leave_clan msg)
    {
        GameDataManager.clanData.pl_leave_clan(msg);
    }

    private void WhenClanDonateRes(s2c_clan_donate_res msgData)
    {
        // Each donation field is applied only when positive and updates two records: character
        // info and the clan self-info. Donated gold and yb are added to the current clan amounts
        // and deducted from the player's funds.
        if (msgData.gld > 0)
        {
            PlayerManager.characterInfo.add_cur_clanagld((int)msgData.gld);
            PlayerManager.characterInfo.sub_gold(msgData.gld);
            GameDataManager.clanData.GetSelfInfo().cur_clanagld += msgData.gld;
        }

        if (msgData.yb > 0)
        {
            PlayerManager.characterInfo.add_cur_clanayb((int)msgData.yb);
            PlayerManager.characterInfo.sub_yb(msgData.yb, true);
            GameDataManager.clanData.GetSelfInfo().cur_clanayb += msgData.yb;
        }

        if (msgData.itms_donate != null && msgData.itms_donate.Count > 0)
        {
            GameDataManager.clanData.set_items_donate(msgData.itms_donate);
        }

        if (msgData.clang_add > 0)
        {
            PlayerManager.characterInfo.mode_clang((int)msgData.clang_add);
            GameDataManager.clanData.GetSelfInfo().clang += msgData.clang_add;
        }

        if (msgData.clana_add > 0)
        {
            PlayerManager.characterInfo.mode_clana((int)msgData.clana_add);
            GameDataManager.clanData.GetSelfInfo().clana += msgData.clana_add;
        }

        // Item donations and the day record are passed to the clan store only when present.
        if (msgData.day_record != null)
        {
            GameDataManager.clanData.SetClanDayRecord(msgData.day_record);
        }

        if (msgData.clan_pt > 0)
        {
            // clan_pt updates character info only; no self-info field is changed.
            PlayerManager.characterInfo.mode_clanpt((int)msgData.clan_pt);
        }
        // The contribution panel refreshes once, after all fields have been applied.
        GUIManager.ClanPanel._clanGongXian.UpdateAll();
    }

    private void WhenClanInfoChange(s2c_clan_info_change msg)
    {
        // The clan store is updated first; a non-null clanName then triggers the rename follow-up.
        GameDataManager.clanData.clan_info_change(msg);
        if (msg.clanName != null)
        {
            self_clan_infoC selfClanInfo = GameDataManager.clanData.GetSelfInfo();
            // clanc from self info is combined with the new name to build the head label.
            int clanc = selfClanInfo.clanc;
            
            // The character's clan name and head label change only when a PlayController instance
            // exists, but the rename dialog closes and the success tip shows in either case.
            if (PlayController.Instance != null)//修改玩家帮派名
            {
                PlayerManager.characterInfo.clanname = msg.clanName;
                GUIManager.headsDisplay.UpdateSchool(PlayController.Instance, GameDataManager.clanData.GetClanHeadName(msg.clanName,clanc), msg.clanid, false);
            }

            GUIManager.ChangeNamePanel.closeChangeName();
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("changename", "name01"), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
        }

        GUIManager.ClanPanel._clanGongXian.UpdateAll();
    }

    private void WhenChangePlyClanc(s2c_change_ply_clanc msg)
    {
        GameDataManager.clanData.change_ply_clanc(msg);
    }

    private void WhenClanDismiss(s2c_clan_dismiss msg)
    {
        // Dismissal clears the local clanid, sends a switch to PKState.Frendly with argument 1,
        // and then lets the clan store clear its data.
        PlayerManager.characterInfo.clanid = 0;
        GameDataManager.generalData.SendPKState((uint)PKState.Frendly, 1);
        GameDataManager.clanData.clan_dismiss();
    }

    private void WhenGetClanInfoRes(s2c_get_clan_info_res msg)
    {
        GameDataManager.clanData.get_clan_info_res(msg);
    }

    private void WhenGetClansListRes(s2c_get_clans_list_res msg)
    {
        GameDataManager.clanData.on_clan_list(msg);
    }

    private void WhenQueryClanIdRes(s2c_query_clan_id_res msg)
    {
        GameDataManager.clanData.on_query_clan_id_res(msg);
    }

    private void WhenGetClanSelfInfoRes(s2c_get_clan_selfinfo_res msg)
    {
        GameDataManager.clanData.set_clan_self_info(msg);
    }

    private void WhenGetClanplsRes(s2c_get_clanpls_res msg)
    {
        GameDataManager.clanData.on_clan_plys_list(msg);
    }

    private void WhenQueryClinfoRes(s2c_query_clinfo_res msg)
    {
        if (msg.res == 1)//查询成功
        {
            GameDataManager.clanData.on_query_clinfo_res(msg);
        }
        else
        {
            // Failure codes use the ServerErrorCode table with the RB1 tip type.
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
        }
    }

    #endregion

    #region 交易市场

    private void WhenAddAucItmRes(s2c_add_auc_itm_res msg)
    {
        List<uint> cur_add_item_ids = new List<uint>();
        cur_add_item_ids.Add(msg.itmid);
        // Listing costs in gold and yb are subtracted when positive, before any item moves.
        if (msg.gld_cost > 0)
        {
            PlayerManager.characterInfo.sub_gold(msg.gld_cost);
        }

        if (msg.yb_cost > 0)
        {
            PlayerManager.characterInfo.sub_yb(msg.yb_cost, true);
        }

        if (msg.auctp == (int)(AuctionType.PURCHASE))//是拍卖
        {
            if (msg.readd)//重新上架
            {
                // A relisting only refreshes the expired entry by item id; no bag item moves.
                GUIManager.PlayerShopPanel.UpExpireItem(msg.itmid);
            }
            else
            {
                // The item info is read from BagItemPackIndexs and copied into msg.itm before
                // pkg_remove_items runs, so the goods list receives the full item. The indexer
                // needs itmid to be present in the bag index.
                msg.itm = PlayerManager.bagPacks.BagItemPackIndexs[msg.itmid].info;

                GUIManager.PlayerShopPanel.AddToMyGoodsList(msg);
                PlayerManager.bagPacks.pkg_remove_items(msg.itmid);
                GUIManager.PlayerShopPanel.RefreshShowItemByCurrentType();
            }
        }
        else//是寄卖
        {
            if (msg.readd)
            {

            }
        }
    }

    private void WhenRmvAucItmRes(s2c_rmv_auc_itm_res msg)
    {
        List<uint> cur_itmid_List = new List<uint>();
        cur_itmid_List.Add(msg.itmid);
        // Removing an auction listing first returns the item to the bag through AddAcuToBag and
        // then drops it from the goods list. Removing a consignment only drops it from the list.
        if (msg.auctp == (int)(AuctionType.PURCHASE))//下架是拍卖	
        {
            GUIManager.PlayerShopPanel.AddAcuToBag(cur_itmid_List);
            GUIManager.PlayerShopPanel.RemoveFromMyGoodsList(cur_itmid_List);
        }
        else//下架是寄卖
        {
            GUIManager.PlayerShopPanel.RemoveFromMyGoodsList(cur_itmid_List);
        }
    }

    private void WhenBuyAucItmRes(s2c_buy_auc_itm_res msg)
    {
        if (msg.auctp == (int)(AuctionType.PURCHASE))//购买的是拍卖行物品
        {
            List<uint> tempList = new List<uint>();
            tempList.Add(msg.itmid);
            // The bought item is looked for first among the player's own listings. If none is
            // found there, it is taken from the market list and the player's auction list is
            // requested again with false. Every info returned by either lookup is added to the
            // bag.
            List<ItemInfo> tempItemInfoList = GUIManager.PlayerShopPanel.RemoveFromMyGoodsList(tempList);
            if (tempItemInfoList.Count == 0)
            {
                tempItemInfoList = GUIManager.PlayerShopPanel.rmvMarketItems(tempList);
                GUIManager.PlayerShopPanel.SendGetPlyAucListMsg(false);
            }
            if (tempItemInfoList.Count != 0)
            {
                for (int i = 0; i < tempItemInfoList.Count; i++)
                {
                    PlayerManager.bagPacks.AddBagItem(tempItemInfoList[i]);
                }
            }
        }

        //成功购买后减去元宝
        if (msg.gld_cost > 0)
        {
            // Gold and yb costs are subtracted for every auction type, not only in the auction
            // branch. Here sub_yb receives false as its second argument, whereas the other
            // handlers pass true.
            PlayerManager.characterInfo.sub_gold(msg.gld_cost);
        }
        if (msg.yb_cost > 0)
        {
            PlayerManager.characterInfo.sub_yb(msg.yb_cost, false);
        }
    }

    #endregion
}
