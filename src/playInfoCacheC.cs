/// <summary>
/// A player's looked-up info and the timer value at which it goes stale.
/// </summary>
public class playInfoCacheC
{
	public int tm;
	public NetSocket.Request.s2c_query_ply_info_res data;
}
