/*
 * Plain row of mount synthesis data: the mount and model ids, a gold cost, two material item
 * id/count pairs, a renewal cost and a speed multiplier. It holds values only; nothing here reads
 * or checks them.
 */
using System;
using UnityEngine;
using XLua;

[System.Serializable]
public class MountSyntheticData {
	[ColumnMappingAttribute("坐骑名称")]
	public string  MountName;
	[ColumnMappingAttribute("坐骑ID")]
	public int  MountID;													//坐骑ID
	[ColumnMappingAttribute("模型id")]
	public int  ModelID;													//模型id
	[ColumnMappingAttribute("合成消耗金币数量")]
	public int  CostGameCoin;						   						//消耗金币数
	/// <summary>
	/// Materials come as two fixed id/count pairs, not a list.
	/// </summary>
	[ColumnMappingAttribute("合成消耗物品1")]
	public int  CostItemId1;												//材料道具1ID
	[ColumnMappingAttribute("物品1数量")]
	public int  CostItemNum1;												//材料道具1数量
	[ColumnMappingAttribute("合成消耗物品2")]
	public int  CostItemId2;												//材料道具2ID
	[ColumnMappingAttribute("物品2数量")]
	public int  CostItemNum2; 												//材料道具2数量
	[ColumnMappingAttribute("坐骑续费金额")]
	public int  MountCost;	  												//续费金额
	[ColumnMappingAttribute("移动速度倍率")]
	public float SpeedFactor;	  											//移动速度倍率
}
