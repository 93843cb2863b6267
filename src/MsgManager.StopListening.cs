/*
 * Unsubscribes this manager from its server message types when Unity destroys it, and holds a few
 * static helpers for the gift pad, reconnecting, the bag panel and sorting members. OnDestroy
 * makes one UnListenMessage call per s2c_ message type, each naming the handler method for that
 * type. The helpers share no state with that teardown; they reach the UI through GUIManager's
 * static pads and the network through NetworkManager.instance. Every method carries XLua's
 * [Hotfix] attribute, which lets a Lua patch replace its body at run time.
 */
using System;
using UnityEngine;
using LitJson;
using NetSocket.Request;
using Object = System.Object;
using XLua;
using Action = System.Action;
using Random = UnityEngine.Random;


public partial class MsgManager : MonoBehaviour
{
    #region 

    /// <summary>
    /// Unity calls OnDestroy once when this component or its GameObject is destroyed, so every
    /// handler is passed back through UnListenMessage at that point. Each call pairs a message
    /// type, given as the generic argument, with a handler method group. When a new message type is
    /// listened to elsewhere in this class, add the matching line here with the same type and
    /// method.
    /// </summary>
    [Hotfix]
    private void OnDestroy()
    {
        // Login is handled first, followed by character creation, world count and version replies,
        // which all come before entering the world.
        UnListenMessage<s2c_ret_login>(WhenLogin);

        UnListenMessage<s2c_ret_create_cha_res>(WhenCreateChaRes);
        UnListenMessage<s2c_ret_world_count>(WhenWorldCount);
        UnListenMessage<s2c_ret_ver>(WhenVerRec);

        UnListenMessage<s2c_fcm_notify>(WhenFcmNotify);
        UnListenMessage<s2c_pk_state_change>(WhenPkStateChange);

        UnListenMessage<s2c_line_change>(WhenLineChange);
        UnListenMessage<s2c_gain_achive>(WhenGainAchive);
        UnListenMessage<s2c_pos_correct>(WhenPosCorrect);
        UnListenMessage<s2c_stop>(WhenObjectStop);
        UnListenMessage<s2c_add_npcs>(WhenAddNpc);
        UnListenMessage<s2c_bstate_change>(WhenBstateChange);
        UnListenMessage<s2c_add_state>(WhenAddCharStates);
        UnListenMessage<s2c_rmv_state>(WhenRemoveCharState);
        UnListenMessage<s2c_attack>(WhenObjectAttack);
        UnListenMessage<s2c_attchange>(WhenAttChange);
        UnListenMessage<s2c_single_skill_res>(WhenObjectUnderAttack);
        UnListenMessage<s2c_item_card_res>(WhenItemCardRes);
        UnListenMessage<s2c_sprite_invisible>(WhenSpriteInvisible);

        UnListenMessage<s2c_self_attchange>(WhenSelfAttChange);

        UnListenMessage<s2c_trans_repo_itm_res>(WhenTransRepoItm);
        UnListenMessage<s2c_cur_archive_change>(WhenCurArchiveChange);
        UnListenMessage<s2c_get_archives_res>(WhenGetArchivesRes);
        UnListenMessage<s2c_mod_pkg_spc_res>(WhenModPkgSpcRes);
        UnListenMessage<s2c_ret_map_change>(WhenMapChange);
        UnListenMessage<s2c_detail_info_change>(WhenDetailInfoChange);
        UnListenMessage<s2c_skexp_change>(WhenSkexpChange);

        // These types cover joining the world, line info, player detail, and sprites that enter,
        // spawn, respawn or leave the zone. Level-up and experience changes are in the same group.
        UnListenMessage<s2c_join_world_res>(WhenJoinWorldRes);
        UnListenMessage<s2c_line_info_res>(WhenLineInfoRes);
        UnListenMessage<s2c_player_detail_info>(WhenplayerDetailInfoRes);
        UnListenMessage<s2c_player_enter_zone>(WhenPlayerEnter);
        UnListenMessage<s2c_monster_spawn>(WhenReSpawnMonster);
        UnListenMessage<s2c_player_respawn>(WhenPlayerRespawn);
        UnListenMessage<s2c_monster_enter_zone>(WhenMonsterEnter);
        UnListenMessage<s2c_sprite_leave_zone>(WhenSpriteLeave);
        UnListenMessage<s2c_lvl_up>(WhenLvlUp);
        UnListenMessage<s2c_mod_exp>(WhenModExp);

        // Item, trade and equipment replies, including forging and stone embed or removal, are
        // unregistered as one block.
        UnListenMessage<s2c_buy_item_res>(WhenBuyItemRes);
        UnListenMessage<s2c_sell_item_res>(WhenSellItemRes);
        UnListenMessage<s2c_get_items_res>(WhenGetItemsRes);
        UnListenMessage<s2c_split_item_res>(WhenSplitItemRes);
        UnListenMessage<s2c_use_uitem_res>(WhenUseItemsRes);
        UnListenMessage<s2c_change_eqp_res>(WhenTryOnEquipmentRes);
        UnListenMessage<s2c_other_eqp_change>(WhenOtherEqpChange);
        UnListenMessage<s2c_delete_item_res>(WhenDeleteItem);
        UnListenMessage<s2c_item_change>(WhenItemChange);
        UnListenMessage<s2c_eqp_forge_res>(WhenEqpForgeRes);
        UnListenMessage<s2c_embed_stone_res>(WhenEmbedStoneRes);
        UnListenMessage<s2c_remove_stone_res>(WhenRemoveStoneRes);

        UnListenMessage<s2c_camp_msg>(WhenCampMsg);
        UnListenMessage<s2c_join_clan_req_res>(WhenJoinClanReqRes);

        UnListenMessage<s2c_player_show_info>(WhenPlayerShowInfo);
        UnListenMessage<s2c_cast_target_skill>(WhenRecSkill);
        UnListenMessage<s2c_cast_self_skill>(WhenRecSelfSkill);
        UnListenMessage<s2c_cast_ground_skill>(WhenRecGroundSkill);
        UnListenMessage<s2c_move>(WhenObjectMove);
        UnListenMessage<s2c_cast_skill_res>(WhenRecSkillRes);
        UnListenMessage<s2c_get_skill_info_res>(WhenRecSkillInfo);
        UnListenMessage<s2c_skill_learn>(WhenSkillLearn);
        UnListenMessage<s2c_skillup_res>(WhenSkillUpRes);
        UnListenMessage<s2c_skexp_up_res>(WhenSkexpUpRes);

        UnListenMessage<s2c_chat_msg>(WhenRecChatMsg);
        UnListenMessage<s2c_chat_msg_res>(WhenRecChatMsg2);

        UnListenMessage<s2c_add_buddy_res>(WhenAddBuddyRes);
        UnListenMessage<s2c_rmv_buddy_res>(WhenRmvBuddyRes);
        UnListenMessage<s2c_get_buddy_res>(WhenGetBuddyRes);
        UnListenMessage<s2c_become_buddy>(WhenBecomeBuddy);
        UnListenMessage<s2c_get_buddy_ol_res>(WhenGetBuddyOlRes);

        UnListenMessage<s2c_get_vip_res>(WhenGetVipRes);

        // Team messages take the longest block. It covers setup, join and invite requests with
        // their cancel and refuse forms, leader change, published teams, drop-item rolls and
        // picks, and member online or attribute changes.
        UnListenMessage<s2c_team_setting>(WhenRecTeamSetting);
        UnListenMessage<s2c_create_team_res>(WhenRecCreateTeamRes);
        UnListenMessage<s2c_join_team_req>(WhenRecJoinTeamReq);
        UnListenMessage<s2c_cancel_join_team_req>(WhenRecCancelJoinTeamReq);
        UnListenMessage<s2c_refuse_join_team_req>(WhenRecRefuseJoinTeamReq);
        UnListenMessage<s2c_leave_team>(WhenRecLeaveTeam);
        UnListenMessage<s2c_invite_join_team>(WhenRecInviteJoinTeam);
        UnListenMessage<s2c_cancel_invite_join_team>(WhenRecCancelInviteJoinTeam);
        UnListenMessage<s2c_refuse_invite_join_team>(WhenRecRefuseInviteJoinTeam);
        UnListenMessage<s2c_publish_team_res>(WhenRecPublishTeamRes);
        UnListenMessage<s2c_drop_team_dpitm>(WhenRecDropTeamDpitm);
        UnListenMessage<s2c_change_team_leader>(WhenRecChangeTeamLeader);
        UnListenMessage<s2c_get_pubed_team_res>(WhenRecGetPubedTeamRes);
        UnListenMessage<s2c_team_roll_dpitm>(WhenRecTeamRollDpitm);
        UnListenMessage<s2c_join_team_res>(WhenRecJoinTeamRes);
        UnListenMessage<s2c_player_join_team>(WhenRecPlayerJoinTeam);
        UnListenMessage<s2c_room_operate_res>(WhenRecRoomOperateRes);
        UnListenMessage<s2c_team_change>(WhenRecTeamChange);
        UnListenMessage<s2c_member_online_change>(WhenRecMemberOnlineChange);
        UnListenMessage<s2c_member_att_change>(WhenRecMemberAttChange);
        UnListenMessage<s2c_team_pick_dpitm>(WhenRecTeamPickDpitm);
        UnListenMessage<s2c_rmis_res>(WhenRmisRes);

        UnListenMessage<s2c_ply_msg>(WhenRecPlyMsg);

        // The mail block covers the list, single mail, new-mail notice, send, lock, item fetch and
        // delete replies.
        UnListenMessage<s2c_get_mail_list>(WhenGetMailList);
        UnListenMessage<s2c_get_mail>(WhenGetMail);
        UnListenMessage<s2c_got_new_mail>(WhenGotNewMail);
        UnListenMessage<s2c_send_mail_res>(WhenSendMailRes);
        UnListenMessage<s2c_lock_mail_res>(WhenLockMailRes);
        UnListenMessage<s2c_get_mail_item_res>(WhenGetMailItemRes);
        UnListenMessage<s2c_del_mail_res>(WhenDelMailRes);

        UnListenMessage<s2c_get_mis_line_state_res>(WhenMissionLineStateRes);
        UnListenMessage<s2c_get_ract_res>(WhenActRes);
        UnListenMessage<s2c_dmis_res>(WhenDmisRes);
        UnListenMessage<s2c_begin_change_map_res>(WhenMapchangeRes);
        UnListenMessage<s2c_itm_merge_res>(WhenItmMergeRes);
        UnListenMessage<s2c_accept_mis_res>(WhenAcceptRes);
        UnListenMessage<s2c_comit_mis_res>(WhenComitRes);
        UnListenMessage<s2c_get_dbmkt_itm_res>(WhenGetDbmktItmRes);

        // The handler name Whenmisatamodify is used exactly as it is declared.
        UnListenMessage<s2c_mis_data_modify>(Whenmisatamodify);

        // Clan messages follow the config and error replies that start this group. They cover
        // creation, join requests and joins, leaving, donation, info changes, dismissal and the
        // clan queries.
        UnListenMessage<s2c_clanter_res>(WhenClanterRes);
        UnListenMessage<s2c_get_conf_res>(WhenGetConfRes);
        UnListenMessage<s2c_err_msg>(WhenerrMsg);
        UnListenMessage<s2c_create_clan_res>(WhenCreateClanRes);
        UnListenMessage<s2c_join_clan_req>(WhenJoinClanReq);
        UnListenMessage<s2c_pl_join_clan>(WhenPlJoinClan);
        UnListenMessage<s2c_join_clan>(WhenJoinClan);
        UnListenMessage<s2c_pl_leave_clan>(WhenPlLeaveClan);
        UnListenMessage<s2c_clan_donate_res>(WhenClanDonateRes);
        UnListenMessage<s2c_clan_info_change>(WhenClanInfoChange);
        UnListenMessage<s2c_change_ply_clanc>(WhenChangePlyClanc);
        UnListenMessage<s2c_clan_dismiss>(WhenClanDismiss);
        UnListenMessage<s2c_get_clan_info_res>(WhenGetClanInfoRes);
        UnListenMessage<s2c_get_clans_list_res>(WhenGetClansListRes);
        UnListenMessage<s2c_query_clan_id_res>(WhenQueryClanIdRes);
        UnListenMessage<s2c_get_clan_selfinfo_res>(WhenGetClanSelfInfoRes);
        UnListenMessage<s2c_get_clanpls_res>(WhenGetClanplsRes);
        UnListenMessage<s2c_query_clinfo_res>(WhenQueryClinfoRes);

        // Auction replies cover add, remove, buy, the player's list and fetching money.
        UnListenMessage<s2c_add_auc_itm_res>(WhenAddAucItmRes);
        UnListenMessage<s2c_rmv_auc_itm_res>(WhenRmvAucItmRes);
        UnListenMessage<s2c_buy_auc_itm_res>(WhenBuyAucItmRes);
        UnListenMessage<s2c_get_ply_auc_list_res>(WhenGetPlyAucListRes);
        UnListenMessage<s2c_fetch_auc_money_res>(WhenFetchAucMoneyRes);

        // The level block pairs s2c_check_in_lvl_res with WheCheckInLvlRes and s2c_create_lvl_res
        // with WheCheckLvlRes. It then covers entering, leaving, finishing, PvP boards, prizes and
        // level info.
        UnListenMessage<s2c_check_in_lvl_res>(WheCheckInLvlRes);
        UnListenMessage<s2c_create_lvl_res>(WheCheckLvlRes);
        UnListenMessage<s2c_lvl_err_msg>(WhenLvlErr);
        UnListenMessage<s2c_enter_lvl_res>(WhenEnterLvl);
        UnListenMessage<s2c_query_ply_info_res>(WhenQueryPlyInfoRes);
        // s2c_line_info_res is passed a second time here, with WhenLineRes, after WhenLineInfoRes
        // earlier. Both handlers for that type go through UnListenMessage.
        UnListenMessage<s2c_line_info_res>(WhenLineRes);
        // s2c_line_change likewise appears twice, here with WhenLineChangeRes and earlier with
        // WhenLineChange.
        UnListenMessage<s2c_line_change>(WhenLineChangeRes);
        UnListenMessage<s2c_leave_lvl>(WhenleaveLvl);
        UnListenMessage<s2c_lvl_fin>(WhenLvlFin);
        UnListenMessage<s2c_lvl_pvpinfo_board_res>(WhenLvlPvpinfoBoardRes);
        UnListenMessage<s2c_lvl_km>(WhenLvlKm);
        UnListenMessage<s2c_mod_lvl_selfpvpinfo>(WhenModLvlSelfPvpinfo);
        UnListenMessage<s2c_get_associate_lvls_res>(WhenGetAssociateLvlsRes);
        UnListenMessage<s2c_get_lvl_info_res>(WhenGetLvlInfoRes);
        UnListenMessage<s2c_lvl_get_prize_res>(WhenLvlGetPrizeRes);
        UnListenMessage<s2c_lvl_res>(WhenLvlRes);

        UnListenMessage<s2c_add_self_lottery_log>(WhenAddSelfLotteryLog);
        UnListenMessage<s2c_other_lottery_log>(WhenOtherLotteryLog);

        UnListenMessage<s2c_item_droped>(WhenItemDrop);
        UnListenMessage<s2c_pick_dpitem_res>(WhenItemPickRes);

        UnListenMessage<s2c_get_olawd_res>(WhenGetOlawdRes);
        UnListenMessage<s2c_get_ol_tm_res>(WhenGetOlTmRes);
        UnListenMessage<s2c_get_user_cid_res>(WhenGetUserCidRes);

        UnListenMessage<s2c_get_rank_info_res>(WhenGetRankInfoRes);
        UnListenMessage<s2c_achieve_res>(WhenAchieveRes);
        UnListenMessage<s2c_award_res>(WhenAwardRes);

        UnListenMessage<s2c_lvlmis_changed>(WhenLvlmisChanged);
        UnListenMessage<s2c_get_lvlmis_res>(WhenGetLvlMisRes);
        UnListenMessage<s2c_worship_res>(WhenWorsgipRes);
        UnListenMessage<s2c_marry_res>(WhenMarryRes);
      

        // The two battle-server replies come after the worship and marry replies.
        UnListenMessage<s2c_bsserver_msg_res>(WhenBsserverMsgRes);
        UnListenMessage<s2c_bs_battlelvl_res>(WhenBsBattleLvlRes);
       
        // The trade-item message is the last type passed before the method returns.
        UnListenMessage<s2c_trade_add_itm>(WhenTradeAddItm);
    }
    #endregion
    #region 特殊消息便捷接口
    //接收福利消息
    [Hotfix]
    static void WhenGiftGet()
    {
        // Nothing happens while GUIManager.Instance is null. Otherwise the gift pad is shown first
        // and its toggle is then set.
        if(GUIManager.Instance != null)
         {
              GUIManager.PadGiftBad.ShowPad(true);
              // WhenGiftGet and WhenGiftNoneBans run the same steps and differ only in the value
              // passed to SetTog, which is 3 here and 1 in the other.
              GUIManager.PadGiftBad.SetTog(3);
         }            
    }
    //接受缺失符文
    [Hotfix]
    static void WhenGiftNoneBans()
    {
        // This uses the same Instance guard and pad as WhenGiftGet; only the SetTog argument
        // changes.
        if (GUIManager.Instance != null)
        {
            GUIManager.PadGiftBad.ShowPad(true);
            GUIManager.PadGiftBad.SetTog(1);
        }           
    }

    /// <summary>
    /// MemberReput matches the Comparison&lt;CharInfo&gt; signature, so it can be passed straight
    /// to a sort.
    /// </summary>
    [Hotfix]
    static int MemberReput(CharInfo small, CharInfo big)
    {
        // The comparison is reversed so that a larger last sorts first. For example, small.last =
        // 3 and big.last = 5 gives 5.CompareTo(3), which is positive, so the first argument is
        // placed after the second. Equal values return 0 and keep no set order.
        return big.last.CompareTo(small.last);
    }
    #endregion
    #region 其他反射函数

    //板凳吞消息
    [Hotfix]
    static void ConnectFailLog()
    {
        // ConnectFailLog and ConnectFailErrLog have identical bodies, so either entry point leads
        // to the same RemaxConnect call on the NetworkManager singleton.
        NetworkManager.instance.RemaxConnect();
    }

    //板凳吞消息
    [Hotfix]
    static void ConnectFailErrLog()
    {
        // Unlike the gift helpers, this does no null check before using NetworkManager.instance.
        NetworkManager.instance.RemaxConnect();
    }
    //接到脚本通知背包显示
    [Hotfix]
    static void CalBagInfo()
    {
        // Opens the bag panel with a second argument of 2. Unlike the gift helpers, this has no
        // GUIManager.Instance guard.
        GUIManager.BagPanel.ShowPad(true, 2);
    }

    //解除锁定
    [Hotfix]
    void WhenUnLock()
    {
        // WhenUnLock takes no arguments and forwards straight to OnClickUnLock, so both routes run
        // the same unlock routine.
        OnClickUnLock();
    }
    #endregion
}
