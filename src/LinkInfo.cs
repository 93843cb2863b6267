/// <summary>
/// A portal on a map: the map it leads to (goto_pos), where it stands and where it puts the player;
/// from the map table, or added by s2c_add_npcs for a time (dis_tm).
/// </summary>
public class LinkInfo
{
	public ushort goto_pos;
	public ushort x;
	public ushort y;
	public ushort to_x;
	public ushort to_y;
	public uint dis_tm;
}
