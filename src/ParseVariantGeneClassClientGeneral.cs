/*
 * Sets up and then adjusts the parse of client_general data. ParseAll first registers class
 * renames, type-specific member renames, collection and list-to-dictionary rules, ignored members
 * and special class kinds, then calls base.ParseAll, then edits the classes by removing, retyping
 * and adding members and classes and setting defaults. Many registrations name classes produced by
 * earlier renames, so the order inside the first block carries dependencies. Class arguments are
 * bare names, while member type strings carry a cfg_client_general_ prefix that matches the
 * constructor's name.
 */
using System.Collections.Generic;
public class ParseVariantGeneClassClientGeneral : ParseVariantGeneClass
{
	public ParseVariantGeneClassClientGeneral()
		: base("client_general")
	{
	}
	/// <summary>
	/// Calls above base.ParseAll are in place before the parse runs, and calls below it act on its
	/// output, so moving a call across that line changes what it affects.
	/// </summary>
	public override void ParseAll(Cross.Variant v)
	{
		// This is set before every other step, so it is already in effect when base.ParseAll runs.
		NeedParseMemberType = true;

		// In every rename in this file the new name is the first two arguments joined by an
		// underscore. For example, mis under mislinks, item and treasureGuideMission ends up with
		// three separate names.
		AddClassRename("mislinks","mis","mislinks_mis");
		AddClassRename("item","mis","item_mis");
		AddClassRename("treasureGuideMission","mis","treasureGuideMission_mis");

		AddClassRename("act_change_line","act","act_change_line_act");

		AddClassRename("marry_level","lvl","marry_level_lvl");
		AddClassRename("multi_level","lvl","multi_level_lvl");
		AddClassRename("scriptdropitem","lvl","scriptdropitem_lvl");

		AddClassRename("challenge_lvl", "level", "challenge_lvl_level");

		AddClassRename("worldboss","boss","worldboss_boss");
		AddClassRename("worldbossDrop","boss","worldbossDrop_boss");
		AddClassRename("broad_boss","boss","broad_boss_boss");
		AddClassRename("selfboss","boss","selfboss_boss");
		AddClassRename("diff","boss","diff_boss");

		AddClassRename("checkGroup","item","checkGroup_item");
		AddClassRename("ltr","item","ltr_item");
		// This builds on worldbossDrop_boss, a name that only the rename of worldbossDrop's boss
		// above produces.
		AddClassRename("worldbossDrop_boss","item","worldbossDrop_boss_item");
		AddClassRename("map","item","map_item");
		AddClassRename("mapautogame","item","mapautogame_item");
		AddClassRename("awd","item","awd_item");
		AddClassRename("gift","item","gift_item");
		AddClassRename("itmpkgs","item","itmpkgs_item");
		AddClassRename("camp","item","camp_item");
		AddClassRename("notification","item","notification_item");
		AddClassRename("ChainLevelToColor","item","ChainLevelToColor_item");
		AddClassRename("ChainSystem","item","ChainSystem_item");
		AddClassRename("tp","item","tp_item");
		AddClassRename("shopmsg","item","shopmsg_item");
		AddClassRename("doubleAttDesc","item","doubleAttDesc_item");
		AddClassRename("refiningItem","item","refiningItem_item");
		AddClassRename("need_hide_chat_market","item","need_hide_chat_market_item");

		AddClassRename("drop","itm","drop_itm");
		AddClassRename("notifyWing","itm","notifyWing_itm");
		AddClassRename("composeMaterial","itm","composeMaterial_itm");
		AddClassRename("dropitmpkg","itm","dropitmpkg_itm");
		// tp is renamed twice, once with item and once with itm. The child names differ, so the
		// results tp_item and tp_itm differ too.
		AddClassRename("tp","itm","tp_itm");

		AddClassRename("shortcutKeys","items","shortcutKeys_items");
		AddClassRename("compose","items","compose_items");
		AddClassRename("veapon","items","veapon_items");

		AddClassRename("richman", "info", "richman_info");
		AddClassRename("itm_compose", "info", "itm_compose_info");
		AddClassRename("cloak_convert_compose","info","cloak_convert_compose_info");
		AddClassRename("items", "info", "items_info");

		// compose_items comes from the compose rename above. Its attchk and info children are
		// renamed, and the attchk inside compose_items_info is renamed once more. Each attchk
		// result goes to AddAttchkClassName under its new name.
		AddClassRename("compose_items", "attchk", "compose_items_attchk");
		AddAttchkClassName("compose_items_attchk");
		AddClassRename("compose_items", "info", "compose_items_info");
		AddClassRename("compose_items_info", "attchk", "compose_items_info_attchk");
		AddAttchkClassName("compose_items_info_attchk");

		// Member renames are keyed by class, member type and member name. With List<string>, val
		// in cfg becomes val_str_list; with List<int>, it becomes val_int_list. The plain int and
		// float forms of val are removed after the parse.
		AddClassMemberRename("cfg", "List<string>", "id", "id_str_list");
		AddClassMemberRename("cfg", "List<string>", "val", "val_str_list");
		AddClassMemberRename("cfg", "List<int>", "val", "val_int_list");
		
		AddClassRename("rmisDalyrep", "type", "rmisDalyrep_type");
		AddClassRename("kindoffushuattrname", "type", "kindoffushuattrname_type");
		AddClassRename("attr_forge_type", "type", "attr_forge_type_type");
		AddClassRename("lackprompt", "type", "lackprompt_type");
		AddClassRename("actinfo", "type", "actinfo_type");

		AddClassRename("camp","carr","camp_carr");
		AddClassRename("sex","carr","sex_carr");
		AddClassRename("avt", "carr", "avt_carr");
		AddClassRename("lvlAvatar","carr","lvlAvatar_carr");
		AddClassRename("messenger_conf", "carr", "messenger_conf_carr");

		// root_level is used again further down, where it is passed to AddCollectionToSingle with
		// root as parent.
		AddClassRename("root", "level", "root_level");

		// Only these three diff children get their own names. The plain diff is what the later
		// removals, the lock_ member and the pkstate default address.
		AddClassRename("level", "diff","level_diff");
		AddClassRename("lvldiff", "diff","lvldiff_diff");
		AddClassRename("win_awd", "diff","win_awd_diff");
		// This renames only the List<int> form of boss on diff. The int and string forms of boss
		// are removed from diff after the parse.
		AddClassMemberRename("diff", "List<int>", "boss", "boss_int_list");

		// Each list-to-dictionary rule names a parent, a member and a key field. isID_Int is true
		// in every call here except ltrans, t and cfg, whose keys are group, txt and id.
		AddMemberListToDict("root", "carr", "id", isID_Int : true);
		AddMemberListToDict("carr", "sex", "id", isID_Int : true);

		AddMemberListToDict("root", "ltrans", "group", isID_Int : false);
		AddMemberListToDict("ltrans", "t", "txt", isID_Int : false);

		AddMemberListToDict("root", "follow", "id", isID_Int : true);

		AddCollectionToSingle("root", "no_comlete_mis");
		AddCollectionToSingle("root", "only_show_miss");
		AddCollectionToSingle("root","lottery");

		AddCollectionToSingle("root", "worldboss");
		AddCollectionToSingle("root", "worldmap");
		AddCollectionToSingle("root", "mapdropitems");
		AddCollectionToSingle("root", "common");
		AddCollectionToSingle("root", "level");
		AddCollectionToSingle("root", "mapautogame");
		AddCollectionToSingle("root", "randpos");
		AddCollectionToSingle("root", "vipState");
		AddCollectionToSingle("root","broad_citywar_buybuff");


		AddCollectionToSingle("root", "boss_die_eff");
		AddCollectionToSingle("root","broad_rmis_desc");
		AddCollectionToSingle("root","broad_boss");
		AddCollectionToSingle("root","broad_mall_items");
		AddCollectionToSingle("root","broad_items");
		AddCollectionToSingle("root","complete_mis_todo");
		// complete_mis_todo gets both a collection rule and a keyed rule for its miss list.
		AddMemberListToDict("complete_mis_todo", "miss", "id", isID_Int:true);

		AddCollectionToSingle("root","auto_buff");
		AddMemberListToDict("root","mlineTip","chapter", isID_Int:true);

		AddCollectionToSingle("root", "worldbossDrop");
		// The rule names boss as it appears under worldbossDrop, not the renamed
		// worldbossDrop_boss. The same holds for mis under mislinks and for itm and item under
		// composeMaterial and ChainSystem further down.
		AddMemberListToDict("worldbossDrop", "boss", "mid", isID_Int:true);
		AddCollectionToSingle("root","misTrackShowLevel");
		AddMemberListToDict("root","stateAddTip","id", isID_Int:true);
		AddCollectionToSingle("root","links");
		AddCollectionToSingle("root","mislinks");
		AddMemberListToDict("mislinks","mis","id",isID_Int:true);
		AddCollectionToSingle("root","misaction");
		AddMemberListToDict("root","mount","qual",isID_Int:true);

		AddCollectionToSingle("root","tower");
		AddMemberListToDict("tower","lvlmis","tpid",isID_Int:true);
		AddCollectionToSingle("root","openpkmode");
		// openpkmode_lvl is the class whose pk_state default is set after the parse.
		AddClassRename("openpkmode","lvl","openpkmode_lvl");
		AddCollectionToSingle("root","monori");
		AddCollectionToSingle("root","funOpen");
		AddCollectionToSingle("root", "crosswarAchieve");

		AddMemberListToDict("root","education","id",isID_Int:true);
		AddCollectionToSingle("root","shortcutKeys");
		// This uses the shortcutKeys_items name made by the rename near the top.
		AddCollectionToSingle("shortcutKeys","shortcutKeys_items");
	
		AddCollectionToSingle("shortcutKeys", "skill");
		AddCollectionToSingle("root","composeMaterial");
		AddMemberListToDict("composeMaterial","itm","tpid",isID_Int:true);

		AddCollectionToSingle("root","ChainSystem");
		AddMemberListToDict("ChainSystem","item","id",isID_Int:true);
		AddCollectionToSingle("root","ChainLevelToColor");
		AddMemberListToDict("ChainLevelToColor","item","id",isID_Int:true);
		AddMemberListToDict("root","collectMon","mid",isID_Int:true);

		AddMemberListToDict("root","ride","id",isID_Int:true);

		// cfg under common is keyed by id with isID_Int false. Its List<string> id member is
		// renamed to id_str_list by the member rename above.
		AddMemberListToDict("common","cfg","id",isID_Int:false);

		// The parent here is smithyui rather than root.
		AddCollectionToSingle("smithyui","other");
		AddCollectionToSingle("root","fh_buyitem");

		AddCollectionToSingle("root","dayShareMis");
		AddCollectionToSingle("root","DayFaluntMis");

		AddCollectionToSingle("root","nob_color");
		AddCollectionToSingle("root","autoToMap");
		AddCollectionToSingle("root","single_level");
		AddCollectionToSingle("root","zudui_level");
		AddCollectionToSingle("root","autoTolevel");

		


		AddCollectionToSingle("root","cloak_convert_compose");
		AddCollectionToSingle("root","autoMis");
		// root_level is root's level child, renamed earlier.
		AddCollectionToSingle("root","root_level");

		AddCollectionToSingle("root","ColorSet");
		AddCollectionToSingle("ColorSet","mainBranchColor");
		AddCollectionToSingle("ColorSet","titleColor");
		AddCollectionToSingle("ColorSet","completeColor");
		AddCollectionToSingle("ColorSet","hasFinishTimerColor");
		AddCollectionToSingle("ColorSet","hasfailTimerColor");
		AddCollectionToSingle("ColorSet","verbColor");
		AddCollectionToSingle("ColorSet","misDescColor");
		AddCollectionToSingle("ColorSet","dailytitleColor");
		AddCollectionToSingle("ColorSet","dailydescColor");
		AddCollectionToSingle("ColorSet","dailyColor");
		AddCollectionToSingle("ColorSet","dailyOpenUIColor");
		AddCollectionToSingle("ColorSet","hasitemColor");
		AddCollectionToSingle("ColorSet","killmonColor");
		AddCollectionToSingle("ColorSet","dailyNumberColor");


		AddCollectionToSingle("root", "bookList");
		// check is registered under its own name, while the other attchk-type registrations use
		// renamed classes.
		AddAttchkClassName("check");
		AddCollectionToSingle("root", "NPC");
		AddCollectionToSingle("NPC", "npcSingleLevel");
		// Nine NPC members are passed to AddIgnoreClassMember, npcHelp through npcNoTrans.
		AddIgnoreClassMember("NPC", "npcHelp");
		AddIgnoreClassMember("NPC", "npcMarket");
		AddIgnoreClassMember("NPC", "npcRanShop");
		AddIgnoreClassMember("NPC", "npcGift");
		AddIgnoreClassMember("NPC", "npcTransfer");
		AddIgnoreClassMember("NPC", "npcMarry");
		AddIgnoreClassMember("NPC", "npcPkKing");
		AddIgnoreClassMember("NPC", "npcWorldBoss");
		AddIgnoreClassMember("NPC", "npcNoTrans");

		AddClassRename("npcLevel", "level", "npcLevel_level");

		AddCollectionToSingle("root","defaultNSkill");
		AddMemberListToDict("root","cross_collision","id",isID_Int:true);

		AddCollectionToSingle("root","vipNeedItm");

		AddCollectionToSingle("root","need_hide_chat_market");
		// need_hide_chat_market_item comes from the rename in the item group near the top.
		AddCollectionToSingle("need_hide_chat_market","need_hide_chat_market_item");
		AddCollectionToSingle("need_hide_chat_market","eqp");

		AddCollectionToSingle("root","multi_level");
		AddCollectionToSingle("root","selfboss");

		AddCollectionToSingle("root","bookSkill");
		AddCollectionToSingle("root","bookKind");
		// root's skill child is renamed first, so the renamed root_skill can be given a collection
		// rule, made a single collection of root and have two members ignored below.
		AddClassRename("root", "skill", "root_skill");
		AddCollectionToSingle("root_skill","manualskill");
		AddCollectionToSingle("root","root_skill");

		AddIgnoreClassMember("root_skill","rflyskill");
		AddIgnoreClassMember("root_skill","rotateskill");
		AddCollectionToSingle("root", "permanentItems");
		AddCollectionToSingle("root", "notifyWing");
		AddCollectionToSingle("root", "notification");

		AddCollectionToSingle("root","kindoffushuattrname");
		AddCollectionToSingle("root","attr_forge_type");
		AddCollectionToSingle("root","investYb");
		AddCollectionToSingle("root","chatLvl");
		AddCollectionToSingle("root","shopmsg");
		AddClassRename("dropitmpkg_itm", "attchk", "dropitmpkg_itm_attchk");
		AddAttchkClassName("dropitmpkg_itm_attchk");
		AddCollectionToSingle("root","clientgoal");
		AddCollectionToSingle("root", "rmisDalyrep");

		AddCollectionToSingle("root","transferMis");
		AddCollectionToSingle("root","dmisMis");
		AddCollectionToSingle("root","dmis");
		AddCollectionToSingle("dmis","sort");
		AddCollectionToSingle("root","dmislvlimit");
		AddCollectionToSingle("root","hide_all_ui");
		// defaultSet, autoSet and system are registered by plain name with AddSSDictClassName.
		AddSSDictClassName("defaultSet");
		AddSSDictClassName("autoSet");
		AddSSDictClassName("system");
		// Here mprecitms and hprecitms sit directly under ai, while the client_ai parser places
		// them under autobattle.
		AddCollectionToSingle("root","ai");
		AddCollectionToSingle("ai","mprecitms");
		AddCollectionToSingle("ai","hprecitms");
		AddCollectionToSingle("root","scriptdropitem");
		AddCollectionToSingle("root","challenge_lvl");
		AddCollectionToSingle("root","achiveType");
		AddCollectionToSingle("root","lvlbuff");

		AddCollectionToSingle("root","treasureGuideMission");

		AddClassRename("compose", "attchk", "compose_attchk");
		AddAttchkClassName("compose_attchk");

		AddClassRename("selfboss_boss", "attchk", "selfboss_boss_attchk");
		AddAttchkClassName("selfboss_boss_attchk");
		AddCollectionToSingle("root", "first_charge_awd");
		// a_attchk is the only name passed to AddAttchkExClassName, not AddAttchkClassName.
		AddClassRename("a", "attchk", "a_attchk");
		AddAttchkExClassName("a_attchk");
		AddCollectionToSingle("root","stoneLvlTpid");
		AddCollectionToSingle("root","defalultEqpStone");
		AddCollectionToSingle("root","defalultAddatt");
		AddCollectionToSingle("root","anaNextItem");
		AddCollectionToSingle("root","marry_level");
		AddCollectionToSingle("root","loginbonus");
		AddCollectionToSingle("root", "mdlg_chainfo_show_buy_item");
		// Two chained renames: tp under mdlg_chainfo_show_buy_item, then item under the result,
		// give mdlg_chainfo_show_buy_item_tp_item.
		AddClassRename("mdlg_chainfo_show_buy_item", "tp", "mdlg_chainfo_show_buy_item_tp");
		AddClassRename("mdlg_chainfo_show_buy_item_tp", "item", "mdlg_chainfo_show_buy_item_tp_item");
		// marketredpoint's itm is renamed, then attchk under that result is renamed and
		// registered.
		AddClassRename("marketredpoint","itm","marketredpoint_itm");
		AddClassRename("marketredpoint_itm","attchk","marketredpoint_itm_attchk");
		AddAttchkClassName("marketredpoint_itm_attchk");

		AddClassRename("step","attchk","step_attchk");
		AddAttchkClassName("step_attchk");
		// Everything below edits the classes the parse produced.
		base.ParseAll(v);


		// Member strings include the type, so each typed form is removed on its own. cfg's int val
		// is removed here and float val further down. Neither string names the renamed list
		// members.
		RemoveClassMember("cfg","int val");
		// The root member is given with its full type cfg_client_general_posavatar, while
		// RemoveClass takes the bare name posavatar. level_remind below follows the same pattern.
		RemoveClassMember("root","cfg_client_general_posavatar posavatar");
		RemoveClass("posavatar");
		RemoveClassMember("a", "int fun");

		// To retype scaleX, scaleY and scaleZ on cur from int to float, the int forms are removed
		// and float forms added.
		RemoveClassMember("cur","int scaleX");
		RemoveClassMember("cur","int scaleY");
		RemoveClassMember("cur","int scaleZ");
		AddClassMember("cur", "float scaleX");
		AddClassMember("cur", "float scaleY");
		AddClassMember("cur", "float scaleZ");

		// id on hfactConf is removed in both its int and string forms and re-added as List<int>.
		// isMultiId is added to hfactConf further down.
		RemoveClassMember("hfactConf", "int advertImg");
		RemoveClassMember("hfactConf", "int id");
		RemoveClassMember("hfactConf", "string id");
		AddClassMember("hfactConf", "List<int> id");

		RemoveClassMember("root","cfg_client_general_level_remind level_remind");
		RemoveClass("level_remind");
		RemoveClassMember("booktp", "string val");
		RemoveClassMember("autoPick","int tpid");
		RemoveClassMember("show", "string mon_id");
		// misid is listed as both string and int, so it is removed from mis whichever of the two
		// types it has.
		RemoveClassMember("mis", "string misid");
		RemoveClassMember("mis", "int misid");
		RemoveClassMember("book_qual", "string bkid");
		RemoveClassMember("line", "int radY");
		RemoveClassMember("line", "int scale");
		RemoveClassMember("bcase", "int msg");
		RemoveClassMember("fun", "int par");
		RemoveClassMember("cfgchk", "int val");
		RemoveClassMember("lvl", "int pos");
		// ltpid is removed from multi_level_lvl and from the plain lvl class by separate calls.
		RemoveClassMember("multi_level_lvl", "int ltpid");
		RemoveClassMember("lvl", "int ltpid");
		RemoveClassMember("diff", "string misid");
		RemoveClassMember("diff", "string npcid");
		// boss is removed in int and string form from diff, and int boss from diff_boss. The
		// renamed boss_int_list on diff is not among these.
		RemoveClassMember("diff", "int boss");
		RemoveClassMember("diff", "string boss");
		RemoveClassMember("diff", "string y");
		RemoveClassMember("diff","string x");
		RemoveClassMember("features", "int tpid");
		RemoveClassMember("broad_boss_boss", "int mapid");
		RemoveClassMember("worldboss_boss", "string desc2");
		RemoveClassMember("worldboss_boss", "int image");
		RemoveClassMember("mon", "int mid");
		RemoveClassMember("tp", "int pos");
		RemoveClassMember("tp_itm", "int tpid");
		RemoveClassMember("composeMaterial_itm","string isBuy");
		RemoveClassMember("cfg","float val");
		RemoveClassMember("attr_forge_type_type","string att");
		RemoveClassMember("diff_boss","int boss");

		AddClassMember("ChainSystem_item", "string icon");

		// attchk gains have and max. equal, min and max then get the default (-22222).ToString().
		AddClassMember("attchk","int have");
		AddClassMember("attchk","int max");

		AddMemberDefaultValue("attchk","equal",(-22222).ToString());
		AddMemberDefaultValue("attchk","min",(-22222).ToString());
		AddMemberDefaultValue("attchk","max",(-22222).ToString());
		
		// The root member's type names cfg_client_general_mapLimit, and AddClass then creates
		// mapLimit under its bare name with three int members.
		AddClassMember(RootClassName,"List<cfg_client_general_mapLimit> mapLimit");
		AddClass("mapLimit");
		AddClassMember("mapLimit","int mapid");
		AddClassMember("mapLimit","int need");
		AddClassMember("mapLimit","int type");
		AddClassMember("permanentItems","int camp");
		
		// These pkstate and pk_state defaults use the same (-22222).ToString() value as attchk.
		// The member is spelled pk_state only on openpkmode_lvl.
		AddMemberDefaultValue("multi_level_lvl","pkstate",(-22222).ToString());
		AddMemberDefaultValue("diff","pkstate",(-22222).ToString());
		AddMemberDefaultValue("openpkmode_lvl","pk_state",(-22222).ToString());

		AddClassMember("diff","int lock_");
		// Same pattern as mapLimit: the member type carries the prefix, and the class lvlbuff_lvl
		// is added bare with a List<int> id.
		AddClassMember("lvlbuff","List<cfg_client_general_lvlbuff_lvl> lvlbuff_lvl");
		AddClass("lvlbuff_lvl");
		AddClassMember("lvlbuff_lvl","List<int> id");

		// VarClassList is appended to directly. This method adds three names to it:
		// cloak_convert_compose_info, info and worldbossDrop_boss_item.
		VarClassList.Add("cloak_convert_compose_info");
		AddMemberDefaultValue("compose_items_info", "type", (-22222).ToString());
		AddMemberDefaultValue("awd", "tExp", (-22222).ToString());
		AddMemberDefaultValue("lvl", "optm", (-22222).ToString());


		// itemchk, with tpid and cnt, is created and then attached to compose_items_info as a list
		// member.
		AddClass("itemchk");
		AddClassMember("itemchk","int tpid");
		AddClassMember("itemchk","int cnt");
		AddClassMember("compose_items_info","List<cfg_client_general_itemchk> itemchk");


		AddClassMember("tp_itm","int camp");
		AddMemberDefaultValue("qual", string.Empty,string.Empty);
		// bkids on camp_item is removed as string and as int, then re-added as List<int>.
		RemoveClassMember("camp_item","string bkids");
		RemoveClassMember("camp_item","int bkids");
		AddClassMember("camp_item", "List<int> bkids");

		RemoveClassMember("showcolor","int color");
		RemoveClassMember("notifyWing_itm","string tpids");

		// nextmapid on Dtmapids is retyped from int to string by removing and re-adding it.
		RemoveClassMember("Dtmapids","int nextmapid");
		AddClassMember("Dtmapids","string nextmapid");

		AddClassMember("pet_breeder", "string color");
		AddClassMember("hfactConf","bool isMultiId");
		// exp_pet_match holds a list typed cfg_client_general_item and is itself added to the root
		// as a list.
		AddClass("exp_pet_match");
		AddClassMember("exp_pet_match","List<cfg_client_general_item> item");
		AddClassMember(RootClassName,"List<cfg_client_general_exp_pet_match> exp_pet_match");

		VarClassList.Add("info");
		VarClassList.Add("worldbossDrop_boss_item");
	

		// step is created with an id and a list typed cfg_attchk_base, the one member type here
		// without the cfg_client_general_ prefix. It is then added to camp_item as a list.
		AddClass("step");
		AddClassMember("step","int id");
		AddClassMember("step","List<cfg_attchk_base> attchk");
		AddClassMember("camp_item","List<cfg_client_general_step> step");
		AddClassMember("level","int maxlvl");

	}
}
