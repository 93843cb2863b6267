using UnityEngine;
using Ionic.Zlib;
using Cross;

/// <summary>
/// NPC配置表.
/// </summary>
public class ParseVariantGeneDataNpc : ParseVariantGeneData
{
	public ParseVariantGeneDataNpc ()
		: base ("npc")
	{
	}

	/// <summary>
	/// 解析所有的NPC配置表数据
	/// </summary>
	/// <param name="v">V.</param>
	public override void ParseAll (Variant v)
	{
		// Uses the default parse, with no renames or skips.
		base.ParseAll (v);
	}
}
