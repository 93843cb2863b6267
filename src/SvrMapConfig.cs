using System.Collections;
using System.Collections.Generic;
using Cross;

/// <summary>
/// The server's map table (do.php get_maps), JSON like the other server tables: an object keyed by
/// map id, each map with its name, links (the map ids its portals lead to) and npcs (npc_id, npc_x,
/// npc_y, r).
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
			if (map.ContainsKey("links"))
			{
				foreach (Variant link in map["links"]._arr)
					info.links.Add((ushort)link._int);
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
	/// The map table already holds every map whole, so entering a map has nothing more to load.
	/// </summary>
	public IEnumerator LoadMapConfig(uint mapid)
	{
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
