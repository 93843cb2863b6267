/// <summary>
/// Holds time, lvl, exp and expex as unsigned values defaulting to 0.
/// </summary>
public class msg_offline_robot_start_data
{
	public uint time;
	public uint lvl;
	public uint exp;
	public uint expex;
}
