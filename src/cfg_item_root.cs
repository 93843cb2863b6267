/*
 * Holds the item configuration tables in one serializable root object and finishes their setup
 * after the raw data is loaded. Each table is a field created empty, so a fresh instance has no
 * null tables. DeserializeAll runs DeserializeAllDict, which calls OnAfterDeserialize on each
 * dictionary table. Where a table's values carry their own nested dictionary, those nested ones
 * are handled first, and the outer table comes after.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Security;
using System.Xml.Serialization;

[System.Serializable]
public class cfg_item_root : cfg_root_base
{
    /// <summary>
    /// Fields start as empty instances, so code reading a table that the loaded data left out sees
    /// an empty collection rather than null.
    /// </summary>
    public cfg_item_forge_att_lvl_dict forge_att_lvl = new cfg_item_forge_att_lvl_dict();
    public cfg_item_forge_sp_att_lvl_dict forge_sp_att_lvl = new cfg_item_forge_sp_att_lvl_dict();

    public cfg_item_fh_att_dict fh_att = new cfg_item_fh_att_dict();
    public cfg_item_awaken_dict awaken = new cfg_item_awaken_dict();
    public cfg_item_addition_att_lvl_dict addition_att_lvl = new cfg_item_addition_att_lvl_dict();
    /// <summary>
    /// Plain lists such as this one get no OnAfterDeserialize call in DeserializeAllDict.
    /// </summary>
    public List<cfg_item_grade_recover> grade_recover = new List<cfg_item_grade_recover>();
    public cfg_item_add_att_dict add_att = new cfg_item_add_att_dict();
    public cfg_item_add_att_lvl_dict add_att_lvl = new cfg_item_add_att_lvl_dict();
    public cfg_item_add_att_grp_dict add_att_grp = new cfg_item_add_att_grp_dict();
    public cfg_item_transfer_att_grp_dict transfer_att_grp = new cfg_item_transfer_att_grp_dict();
    public cfg_item_fh_recover_dict fh_recover = new cfg_item_fh_recover_dict();
    public cfg_item_eqp_grade_total_lvl eqp_grade_total_lvl = new cfg_item_eqp_grade_total_lvl();
    public List<cfg_item_eqp_grade_grp> eqp_grade_grp = new List<cfg_item_eqp_grade_grp>();
    public cfg_item_eqp_fh_grp_dict eqp_fh_grp = new cfg_item_eqp_fh_grp_dict();
    public cfg_item_stone_dict stone = new cfg_item_stone_dict();
    public cfg_item_eqp_flvl_total_lvl eqp_flvl_total_lvl = new cfg_item_eqp_flvl_total_lvl();
    public cfg_item_eqp_forge_grp_dict eqp_forge_grp = new cfg_item_eqp_forge_grp_dict();
    public cfg_item_itm_merge_grp_dict itm_merge_grp = new cfg_item_itm_merge_grp_dict();
    public cfg_item_flag_ex_att_dict flag_ex_att = new cfg_item_flag_ex_att_dict();
    public List<cfg_item_attchk> attchk = new List<cfg_item_attchk>();
    public cfg_item_eqp_fh_total_lvl eqp_fh_total_lvl = new cfg_item_eqp_fh_total_lvl();
    public cfg_item_eqp_forge_cs_dict eqp_forge_cs = new cfg_item_eqp_forge_cs_dict();
    public List<cfg_item_ex_att> ex_att = new List<cfg_item_ex_att>();
    public cfg_item_hole_grp_dict hole_grp = new cfg_item_hole_grp_dict();
    public cfg_item_ex_att_grp_dict ex_att_grp = new cfg_item_ex_att_grp_dict();
    public List<cfg_item_specialitm> specialitm = new List<cfg_item_specialitm>();
    public cfg_item_eqp_aw_total_lvl eqp_aw_total_lvl = new cfg_item_eqp_aw_total_lvl();
    public cfg_item_eqp_addition_att_grp_dict eqp_addition_att_grp = new cfg_item_eqp_addition_att_grp_dict();
    public cfg_item_attchk_adjust attchk_adjust = new cfg_item_attchk_adjust();
    public cfg_item_item_dict item = new cfg_item_item_dict();
    public cfg_item_equip_dict equip = new cfg_item_equip_dict();
    public cfg_item_uitem_dict uitem = new cfg_item_uitem_dict();
    public cfg_item_eqp_stone_total_lvl eqp_stone_total_lvl = new cfg_item_eqp_stone_total_lvl();
    public cfg_item_avatar_pos_dict avatar_pos = new cfg_item_avatar_pos_dict();
    public cfg_item_flag_ex_grp_dict flag_ex_grp = new cfg_item_flag_ex_grp_dict();

    /// <summary>
    /// Call this once the fields have been filled from the serialized data, before any table is
    /// read.
    /// </summary>
    public void DeserializeAll()
    {
	    DeserializeAllDict();
	    DeserializeAllPublic();
    }

    /// <summary>
    /// Each loop walks the outer table's ValueList and runs OnAfterDeserialize on the dictionary
    /// inside every value, and then runs it on the outer table. If the outer table is empty, the
    /// loop does nothing and only the outer call runs. The loops depend only on ValueList, so this
    /// nested-first order is kept for every table whose values hold a dictionary.
    /// </summary>
    public void DeserializeAllDict()
    {
        // uitem's values hold no nested dictionary that is processed here, so one call is enough.
        uitem.OnAfterDeserialize();
        foreach ( var _v1 in forge_att_lvl.ValueList ) 
 		{
            _v1.att_lvl.OnAfterDeserialize();
		}
	    forge_att_lvl.OnAfterDeserialize();
	    flag_ex_grp.OnAfterDeserialize();
        foreach ( var _v1 in eqp_addition_att_grp.ValueList ) 
 		{
            _v1.group.OnAfterDeserialize();
		}
	    eqp_addition_att_grp.OnAfterDeserialize();
	    fh_recover.OnAfterDeserialize();
        foreach ( var _v1 in awaken.ValueList ) 
 		{
            _v1.lvl.OnAfterDeserialize();
		}
	    awaken.OnAfterDeserialize();
	    add_att.OnAfterDeserialize();
	    add_att_lvl.OnAfterDeserialize();
	    transfer_att_grp.OnAfterDeserialize();
	    add_att_grp.OnAfterDeserialize();
	    hole_grp.OnAfterDeserialize();
        foreach ( var _v1 in equip.ValueList ) 
 		{
            _v1.forge_lvl_att.OnAfterDeserialize();
		}
	    equip.OnAfterDeserialize();
        foreach ( var _v1 in addition_att_lvl.ValueList ) 
 		{
            _v1.att_lvl.OnAfterDeserialize();
		}
	    addition_att_lvl.OnAfterDeserialize();
	    avatar_pos.OnAfterDeserialize();
        foreach ( var _v1 in eqp_fh_grp.ValueList ) 
 		{
            _v1.fh_lvl.OnAfterDeserialize();
		}
	    eqp_fh_grp.OnAfterDeserialize();
	    itm_merge_grp.OnAfterDeserialize();
	    item.OnAfterDeserialize();
	    eqp_forge_cs.OnAfterDeserialize();
        foreach ( var _v1 in fh_att.ValueList ) 
 		{
            _v1.fh_lvl.OnAfterDeserialize();
		}
	    fh_att.OnAfterDeserialize();
	    stone.OnAfterDeserialize();
        // eqp_aw_total_lvl is a single object rather than a dictionary, so only its lvl member
        // gets the call. The other single-object total_lvl fields get none.
        eqp_aw_total_lvl.lvl.OnAfterDeserialize();
        foreach ( var _v1 in eqp_forge_grp.ValueList ) 
 		{
            _v1.forge_lvl.OnAfterDeserialize();
		}
	    eqp_forge_grp.OnAfterDeserialize();
	    flag_ex_att.OnAfterDeserialize();
        foreach ( var _v1 in forge_sp_att_lvl.ValueList ) 
 		{
            _v1.att_lvl.OnAfterDeserialize();
		}
	    forge_sp_att_lvl.OnAfterDeserialize();
	    ex_att_grp.OnAfterDeserialize();
    }

    /// <summary>
    /// The body is empty, so all of DeserializeAll's work comes from DeserializeAllDict.
    /// </summary>
    public void DeserializeAllPublic()
    {
    }
}
/// <summary>
/// Maps int keys to cfg_item_uitem entries. Its behaviour comes entirely from
/// SerializableDictionary. The Serializable attribute lets it be stored as the uitem field of the
/// root.
/// </summary>
[System.Serializable]
public class cfg_item_uitem_dict : SerializableDictionary<int, cfg_item_uitem> 
{
}
