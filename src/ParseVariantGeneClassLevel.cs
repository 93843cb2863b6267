/*
 * Adjusts the generic parse of the level config. The calls before base.ParseAll rename nested
 * classes, register ignored members on diff_lvl_map, map, side and pvp, and make several award itm
 * classes share one name. The calls after it drop two label attributes and add hand-built classes
 * and members. They also turn some single members into lists and set "-22222" defaults.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
using XLua;
public class ParseVariantGeneClassLevel : ParseVariantGeneClass
{
    [DoNotGen]
    public ParseVariantGeneClassLevel()
        : base("level")
    {
    }
    [DoNotGen]
    public override void ParseAll(Variant v)
    {
        AddClassRename("lvl", "map", "lvlmap");
        AddClassRename("arena", "lvl", "arenalvl");
        AddClassRename("arenaex", "lvl", "arenalvl");
        AddClassRename("diff_lvl", "map", "diff_lvl_map");
        AddClassRename("diff_lvl_map", "trigger", "diff_lvl_map_trigger");
        // diff_lvl_map, the class created by the rename above, is registered with four ignored
        // members. Its awdfin, tm_out and dir_enter members are declared by hand after the parse.
        AddIgnoreClassMember("diff_lvl_map", "trigger");
        AddIgnoreClassMember("diff_lvl_map", "attchk");
        AddIgnoreClassMember("diff_lvl_map", "born");
        AddIgnoreClassMember("diff_lvl_map", "m");
        AddIgnoreClassMember("map", "trigger");
        AddIgnoreClassMember("side", "fin_check");
        AddIgnoreClassMember("pvp", "round");
        AddCollectionToSingle("diff_lvl", "cost_ch");
        AddAttchkClassName("attchk");
        // The itm members of three award classes all map to the single class name awd_tm_itm.
        AddClassRename("score_awd_tm", "itm", "awd_tm_itm");
        AddClassRename("win_awd", "itm", "awd_tm_itm");
        AddClassRename("lose_awd", "itm", "awd_tm_itm");

        base.ParseAll(v);

        LabelAttrs["lvl"].Remove("int name");
        LabelAttrs["side"].Remove("int name");

        AddClass("awdfin");
        AddClassMember("awdfin", "int exp");
        AddClassMember("awdfin", "int gld");
        AddClassMember("diff_lvl_map", "List<cfg_level_awdfin> awdfin");
        AddClassMember("diff_lvl_map", "int tm_out");
        AddClass("dir_enter_km");
        AddClassMember("dir_enter_km", "int mapid");
        AddClass("dir_enter");
        AddClassMember("dir_enter", "List<cfg_level_dir_enter_km> km");
        AddClassMember("diff_lvl_map", "List<cfg_level_dir_enter> dir_enter");
        AddClass("score_awd_km");
        AddClassMember("score_awd_km", "int cnt");
        AddClassMember("diff_lvl", "List<cfg_level_score_awd_km> score_awd_km");
        AddClassMember("lvl", "int arenaexid");
        // show_course and fin_check become lists: each single member is removed and a List member
        // with the same name is added.
        RemoveClassMember("lvl", "bool show_course");
        AddClassMember("lvl", "List<bool> show_course");
        AddClass("clcqwar");
        AddClassMember("clcqwar", "cfg_level_side_dict side");
        AddClassMember("pvp", "List<cfg_level_clcqwar> clcqwar");
        AddClass("clan");
        AddClassMember("lvl", "List<cfg_level_clan> clan");
        AddClass("map_lay");
        AddClassMember("lvl", "List<cfg_level_map_lay> map_lay");

        AddMemberDefaultValue("lvl", "worldlvl", (-22222).ToString());
        // diff_lvl.lvl gets its default before its int member is added on the next line.
        AddMemberDefaultValue("diff_lvl", "lvl", (-22222).ToString());
        AddClassMember("diff_lvl", "int lvl");
        AddClassMember("diff_lvl", "int total_mon_num");
        AddClass("reqitm");
        AddClassMember("reqitm", "int tpid");
        AddClassMember("cost", "List<cfg_level_reqitm> reqitm");
        AddClassMember("score_awd_tm", "int nobpt");
        AddClass("addmon_m");
        AddClassMember("addmon_m", "int mid");
        AddClassMember("addmon_m", "int x");
        AddClassMember("addmon_m", "int y");
        // The addmon_m class is exposed on lvl under the member name cache_mons, not under its
        // class name.
        AddClassMember("lvl", "List<cfg_level_addmon_m> cache_mons");
        AddClassMember("lvl", "int acceptmis");
        AddClassMember("addskill", "int premis");
        AddClassMember("cltwar", "int tar_mid");
        RemoveClassMember("lvl", "cfg_level_fin_check fin_check");
        AddClassMember("lvl", "List<cfg_level_fin_check> fin_check");
    }
}
