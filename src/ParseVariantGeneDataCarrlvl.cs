/*
 * Builds the carrlvl table by hand instead of through the generic base pass. It creates the root
 * object, then for each top-level entry builds an inner dictionary of parsed "carr" objects keyed
 * by that entry's integer keys. Each inner dictionary is added to an outer dictionary under the
 * top-level integer key. The outer dictionary is stored in root's carrlvl field, and root is then
 * serialized. At both levels, _dct and IntKeys are paired by position.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;

/*****************************************************
 * carrlvl.txt表 carrlvl节点结构
 * [职业等级][隐藏等级][技能]
 ****************************************************/
public class ParseVariantGeneDataCarrlvl : ParseVariantGeneData
{
	public ParseVariantGeneDataCarrlvl ()
		: base ("carrlvl")
	{

	}

	public override void ParseAll (Variant v)
	{
		// Set before root is created and before any Parse call, so it is in effect for this whole
		// pass.
		MemberUseUInt = true;
		// 基类的root指向父类实现的对象
		root = ParseVariantBase.CreateInstance (GeneClassName (RootClassName, string.Empty));

		string parseClass = "carrlvl";
		string className = RootClassName;

		parseClass = FormatClassName (parseClass, className);
		string dataClassName = GeneClassName (parseClass, className);

		// carrlvl.txt的节点root
		VarType vt = GetVarType (v, RootClassName, string.Empty);
		// carr数据
		List<Variant> lvlv = v._dct; 

		// 高等级数组，index是等级
		List<int> lvlIndex = v.IntKeys;

		// 构造carrlvl map
		object carrlvl_dict = ParseVariantBase.CreateInstance (dataClassName + "_dict");
		for (int ii = 0; ii < lvlv.Count; ++ii) {
			Variant lv = lvlv [ii];

			List<Variant> blockInfos = lv._dct;
			List<int> blockIndex = lv.IntKeys;

			// From here parseClass names the inner carr class; the outer dictionary was already
			// created from the formatted carrlvl name.
			parseClass = "carr";
			dataClassName = GeneClassName (parseClass, className);
			// 构造carr数组
			object carr_dict = ParseVariantBase.CreateInstance (dataClassName + "_dict");

			for (int i = 0; i < blockInfos.Count; ++i) {
				// 技力信息
				object carr = Parse (blockInfos [i], null, parseClass, parseClass);
				// The i-th child variant goes in under the i-th integer key; for example,
				// blockInfos[2] is added under blockIndex[2].
				ParseVariantBase.Invoke(carr_dict, "AddToList", blockIndex [i], carr);
			}
			ParseVariantBase.Invoke(carrlvl_dict, "AddToList", lvlIndex [ii], carr_dict);
		}
		SetFieldValueEx (root, "carrlvl", carrlvl_dict, RootClassName);

		// Runs after the field is set, so the serialized root includes the carrlvl map.
		cfg_root_base.SerializeAllPublicDirect (root, root);
	}
}
