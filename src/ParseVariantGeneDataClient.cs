/*
 * Configures generic variant-to-class parsing for four client config files, passing each file's
 * base name to ParseVariantGeneData. Each ParseAll override sets NeedParseMemberType and records
 * its registrations (renames, collection-to-single, list-to-dictionary, ignored members, sort
 * info), all keyed by class and member names, and only then calls base.ParseAll with the variant.
 * The general parser also overrides SetFieldValueEx to reshape a few field values before they are
 * stored. Parent names in later registrations are often class names produced by earlier renames.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// client_general.txt 解析器
/// </summary>
public class ParseVariantGeneDataClientGeneral : ParseVariantGeneData
{
    /// <summary>
    /// Only the file name is given here; all per-file rules are added in ParseAll rather than in
    /// the constructor.
    /// </summary>
    public ParseVariantGeneDataClientGeneral() : base("client_general")
    {

    }
    /// <summary>
    /// Intercepts field assignments. For four specific (class, member) pairs it sorts, rewrites or
    /// redirects the value; everything else goes unchanged to the base implementation. The checks
    /// use exact GetType equality, so subclasses of these config classes are not matched.
    /// </summary>
    public override void SetFieldValueEx(object inst, string propName, object value, string instClassName)
    {
        // A null value skips every special case and goes straight to the base setter.
        if (value != null)
        {
            if (inst.GetType() == typeof(cfg_client_general_multi_level) && propName == "lvl")
            {
                var vType = value.GetType();
                if (vType == typeof(List<cfg_client_general_multi_level_lvl>))
                {
                    List<cfg_client_general_multi_level_lvl> list = value as List<cfg_client_general_multi_level_lvl>;
                    // Sorts the lvl list in place by ascending sort before it is stored; for
                    // example, entries with sort 3, 1, 2 become 1, 2, 3. List.Sort is not stable,
                    // so entries with equal sort may swap order.
                    list.Sort((x, y) => x.sort.CompareTo(y.sort));
                }
            }
            else if (inst.GetType() == typeof(cfg_client_general_mdlg_chainfo_show_buy_item_tp) && propName == "item")
            {
                // Same idea for the tp item list, ordered by ascending id. A value of any other
                // type reaches the base setter unsorted.
                var vType = value.GetType();
                if (vType == typeof(List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item>))
                {
                    List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item> list = value as List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item>;
                    list.Sort((x, y) => x.id.CompareTo(y.id));
                }
            }
            else if (inst.GetType() == typeof(cfg_client_general_cfg)&& propName== "val")
            {
                // A number also fills val_int_list with a one-element list. This goes through
                // base.SetFieldValueEx, a non-virtual call, so it does not re-enter this override.
                if(IsNumber(value))
                {
                    List<int> intList = new List<int>();
                    intList.Add((int)value);
                    base.SetFieldValueEx(inst, "val_int_list", intList, instClassName);
                }
                // Scalars are then stored in val as text, so a val of 5 ends up as val_int_list
                // [5] plus val "5".
                if(IsFloat(value)|| IsNumber(value) || IsBool(value))
                {
                    value = value.ToString();
                }
            }
            else if (inst.GetType() == typeof(cfg_client_general_diff) && propName == "boss")
            {
                // An empty-string boss is dropped: the method returns without calling the base
                // setter, so the field keeps what it already held.
                if(IsString(value) && ((string)value) == string.Empty)
                {
                    return;
                }
                // A numeric boss is converted with ToInt and appended to boss_int_list instead of
                // being set on boss, so repeated values accumulate; for example, 101 then 102 give
                // [101, 102].
                if (IsNumber(value))
                {
                    cfg_client_general_diff diff = inst as cfg_client_general_diff;
                    diff.boss_int_list.Add(ToInt(value));
                    return;
                }
            }
        }
        // Reached for null values, unmatched fields, the sorted lists, the stringified val, and a
        // boss that is neither empty nor a number.
        base.SetFieldValueEx(inst, propName, value, instClassName);
    }
    public override void ParseAll(Cross.Variant v)
    {
        // Set before any registration; all four parsers in this file set the same flag.
        NeedParseMemberType = true;
        // Members such as mis, item, itm, boss and lvl occur under many parents, so each (parent,
        // member) pair gets its own class name. In these calls the new name is always parent + "_"
        // + member.
        AddClassRename("mislinks", "mis", "mislinks_mis");
        AddClassRename("item", "mis", "item_mis");
        AddClassRename("treasureGuideMission", "mis", "treasureGuideMission_mis");
        AddClassRename("act_change_line", "act", "act_change_line_act");
        AddClassRename("marry_level", "lvl", "marry_level_lvl");
        AddClassRename("multi_level", "lvl", "multi_level_lvl");
        AddClassRename("scriptdropitem", "lvl", "scriptdropitem_lvl");
        AddClassRename("challenge_lvl", "level", "challenge_lvl_level");
        AddClassRename("worldboss", "boss", "worldboss_boss");
        AddClassRename("worldbossDrop", "boss", "worldbossDrop_boss");
        AddClassRename("broad_boss", "boss", "broad_boss_boss");
        AddClassRename("selfboss", "boss", "selfboss_boss");
        AddClassRename("diff", "boss", "diff_boss");
        AddClassRename("checkGroup", "item", "checkGroup_item");
        AddClassRename("ltr", "item", "ltr_item");
        AddClassRename("worldbossDrop_boss", "item", "worldbossDrop_boss_item");
        AddClassRename("map", "item", "map_item");
        AddClassRename("mapautogame", "item", "mapautogame_item");
        AddClassRename("awd", "item", "awd_item");
        AddClassRename("gift", "item", "gift_item");
        AddClassRename("itmpkgs", "item", "itmpkgs_item");
        AddClassRename("camp", "item", "camp_item");
        AddClassRename("notification", "item", "notification_item");
        AddClassRename("ChainLevelToColor", "item", "ChainLevelToColor_item");
        AddClassRename("ChainSystem", "item", "ChainSystem_item");
        AddClassRename("tp", "item", "tp_item");
        AddClassRename("shopmsg", "item", "shopmsg_item");
        AddClassRename("doubleAttDesc", "item", "doubleAttDesc_item");
        AddClassRename("refiningItem", "item", "refiningItem_item");
        AddClassRename("need_hide_chat_market", "item", "need_hide_chat_market_item");
        AddClassRename("drop", "itm", "drop_itm");
        AddClassRename("notifyWing", "itm", "notifyWing_itm");
        AddClassRename("composeMaterial", "itm", "composeMaterial_itm");
        AddClassRename("dropitmpkg", "itm", "dropitmpkg_itm");
        AddClassRename("tp", "itm", "tp_itm");
        AddClassRename("shortcutKeys", "items", "shortcutKeys_items");
        AddClassRename("compose", "items", "compose_items");
        AddClassRename("veapon", "items", "veapon_items");
        AddClassRename("richman", "info", "richman_info");
        AddClassRename("itm_compose", "info", "itm_compose_info");
        AddClassRename("cloak_convert_compose", "info", "cloak_convert_compose_info");
        AddClassRename("items", "info", "items_info");
        // compose_items and compose_items_info are names produced by earlier renames, so deeper
        // members are addressed through the renamed parent. The resulting attchk class is then
        // registered with AddAttchkClassName.
        AddClassRename("compose_items", "attchk", "compose_items_attchk");
        AddAttchkClassName("compose_items_attchk");
        AddClassRename("compose_items", "info", "compose_items_info");
        AddClassRename("compose_items_info", "attchk", "compose_items_info_attchk");
        AddAttchkClassName("compose_items_info_attchk");
        // For cfg, members are renamed by element type as well as by name. A List<string> id
        // becomes id_str_list, and val becomes val_str_list or val_int_list. val_int_list is also
        // the member SetFieldValueEx fills when val is a single number.
        AddClassMemberRename("cfg", "List<string>", "id", "id_str_list");
        AddClassMemberRename("cfg", "List<string>", "val", "val_str_list");
        AddClassMemberRename("cfg", "List<int>", "val", "val_int_list");
        AddClassRename("rmisDalyrep", "type", "rmisDalyrep_type");
        AddClassRename("kindoffushuattrname", "type", "kindoffushuattrname_type");
        AddClassRename("attr_forge_type", "type", "attr_forge_type_type");
        AddClassRename("lackprompt", "type", "lackprompt_type");
        AddClassRename("actinfo", "type", "actinfo_type");
        AddClassRename("camp", "carr", "camp_carr");
        AddClassRename("sex", "carr", "sex_carr");
        AddClassRename("avt", "carr", "avt_carr");
        AddClassRename("lvlAvatar", "carr", "lvlAvatar_carr");
        AddClassRename("messenger_conf", "carr", "messenger_conf_carr");
        AddClassRename("root", "level", "root_level");
        AddClassRename("level", "diff", "level_diff");
        AddClassRename("lvldiff", "diff", "lvldiff_diff");
        AddClassRename("win_awd", "diff", "win_awd_diff");
        // The same type-keyed rename for diff.boss, matching the boss_int_list that
        // SetFieldValueEx appends numeric boss values to.
        AddClassMemberRename("diff", "List<int>", "boss", "boss_int_list");

        // Registers list members to become dictionaries keyed by a named element field, such as
        // carr by id. The last flag is true in most calls but false for ltrans, its t member and
        // common's cfg.
        AddMemberListToDict("root", "carr", "id", true);
        AddMemberListToDict("carr", "sex", "id", true);
        AddMemberListToDict("root", "ltrans", "group", false);
        AddMemberListToDict("ltrans", "t", "txt", false);
        AddMemberListToDict("root", "follow", "id", true);


        // Marks root members to be treated as one object rather than a collection, the way the
        // activity-view root's activitys and days fields are single objects.
        AddCollectionToSingle("root", "no_comlete_mis");
        AddCollectionToSingle("root", "only_show_miss");
        AddCollectionToSingle("root", "lottery");
        AddCollectionToSingle("root", "worldboss");
        AddCollectionToSingle("root", "worldmap");
        AddCollectionToSingle("root", "mapdropitems");
        AddCollectionToSingle("root", "common");
        AddCollectionToSingle("root", "level");
        AddCollectionToSingle("root", "mapautogame");
        AddCollectionToSingle("root", "randpos");
        AddCollectionToSingle("root", "vipState");
        AddCollectionToSingle("root", "broad_citywar_buybuff");
        AddCollectionToSingle("root", "boss_die_eff");
        AddCollectionToSingle("root", "broad_rmis_desc");
        AddCollectionToSingle("root", "broad_boss");
        AddCollectionToSingle("root", "broad_mall_items");
        AddCollectionToSingle("root", "broad_items");
        AddCollectionToSingle("root", "complete_mis_todo");
        // Registrations can target a member that was just made single, here complete_mis_todo's
        // miss list keyed by id.
        AddMemberListToDict("complete_mis_todo", "miss", "id", true);
        AddCollectionToSingle("root", "auto_buff");
        AddMemberListToDict("root", "mlineTip", "chapter", true);
        AddCollectionToSingle("root", "worldbossDrop");
        AddMemberListToDict("worldbossDrop", "boss", "mid", true);
        AddCollectionToSingle("root", "misTrackShowLevel");
        AddMemberListToDict("root", "stateAddTip", "id", true);
        AddCollectionToSingle("root", "links");
        AddCollectionToSingle("root", "mislinks");
        AddMemberListToDict("mislinks", "mis", "id", true);
        AddCollectionToSingle("root", "misaction");
        AddMemberListToDict("root", "mount", "qual", true);
        AddCollectionToSingle("root", "tower");
        AddMemberListToDict("tower", "lvlmis", "tpid", true);
        AddCollectionToSingle("root", "openpkmode");
        AddClassRename("openpkmode", "lvl", "openpkmode_lvl");
       
        AddCollectionToSingle("root", "monori");
        AddCollectionToSingle("root", "funOpen");
        AddCollectionToSingle("root", "crosswarAchieve");
        AddMemberListToDict("root", "education", "id", true);
        AddCollectionToSingle("root", "shortcutKeys");
        // shortcutKeys_items is the renamed items class from the shortcutKeys rename above; here
        // it is made single under shortcutKeys.
        AddCollectionToSingle("shortcutKeys", "shortcutKeys_items");
        AddCollectionToSingle("shortcutKeys", "skill");
        AddCollectionToSingle("root", "composeMaterial");
        AddMemberListToDict("composeMaterial", "itm", "tpid", true);
        AddCollectionToSingle("root", "ChainSystem");
        AddMemberListToDict("ChainSystem", "item", "id", true);
        AddCollectionToSingle("root", "ChainLevelToColor");
        AddMemberListToDict("ChainLevelToColor", "item", "id", true);
        AddMemberListToDict("root", "collectMon", "mid", true);
        AddMemberListToDict("root", "ride", "id", true);
        AddMemberListToDict("common", "cfg", "id", false);
        AddCollectionToSingle("smithyui", "other");
        AddCollectionToSingle("root", "fh_buyitem");
        AddCollectionToSingle("root", "dayShareMis");
        AddCollectionToSingle("root", "DayFaluntMis");
        AddCollectionToSingle("root", "nob_color");
        AddCollectionToSingle("root", "autoToMap");
        AddCollectionToSingle("root", "single_level");
        AddCollectionToSingle("root", "zudui_level");
        AddCollectionToSingle("root", "autoTolevel");
        AddCollectionToSingle("root", "cloak_convert_compose");
        AddCollectionToSingle("root", "autoMis");
        AddCollectionToSingle("root", "root_level");
        AddCollectionToSingle("root", "ColorSet");
        AddCollectionToSingle("ColorSet", "mainBranchColor");
        AddCollectionToSingle("ColorSet", "titleColor");
        AddCollectionToSingle("ColorSet", "completeColor");
        AddCollectionToSingle("ColorSet", "hasFinishTimerColor");
        AddCollectionToSingle("ColorSet", "hasfailTimerColor");
        AddCollectionToSingle("ColorSet", "verbColor");
        AddCollectionToSingle("ColorSet", "misDescColor");
        AddCollectionToSingle("ColorSet", "dailytitleColor");
        AddCollectionToSingle("ColorSet", "dailydescColor");
        AddCollectionToSingle("ColorSet", "dailyColor");
        AddCollectionToSingle("ColorSet", "dailyOpenUIColor");
        AddCollectionToSingle("ColorSet", "hasitemColor");
        AddCollectionToSingle("ColorSet", "killmonColor");
        AddCollectionToSingle("ColorSet", "dailyNumberColor");
        AddCollectionToSingle("root", "bookList");
        // check is registered as an attchk class under its own name, with no rename before it.
        AddAttchkClassName("check");
        AddCollectionToSingle("root", "NPC");
        AddCollectionToSingle("NPC", "npcSingleLevel");
        // Nine npc members of NPC are passed to AddIgnoreClassMember, while npcSingleLevel above
        // is made single instead.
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
        AddCollectionToSingle("root", "defaultNSkill");
        AddMemberListToDict("root", "cross_collision", "id", true);
        AddCollectionToSingle("root", "vipNeedItm");
        AddCollectionToSingle("root", "need_hide_chat_market");
        AddCollectionToSingle("need_hide_chat_market", "need_hide_chat_market_item");
        AddCollectionToSingle("need_hide_chat_market", "eqp");
        AddCollectionToSingle("root", "multi_level");
        AddCollectionToSingle("root", "selfboss");
        AddCollectionToSingle("root", "bookSkill");
        AddCollectionToSingle("root", "bookKind");
        // root's skill member is given the class name root_skill, and the following calls use that
        // name both as a member of root and as a parent.
        AddClassRename("root", "skill", "root_skill");
        AddCollectionToSingle("root_skill", "manualskill");
        AddCollectionToSingle("root", "root_skill");
        AddIgnoreClassMember("root_skill", "rflyskill");
        AddIgnoreClassMember("root_skill", "rotateskill");
        AddCollectionToSingle("root", "permanentItems");
        AddCollectionToSingle("root", "notifyWing");
        AddCollectionToSingle("root", "notification");
        AddCollectionToSingle("root", "kindoffushuattrname");
        AddCollectionToSingle("root", "attr_forge_type");
        AddCollectionToSingle("root", "investYb");
        AddCollectionToSingle("root", "chatLvl");
        AddCollectionToSingle("root", "shopmsg");
        AddClassRename("dropitmpkg_itm", "attchk", "dropitmpkg_itm_attchk");
        AddAttchkClassName("dropitmpkg_itm_attchk");
        AddCollectionToSingle("root", "clientgoal");
        AddCollectionToSingle("root", "rmisDalyrep");
        AddCollectionToSingle("root", "transferMis");
        AddCollectionToSingle("root", "dmisMis");
        AddCollectionToSingle("root", "dmis");
        AddCollectionToSingle("dmis", "sort");
        AddCollectionToSingle("root", "dmislvlimit");
        AddCollectionToSingle("root", "hide_all_ui");
        // defaultSet, autoSet and system are registered by class name alone, with no parent given.
        AddSSDictClassName("defaultSet");
        AddSSDictClassName("autoSet");
        AddSSDictClassName("system");
        AddCollectionToSingle("root", "ai");
        AddCollectionToSingle("ai", "mprecitms");
        AddCollectionToSingle("ai", "hprecitms");
        AddCollectionToSingle("root", "scriptdropitem");
        AddCollectionToSingle("root", "challenge_lvl");
        AddCollectionToSingle("root", "achiveType");
        AddCollectionToSingle("root", "lvlbuff");
        AddCollectionToSingle("root", "treasureGuideMission");
        AddClassRename("compose", "attchk", "compose_attchk");
        AddAttchkClassName("compose_attchk");
        AddClassRename("selfboss_boss", "attchk", "selfboss_boss_attchk");
        AddAttchkClassName("selfboss_boss_attchk");
        AddCollectionToSingle("root", "first_charge_awd");
        AddClassRename("a", "attchk", "a_attchk");
        // The attchk class under a gets the Ex registration, unlike the other attchk classes in
        // this method.
        AddAttchkExClassName("a_attchk");
        AddCollectionToSingle("root", "stoneLvlTpid");
        AddCollectionToSingle("root", "defalultEqpStone");
        AddCollectionToSingle("root", "defalultAddatt");
        AddCollectionToSingle("root", "anaNextItem");
        AddCollectionToSingle("root", "marry_level");
        AddCollectionToSingle("root", "loginbonus");
        AddCollectionToSingle("root", "mdlg_chainfo_show_buy_item");
        // Two chained renames, where the second uses the first's new name as its parent. They
        // produce the cfg_client_general_mdlg_chainfo_show_buy_item_tp and ..._tp_item classes
        // whose item list SetFieldValueEx sorts by id.
        AddClassRename("mdlg_chainfo_show_buy_item", "tp","mdlg_chainfo_show_buy_item_tp");
        AddClassRename("mdlg_chainfo_show_buy_item_tp", "item", "mdlg_chainfo_show_buy_item_tp_item");
        AddClassRename("marketredpoint", "itm", "marketredpoint_itm");
        AddClassRename("marketredpoint_itm", "attchk", "marketredpoint_itm_attchk");
        AddAttchkClassName("marketredpoint_itm_attchk");
        AddClassRename("step", "attchk", "step_attchk");
        AddAttchkClassName("step_attchk");
        // Runs last, after every registration above has been recorded.
        base.ParseAll(v);
    }
}

/// <summary>
/// client_item.txt 解析器
/// </summary>
public class ParseVariantGeneDataClientItem : ParseVariantGeneData
{
    public ParseVariantGeneDataClientItem() : base("client_item")
    {

    }
    public override void ParseAll(Cross.Variant v)
    {
        NeedParseMemberType = true;
        // Uses the base's RootClassName rather than the literal root used by the general parser;
        // item lists are keyed by tpid.
        AddMemberListToDict(RootClassName, "item", "tpid", true);
        AddIgnoreClassMember("item", "icon");
        base.ParseAll(v);
    }
}

/// <summary>
/// client_activityview.txt 解析器
/// </summary>
public class ParseVariantGeneDataClientActivityview : ParseVariantGeneData
{
    public ParseVariantGeneDataClientActivityview() : base("client_activityview")
    {

    }
    public override void ParseAll(Cross.Variant v)
    {
        NeedParseMemberType = true;
        // Matches the activity-view classes: the five root sections are made single, and
        // activitys.a becomes the int-keyed dictionary filled by each record's id.
        AddCollectionToSingle(RootClassName, "activitys");
        AddMemberListToDict("activitys", "a", "id", true); ;
        AddCollectionToSingle(RootClassName, "days");
        AddCollectionToSingle(RootClassName, "worldlvls");
        AddCollectionToSingle(RootClassName, "special");
        AddCollectionToSingle(RootClassName, "specialdays");

        base.ParseAll(v);
    }
}

/// <summary>
/// client_ai.txt 解析器
/// </summary>
public class ParseVariantGeneDataClientAI : ParseVariantGeneData
{
    public ParseVariantGeneDataClientAI() : base("client_ai")
    {

    }
    public override void ParseAll(Cross.Variant v)
    {
        NeedParseMemberType = true;
        // Makes a chain of single objects three levels deep: root's ai, its autobattle, and
        // autobattle's mprecitms and hprecitms.
        AddCollectionToSingle(RootClassName, "ai");
        AddCollectionToSingle("ai", "autobattle"); 
        AddCollectionToSingle("autobattle", "mprecitms");
        AddCollectionToSingle("autobattle", "hprecitms");
        // The tpids members of both lists get sort registrations, each with the flag set to false.
        AddSortMemberInfo("hprecitms","tpids", false);
        AddSortMemberInfo("mprecitms", "tpids", false);
        base.ParseAll(v);
    }
}
