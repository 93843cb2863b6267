/// <summary>
/// Same shape as the experience and lottery purchase requests.
/// </summary>
public class msg_dmktitm_buy
{
	// 数量
	public uint cnt;
	
	// 物品id
	public uint item_id;
}
