/// <summary>
/// The ranking that a new-server activity page shows.
/// </summary>
public enum NewServerActType
{
	LevelRank,
	RechargeRank,
	SingleWinnnerRank,
	ClanWarRank,
	ForceWarRank,
	CostRank,
	CombptRank,
	AddGrpRank
}
