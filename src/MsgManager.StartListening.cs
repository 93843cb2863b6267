/*
 * Connects the partial MsgManager to the message stream. Awake makes this object the shared
 * _instance and hands one handler per server message type to ListenMessage, so each incoming s2c
 * message reaches its When method. Those methods then update GameDataManager, PlayerManager and
 * GUIManager state. The handlers are spread across the partial class's files; this one also holds
 * the XLua hotfix delegate slots and three cross-server hall handlers. Of these,
 * WhenBsserverMsgRes and WhenBsBattleLvlRes each act on one tp value, the second answering by
 * sending an enter-level request, and WhenArena stores a record under whichever arena config the
 * hall has selected when the reply arrives.
 */
using UnityEngine;
using NetSocket.Request;

public partial class MsgManager : MonoBehaviour
{
    /// <summary>
    /// Hotfix slots of the handlers in MsgManager.MissionAndTeamMessages.cs: a Lua patch sets one to take over its
    /// handler, with the manager and the message.
    /// </summary>
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenAcceptRes;
    /// <summary>
    /// Every slot has the same generated delegate type, and each is named __Hotfix0_ followed by
    /// the handler it covers.
    /// </summary>
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenActRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenAddCharStates;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenAddNpc;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenBstateChange;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenComitRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenDmisRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenFetchAucMoneyRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenGetDbmktItmRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenGetPlyAucListRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenItmMergeRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenLvlSideInfo;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenMapchangeRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenMissionLineStateRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecCancelInviteJoinTeam;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecCancelJoinTeamReq;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecChangeTeamLeader;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecCreateTeamRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecDropTeamDpitm;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecGetPubedTeamRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecInviteJoinTeam;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecJoinTeamReq;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecJoinTeamRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecLeaveTeam;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecMemberAttChange;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecMemberOnlineChange;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecPlayerJoinTeam;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecPlyMsg;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecPublishTeamRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecRefuseInviteJoinTeam;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecRefuseJoinTeamReq;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecRoomOperateRes;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecTeamChange;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecTeamPickDpitm;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecTeamRollDpitm;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRecTeamSetting;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenRemoveCharState;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_When_Combine_item_res;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_WhenerrMsg;
    private XLua.__Gen_Hotfix_Delegate3 __Hotfix0_Whenmisatamodify;

    /// <summary>
    /// Makes this the instance and listens for each handler's message: first the pairs that
    /// OnDestroy removes, then the handlers that it leaves listening.
    /// </summary>
    private void Awake()
    {
        // _instance is set before any listener is registered, so it already refers to this object
        // by the time any handler can be reached.
        _instance = this;
        ListenMessage<s2c_ret_login>(WhenLogin);
        ListenMessage<s2c_ret_create_cha_res>(WhenCreateChaRes);
        ListenMessage<s2c_ret_world_count>(WhenWorldCount);
        ListenMessage<s2c_ret_ver>(WhenVerRec);
        ListenMessage<s2c_fcm_notify>(WhenFcmNotify);
        ListenMessage<s2c_pk_state_change>(WhenPkStateChange);
        ListenMessage<s2c_line_change>(WhenLineChange);
        ListenMessage<s2c_gain_achive>(WhenGainAchive);
        ListenMessage<s2c_pos_correct>(WhenPosCorrect);
        // One s2c_stop serves every kind of object: our own position is corrected through
        // PlayController when the iid is ours, and the same message is also handed to monsters and
        // remote players.
        ListenMessage<s2c_stop>(WhenObjectStop);
        ListenMessage<s2c_add_npcs>(WhenAddNpc);
        ListenMessage<s2c_bstate_change>(WhenBstateChange);
        ListenMessage<s2c_add_state>(WhenAddCharStates);
        ListenMessage<s2c_rmv_state>(WhenRemoveCharState);
        // s2c_attack carries no skill id, so its handler passes it to remote players and monsters
        // as a cast with skill 0 and hp change 0.
        ListenMessage<s2c_attack>(WhenObjectAttack);
        ListenMessage<s2c_attchange>(WhenAttChange);
        // Under-attack results go to monsters first, then to our own PlayController when we are
        // the target, then to remote players.
        ListenMessage<s2c_single_skill_res>(WhenObjectUnderAttack);
        ListenMessage<s2c_item_card_res>(WhenItemCardRes);
        ListenMessage<s2c_sprite_invisible>(WhenSpriteInvisible);
        // Each self attribute change makes WhenSelfAttChange send c2s_get_skill_info; the reply
        // arrives as s2c_get_skill_info_res and goes to WhenRecSkillInfo, registered further down,
        // which passes it to skillData.set_skill_list.
        ListenMessage<s2c_self_attchange>(WhenSelfAttChange);
        ListenMessage<s2c_trans_repo_itm_res>(WhenTransRepoItm);
        ListenMessage<s2c_cur_archive_change>(WhenCurArchiveChange);
        ListenMessage<s2c_get_archives_res>(WhenGetArchivesRes);
        ListenMessage<s2c_mod_pkg_spc_res>(WhenModPkgSpcRes);
        // The map-change reply can end in four ways: it disconnects when there is no WorldManager,
        // stops early for a first entry or for map 782 while dead on the copy-end panel, or
        // continues. Only replies that get past the first-entry check reset MapManager's pending
        // change id to -1.
        ListenMessage<s2c_ret_map_change>(WhenMapChange);
        ListenMessage<s2c_detail_info_change>(WhenDetailInfoChange);
        ListenMessage<s2c_skexp_change>(WhenSkexpChange);
        ListenMessage<s2c_join_world_res>(WhenJoinWorldRes);
        ListenMessage<s2c_line_info_res>(WhenLineInfoRes);
        ListenMessage<s2c_player_detail_info>(WhenplayerDetailInfoRes);
        ListenMessage<s2c_player_enter_zone>(WhenPlayerEnter);
        // Spawns with hp above 0 revive a monster through MonsterManager; hp of 0 or less goes to
        // world-boss data instead.
        ListenMessage<s2c_monster_spawn>(WhenReSpawnMonster);
        // Every respawn is rebuilt as a PlayerRespawnInfo and given to remote players; for our own
        // iid it also hides the death tip and may resume auto-play.
        ListenMessage<s2c_player_respawn>(WhenPlayerRespawn);
        ListenMessage<s2c_monster_enter_zone>(WhenMonsterEnter);
        ListenMessage<s2c_sprite_leave_zone>(WhenSpriteLeave);
        // Level-ups act only for our own iid. Item cards are refreshed from level 30 at every
        // fifth level: level 35 passes both 35 >= 30 and 35 % 5 == 0, while level 32 fails the
        // second test.
        ListenMessage<s2c_lvl_up>(WhenLvlUp);
        ListenMessage<s2c_mod_exp>(WhenModExp);
        ListenMessage<s2c_buy_item_res>(WhenBuyItemRes);
        ListenMessage<s2c_sell_item_res>(WhenSellItemRes);
        // s2c_get_items_res fills the bag, warehouse or temporary store according to its sold
        // field, and schedules a mission check afterward whatever sold holds.
        ListenMessage<s2c_get_items_res>(WhenGetItemsRes);
        // A split assumes the source item is already in BagItemPackIndexs, because the new stack
        // is cloned from that entry before anything else is changed.
        ListenMessage<s2c_split_item_res>(WhenSplitItemRes);
        ListenMessage<s2c_use_uitem_res>(WhenUseItemsRes);
        ListenMessage<s2c_change_eqp_res>(WhenTryOnEquipmentRes);
        ListenMessage<s2c_other_eqp_change>(WhenOtherEqpChange);
        // Deletes act only on res 1; other res values show nothing, unlike split and use replies,
        // which show a ServerErrorCode tip.
        ListenMessage<s2c_delete_item_res>(WhenDeleteItem);
        // One s2c_item_change can change bag, warehouse and temporary items together with gold,
        // yuanbao, bound yuanbao and destiny points. The bag panel and the red points are redrawn
        // at the end whatever changed.
        ListenMessage<s2c_item_change>(WhenItemChange);
        ListenMessage<s2c_eqp_forge_res>(WhenEqpForgeRes);
        ListenMessage<s2c_embed_stone_res>(WhenEmbedStoneRes);
        ListenMessage<s2c_remove_stone_res>(WhenRemoveStoneRes);
        ListenMessage<s2c_camp_msg>(WhenCampMsg);
        ListenMessage<s2c_join_clan_req_res>(WhenJoinClanReqRes);
        // Besides adding the remote player, WhenPlayerShowInfo runs the callback stored by
        // SetFunRefresh, so a caller must store it before the show-info reply it is waiting for
        // arrives.
        ListenMessage<s2c_player_show_info>(WhenPlayerShowInfo);
        // The three cast messages fan out in the same order: PlayController, then remote players,
        // then monsters. The self cast passes 0 as target, and the ground cast converts hp_c to
        // int.
        ListenMessage<s2c_cast_target_skill>(WhenRecSkill);
        ListenMessage<s2c_cast_self_skill>(WhenRecSelfSkill);
        ListenMessage<s2c_cast_ground_skill>(WhenRecGroundSkill);
        // Moves go only to monsters and remote players, and each manager is checked for null
        // first, so a move arriving before a manager exists is dropped for that manager.
        ListenMessage<s2c_move>(WhenObjectMove);
        // Cast replies reach the skill manager only while PlayerManager has a PlayerController;
        // without one they are dropped.
        ListenMessage<s2c_cast_skill_res>(WhenRecSkillRes);
        ListenMessage<s2c_get_skill_info_res>(WhenRecSkillInfo);
        ListenMessage<s2c_skill_learn>(WhenSkillLearn);
        ListenMessage<s2c_skillup_res>(WhenSkillUpRes);
        // Skill-exp replies use res 1, 2 and 3 as success kinds, each of which calls decCost; the
        // skill panel red point is checked for every res.
        ListenMessage<s2c_skexp_up_res>(WhenSkexpUpRes);
        ListenMessage<s2c_chat_msg>(WhenRecChatMsg);
        ListenMessage<s2c_chat_msg_res>(WhenRecChatMsg2);
        // Buddy add and remove replies treat res 1 as success; any other res is looked up under
        // ServerErrorCode by its number to pick the tip text.
        ListenMessage<s2c_add_buddy_res>(WhenAddBuddyRes);
        ListenMessage<s2c_rmv_buddy_res>(WhenRmvBuddyRes);
        ListenMessage<s2c_get_buddy_res>(WhenGetBuddyRes);
        ListenMessage<s2c_become_buddy>(WhenBecomeBuddy);
        ListenMessage<s2c_get_buddy_ol_res>(WhenGetBuddyOlRes);
        ListenMessage<s2c_get_vip_res>(WhenGetVipRes);
        ListenMessage<s2c_team_setting>(WhenRecTeamSetting);
        ListenMessage<s2c_create_team_res>(WhenRecCreateTeamRes);
        ListenMessage<s2c_join_team_req>(WhenRecJoinTeamReq);
        ListenMessage<s2c_cancel_join_team_req>(WhenRecCancelJoinTeamReq);
        ListenMessage<s2c_refuse_join_team_req>(WhenRecRefuseJoinTeamReq);
        ListenMessage<s2c_leave_team>(WhenRecLeaveTeam);
        ListenMessage<s2c_invite_join_team>(WhenRecInviteJoinTeam);
        ListenMessage<s2c_cancel_invite_join_team>(WhenRecCancelInviteJoinTeam);
        ListenMessage<s2c_refuse_invite_join_team>(WhenRecRefuseInviteJoinTeam);
        ListenMessage<s2c_publish_team_res>(WhenRecPublishTeamRes);
        ListenMessage<s2c_drop_team_dpitm>(WhenRecDropTeamDpitm);
        ListenMessage<s2c_change_team_leader>(WhenRecChangeTeamLeader);
        ListenMessage<s2c_get_pubed_team_res>(WhenRecGetPubedTeamRes);
        ListenMessage<s2c_team_roll_dpitm>(WhenRecTeamRollDpitm);
        ListenMessage<s2c_join_team_res>(WhenRecJoinTeamRes);
        ListenMessage<s2c_player_join_team>(WhenRecPlayerJoinTeam);
        ListenMessage<s2c_room_operate_res>(WhenRecRoomOperateRes);
        ListenMessage<s2c_team_change>(WhenRecTeamChange);
        ListenMessage<s2c_member_online_change>(WhenRecMemberOnlineChange);
        ListenMessage<s2c_member_att_change>(WhenRecMemberAttChange);
        ListenMessage<s2c_team_pick_dpitm>(WhenRecTeamPickDpitm);
        ListenMessage<s2c_rmis_res>(WhenRmisRes);
        ListenMessage<s2c_ply_msg>(WhenRecPlyMsg);
        ListenMessage<s2c_get_mail_list>(WhenGetMailList);
        ListenMessage<s2c_get_mail>(WhenGetMail);
        ListenMessage<s2c_got_new_mail>(WhenGotNewMail);
        ListenMessage<s2c_send_mail_res>(WhenSendMailRes);
        ListenMessage<s2c_lock_mail_res>(WhenLockMailRes);
        ListenMessage<s2c_get_mail_item_res>(WhenGetMailItemRes);
        ListenMessage<s2c_del_mail_res>(WhenDelMailRes);
        ListenMessage<s2c_get_mis_line_state_res>(WhenMissionLineStateRes);
        ListenMessage<s2c_get_ract_res>(WhenActRes);
        ListenMessage<s2c_dmis_res>(WhenDmisRes);
        ListenMessage<s2c_begin_change_map_res>(WhenMapchangeRes);
        ListenMessage<s2c_itm_merge_res>(WhenItmMergeRes);
        ListenMessage<s2c_accept_mis_res>(WhenAcceptRes);
        ListenMessage<s2c_comit_mis_res>(WhenComitRes);
        ListenMessage<s2c_get_dbmkt_itm_res>(WhenGetDbmktItmRes);
        ListenMessage<s2c_mis_data_modify>(Whenmisatamodify);
        ListenMessage<s2c_clanter_res>(WhenClanterRes);
        ListenMessage<s2c_get_conf_res>(WhenGetConfRes);
        ListenMessage<s2c_err_msg>(WhenerrMsg);
        ListenMessage<s2c_create_clan_res>(WhenCreateClanRes);
        ListenMessage<s2c_join_clan_req>(WhenJoinClanReq);
        ListenMessage<s2c_pl_join_clan>(WhenPlJoinClan);
        ListenMessage<s2c_join_clan>(WhenJoinClan);
        ListenMessage<s2c_pl_leave_clan>(WhenPlLeaveClan);
        ListenMessage<s2c_clan_donate_res>(WhenClanDonateRes);
        ListenMessage<s2c_clan_info_change>(WhenClanInfoChange);
        ListenMessage<s2c_change_ply_clanc>(WhenChangePlyClanc);
        ListenMessage<s2c_clan_dismiss>(WhenClanDismiss);
        ListenMessage<s2c_get_clan_info_res>(WhenGetClanInfoRes);
        ListenMessage<s2c_get_clans_list_res>(WhenGetClansListRes);
        ListenMessage<s2c_query_clan_id_res>(WhenQueryClanIdRes);
        ListenMessage<s2c_get_clan_selfinfo_res>(WhenGetClanSelfInfoRes);
        ListenMessage<s2c_get_clanpls_res>(WhenGetClanplsRes);
        ListenMessage<s2c_query_clinfo_res>(WhenQueryClinfoRes);
        ListenMessage<s2c_add_auc_itm_res>(WhenAddAucItmRes);
        ListenMessage<s2c_rmv_auc_itm_res>(WhenRmvAucItmRes);
        ListenMessage<s2c_buy_auc_itm_res>(WhenBuyAucItmRes);
        ListenMessage<s2c_get_ply_auc_list_res>(WhenGetPlyAucListRes);
        ListenMessage<s2c_fetch_auc_money_res>(WhenFetchAucMoneyRes);
        ListenMessage<s2c_check_in_lvl_res>(WheCheckInLvlRes);
        ListenMessage<s2c_create_lvl_res>(WheCheckLvlRes);
        ListenMessage<s2c_lvl_err_msg>(WhenLvlErr);
        ListenMessage<s2c_enter_lvl_res>(WhenEnterLvl);
        ListenMessage<s2c_query_ply_info_res>(WhenQueryPlyInfoRes);
        // s2c_line_info_res was already passed to ListenMessage above with WhenLineInfoRes; this
        // second call gives it WhenLineRes, and how two handlers for one type combine is decided
        // inside ListenMessage.
        ListenMessage<s2c_line_info_res>(WhenLineRes);
        // Likewise, s2c_line_change was already registered above with WhenLineChange, and here it
        // is registered again with WhenLineChangeRes.
        ListenMessage<s2c_line_change>(WhenLineChangeRes);
        ListenMessage<s2c_leave_lvl>(WhenleaveLvl);
        ListenMessage<s2c_lvl_fin>(WhenLvlFin);
        ListenMessage<s2c_lvl_pvpinfo_board_res>(WhenLvlPvpinfoBoardRes);
        ListenMessage<s2c_lvl_km>(WhenLvlKm);
        ListenMessage<s2c_mod_lvl_selfpvpinfo>(WhenModLvlSelfPvpinfo);
        ListenMessage<s2c_get_associate_lvls_res>(WhenGetAssociateLvlsRes);
        ListenMessage<s2c_get_lvl_info_res>(WhenGetLvlInfoRes);
        ListenMessage<s2c_lvl_get_prize_res>(WhenLvlGetPrizeRes);
        ListenMessage<s2c_lvl_res>(WhenLvlRes);
        ListenMessage<s2c_add_self_lottery_log>(WhenAddSelfLotteryLog);
        ListenMessage<s2c_other_lottery_log>(WhenOtherLotteryLog);
        ListenMessage<s2c_item_droped>(WhenItemDrop);
        ListenMessage<s2c_pick_dpitem_res>(WhenItemPickRes);
        ListenMessage<s2c_get_olawd_res>(WhenGetOlawdRes);
        ListenMessage<s2c_get_ol_tm_res>(WhenGetOlTmRes);
        ListenMessage<s2c_get_user_cid_res>(WhenGetUserCidRes);
        ListenMessage<s2c_get_rank_info_res>(WhenGetRankInfoRes);
        ListenMessage<s2c_achieve_res>(WhenAchieveRes);
        ListenMessage<s2c_award_res>(WhenAwardRes);
        ListenMessage<s2c_lvlmis_changed>(WhenLvlmisChanged);
        ListenMessage<s2c_get_lvlmis_res>(WhenGetLvlMisRes);
        ListenMessage<s2c_worship_res>(WhenWorsgipRes);
        ListenMessage<s2c_marry_res>(WhenMarryRes);
        ListenMessage<s2c_bsserver_msg_res>(WhenBsserverMsgRes);
        ListenMessage<s2c_bs_battlelvl_res>(WhenBsBattleLvlRes);
        ListenMessage<s2c_trade_add_itm>(WhenTradeAddItm);
        ListenMessage<s2c_cancel_trade_res>(WhenCancelTradeReqRes);
        ListenMessage<s2c_close_lvl_res>(WhenCloseLvlRes);
        ListenMessage<s2c_ret_del_cha_res>(WhenDelChaRes);
        ListenMessage<s2c_get_gmis_res>(WhenGetGmis);
        ListenMessage<s2c_lvl_side_info>(WhenLvlSideInfo);
        ListenMessage<s2c_olarena_ladder>(WhenOlarenaLadder);
        ListenMessage<s2c_arena>(WhenArena);
        ListenMessage<s2c_ret_rpc_desc>(WhenRpcDescRec);
        ListenMessage<s2c_trade_done>(WhenTradeDone);
        ListenMessage<s2c_trade_err_msg>(WhenTradeErrMsg);
        ListenMessage<s2c_trade_lock_state>(WhenTradeLockState);
        ListenMessage<s2c_trade_req>(WhenTradeReq);
        ListenMessage<s2c_trade_req_confirm_res>(WhenTradeReqConfirmRes);
        ListenMessage<s2c_trade_req_res>(WhenTradeReqRes);
        ListenMessage<s2c_trade_rmv_itm>(WhenTradeRmvItm);
        ListenMessage<s2c_combine_item_res>(When_Combine_item_res);
    }

    /// <summary>
    /// Cross-server news: tp 3 is a boss killed, with its killer and the damage list.
    /// </summary>
    private void WhenBsserverMsgRes(s2c_bsserver_msg_res msg)
    {
        // Any tp other than 3 is ignored.
        if (msg.tp == 3)
        {
            GUIManager.crossServiceHall.RefreshKillBoos(msg);
        }
    }

    /// <summary>
    /// The cross-server battle level: tp 1 checks the player in to it, and the player enters it.
    /// </summary>
    private void WhenBsBattleLvlRes(s2c_bs_battlelvl_res msg)
    {
        // Only tp 1 acts; other tp values send nothing.
        if (msg.tp == 1)
        {
            // The enter request goes out straight from this reply with no confirmation step. It
            // copies the reply's llid so the server gets back the level it named, and it sets tp 1
            // and bslvl true.
            c2s_enter_lvl req = new c2s_enter_lvl();
            req.tp = 1;
            req.llid = (uint)msg.llid;
            req.bslvl = true;
            NetworkManager.ClientHandle.Send(req);
        }
    }

    /// <summary>
    /// The player's record in the cross-server hall's arena (the message names no arena: it answers the hall's ask).
    /// </summary>
    private void WhenArena(s2c_arena msg)
    {
        // Without a selected arena config there is no id to store the record under, so the reply
        // is dropped and the UI is not refreshed.
        if (GUIManager.crossServiceHall._curArenaConf != null)
        {
            // The record is keyed by the config selected when the reply arrives, so if the hall
            // switches arenas between request and reply, the data is stored under the new arena's
            // id.
            GameDataManager.arenaData.Update_arena_info((uint)GUIManager.crossServiceHall._curArenaConf.id, msg);
            // The UI refresh comes after the store, so any arena data it reads already includes
            // this record.
            GUIManager.crossServiceHall.refreshArenaUI();
        }
    }
}
