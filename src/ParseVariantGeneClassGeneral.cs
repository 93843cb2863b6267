/*
 * Adjusts the generic parse of the general config in two phases around base.ParseAll. The calls
 * before it register renames, ignored and public members, dictionary/list conversions and
 * collection-to-single rules. The calls after it drop label attributes, add classes and typed
 * members, and set default values. Member strings pair a type with a name, and generated types use
 * the cfg_general_ form, such as List<cfg_general_awd>.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
using XLua;
public class ParseVariantGeneClassGeneral : ParseVariantGeneClass
{
    [DoNotGen]
    public ParseVariantGeneClassGeneral()
        : base("general")
    {
    }
    [DoNotGen]
    public override void ParseAll(Variant v)
    {
        AddCollectionToSingle("lvl", "cost");
        AddClassRename("awdact", "target", "awdact_target");
        AddClassRename("itm", "cost", "itm_cost");
        AddIgnoreClassMember("mount", "itmexp");
        AddPublicClassMember("cost", "itm");
        AddPublicClassMember("awd", "itm");

        AddSSDictClassName("game");
        AddMemberDictToList(RootClassName, "day_awd");

        AddAttchkClassName("attchk");
        AddMemberListToSIDict(RootClassName, "combpt", "attname", "per");
        AddMemberDictToList(RootClassName, "arena_cwin_awd");

        AddMemberDictToList("edu_line", "line_lvl");
        AddMemberDictToList(RootClassName, "signin_awd");
        AddClassRename("signin_awd", "itm", "signin_awd_itm");

        // All four of these auc_add_price members map to the single name auc_add_price_value. That
        // class and its id and yb members are declared by hand after the parse.
        AddClassRename("auc_add_price", "flvl", "auc_add_price_value");
        AddClassRename("auc_add_price", "slot", "auc_add_price_value");
        AddClassRename("auc_add_price", "fh_lvl", "auc_add_price_value");
        AddClassRename("auc_add_price", "add_lvl", "auc_add_price_value");
        AddCollectionToSingle("lot_cnt", "change_cost");
        AddClassRename(RootClassName, "nobility_break_skill", "nobility_skill");

        // Each rename's new name becomes the owner class in the following call, which builds names
        // three levels deep.
        AddClassRename("line_ex", "line_lvl", "line_ex_lvl");
        AddClassRename("line_ex_lvl", "cost_item", "line_ex_lvl_cost_item");
        AddClassRename("line_ex_lvl_cost_item", "itm", "line_ex_lvl_cost_item_itm");
        AddPublicClassMember("line_ex_lvl_cost_item", "add_exp_magic");

        // The generic parse runs here, between the registrations above and the edits below.
        base.ParseAll(v);

        // LabelAttrs is indexed by class name, and its entries are edited with full type-and-name
        // strings such as "int val". The lvl entry loses the same cost member that was named in
        // the collection-to-single rule at the top.
        LabelAttrs["att_atkrate"].Remove("int val");
        LabelAttrs["baseatt"].Remove("int lvl_con");
        LabelAttrs["baseatt"].Remove("int lvl_inte");
        LabelAttrs["att_pkatkrate"].Remove("int val");
        LabelAttrs["att_pkmisrate"].Remove("int val");
        LabelAttrs["exp_tp"].Remove("int lvlid");
        LabelAttrs["lvl"].Remove("List<cfg_general_cost> cost");

        AttClassList.Add("att");

        AddClassMember("itm", "int make_att");
        AddClassMember("lot_cnt", "int itm2yb");
        AddClassMember("lottery", "int freecnt");
        AddClassMember("lottery", "int max_cnt");

        // change_cost is declared as a class first, and then lot_cnt uses it as a member type
        // under the name cfg_general_change_cost.
        AddClass("change_cost");
        AddClassMember("change_cost", "int ybcost");
        AddClassMember("change_cost", "int total_ybcost");
        AddClassMember("lot_cnt", "cfg_general_change_cost change_cost");

        AddClassMember("pet_breeder", "string color");
        // Every default set in this method is the string "-22222", produced from the integer by
        // calling ToString.
        AddMemberDefaultValue("exp_tp", "worldlvl", (-22222).ToString());
        AddClassMember("achive", "List<cfg_attchk_base> attchk");
        AddClassMember("achive", "int achpt");
        AddClass("contrast");
        AddClassMember("contrast", "int sell");
        AddClassMember("mission_tar", "List<cfg_general_contrast> contrast");
        AddMemberDefaultValue("item", "idx", (-22222).ToString());
        AddClass("auc_add_price_value");
        AddClassMember("auc_add_price_value", "int id");
        AddClassMember("auc_add_price_value", "int yb");
        AddClassMember("marrydlg", "int addyb");
        AddMemberDefaultValue("lvl", "max", (-22222).ToString());
        AddMemberDefaultValue("lvl", "subdmg", (-22222).ToString());
        AddMemberDefaultValue("lvl", "add_per", (-22222).ToString());
        RemoveClassMember("nobility_skill", "int skill_id");
        AddMemberDefaultValue("carrlvl", "up_skexp", (-22222).ToString());
        VarClassList.Add("nobility_break");
        AddMemberDefaultValue("lvlconf", "costpt", (-22222).ToString());

        AddClassMember("dayret", "List<cfg_general_awd> awd");

        AddClassMember("awdact", "int fin_get_awd");

        // awdact_target, a name created by a rename at the top, receives four list members. Each
        // list uses a small check class declared just before it.
        AddClass("pet_breeder_chk");
        AddClassMember("pet_breeder_chk", "int lvl");
        AddClassMember("awdact_target", "List<cfg_general_pet_breeder_chk> pet_breeder_chk");
        AddClass("killmon");
        AddClassMember("killmon", "int monid");
        AddClassMember("killmon", "int cnt");
        AddClassMember("awdact_target", "List<cfg_general_killmon> killmon");

        AddClass("slvl_chk");
        AddClassMember("slvl_chk", "int idx");
        AddClassMember("slvl_chk", "int chapter");
        AddClassMember("awdact_target", "List<cfg_general_slvl_chk> slvl_chk");

        AddClass("noblv_chk");
        AddClassMember("noblv_chk", "int lvl");
        AddClassMember("awdact_target", "List<cfg_general_noblv_chk> noblv_chk");
    }
}
