using System;

/// <summary>
/// A row of the new-server activity table (NewServerActive.csv): the activity page it belongs to
/// (type, as DataBase.getNewServerActiveDatasbyType picks them), its title, the award id claimed
/// with it and up to four items shown as its reward; a boss row names the monster, where it stands
/// (map, x, y) and how many may fight it.
/// </summary>
[Serializable]
public class NewServerActiveData
{
	[ColumnMapping(new []{"type"})]
	public int type;

	[ColumnMapping(new []{"titleName"})]
	public string titleName;

	[ColumnMapping(new []{"awdid"})]
	public int awdid;

	[ColumnMapping(new []{"urlstr"})]
	public string urlstr;

	[ColumnMapping(new []{"itemId1"})]
	public int itemId1;

	[ColumnMapping(new []{"itemId1Cnt"})]
	public int itemId1Cnt;

	[ColumnMapping(new []{"itemId1Flvl"})]
	public int itemId1Flvl;

	[ColumnMapping(new []{"itemId2"})]
	public int itemId2;

	[ColumnMapping(new []{"itemId2Cnt"})]
	public int itemId2Cnt;

	[ColumnMapping(new []{"itemId3"})]
	public int itemId3;

	[ColumnMapping(new []{"itemId3Cnt"})]
	public int itemId3Cnt;

	[ColumnMapping(new []{"itemId4"})]
	public int itemId4;

	[ColumnMapping(new []{"itemId4Cnt"})]
	public int itemId4Cnt;

	[ColumnMapping(new []{"monid"})]
	public int monid;

	[ColumnMapping(new []{"mapid"})]
	public int mapid;

	[ColumnMapping(new []{"x"})]
	public int x;

	[ColumnMapping(new []{"y"})]
	public int y;

	[ColumnMapping(new []{"maxply"})]
	public int maxply;
}
