/*
 * Adjusts the generic parse of the item config. The calls before base.ParseAll register attchk
 * handling, renames that give each att member its own class name, string-keyed dictionary classes
 * and one forced instance. The calls after it trim label attributes, fill AttClassList and
 * VarClassList, and add or reshape classes by hand, including ex_att, ex_att_grp and their
 * dictionary, forge_sp_att_lvl, and add_att_mul_att.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
using XLua;
public class ParseVariantGeneClassItem : ParseVariantGeneClass
{
    [DoNotGen]
    public ParseVariantGeneClassItem()
        : base("item")
    {
    }
    [DoNotGen]
    public override void ParseAll(Variant v)
    {
        AddItemAttchkClassName("attchk");
        AddCollectionToSingle(RootClassName, "attchk_adjust");

        AddClassRename("ex_att", "att", "ex_att_att");
        AddPureStrDictClass(RootClassName, "forge_att_lvl");
        AddPureStrDictClass(RootClassName, "forge_sp_att_lvl");
        AddPureStrDictClass(RootClassName, "addition_att_lvl");
        AddClassRename("transfer_att", "att", "transfer_att_att");
        AddClassRename("stone", "att", "stone_att");
        // stone's att member is handled twice: once as a class rename, and once with the list type
        // string List<cfg_item_stone_att>.
        AddClassMemberRename("stone", "List<cfg_item_stone_att>", "att", "stone_att");
        AddClassRename("lvl", "att", "lvl_att");

        AddForceCreateInst("modatt", "prepo");

        AddClassRename("add_att_mul", "att", "add_att_mul_att");
        
        base.ParseAll(v);

        LabelAttrs["forge_lvl"].Remove("int frgitm");
        LabelAttrs["equip"].Remove("int itemname");
        LabelAttrs["item"].Remove("int itemname");
        LabelAttrs["item"].Remove("int spritename");
        LabelAttrs["item"].Remove("int source");
        LabelAttrs["uitem"].Remove("int itemname");
        LabelAttrs["uitem"].Remove("int source");
        LabelAttrs["uitem"].Remove("string limit_max_price");

        AttClassList.Add("normal_att");
        VarClassList.Add("uitem");
        VarClassList.Add("item");
        VarClassList.Add("equip");
        VarClassList.Add("stone");

        AddClassMember("uitem", "string name");
        AddClassMember("item", "string name");
        AddClassMember("stone", "string name");
        AddClassMember("uitem", "int tp");
        AddClassMember("item", "int tp");
        AddClassMember("equip", "int tp");
        AddClassMember("stone", "int tp");

        AttClassList.Add("transfer_att_att");
        VarClassList.Add("specialitm");

        AddClassMember("flvl", "int add");
        AddClassMember("exatt", "int add");

        AttClassList.Add("forge_att");
        AttClassList.Add("unstack_att");
        AttClassList.Add("forge_lvl_att");
        AttClassList.Add("grade_att");
        AttClassList.Add("stone_att");
        AttClassList.Add("lvl_att");

        // ex_att_att ends up with a float val, because the float member is added and the int
        // member with the same name is removed.
        AddClass("ex_att_att");
        AddClassMember("ex_att_att", "string name");
        AddClassMember("ex_att_att", "string mulatt");
        AddClassMember("ex_att_att", "float val");
        RemoveClassMember("ex_att_att", "int val");

        AddClass("ex_att");
        AddClassMember("ex_att", "int id");
        AddClassMember("ex_att", "int rate");
        AddClassMember("ex_att", "List<cfg_item_ex_att_att> att");
        AddClassMember("ex_att", "int yb");

        // The int-keyed group dictionary is declared under its full cfg_item_ name. The root
        // members that use it follow below.
        AddClass("cfg_item_ex_att_grp_dict : SerializableDictionary<int, cfg_item_ex_att_grp>");

        AddClass("ex_att_grp");
        AddClassMember("ex_att_grp", "int mincnt");
        AddClassMember("ex_att_grp", "List<cfg_item_ex_att> ex_att");
        AddClassMember("ex_att_grp", "int maxcnt");
        AddClassMember("ex_att_grp", "int id");

        AddClassMember(RootClassName, "cfg_item_ex_att_grp_dict ex_att_grp");
        AddClassMember(RootClassName, "List<cfg_item_ex_att> ex_att");

        RemoveClassMember("equip", "int order");
        AttClassList.Add("forge_sp_att");


        // The root member's type, cfg_item_forge_sp_att_lvl_dict, is added before the dictionary
        // class that declares it. That dictionary is keyed by string.
        AddClassMember(RootClassName, "cfg_item_forge_sp_att_lvl_dict forge_sp_att_lvl");
        AddClass("cfg_item_forge_sp_att_lvl_dict : SerializableDictionary<string, cfg_item_forge_sp_att_lvl>");
        AddClass("forge_sp_att_lvl");
        AddClassMember("forge_sp_att_lvl", "string name");
        AddClassMember("forge_sp_att_lvl", "cfg_item_att_lvl_dict att_lvl");

        // add_att_mul_att is removed and declared again with name and per. add_att_mul's single
        // att member is swapped for a list of that class.
        RemoveClass("add_att_mul_att");
        RemoveClassMember("add_att_mul", "cfg_item_add_att_mul_att att");
        AddClassMember("add_att_mul", "List<cfg_item_add_att_mul_att> att");
        AddClass("add_att_mul_att");
        AddClassMember("add_att_mul_att", "string name");
        AddClassMember("add_att_mul_att", "int per");
    }
}
