/// <summary>
/// Names the player who killed the boss.
/// </summary>
public class msg_k_boss
{
	// 怪物id
	public uint monid;
	
	// 玩家id
	public uint cid;

	//玩家名称
	public string name;
}
