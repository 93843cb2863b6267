/// <summary>
/// The actions (tp) of c2s_ply_msg: 44 buys more time in a level (add_time_id, buy_cnt).
/// </summary>
public enum ply_msg_type
{
	PLY_MSG_LEVELING_BUY_TIME = 44
}
