/*
 * Builds the monster table by hand. It creates the root, parses each top-level variant entry as a
 * mon object, and adds it to a dictionary under an integer id taken from the variant's string
 * keys. The dictionary is then stored in root's monsters field and root is serialized. Keys and
 * entries are paired by position.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cross;

/// <summary>
/// 怪物配置表解析.
/// </summary>
public class ParseVariantGeneDataMonster : ParseVariantGeneData
{
	public ParseVariantGeneDataMonster ()
		: base ("monster")
	{

	}

	/// <summary>
	/// 解析所有的怪物配置表数据
	/// </summary>
	/// <param name="v">V.</param>
	public override void ParseAll (Variant v)
	{
		root = ParseVariantBase.CreateInstance(GeneClassName(RootClassName, string.Empty));

		string parseClass = "mon";
		string className = RootClassName;

		parseClass = FormatClassName(parseClass, className);
		string dataClassName = GeneClassName(parseClass, className);
		VarType vt = GetVarType (v, RootClassName, string.Empty);
		List<Variant> monvList = v._dct;
		List<int> mtpidList = new List<int>();

		foreach (string str_key in v.StrKeys) {
			// Each string key must be an Int32 in text form; for example, "1001" becomes 1001.
			// Convert.ToInt32 throws FormatException on any other text.
			mtpidList.Add(System.Convert.ToInt32(str_key));
		}

		object mon_dict = ParseVariantBase.CreateInstance(dataClassName + "_dict");
		// A null dictionary is only logged; the loop below still runs.
		if(null == mon_dict)
			Debug.LogErrorFormat ("!!! Parse {0} fullData is null, {1}", vt, dataClassName);

		for (int i = 0; i < monvList.Count; ++i)
		{
			object mon = Parse(monvList[i], mon_dict, parseClass, parseClass);
			ParseVariantBase.Invoke(mon_dict, "AddToList", mtpidList[i], mon);
		}

		// Goes through the virtual setter, so an override sees this assignment.
		SetFieldValueEx (root, "monsters", mon_dict, RootClassName);
		cfg_root_base.SerializeAllPublicDirect (root, root);
	}
}
