using System;

/// <summary>
/// One band of the weekly ranking's awards on the cross-service screen: the ranks it covers and
/// its award items.
/// </summary>
[Serializable]
public class WeekRankData
{
	public UILabel RankLab;

	public GuiBagItem[] RankAwds = new GuiBagItem[0];
}
