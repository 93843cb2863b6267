/*
 * Adjusts the generic parse of the skill config. It first clears UseWrapper and registers renames
 * for clanskill and lv sub-classes, plus the need_skill_lvl list mapping. After base.ParseAll it
 * strips eleven members, marks att and mateatt as attribute classes, and adds stat_tm_red_add and
 * need-skill members. It also sets a "-22222" default for skill.need_skill.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
using XLua;
public class ParseVariantGeneClassSkill : ParseVariantGeneClass
{
    [DoNotGen]
    public ParseVariantGeneClassSkill()
        : base("skill")
    {
    }
    [DoNotGen]
    public override void ParseAll(Variant v)
    {
        // This is set first, so the UseWrapper check a few lines down sees false.
        UseWrapper = false;
        AddClassRename("clanskill", "lv", "clanskill_lv");
        AddClassRename("lv", "tres", "lv_tres");
        AddClassRename("lv", "sres", "lv_sres");
        AddClassRename("lv", "jump", "lv_jump");
        if (UseWrapper)
        {
            AddPublicClassMember("lv", "tres");
            AddPublicClassMember("lv", "att");
            AddPublicClassMember("clanskill_lv", "att");
        }
        AddClassRename("lv", "need_skill_lvl", "need_skill_lvl_list");
        // lv's need_skill_lvl is mapped to need_skill_lvl_list with a list type string. After the
        // parse, skill gets a member of that list type, lv keeps plain int need_skill and
        // need_skill_lvl, and the need_skill_lvl_list class is declared last.
        AddClassMemberRename("lv", "List<cfg_skill_need_skill_lvl_list>", "need_skill_lvl", "need_skill_lvl_list");

        base.ParseAll(v);

        // Removals use exact type-and-name strings, and six of them target skill.
        RemoveClassMember("state", "int eff");
        RemoveClassMember("skill", "int action");
        RemoveClassMember("skill", "int icon");
        RemoveClassMember("skill", "int s_eff");
        RemoveClassMember("skill", "int name");
        RemoveClassMember("skill", "int desc");
        RemoveClassMember("skill", "int nob_state");
        RemoveClassMember("sres", "int tar_eff");
        RemoveClassMember("tres", "int tar_eff");
        RemoveClassMember("tres", "int tar_scene_eff");
        RemoveClassMember("mateatt", "float def_in_add");

        AddClassMember("skill", "int need_carrlvl");

        AttClassList.Add("att");
        AttClassList.Add("mateatt");

        AddClassMember("bstate", "int die_keep");

        AddClass("stat_tm_red_add");
        AddClassMember("stat_tm_red_add", "int redtm");
        AddClassMember("stat_tm_red_add", "int stid");
        AddClassMember("att", "List<cfg_skill_stat_tm_red_add> stat_tm_red_add");

        VarClassList.Add("state");
        VarClassList.Add("bstate");

        AddClassMember("lv", "int need_skill");
        AddClassMember("lv", "int need_skill_lvl");
        AddClassMember("skill", "List<cfg_skill_need_skill_lvl_list> need_skill_lvl_list");
        AddMemberDefaultValue("skill", "need_skill", (-22222).ToString());
        AddClass("need_skill_lvl_list");
    }
}
