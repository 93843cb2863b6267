/// <summary>
/// 市场购买彩票
/// </summary>

public class msg_dmktitm_buy_lottery
{
	// 数量
	public uint cnt;
	
	// 物品id
	public uint item_id;
}
