/*
 * WorldMapInfo groups CopyMapInfoConfig entries with reward box states and earned stars,
 * LandRewardInfo is a star-threshold reward box row, and CopyMapInfoConfig is one copy scene row.
 * WorldMapInfo carries no column tags and is filled in code through its constructor and
 * SetMapInfo, while the other two classes add untagged runtime fields beside their table columns.
 */
using System;
using System.Collections.Generic;
using LitJson;

[Serializable]
public class WorldMapInfo
{
	public int id;
	public string name;
	/// <summary>
	/// Null until SetMapInfo runs.
	/// </summary>
	public int[] rewardInfos;
	public int ownStars;
	/// <summary>
	/// Created empty by the constructor.
	/// </summary>
	public List<CopyMapInfoConfig> mapInfos;

	public WorldMapInfo()
	{
		mapInfos = new List<CopyMapInfoConfig>();
	}

	public void SetMapInfo(int state1, int state2, int state3, int stars)
	{
		// Each call allocates a fresh three-slot array, so arrays handed out earlier keep their
		// old values; e.g. SetMapInfo(1, 0, 2, 5) gives rewardInfos {1, 0, 2} and ownStars 5.
		rewardInfos = new int[3];
		rewardInfos[0] = state1;
		rewardInfos[1] = state2;
		rewardInfos[2] = state3;
		ownStars = stars;
	}
}

[Serializable]
public class LandRewardInfo
{
	[ColumnMappingAttribute("宝箱ID")]
	public int id;
	[ColumnMappingAttribute("世界区域ID")]
	public int worldZoneId;
	/// <summary>
	/// maxStars and stars give the full star count and the count needed for this box.
	/// </summary>
	[ColumnMappingAttribute("满星数")]
	public int maxStars;
	[ColumnMappingAttribute("所需星数")]
	public int stars;
	/// <summary>
	/// Rewards are three fixed item id/count pairs.
	/// </summary>
	[ColumnMappingAttribute("奖励物品ID1")]
	public int itemId1;
	[ColumnMappingAttribute("奖励物品1数量")]
	public int itemNum1;
	[ColumnMappingAttribute("奖励物品ID2")]
	public int itemId2;
	[ColumnMappingAttribute("奖励物品2数量")]
	public int itemNum2;
	[ColumnMappingAttribute("奖励物品ID3")]
	public int itemId3;
	[ColumnMappingAttribute("奖励物品3数量")]
	public int itemNum3;
}

[Serializable]
public class CopyMapInfoConfig
{
	[ColumnMappingAttribute("场景ID")]
	public int id;
	/// <summary>
	/// preId names the copy scene that precedes this one.
	/// </summary>
	[ColumnMappingAttribute("前置副本ID")]
	public int preId;
	[ColumnMappingAttribute("场景ID")]
	public int mapId;
	[ColumnMappingAttribute("副本类型")]
	public int type;
	[ColumnMappingAttribute("场景名称")]
	public string name;
	[ColumnMappingAttribute("世界区域归属")]
	public string worldZone;
	[ColumnMappingAttribute("世界区域归属ID")]
	public int worldZoneId; //世界区域归属
	/// <summary>
	/// Zone level is a lower and upper bound pair.
	/// </summary>
	[ColumnMappingAttribute("区域等级下限")]
	public int worldZoneLowerLimit;
	[ColumnMappingAttribute("区域等级上限")]
	public int worldZoneUpperLimit;
	[ColumnMappingAttribute("区域背景图ID")]
	public string worldZoneTextureID;
	[ColumnMappingAttribute("关卡图片ID")]
	public string levelIcon;
	[ColumnMappingAttribute("关卡说明文字")]
	public string levelDescription;
	[ColumnMappingAttribute("适用等级")]
	public int enterLevel;
	[ColumnMappingAttribute("消耗体力")]
	public int cost;
	/// <summary>
	/// star3Time and star2Time are the time limits for three and two stars.
	/// </summary>
	[ColumnMappingAttribute("三星得分时间")]
	public int star3Time;
	[ColumnMappingAttribute("二星得分时间")]
	public int star2Time;
	[ColumnMappingAttribute("日进入次数")]
	public int enterLimit;
	[ColumnMappingAttribute("日扫荡次数")]
	public int sweepLimit;
	[ColumnMappingAttribute("奖励经验")]
	public int getExp;
	[ColumnMappingAttribute("奖励金币")]
	public int getGold;
	[ColumnMappingAttribute("奖励元宝")]
	public int getIGold;
	[ColumnMappingAttribute("奖励体力值")]
	public int getStrengthValue;
	[ColumnMappingAttribute("奖励荣誉值")]
	public int getReputationScores;
	/// <summary>
	/// Rewards use ten fixed spoils id/count pairs, numbered 1 to 10.
	/// </summary>
	[ColumnMappingAttribute("奖励物品1ID")]
	public int spoils1ID;
	[ColumnMappingAttribute("奖励物品1数量")]
	public int spoils1Count;
	[ColumnMappingAttribute("奖励物品2ID")]
	public int spoils2ID;
	[ColumnMappingAttribute("奖励物品2数量")]
	public int spoils2Count;
	[ColumnMappingAttribute("奖励物品3ID")]
	public int spoils3ID;
	[ColumnMappingAttribute("奖励物品3数量")]
	public int spoils3Count;
	[ColumnMappingAttribute("奖励物品4ID")]
	public int spoils4ID;
	[ColumnMappingAttribute("奖励物品4数量")]
	public int spoils4Count;
	[ColumnMappingAttribute("奖励物品5ID")]
	public int spoils5ID;
	[ColumnMappingAttribute("奖励物品5数量")]
	public int spoils5Count;
	[ColumnMappingAttribute("奖励物品6ID")]
	public int spoils6ID;
	[ColumnMappingAttribute("奖励物品6数量")]
	public int spoils6Count;
	[ColumnMappingAttribute("奖励物品7ID")]
	public int spoils7ID;
	[ColumnMappingAttribute("奖励物品7数量")]
	public int spoils7Count;
    [ColumnMappingAttribute("奖励物品8ID")]
    public int spoils8ID;
    [ColumnMappingAttribute("奖励物品8数量")]
    public int spoils8Count;
    [ColumnMappingAttribute("奖励物品9ID")]
    public int spoils9ID;
    [ColumnMappingAttribute("奖励物品9数量")]
    public int spoils9Count;
    [ColumnMappingAttribute("奖励物品10ID")]
    public int spoils10ID;
    [ColumnMappingAttribute("奖励物品10数量")]
    public int spoils10Count;
    [ColumnMappingAttribute("推荐战斗力")]
	public int fightValue;

		
	/// <summary>
	/// stars and isGray have no column tag and stay at 0 until assigned in code.
	/// </summary>
	public int stars;
	public int isGray;
    [ColumnMappingAttribute("日进入次数")]
    public int challengeNum;
    [ColumnMappingAttribute("日扫荡次数")]
    public int cleanoutNum;
}
