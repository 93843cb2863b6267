/// <summary>
/// An NPC of the current map: its id (nid), radius (nr), tile and, for one added for a time, when
/// it was added (ctm, timer milliseconds).
/// </summary>
public class Map_npcInfo
{
	public ushort nid;
	public ushort nr;
	public ushort x;
	public ushort y;
	public int ctm;
}
