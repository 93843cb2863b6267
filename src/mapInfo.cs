using System.Collections.Generic;

/// <summary>
/// The current map: its size and tiles (param), the tile flags row by row (gridData), its portals
/// and its NPCs.
/// </summary>
public class mapInfo
{
	public paramC param;
	public List<ushort> gridData;
	public List<LinkInfo> Link;
	public List<Map_npcInfo> Npc;

	public class paramC
	{
		public uint id;
		public ushort tile_size;
		public uint width;
		public uint height;
	}
}
