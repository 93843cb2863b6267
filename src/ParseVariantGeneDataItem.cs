/*
 * Parses item config. Before the base parse it registers renames, pure string dicts, a
 * collection-to-single rule and a force-create rule. It also overrides two steps: a number bound
 * for a List<cfg_item_frgitm> field is wrapped as a single entry, and the att array under
 * add_att_mul is built by hand.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;
using System;
using System.Reflection;
using System.Diagnostics;

public class ParseVariantGeneDataItem : ParseVariantGeneData
{
	public ParseVariantGeneDataItem() : base("item") { }

	/// <summary>
	/// A numeric value for a List&lt;cfg_item_frgitm&gt; field becomes a one-element list whose itm
	/// holds the number, so 301 gives one entry with itm 301. Everything else falls through to the
	/// base rules.
	/// </summary>
	public override void SetFieldValueEx(object inst, string propName, object value, string instClassName)
	{
		if (value != null)
		{
			FieldInfo fi = inst.GetType().GetField(propName);
			Type valType = value.GetType();
			if (fi != null && fi.FieldType == typeof(List<cfg_item_frgitm>) && IsNumber(valType))
			{
				object tmpList = CreateGenericInstance1P("List", "cfg_item_frgitm");
				cfg_item_frgitm frg = new cfg_item_frgitm();
				frg.itm = ToInt(value);
				Invoke(tmpList, "Add", new object[] { frg });
				SetFieldValue(inst, propName, tmpList);
				return;
			}
		}

		base.SetFieldValueEx(inst, propName, value, instClassName);
	}

	public override object Parse(Cross.Variant v, object fullData,
		string vName, string parentName)
	{
		// Each element needs both name and per; an element missing either is logged and skipped.
		// The rest are read straight from _str and _int, bypassing the generic parse.
		if (parentName == "add_att_mul" && 
			vName == "att")
		{
			List<cfg_item_add_att_mul_att> atts = new List<cfg_item_add_att_mul_att>();
			for (int i = 0; i < v._arr.Count; ++i)
			{
				Cross.Variant tmpVal = v._arr[i];
				if (!tmpVal.ContainsKey("name") || !tmpVal.ContainsKey("per"))
				{
					UnityEngine.Debug.LogError("add_att_mul_att no name or per");
					continue;
				}
				cfg_item_add_att_mul_att aa = new cfg_item_add_att_mul_att();
				aa.name = tmpVal["name"]._str;
				aa.per = tmpVal["per"]._int;
				atts.Add(aa);
			}

			return atts;
		}

		return base.Parse(v, fullData, vName, parentName);
	}

	public override void ParseAll(Cross.Variant v)
	{
		AddItemAttchkClassName("attchk");
		AddCollectionToSingle(RootClassName, "attchk_adjust");
		AddClassRename("ex_att", "att", "ex_att_att");

		AddPureStrDictClass(RootClassName, "forge_att_lvl");
		AddPureStrDictClass(RootClassName, "forge_sp_att_lvl");
		AddPureStrDictClass(RootClassName, "addition_att_lvl");
		AddClassRename("transfer_att", "att", "transfer_att_att");

		AddClassRename("stone", "att", "stone_att");
		// Member names are formatted from the child's type string, so the stone rename also needs
		// this member rename for the List<cfg_item_stone_att> form.
		AddClassMemberRename("stone", "List<cfg_item_stone_att>", "att", "stone_att");

		AddClassRename("lvl", "att", "lvl_att");

		AddForceCreateInst("modatt", "prepo");

		AddClassRename("add_att_mul", "att", "add_att_mul_att");

		base.ParseAll(v);
	}

}
