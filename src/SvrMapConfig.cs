using System.Collections;
using System.Collections.Generic;
using Cross;

/// <summary>
/// The server's map table (do.php get_maps), JSON like the other server tables: an object keyed by
/// map id, each map with its name, width and height (tiles), links (the map ids its portals lead to)
/// portals (goto_pos, x, y: where on the map a link stands) and npcs (npc_id, npc_x, npc_y, r).
/// </summary>
public class SvrMapConfig
{
	public Dictionary<ushort, mapsInfo> simpleMapConfig = new Dictionary<ushort, mapsInfo>();
	private Dictionary<uint, NpcsInfo> _npcs = new Dictionary<uint, NpcsInfo>();
	private Dictionary<uint, uint> _npcMap = new Dictionary<uint, uint>();

	public void LoadMapsConfig(byte[] data)
	{
		ClearInfo();
		Variant maps = SvrConfigBase.ReadTree(data);
		if (maps == null)
			return;
		List<int> ids = maps.IntKeys;
		for (int i = 0; i < ids.Count; ++i)
		{
			Variant map = maps[ids[i]];
			mapsInfo info = new mapsInfo();
			info.id = (uint)ids[i];
			if (map.ContainsKey("name"))
				info.name = map["name"]._str;
			if (map.ContainsKey("width"))
			{
				info.width = (uint)map["width"]._int;
				info.height = (uint)map["height"]._int;
			}
			if (map.ContainsKey("links"))
			{
				foreach (Variant link in map["links"]._arr)
					info.links.Add((ushort)link._int);
			}
			if (map.ContainsKey("portals"))
			{
				foreach (Variant portal in map["portals"]._arr)
					info.portals.Add(new LinkInfo { goto_pos = (ushort)portal["goto_pos"]._int, x = (ushort)portal["x"]._int, y = (ushort)portal["y"]._int });
			}
			if (map.ContainsKey("npcs"))
			{
				foreach (Variant npc in map["npcs"]._arr)
				{
					NpcsInfo npcInfo = new NpcsInfo();
					npcInfo.npc_id = (ushort)npc["npc_id"]._int;
					npcInfo.npc_x = (short)npc["npc_x"]._int;
					npcInfo.npc_y = (short)npc["npc_y"]._int;
					if (npc.ContainsKey("r"))
						npcInfo.r = (ushort)npc["r"]._int;
					_npcs[npcInfo.npc_id] = npcInfo;
					_npcMap[npcInfo.npc_id] = info.id;
				}
			}
			simpleMapConfig[(ushort)info.id] = info;
		}
	}

	/// <summary>
	/// The grid of the map being entered, for the map manager: its size in tiles of one unit, every
	/// tile walkable, its portals and its NPCs.
	/// </summary>
	public IEnumerator LoadMapConfig(uint mapid)
	{
		mapsInfo info = getMapConfigByMapid(mapid);
		if (info != null && MapManager.Instance != null)
		{
			mapInfo grid = new mapInfo();
			grid.param = new mapInfo.paramC { id = mapid, tile_size = 1, width = info.width, height = info.height };
			grid.gridData = new List<ushort>();
			grid.Link = new List<LinkInfo>(info.portals);
			grid.Npc = new List<Map_npcInfo>();
			foreach (KeyValuePair<uint, uint> npc in _npcMap)
			{
				NpcsInfo n = _npcs[npc.Key];
				if (npc.Value == mapid)
					grid.Npc.Add(new Map_npcInfo { nid = n.npc_id, nr = n.r, x = (ushort)n.npc_x, y = (ushort)n.npc_y });
			}
			MapManager.Instance._mapInfo = grid;
		}
		yield break;
	}

	/// <summary>
	/// The map that an NPC stands on; 0 when no map has it.
	/// </summary>
	public uint get_npc_map_id(uint npcid)
	{
		uint mapid = 0;
		_npcMap.TryGetValue(npcid, out mapid);
		return mapid;
	}

	public NpcsInfo get_npc_info(uint npcid)
	{
		NpcsInfo npc = null;
		_npcs.TryGetValue(npcid, out npc);
		return npc;
	}

	public mapsInfo getMapConfigByMapid(uint mapid)
	{
		mapsInfo info = null;
		simpleMapConfig.TryGetValue((ushort)mapid, out info);
		return info;
	}

	public void ClearInfo()
	{
		simpleMapConfig.Clear();
		_npcs.Clear();
		_npcMap.Clear();
	}
}
