/*
 * Registers empty default values for the sell, hsell, tmgx_sell, lottery, bndsell, hot and clan
 * members of the market table, then runs the base parse. The defaults are registered before
 * base.ParseAll so that the parse can use them.
 */
using UnityEngine;
using Cross;

/// <summary>
/// 市场配置表.
/// </summary>
public class ParseVariantGeneDataMarket : ParseVariantGeneData
{
	public ParseVariantGeneDataMarket ()
		: base ("market")
	{

	}

	/// <summary>
	/// 解析所有的市场配置表数据
	/// </summary>
	/// <param name="v">V.</param>
	public override void ParseAll (Variant v)
	{
		// 市场和赠送商城，需要提供默认值
		AddMemberDefaultValue ("sell", string.Empty, string.Empty);
		AddMemberDefaultValue ("hsell", string.Empty, string.Empty);
		AddMemberDefaultValue ("tmgx_sell", string.Empty, string.Empty);
		AddMemberDefaultValue ("lottery", string.Empty, string.Empty);
		AddMemberDefaultValue ("bndsell", string.Empty, string.Empty);
		AddMemberDefaultValue ("hot", string.Empty, string.Empty);
		AddMemberDefaultValue ("clan", string.Empty, string.Empty);

		base.ParseAll (v);
	}
}
