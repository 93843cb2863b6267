/// <summary>
/// The market types (mktp) of the point shops: 9 is the lottery points (lotexpt), as the shop tip
/// reads it. The team-contribution (tmgxpt) and daily-points (dmispt) numbers are a guess among
/// the ones no other shop uses.
/// </summary>
public enum shop_sell_type
{
	SELLTYPE_CPTW = 5,
	SELLTYPE_DMIS = 6,
	SELLTYPE_OTHER = 9
}
