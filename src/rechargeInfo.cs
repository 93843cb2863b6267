/*
 * Holds one recharge offer row: id, picture, float price, returned and gift currency amounts, a
 * purchase-limit type and count, five item/count pairs, a gid string, area and currency symbol.
 */
using System;
using XLua;

[System.Serializable]
public class Rechargeinfo
{
	[ColumnMappingAttribute("充值ID")]
	public int id;
	[ColumnMappingAttribute("图片名称")]
	public string pic;
	/// <summary>
	/// Price is a float while the currency amounts are ints.
	/// </summary>
	[ColumnMappingAttribute("充值价格")]
	public float Price;
	[ColumnMappingAttribute("返还元宝")]
	public int ReturnYB;
	[ColumnMappingAttribute("限购类型")]
	public int type;
	/// <summary>
	/// type and typecnt together give the purchase limit.
	/// </summary>
	[ColumnMappingAttribute("限购个数")]
	public int typecnt;
	/// <summary>
	/// Items are five fixed id/count column pairs.
	/// </summary>
	[ColumnMappingAttribute("物品1")]
	public int item1;
	[ColumnMappingAttribute("物品1数量")]
	public int item1cnt;
	[ColumnMappingAttribute("物品2")]
	public int item2;
	[ColumnMappingAttribute("物品2数量")]
	public int item2cnt;
	[ColumnMappingAttribute("物品3")]
	public int item3;
	[ColumnMappingAttribute("物品3数量")]
	public int item3cnt;
	[ColumnMappingAttribute("物品4")]
	public int item4;
	[ColumnMappingAttribute("物品4数量")]
	public int item4cnt;
	[ColumnMappingAttribute("物品5")]
	public int item5;
	[ColumnMappingAttribute("物品5数量")]
	public int item5cnt;
	[ColumnMappingAttribute("googleid")]
	public string gid;
	[ColumnMappingAttribute("area")]
	public string area;
	[ColumnMappingAttribute("货币符号")]
	public string symbol;
    [ColumnMappingAttribute("赠送元宝数量")]
    public int GiftYbNum;

}
