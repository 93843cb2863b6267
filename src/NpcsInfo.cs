/// <summary>
/// An NPC placed on a map: from the server's map table, or added by s2c_add_npcs for a time.
/// </summary>
public class NpcsInfo
{
	public ushort npc_id;
	public short npc_x;
	public short npc_y;
	public ushort r;
	public ushort nr;
	public uint dis_tm;
}
