using System.Collections.Generic;

/// <summary>
/// What is left to buy today in each shop (s2c_ply_msg), by item template id.
/// </summary>
public class item_can_buy
{
	public Dictionary<uint, sell> sell;
	public Dictionary<uint, sell> bndsell;
	public Dictionary<uint, sell> clan;
	public Dictionary<uint, sell> hsell;
}
