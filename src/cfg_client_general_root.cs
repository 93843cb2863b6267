/*
 * Holds the client's general configuration as one serializable object. Each public field is one
 * section: either a single section object or a list of entry objects. Lists start empty at their
 * declarations and the constructor creates every single-object section, so a fresh root has no
 * null section fields. After a loader fills the fields, call DeserializeAll. It runs
 * DeserializeAllDict, which calls OnAfterDeserialize on a fixed set of sections and on entries
 * nested inside some of them, and then DeserializeAllPublic. Sections that pass does not reach get
 * no post-load call from this class.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Serializers that look for this attribute treat instances as serializable, and the data lives in
/// the public fields below. For serializers that match stored data by field name, renaming a field
/// changes which data lands in it.
/// </summary>
[Serializable]
public class cfg_client_general_root : cfg_root_base 
{
	/// <summary>
	/// DeserializeAllDict reads this section's cfg member before anything else. If common or its
	/// cfg is null at that point, the pass throws a NullReferenceException before any other section
	/// is processed.
	/// </summary>
	public cfg_client_general_common common; 
	/// <summary>
	/// The eight normal_atk_skid lists hold plain entry lists. A loader that assigns these fields
	/// replaces the empty lists made here. DeserializeAllDict never visits them, so they get no
	/// post-load call.
	/// </summary>
	public List<cfg_client_general_normal_atk_skid_1_1> normal_atk_skid_1_1 = new List<cfg_client_general_normal_atk_skid_1_1>(); 
	public List<cfg_client_general_normal_atk_skid_1_2> normal_atk_skid_1_2 = new List<cfg_client_general_normal_atk_skid_1_2>(); 
	public List<cfg_client_general_normal_atk_skid_1_3> normal_atk_skid_1_3 = new List<cfg_client_general_normal_atk_skid_1_3>(); 
	public List<cfg_client_general_normal_atk_skid_1_4> normal_atk_skid_1_4 = new List<cfg_client_general_normal_atk_skid_1_4>(); 
	public List<cfg_client_general_normal_atk_skid_2_1> normal_atk_skid_2_1 = new List<cfg_client_general_normal_atk_skid_2_1>(); 
	public List<cfg_client_general_normal_atk_skid_2_2> normal_atk_skid_2_2 = new List<cfg_client_general_normal_atk_skid_2_2>(); 
	public List<cfg_client_general_normal_atk_skid_2_3> normal_atk_skid_2_3 = new List<cfg_client_general_normal_atk_skid_2_3>(); 
	public List<cfg_client_general_normal_atk_skid_2_4> normal_atk_skid_2_4 = new List<cfg_client_general_normal_atk_skid_2_4>(); 
	/// <summary>
	/// Single-object sections like this one have no initializer on the declaration. They are
	/// non-null on a fresh root only because the constructor assigns them.
	/// </summary>
	public cfg_client_general_attr_forge_type attr_forge_type; 
	/// <summary>
	/// DeserializeAllDict enumerates carr.ValueList and processes each entry's sex member before
	/// carr itself. ValueList and every entry's sex must therefore be non-null when that pass runs.
	/// </summary>
	public cfg_client_general_carr_dict carr; 
	/// <summary>
	/// Gets one direct OnAfterDeserialize call in DeserializeAllDict, and none of its entries are
	/// visited.
	/// </summary>
	public cfg_client_general_mlineTip_dict mlineTip; 
	/// <summary>
	/// Follows the same shape as carr. Each ValueList entry's t member is processed first, then
	/// ltrans itself, so ValueList and every t must be non-null.
	/// </summary>
	public cfg_client_general_ltrans_dict ltrans; 
	public List<cfg_client_general_npcprop> npcprop = new List<cfg_client_general_npcprop>(); 
	public List<cfg_client_general_pet> pet = new List<cfg_client_general_pet>(); 
	/// <summary>
	/// Gets one direct OnAfterDeserialize call in DeserializeAllDict, placed after mlineTip and
	/// ltrans.
	/// </summary>
	public cfg_client_general_ride_dict ride; 
	public List<cfg_client_general_active_compose> active_compose = new List<cfg_client_general_active_compose>(); 
	public List<cfg_client_general_time_mission> time_mission = new List<cfg_client_general_time_mission>(); 
	public List<cfg_client_general_level_mission> level_mission = new List<cfg_client_general_level_mission>(); 
	public List<cfg_client_general_active_convert> active_convert = new List<cfg_client_general_active_convert>(); 
	public cfg_client_general_cloak_convert_compose cloak_convert_compose; 
	public List<cfg_client_general_compose> compose = new List<cfg_client_general_compose>(); 
	/// <summary>
	/// DeserializeAllDict passes only this section's itm member to OnAfterDeserialize, not
	/// composeMaterial itself, so itm must be non-null at that point.
	/// </summary>
	public cfg_client_general_composeMaterial composeMaterial; 
	public cfg_client_general_auto_buff auto_buff; 
	public cfg_client_general_chatLvl chatLvl; 
	public cfg_client_general_root_skill skill; 
	public cfg_client_general_lottery lottery; 
	public cfg_client_general_achiveType achiveType; 
	public List<cfg_client_general_achiveInfo> achiveInfo = new List<cfg_client_general_achiveInfo>(); 
	public List<cfg_client_general_buildIndex> buildIndex = new List<cfg_client_general_buildIndex>(); 
	public cfg_client_general_worldmap worldmap; 
	public cfg_client_general_loginbonus loginbonus; 
	public cfg_client_general_selfboss selfboss; 
	public List<cfg_client_general_selfboss_old> selfboss_old = new List<cfg_client_general_selfboss_old>(); 
	public cfg_client_general_worldboss worldboss; 
	/// <summary>
	/// As with composeMaterial, only the boss member is processed by DeserializeAllDict, and this
	/// object gets no call of its own.
	/// </summary>
	public cfg_client_general_worldbossDrop worldbossDrop; 
	public List<cfg_client_general_levelMapMid> levelMapMid = new List<cfg_client_general_levelMapMid>(); 
	public List<cfg_client_general_features> features = new List<cfg_client_general_features>(); 
	public cfg_client_general_notification notification; 
	public cfg_client_general_mapdropitems mapdropitems; 
	public cfg_client_general_mapautogame mapautogame; 
	public cfg_client_general_links links; 
	public cfg_client_general_randpos randpos; 
	public cfg_client_general_root_level level; 
	public cfg_client_general_lvlbuff lvlbuff; 
	public cfg_client_general_scriptdropitem scriptdropitem; 
	public cfg_client_general_challenge_lvl challenge_lvl; 
	public cfg_client_general_single_level single_level; 
	public cfg_client_general_zudui_level zudui_level; 
	public cfg_client_general_marry_level marry_level; 
	public cfg_client_general_multi_level multi_level; 
	public List<cfg_client_general_win_awd> win_awd = new List<cfg_client_general_win_awd>(); 
	public List<cfg_client_general_eqpattchk> eqpattchk = new List<cfg_client_general_eqpattchk>(); 
	public cfg_client_general_vipState vipState; 
	public cfg_client_general_vipNeedItm vipNeedItm; 
	public List<cfg_client_general_levelgrp> levelgrp = new List<cfg_client_general_levelgrp>(); 
	public cfg_client_general_NPC NPC; 
	public List<cfg_client_general_npcfun> npcfun = new List<cfg_client_general_npcfun>(); 
	public cfg_client_general_hide_all_ui hide_all_ui; 
	public cfg_client_general_boss_die_eff boss_die_eff; 
	public cfg_client_general_broad_citywar_buybuff broad_citywar_buybuff; 
	public cfg_client_general_broad_rmis_desc broad_rmis_desc; 
	public cfg_client_general_broad_boss broad_boss; 
	public cfg_client_general_broad_mall_items broad_mall_items; 
	public cfg_client_general_broad_items broad_items; 
	public cfg_client_general_dmis dmis; 
	public cfg_client_general_dmislvlimit dmislvlimit; 
	public List<cfg_client_general_lines_show> lines_show = new List<cfg_client_general_lines_show>(); 
	public List<cfg_client_general_backGift> backGift = new List<cfg_client_general_backGift>(); 
	public cfg_client_general_misTrackShowLevel misTrackShowLevel; 
	public List<cfg_client_general_hideAGBtnConf> hideAGBtnConf = new List<cfg_client_general_hideAGBtnConf>(); 
	public cfg_client_general_rmisDalyrep rmisDalyrep; 
	public List<cfg_client_general_rmisClan> rmisClan = new List<cfg_client_general_rmisClan>(); 
	/// <summary>
	/// Gets one direct OnAfterDeserialize call in DeserializeAllDict, after the worldbossDrop boss
	/// member.
	/// </summary>
	public cfg_client_general_stateAddTip_dict stateAddTip; 
	public List<cfg_client_general_map_need_lvl> map_need_lvl = new List<cfg_client_general_map_need_lvl>(); 
	public List<cfg_client_general_newcomer_gift> newcomer_gift = new List<cfg_client_general_newcomer_gift>(); 
	public List<cfg_client_general_book_qual> book_qual = new List<cfg_client_general_book_qual>(); 
	/// <summary>
	/// This section gets no call of its own. DeserializeAllDict walks its book list and each book's
	/// carr list, processing each carr entry's sex. So book, every carr list and every sex must be
	/// non-null, while empty lists just contribute nothing.
	/// </summary>
	public cfg_client_general_bookList bookList; 
	public cfg_client_general_bookSkill bookSkill; 
	public List<cfg_client_general_edu_color> edu_color = new List<cfg_client_general_edu_color>(); 
	public List<cfg_client_general_edu_att> edu_att = new List<cfg_client_general_edu_att>(); 
	/// <summary>
	/// Gets one direct OnAfterDeserialize call in DeserializeAllDict, right after the nested
	/// bookList walk.
	/// </summary>
	public cfg_client_general_education_dict education; 
	public cfg_client_general_clientgoal clientgoal; 
	public cfg_client_general_permanentItems permanentItems; 
	public List<cfg_client_general_permanentAvatar> permanentAvatar = new List<cfg_client_general_permanentAvatar>(); 
	public List<cfg_client_general_achive> achive = new List<cfg_client_general_achive>(); 
	public List<cfg_client_general_lvlfindo> lvlfindo = new List<cfg_client_general_lvlfindo>(); 
	/// <summary>
	/// Only the mis member reaches OnAfterDeserialize in DeserializeAllDict, so mis must be
	/// non-null when that pass runs.
	/// </summary>
	public cfg_client_general_mislinks mislinks; 
	public List<cfg_client_general_misRelate> misRelate = new List<cfg_client_general_misRelate>(); 
	public List<cfg_client_general_vipawd> vipawd = new List<cfg_client_general_vipawd>(); 
	public cfg_client_general_misaction misaction; 
	public List<cfg_client_general_combpt> combpt = new List<cfg_client_general_combpt>(); 
	public List<cfg_client_general_combptAllSkill> combptAllSkill = new List<cfg_client_general_combptAllSkill>(); 
	public List<cfg_client_general_combpt_zdl> combpt_zdl = new List<cfg_client_general_combpt_zdl>(); 
	public List<cfg_client_general_pvipCharge> pvipCharge = new List<cfg_client_general_pvipCharge>(); 
	public List<cfg_client_general_feed> feed = new List<cfg_client_general_feed>(); 
	/// <summary>
	/// Gets one direct OnAfterDeserialize call in DeserializeAllDict, between the mislinks and
	/// tower members.
	/// </summary>
	public cfg_client_general_mount_dict mount; 
	/// <summary>
	/// Only the lvlmis member is processed by DeserializeAllDict, and this object itself gets no
	/// call.
	/// </summary>
	public cfg_client_general_tower tower; 
	public List<cfg_client_general_chapter> chapter = new List<cfg_client_general_chapter>(); 
	public List<cfg_client_general_playcgmaptpid> playcgmaptpid = new List<cfg_client_general_playcgmaptpid>(); 
	public List<cfg_client_general_cacheSkill> cacheSkill = new List<cfg_client_general_cacheSkill>(); 
	public List<cfg_client_general_strongwpnEff> strongwpnEff = new List<cfg_client_general_strongwpnEff>(); 
	public List<cfg_client_general_fushuwpnEff> fushuwpnEff = new List<cfg_client_general_fushuwpnEff>(); 
	public List<cfg_client_general_modeldieeff> modeldieeff = new List<cfg_client_general_modeldieeff>(); 
	public List<cfg_client_general_modeldieFadetime> modeldieFadetime = new List<cfg_client_general_modeldieFadetime>(); 
	public List<cfg_client_general_clkuseitem> clkuseitem = new List<cfg_client_general_clkuseitem>(); 
	public List<cfg_client_general_multilevel> multilevel = new List<cfg_client_general_multilevel>(); 
	public cfg_client_general_openpkmode openpkmode; 
	public List<cfg_client_general_lvlAvatar> lvlAvatar = new List<cfg_client_general_lvlAvatar>(); 
	public List<cfg_client_general_pointShop> pointShop = new List<cfg_client_general_pointShop>(); 
	public List<cfg_client_general_actFestival> actFestival = new List<cfg_client_general_actFestival>(); 
	public List<cfg_client_general_reminditm> reminditm = new List<cfg_client_general_reminditm>(); 
	public List<cfg_client_general_carrAtt> carrAtt = new List<cfg_client_general_carrAtt>(); 
	public List<cfg_client_general_levelTitle> levelTitle = new List<cfg_client_general_levelTitle>(); 
	public List<cfg_client_general_levelCombKPTitle> levelCombKPTitle = new List<cfg_client_general_levelCombKPTitle>(); 
	public cfg_client_general_investYb investYb; 
	public List<cfg_client_general_dropitmpkg> dropitmpkg = new List<cfg_client_general_dropitmpkg>(); 
	public cfg_client_general_monori monori; 
	public cfg_client_general_autoMis autoMis; 
	public cfg_client_general_funOpen funOpen; 
	public cfg_client_general_dmisMis dmisMis; 
	public cfg_client_general_transferMis transferMis; 
	public List<cfg_client_general_transferitm> transferitm = new List<cfg_client_general_transferitm>(); 
	public List<cfg_client_general_showcolor> showcolor = new List<cfg_client_general_showcolor>(); 
	public List<cfg_client_general_shopFilter> shopFilter = new List<cfg_client_general_shopFilter>(); 
	public List<cfg_client_general_virtualskill> virtualskill = new List<cfg_client_general_virtualskill>(); 
	public List<cfg_client_general_fashion> fashion = new List<cfg_client_general_fashion>(); 
	public cfg_client_general_crosswarAchieve crosswarAchieve; 
	public List<cfg_client_general_boxId> boxId = new List<cfg_client_general_boxId>(); 
	public List<cfg_client_general_luckdraw> luckdraw = new List<cfg_client_general_luckdraw>(); 
	public List<cfg_client_general_rechargestate> rechargestate = new List<cfg_client_general_rechargestate>(); 
	public List<cfg_client_general_vipDesc> vipDesc = new List<cfg_client_general_vipDesc>(); 
	public List<cfg_client_general_refiningItem> refiningItem = new List<cfg_client_general_refiningItem>(); 
	public cfg_client_general_shortcutKeys shortcutKeys; 
	public List<cfg_client_general_smithyui> smithyui = new List<cfg_client_general_smithyui>(); 
	public List<cfg_client_general_autoPick> autoPick = new List<cfg_client_general_autoPick>(); 
	public cfg_client_general_kindoffushuattrname kindoffushuattrname; 
	public List<cfg_client_general_worldDrop> worldDrop = new List<cfg_client_general_worldDrop>(); 
	public cfg_client_general_bookKind bookKind; 
	/// <summary>
	/// Gets one direct OnAfterDeserialize call in DeserializeAllDict, followed by cross_collision.
	/// </summary>
	public cfg_client_general_collectMon_dict collectMon; 
	public List<cfg_client_general_pet_breeder> pet_breeder = new List<cfg_client_general_pet_breeder>(); 
	public List<cfg_client_general_campWarConf> campWarConf = new List<cfg_client_general_campWarConf>(); 
	public List<cfg_client_general_kfcampWarConf> kfcampWarConf = new List<cfg_client_general_kfcampWarConf>(); 
	public List<cfg_client_general_clanWarConf> clanWarConf = new List<cfg_client_general_clanWarConf>(); 
	public List<cfg_client_general_kfclanWarConf> kfclanWarConf = new List<cfg_client_general_kfclanWarConf>(); 
	public List<cfg_client_general_WLWarConf> WLWarConf = new List<cfg_client_general_WLWarConf>(); 
	public List<cfg_client_general_kfWLWarConf> kfWLWarConf = new List<cfg_client_general_kfWLWarConf>(); 
	public List<cfg_client_general_wuxun_eff_data> wuxun_eff_data = new List<cfg_client_general_wuxun_eff_data>(); 
	public List<cfg_client_general_monname_show_tp> monname_show_tp = new List<cfg_client_general_monname_show_tp>(); 
	public List<cfg_client_general_npcNameColor> npcNameColor = new List<cfg_client_general_npcNameColor>(); 
	public List<cfg_client_general_mistrack> mistrack = new List<cfg_client_general_mistrack>(); 
	public List<cfg_client_general_recommend_kill_mon> recommend_kill_mon = new List<cfg_client_general_recommend_kill_mon>(); 
	public List<cfg_client_general_open_function> open_function = new List<cfg_client_general_open_function>(); 
	public List<cfg_client_general_kfactConf> kfactConf = new List<cfg_client_general_kfactConf>(); 
	public List<cfg_client_general_kfAutoKillMon> kfAutoKillMon = new List<cfg_client_general_kfAutoKillMon>(); 
	public List<cfg_client_general_hfacttmchk> hfacttmchk = new List<cfg_client_general_hfacttmchk>(); 
	public List<cfg_client_general_hfactConf> hfactConf = new List<cfg_client_general_hfactConf>(); 
	public List<cfg_client_general_act1Conf> act1Conf = new List<cfg_client_general_act1Conf>(); 
	public List<cfg_client_general_actConf> actConf = new List<cfg_client_general_actConf>(); 
	public List<cfg_client_general_mis_no_remind> mis_no_remind = new List<cfg_client_general_mis_no_remind>(); 
	public List<cfg_client_general_messenger_conf> messenger_conf = new List<cfg_client_general_messenger_conf>(); 
	public cfg_client_general_nob_color nob_color; 
	public List<cfg_client_general_autogamelvl> autogamelvl = new List<cfg_client_general_autogamelvl>(); 
	/// <summary>
	/// Gets one direct OnAfterDeserialize call in DeserializeAllDict, the last of the sections
	/// handled as a whole.
	/// </summary>
	public cfg_client_general_cross_collision_dict cross_collision; 
	public List<cfg_client_general_sp_vkm_lvl> sp_vkm_lvl = new List<cfg_client_general_sp_vkm_lvl>(); 
	public List<cfg_client_general_lvlupbk> lvlupbk = new List<cfg_client_general_lvlupbk>(); 
	public List<cfg_client_general_autolearn> autolearn = new List<cfg_client_general_autolearn>(); 
	public List<cfg_client_general_selflearn> selflearn = new List<cfg_client_general_selflearn>(); 
	public List<cfg_client_general_mapGuide> mapGuide = new List<cfg_client_general_mapGuide>(); 
	public List<cfg_client_general_boss_pos> boss_pos = new List<cfg_client_general_boss_pos>(); 
	public List<cfg_client_general_mdlg_chainfo_attchk> mdlg_chainfo_attchk = new List<cfg_client_general_mdlg_chainfo_attchk>(); 
	public List<cfg_client_general_map_tile> map_tile = new List<cfg_client_general_map_tile>(); 
	public List<cfg_client_general_lvlinfo> lvlinfo = new List<cfg_client_general_lvlinfo>(); 
	/// <summary>
	/// Only the miss member is processed by DeserializeAllDict, so miss must be non-null at that
	/// point.
	/// </summary>
	public cfg_client_general_complete_mis_todo complete_mis_todo; 
	public cfg_client_general_need_hide_chat_market need_hide_chat_market; 
	public List<cfg_client_general_monShadowEff> monShadowEff = new List<cfg_client_general_monShadowEff>(); 
	public cfg_client_general_first_charge_awd first_charge_awd; 
	public cfg_client_general_no_comlete_mis no_comlete_mis; 
	public cfg_client_general_notifyWing notifyWing; 
	public List<cfg_client_general_maplinkGoInfo> maplinkGoInfo = new List<cfg_client_general_maplinkGoInfo>(); 
	public List<cfg_client_general_skexp_max> skexp_max = new List<cfg_client_general_skexp_max>(); 
	public cfg_client_general_only_show_miss only_show_miss; 
	public cfg_client_general_autoToMap autoToMap; 
	public List<cfg_client_general_supermember37> supermember37 = new List<cfg_client_general_supermember37>(); 
	public cfg_client_general_autoTolevel autoTolevel; 
	public List<cfg_client_general_FriendShareMis> FriendShareMis = new List<cfg_client_general_FriendShareMis>(); 
	public cfg_client_general_dayShareMis dayShareMis; 
	public List<cfg_client_general_GameFaluntMis> GameFaluntMis = new List<cfg_client_general_GameFaluntMis>(); 
	public cfg_client_general_DayFaluntMis DayFaluntMis; 
	public List<cfg_client_general_combatAnalyConf> combatAnalyConf = new List<cfg_client_general_combatAnalyConf>(); 
	public List<cfg_client_general_a> a = new List<cfg_client_general_a>(); 
	public cfg_client_general_defalultEqpStone defalultEqpStone; 
	public cfg_client_general_defalultAddatt defalultAddatt; 
	public cfg_client_general_stoneLvlTpid stoneLvlTpid; 
	public cfg_client_general_anaNextItem anaNextItem; 
	public List<cfg_client_general_act_change_line> act_change_line = new List<cfg_client_general_act_change_line>(); 
	public cfg_client_general_mdlg_chainfo_show_buy_item mdlg_chainfo_show_buy_item; 
	public List<cfg_client_general_mdlg_skill_show_buy_item> mdlg_skill_show_buy_item = new List<cfg_client_general_mdlg_skill_show_buy_item>(); 
	public List<cfg_client_general_mdlg_transfer_show_buy_item> mdlg_transfer_show_buy_item = new List<cfg_client_general_mdlg_transfer_show_buy_item>(); 
	public List<cfg_client_general_mainuiTZBtnTips> mainuiTZBtnTips = new List<cfg_client_general_mainuiTZBtnTips>(); 
	public cfg_client_general_fh_buyitem fh_buyitem; 
	public List<cfg_client_general_richman> richman = new List<cfg_client_general_richman>(); 
	public List<cfg_client_general_DayMis> DayMis = new List<cfg_client_general_DayMis>(); 
	public List<cfg_client_general_lvl_add_time> lvl_add_time = new List<cfg_client_general_lvl_add_time>(); 
	/// <summary>
	/// Only the item member is processed by DeserializeAllDict, and it must be non-null then.
	/// </summary>
	public cfg_client_general_ChainSystem ChainSystem; 
	/// <summary>
	/// Like ChainSystem, only the item member is processed, immediately after ChainSystem's.
	/// </summary>
	public cfg_client_general_ChainLevelToColor ChainLevelToColor; 
	public List<cfg_client_general_market> market = new List<cfg_client_general_market>(); 
	public cfg_client_general_ColorSet ColorSet; 
	/// <summary>
	/// defaultSet, autoSet and system share the cfg_ss_dict entry type. DeserializeAllDict calls
	/// OnAfterDeserialize on every entry of each, in that order, so each list must be non-null
	/// though it may be empty.
	/// </summary>
	public List<cfg_ss_dict> defaultSet = new List<cfg_ss_dict>(); 
	public List<cfg_ss_dict> autoSet = new List<cfg_ss_dict>(); 
	public List<cfg_ss_dict> system = new List<cfg_ss_dict>(); 
	public cfg_client_general_ai ai; 
	public cfg_client_general_defaultNSkill defaultNSkill; 
	public List<cfg_client_general_camera> camera = new List<cfg_client_general_camera>(); 
	public cfg_client_general_treasureGuideMission treasureGuideMission; 
	public List<cfg_client_general_openui> openui = new List<cfg_client_general_openui>(); 
	public List<cfg_client_general_actShopingConf> actShopingConf = new List<cfg_client_general_actShopingConf>(); 
	public cfg_client_general_shopmsg shopmsg; 
	public List<cfg_client_general_itm_compose> itm_compose = new List<cfg_client_general_itm_compose>(); 
	public List<cfg_client_general_skillbookfragments> skillbookfragments = new List<cfg_client_general_skillbookfragments>(); 
	public List<cfg_client_general_mapLimit> mapLimit = new List<cfg_client_general_mapLimit>(); 
	public List<cfg_client_general_exp_pet_match> exp_pet_match = new List<cfg_client_general_exp_pet_match>(); 
	/// <summary>
	/// Every assignment here is independent of the others, so their order does not matter, and the
	/// list initializers on the declarations have already run. A new single-object field without a
	/// matching line here stays null on a fresh root. If DeserializeAllDict then dereferences it,
	/// that pass throws.
	/// </summary>
	public cfg_client_general_root()
	{
		this.common = new cfg_client_general_common();
		this.attr_forge_type = new cfg_client_general_attr_forge_type();
		this.carr = new cfg_client_general_carr_dict();
		this.mlineTip = new cfg_client_general_mlineTip_dict();
		this.ltrans = new cfg_client_general_ltrans_dict();
		this.ride = new cfg_client_general_ride_dict();
		this.cloak_convert_compose = new cfg_client_general_cloak_convert_compose();
		this.composeMaterial = new cfg_client_general_composeMaterial();
		this.auto_buff = new cfg_client_general_auto_buff();
		this.chatLvl = new cfg_client_general_chatLvl();
		this.skill = new cfg_client_general_root_skill();
		this.lottery = new cfg_client_general_lottery();
		this.achiveType = new cfg_client_general_achiveType();
		this.worldmap = new cfg_client_general_worldmap();
		this.loginbonus = new cfg_client_general_loginbonus();
		this.selfboss = new cfg_client_general_selfboss();
		this.worldboss = new cfg_client_general_worldboss();
		this.worldbossDrop = new cfg_client_general_worldbossDrop();
		this.notification = new cfg_client_general_notification();
		this.mapdropitems = new cfg_client_general_mapdropitems();
		this.mapautogame = new cfg_client_general_mapautogame();
		this.links = new cfg_client_general_links();
		this.randpos = new cfg_client_general_randpos();
		this.level = new cfg_client_general_root_level();
		this.lvlbuff = new cfg_client_general_lvlbuff();
		this.scriptdropitem = new cfg_client_general_scriptdropitem();
		this.challenge_lvl = new cfg_client_general_challenge_lvl();
		this.single_level = new cfg_client_general_single_level();
		this.zudui_level = new cfg_client_general_zudui_level();
		this.marry_level = new cfg_client_general_marry_level();
		this.multi_level = new cfg_client_general_multi_level();
		this.vipState = new cfg_client_general_vipState();
		this.vipNeedItm = new cfg_client_general_vipNeedItm();
		this.NPC = new cfg_client_general_NPC();
		this.hide_all_ui = new cfg_client_general_hide_all_ui();
		this.boss_die_eff = new cfg_client_general_boss_die_eff();
		this.broad_citywar_buybuff = new cfg_client_general_broad_citywar_buybuff();
		this.broad_rmis_desc = new cfg_client_general_broad_rmis_desc();
		this.broad_boss = new cfg_client_general_broad_boss();
		this.broad_mall_items = new cfg_client_general_broad_mall_items();
		this.broad_items = new cfg_client_general_broad_items();
		this.dmis = new cfg_client_general_dmis();
		this.dmislvlimit = new cfg_client_general_dmislvlimit();
		this.misTrackShowLevel = new cfg_client_general_misTrackShowLevel();
		this.rmisDalyrep = new cfg_client_general_rmisDalyrep();
		this.stateAddTip = new cfg_client_general_stateAddTip_dict();
		this.bookList = new cfg_client_general_bookList();
		this.bookSkill = new cfg_client_general_bookSkill();
		this.education = new cfg_client_general_education_dict();
		this.clientgoal = new cfg_client_general_clientgoal();
		this.permanentItems = new cfg_client_general_permanentItems();
		this.mislinks = new cfg_client_general_mislinks();
		this.misaction = new cfg_client_general_misaction();
		this.mount = new cfg_client_general_mount_dict();
		this.tower = new cfg_client_general_tower();
		this.openpkmode = new cfg_client_general_openpkmode();
		this.investYb = new cfg_client_general_investYb();
		this.monori = new cfg_client_general_monori();
		this.autoMis = new cfg_client_general_autoMis();
		this.funOpen = new cfg_client_general_funOpen();
		this.dmisMis = new cfg_client_general_dmisMis();
		this.transferMis = new cfg_client_general_transferMis();
		this.crosswarAchieve = new cfg_client_general_crosswarAchieve();
		this.shortcutKeys = new cfg_client_general_shortcutKeys();
		this.kindoffushuattrname = new cfg_client_general_kindoffushuattrname();
		this.bookKind = new cfg_client_general_bookKind();
		this.collectMon = new cfg_client_general_collectMon_dict();
		this.nob_color = new cfg_client_general_nob_color();
		this.cross_collision = new cfg_client_general_cross_collision_dict();
		this.complete_mis_todo = new cfg_client_general_complete_mis_todo();
		this.need_hide_chat_market = new cfg_client_general_need_hide_chat_market();
		this.first_charge_awd = new cfg_client_general_first_charge_awd();
		this.no_comlete_mis = new cfg_client_general_no_comlete_mis();
		this.notifyWing = new cfg_client_general_notifyWing();
		this.only_show_miss = new cfg_client_general_only_show_miss();
		this.autoToMap = new cfg_client_general_autoToMap();
		this.autoTolevel = new cfg_client_general_autoTolevel();
		this.dayShareMis = new cfg_client_general_dayShareMis();
		this.DayFaluntMis = new cfg_client_general_DayFaluntMis();
		this.defalultEqpStone = new cfg_client_general_defalultEqpStone();
		this.defalultAddatt = new cfg_client_general_defalultAddatt();
		this.stoneLvlTpid = new cfg_client_general_stoneLvlTpid();
		this.anaNextItem = new cfg_client_general_anaNextItem();
		this.mdlg_chainfo_show_buy_item = new cfg_client_general_mdlg_chainfo_show_buy_item();
		this.fh_buyitem = new cfg_client_general_fh_buyitem();
		this.ChainSystem = new cfg_client_general_ChainSystem();
		this.ChainLevelToColor = new cfg_client_general_ChainLevelToColor();
		this.ColorSet = new cfg_client_general_ColorSet();
		this.ai = new cfg_client_general_ai();
		this.defaultNSkill = new cfg_client_general_defaultNSkill();
		this.treasureGuideMission = new cfg_client_general_treasureGuideMission();
		this.shopmsg = new cfg_client_general_shopmsg();
	}

	/// <summary>
	/// Runs the dictionary pass before the public pass, so anything placed in DeserializeAllPublic
	/// sees the sections DeserializeAllDict handles already processed. Calling it again repeats
	/// every OnAfterDeserialize call, since nothing here records that the passes already ran.
	/// </summary>
	public void DeserializeAll()
	{
		this.DeserializeAllDict();
		this.DeserializeAllPublic();
	}

	/// <summary>
	/// Calls OnAfterDeserialize in a fixed order on whole sections, on named members of sections,
	/// and on entries nested in lists. For carr and ltrans, the entries go first and the container
	/// last, so keep that order when editing. Any null reached along the way throws a
	/// NullReferenceException and stops the method, leaving every later step in this list
	/// unprocessed.
	/// </summary>
	public void DeserializeAllDict()
	{
		// This is the first step, so a failure here means none of the sections below are processed
		// at all.
		this.common.cfg.OnAfterDeserialize();
		// Worked example: three carr entries give three sex calls here, then one call on carr
		// itself, four calls in total.
		foreach(var carrItem in carr.ValueList)
		{
			carrItem.sex.OnAfterDeserialize();
		}
		// Runs only after the loop above, so carr's own step sees every entry's sex already
		// processed.
		carr.OnAfterDeserialize();
		mlineTip.OnAfterDeserialize();
		// Same pattern as carr: with two ltrans entries, the two t calls come before the single
		// call on ltrans.
		foreach(var transItem in ltrans.ValueList)
		{
			transItem.t.OnAfterDeserialize();
		}
		ltrans.OnAfterDeserialize();
		ride.OnAfterDeserialize();
		// Targets composeMaterial's itm member, not composeMaterial itself.
		this.composeMaterial.itm.OnAfterDeserialize();
		// Targets worldbossDrop's boss member, not worldbossDrop itself.
		this.worldbossDrop.boss.OnAfterDeserialize();
		stateAddTip.OnAfterDeserialize();
		// A two-level walk with no call on bookList or on the book entries themselves. For
		// example, two books with three carr entries each give six sex calls, and a book whose
		// carr list is empty adds none.
		foreach(var book in this.bookList.book)
		{
			foreach(var bookCarr in book.carr)
			{
				bookCarr.sex.OnAfterDeserialize();
			}
		}
		this.education.OnAfterDeserialize();
		// The member-targeted steps here and below (mis, lvlmis, miss, item) require those members
		// to be non-null, while their owning objects get no call.
		this.mislinks.mis.OnAfterDeserialize();
		mount.OnAfterDeserialize();
		this.tower.lvlmis.OnAfterDeserialize();
		collectMon.OnAfterDeserialize();
		cross_collision.OnAfterDeserialize();
		this.complete_mis_todo.miss.OnAfterDeserialize();
		// ChainSystem's item is processed before ChainLevelToColor's item, matching the order of
		// the field declarations.
		this.ChainSystem.item.OnAfterDeserialize();
		this.ChainLevelToColor.item.OnAfterDeserialize();
		// Worked example: with four defaultSet entries, none in autoSet and two in system, these
		// three loops make six calls. The empty autoSet's loop body never runs.
		foreach(var defaultEntry in defaultSet)
		{
			defaultEntry.OnAfterDeserialize();
		}
		foreach(var autoEntry in autoSet)
		{
			autoEntry.OnAfterDeserialize();
		}
		// system is the last list processed, so an exception in any earlier step leaves its
		// entries untouched.
		foreach(var systemEntry in system)
		{
			systemEntry.OnAfterDeserialize();
		}
	}
   
	/// <summary>
	/// Runs second in DeserializeAll. It has no statements, so DeserializeAll has the same effect
	/// as DeserializeAllDict alone.
	/// </summary>
	public void DeserializeAllPublic()
	{
	}
}
