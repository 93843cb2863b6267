/*
 * Parses the general table. ParseAll registers renames, ignored and shared members, and collection
 * conversions on the base parser, then runs the base parse. SetFieldValueEx intercepts field
 * assignments. It sorts the arena win-streak and sign-in award lists and the marryseek needitm
 * list before storing them. For att objects, it sends any member with no matching field to AddAtt
 * instead of the base setter.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Ionic.Zlib;
using Cross;

/// <summary>
/// 通用配置表解析.
/// </summary>
public class ParseVariantGeneDataGeneral : ParseVariantGeneData
{
	public ParseVariantGeneDataGeneral ()
		: base ("general")
	{

	}

	/// <summary>
	/// 解析所有的通用配置表数据
	/// </summary>
	/// <param name="v">V.</param>
	public override void ParseAll (Variant v)
	{		
		// 为解析列表添加通用类型
		AddCollectionToSingle ("lvl", "cost");
		AddCollectionToSingle (RootClassName, "day_awd_vip");
		AddClassRename ("awdact", "target", "awdact_target");
		AddClassRename ("itm", "cost", "itm_cost");

		AddIgnoreClassMember ("mount", "itmexp");

		AddPublicClassMember ("cost", "itm");
		AddPublicClassMember ("awd", "itm");

		AddSSDictClassName ("game");
		AddMemberDictToList (RootClassName, "day_awd");
		AddAttchkClassName ("attchk");
		// combpt 特殊处理
		AddMemberListToSIDict (RootClassName, "combpt", "attname", "per");
		AddMemberDictToList (RootClassName, "arena_cwin_awd");
		AddMemberDictToList ("edu_line", "line_lvl");
		AddMemberDictToList (RootClassName, "signin_awd");
		AddClassRename ("signin_awd", "itm", "signin_awd_itm");
		// Four different members of auc_add_price map to the same new name, so they share one
		// class.
		AddClassRename("auc_add_price", "flvl", "auc_add_price_value");
		AddClassRename("auc_add_price", "slot", "auc_add_price_value");
		AddClassRename("auc_add_price", "fh_lvl", "auc_add_price_value");
		AddClassRename("auc_add_price", "add_lvl", "auc_add_price_value");

		AddCollectionToSingle("lot_cnt", "change_cost");

		AddClassRename(RootClassName, "nobility_break_skill", "nobility_skill");

		// These renames chain: each new name is used as the parent in the next call, giving
		// line_ex_lvl, then line_ex_lvl_cost_item, then line_ex_lvl_cost_item_itm.
		AddClassRename("line_ex", "line_lvl", "line_ex_lvl");
		AddClassRename("line_ex_lvl", "cost_item", "line_ex_lvl_cost_item");
		AddClassRename("line_ex_lvl_cost_item", "itm", "line_ex_lvl_cost_item_itm");
		AddPublicClassMember("line_ex_lvl_cost_item", "add_exp_magic");

		// Runs last, so every registration above is in place during the parse.
		base.ParseAll (v);
	}

	/// <summary>
	/// 特殊处理通用配置表
	/// </summary>
	/// <param name="inst">Inst.</param>
	/// <param name="propName">Property name.</param>
	/// <param name="value">Value.</param>
	/// <param name="instClassName">Inst class name.</param>
	public override void SetFieldValueEx (object inst, string propName, object value, string instClassName)
	{
		// A null value skips all the special cases below and goes straight to the base setter.
		if (null != value) {
			// general.arena_cwin_awd, 连胜奖励, 按计数从低到高排序
			if (inst.GetType () == typeof(cfg_general_root)
			    && propName == "arena_cwin_awd") {
				Type vt = value.GetType ();
				if (vt == typeof(List<cfg_general_arena_cwin_awd>)) {
					List<cfg_general_arena_cwin_awd> lawa = value as List<cfg_general_arena_cwin_awd>;
					// Sorts in place, ascending by ccnt; for example, counts 5, 2, 10 become 2, 5,
					// 10. The sorted list then falls through to the base setter.
					lawa.Sort ((x, y) => x.ccnt.CompareTo (y.ccnt));
				}
			}
			if (inst.GetType () == typeof(cfg_general_root)
			    && propName == "signin_awd") {
				Type vt = value.GetType ();
				if (vt == typeof(List<cfg_general_signin_awd>)) {
					List<cfg_general_signin_awd> lawa = value as List<cfg_general_signin_awd>;
					// Same in-place ascending sort, keyed on scnt.
					lawa.Sort ((x, y) => x.scnt.CompareTo (y.scnt));
				}
			}
			// marryseek需要相亲的人, 按照id进行排序
			if (inst.GetType () == typeof(cfg_general_marryseek)
			    && propName == "needitm") {
				Type vt = value.GetType ();
				if (vt == typeof(List<cfg_general_needitm>)) {
					List<cfg_general_needitm> lawa = value as List<cfg_general_needitm>;
					// Sorted by id, ascending, before the list is stored.
					lawa.Sort ((x, y) => x.id.CompareTo (y.id));
				}
			}

			// general.att, 人物属性
			if (inst.GetType () == typeof(cfg_general_att)
			    && !HasField (inst, propName)) {
				// Unwraps a cfg_int to its data, so AddAtt receives the raw value; other value
				// types pass through unchanged.
				if (value is cfg_int) {
					value = (value as cfg_int).data;
				}
				Invoke (inst, "AddAtt", propName, value);
				// Returning here skips the base setter, so no field assignment is attempted for a
				// name the att class lacks.
				return;
			}
		}

		base.SetFieldValueEx (inst, propName, value, instClassName);
	}
}
