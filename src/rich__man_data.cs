using System.Collections.Generic;

/// <summary>
/// The dice adventure (s2c_ply_msg): where the player stands, the next throw and the log.
/// </summary>
public class rich__man_data
{
	public uint cur_gate;
	public uint cur_step;
	public uint mov_to_step;
	public uint next_throw_tm;
	public uint bndyb_buy_cnt;
	public uint richman_leftcnt;
	public List<msg_richmanlog> richmanlog;
}
