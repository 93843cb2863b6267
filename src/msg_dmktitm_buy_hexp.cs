/// <summary>
/// 使用经验道具
/// </summary>

public class msg_dmktitm_buy_hexp
{
	// 数量
	public uint cnt;
	
	// 物品id
	public uint item_id;
	
}
