/*
 * Holds one festival activity config row with six reward slots, each keeping two raw id strings,
 * one per camp. Each itemNId getter picks a string by PlayerManager.characterInfo.camp and passes
 * it to SplitItem, which chooses the entry for the player's sex and carr and parses it. SplitItem
 * only ever raises awdid, so awdid ends up as the largest slot position used by whichever getters
 * were read on this instance, whatever the read order.
 */
using UnityEngine;
using System;
using LitJson;

//节日活动数据
[Serializable]
public class FestivalAcitveData
{
    /// <summary>
    /// 活动类型
    /// </summary>
    [ColumnMappingAttribute("活动类型")]
    public int activeType;

    /// <summary>
    /// 索引ID
    /// </summary>
    [ColumnMappingAttribute("索引ID")]
    public int index;

    /// <summary>
    /// 活动标题
    /// </summary>
    [ColumnMappingAttribute("标题")]
    public string title;

    /// <summary>
    /// 活动描述
    /// </summary>
    [ColumnMappingAttribute("描述")]
    public string desc;

    /// <summary>
    /// 物品1Id
    /// </summary>
	[ColumnMappingAttribute("物品1ID(正)")]
	public string item1ID_1;
	[ColumnMappingAttribute("物品1ID(邪)")]
	public string item1ID_2;
	/// <summary>
	/// Camp 1 reads only item1ID_1. Any other camp tries item1ID_2 first and falls back to
	/// item1ID_1 when that gives 0 (empty, unparsable or an unmatched part count). Every read
	/// reparses and may raise awdid.
	/// </summary>
	public int item1Id {
        get {
			if (PlayerManager.characterInfo.camp == 1) {
				return SplitItem(item1ID_1);
			}
			else {
				int id = SplitItem(item1ID_2);
				if (id == 0) {
					id = SplitItem(item1ID_1);
				}
				
				return id;
			}
		}
	}


    /// <summary>
    /// 物品1数量
    /// </summary>
    [ColumnMappingAttribute("物品1数量")]
    public int item1Numb;

    /// <summary>
    /// 物品2Id
    /// </summary>
	
	[ColumnMappingAttribute("物品2ID(正)")]
	public string item2ID_1;
	[ColumnMappingAttribute("物品2ID(邪)")]
	public string item2ID_2;
	/// <summary>
	/// Same camp rule as item1Id, over the item2 columns; slots 3 to 6 below repeat it.
	/// </summary>
	public int item2Id {
        get {
			if (PlayerManager.characterInfo.camp == 1) {
				return SplitItem(item2ID_1);
			}
			else {
				int id = SplitItem(item2ID_2);
				if (id == 0) {
					id = SplitItem(item2ID_1);
				}
				
				return id;
			}
		}
	}

    /// <summary>
    /// 物品2数量
    /// </summary>
    [ColumnMappingAttribute("物品2数量")]
    public int item2Numb;

    /// <summary>
    /// 物品3Id
    /// </summary>	
	[ColumnMappingAttribute("物品3ID(正)")]
	public string item3ID_1;
	[ColumnMappingAttribute("物品3ID(邪)")]
	public string item3ID_2;
	public int item3Id {
        get {
			if (PlayerManager.characterInfo.camp == 1) {
				return SplitItem(item3ID_1);
			}
			else {
				int id = SplitItem(item3ID_2);
				if (id == 0) {
					id = SplitItem(item3ID_1);
				}
				
				return id;
			}
		}
	}

    /// <summary>
    /// 物品3数量
    /// </summary>
    [ColumnMappingAttribute("物品3数量")]
    public int item3Numb;

    /// <summary>
    /// 物品4Id
    /// </summary>	
	[ColumnMappingAttribute("物品4ID(正)")]
	public string item4ID_1;
	[ColumnMappingAttribute("物品4ID(邪)")]
	public string item4ID_2;
    public int item4Id
	{
        get {
			if (PlayerManager.characterInfo.camp == 1) {
				return SplitItem(item4ID_1);
			}
			else {
				int id = SplitItem(item4ID_2);
				if (id == 0) {
					id = SplitItem(item4ID_1);
				}
				
				return id;
			}
		}
	}

    /// <summary>
    /// 物品4数量
    /// </summary>
    [ColumnMappingAttribute("物品4数量")]
    public int item4Numb;

    /// <summary>
    /// 物品5Id
    /// </summary>	
	[ColumnMappingAttribute("物品5ID(正)")]
	public string item5ID_1;
	[ColumnMappingAttribute("物品5ID(邪)")]
	public string item5ID_2;
	public int item5Id {
        get {
			if (PlayerManager.characterInfo.camp == 1) {
				return SplitItem(item5ID_1);
			}
			else {
				int id = SplitItem(item5ID_2);
				if (id == 0) {
					id = SplitItem(item5ID_1);
				}
				
				return id;
			}
		}
	}

     /// <summary>
    /// 物品5数量
    /// </summary>
    [ColumnMappingAttribute("物品5数量")]
    public int item5Numb;

    /// <summary>
    /// 物品6Id
    /// </summary>	
	[ColumnMappingAttribute("物品6ID(正)")]
	public string item6ID_1;
	[ColumnMappingAttribute("物品6ID(邪)")]
	public string item6ID_2;
	public int item6Id {
        get {
			if (PlayerManager.characterInfo.camp == 1) {
				return SplitItem(item6ID_1);
			}
			else {
				int id = SplitItem(item6ID_2);
				if (id == 0) {
					id = SplitItem(item6ID_1);
				}
				
				return id;
			}
		}
	}
	
    /// <summary>
    /// 物品6数量
    /// </summary>
    [ColumnMappingAttribute("物品6数量")]
    public int item6Numb;

    /// <summary>
    /// 活动时间
    /// </summary>
    [ColumnMappingAttribute("时间")]
    public int activeTime;

    /// <summary>
    /// 坐标X
    /// </summary>
    [ColumnMappingAttribute("地图坐标x")]
    public int posX;

    /// <summary>
    /// 坐标Y
    /// </summary>
    [ColumnMappingAttribute("地图坐标y")]
    public int posY;

    /// <summary>
    /// 副本ID
    /// </summary>
    [ColumnMappingAttribute("副本ID")]
    public int mapID;
    /// <summary>
    /// 战斗力值
    /// </summary>
    [ColumnMappingAttribute("战斗力值")]
    public int combat;
    /// <summary>
    /// 礼包ID
    /// </summary>
    [ColumnMappingAttribute("礼包ID")]
    public int cardid;

	
	/// <summary>
	/// Splits on ':' and chooses an entry by part count: 1 part is the id itself, 2 are indexed by
	/// sex, 4 by carr, and 8 by sex and carr together. Any other count, or a part int.TryParse
	/// rejects, gives 0. Null or empty input returns 0 and leaves awdid unchanged.
	/// </summary>
	private int SplitItem(string item)
	{
		if (item.IsNullOrEmpty()) {
			return 0;
		}
		
		int itemId = 0;
		string[] arr = item.split (":");
		switch(arr.Length)
		{
		case 1:
			int.TryParse(item, out itemId);
			// awdid is raised to the 1-based position of the chosen entry, never lowered; a single
			// id counts as position 1.
			if(awdid < 1){
				awdid = 1;
			}
			break;
		
		case 2:
			
			// With two parts, sex itself is the index, so sex 0 takes arr[0] and raises awdid to
			// at least 1.
			int.TryParse(arr[PlayerManager.characterInfo.sex], out itemId);
			if(awdid<(PlayerManager.characterInfo.sex+1)){
				awdid = (int)PlayerManager.characterInfo.sex+1;
			}
			break;
		
		case 4:
			// carr is 1-based here: for "101:102:103:104" and carr 3, arr[2] gives 103 and awdid
			// rises to at least 3.
			int.TryParse(arr[PlayerManager.characterInfo.carr-1], out itemId);
			if(awdid<PlayerManager.characterInfo.carr){
				awdid = PlayerManager.characterInfo.carr;
			}
			break;
		
		case 8:
			// Eight parts form two rows of four carr entries, chosen by sex: with sex 1 and carr 2
			// the index is 1*4+1 = 5, and awdid rises to at least 6.
			int.TryParse(arr[PlayerManager.characterInfo.sex * 4 + (PlayerManager.characterInfo.carr-1)], out itemId);
			if(awdid < (PlayerManager.characterInfo.sex * 4 + PlayerManager.characterInfo.carr)){
				awdid = (int)PlayerManager.characterInfo.sex * 4 + PlayerManager.characterInfo.carr;
			}
			break;
		}
		return itemId;
	}
	/// <summary>
	/// Starts at 0 and is only raised by SplitItem, so it reflects the item getters read so far on
	/// this instance.
	/// </summary>
	public int awdid = 0;
	
}
