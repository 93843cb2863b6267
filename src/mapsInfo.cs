using System.Collections.Generic;

/// <summary>
/// One map of the server's map table (get_maps): its name, its size in tiles and the maps that its
/// portals lead to, with the portals' places (portals). parent is scratch space for MapManager's route search.
/// </summary>
public class mapsInfo
{
	public uint id;
	public string name = string.Empty;
	public uint width;
	public uint height;
	public List<ushort> links = new List<ushort>();
	public List<LinkInfo> portals = new List<LinkInfo>();
	public uint parent;
}
