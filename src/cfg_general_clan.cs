using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a guild target; every field is an int threshold read from config.
/// </summary>
[System.Serializable]
public class cfg_general_clan{
	public int acpmis;//已完成的任务
	public int gold;//金币
	public int yb;//元宝
	public int item_cnt;//物品数量
	public int upply; //升级人数
	public int maxply;//最大人数
	public int up_pt;//升级打卡点数
	public int maxreq;//最大审核人数
	public int eldcnt;//长老数量	
	public int legcnt;//军团长数量
	public int lvl;//会长等级
	public int vpcnt;//副会长数量

	public cfg_general_clan(){
	
	}
}
