using System;
using System.Collections.Generic;
using Cross;
using UnityEngine;

/// <summary>
/// The server's level table (level): instanced levels, their missions and arenas.
/// </summary>
[Serializable]
public class DatabaseLevel : MonoBehaviour
{
	public cfg_level_root data;
	public DatabaseLevel()
	{
		data = new cfg_level_root();
	}

	/// <summary>
	/// Null for an unknown level id.
	/// </summary>
	public cfg_level_lvl get_level_data(uint ltpid)
	{
		cfg_level_lvl lvl = null;
		data.lvl.TryGetValue((int)ltpid, out lvl);
		return lvl;
	}

	public cfg_level_lvl get_level_data(int ltpid)
	{
		return get_level_data((uint)ltpid);
	}

	/// <summary>
	/// Whether the map belongs to a level (is one of a level's maps).
	/// </summary>
	public bool is_level_map(uint mapid)
	{
		foreach (cfg_level_lvl lvl in data.lvl.Values)
		{
			if (lvl.map.Exists(m => m.id == (int)mapid))
				return true;
		}
		return false;
	}

	/// <summary>
	/// Whether a role of that level and carr level may enter the level at that difficulty: the
	/// difficulty's level and carrlvl checks (min, max, equal where set) must pass.
	/// </summary>
	public bool isEnterLevel(uint ltpid, uint level, int carrlvl, int diff)
	{
		cfg_level_lvl lvl = get_level_data(ltpid);
		cfg_level_diff_lvl conf;
		if (lvl == null || !lvl.diff_lvl.TryGetValue(diff, out conf))
			return false;
		foreach (cfg_attchk_base chk in conf.attchk)
		{
			int val;
			if (chk.name == "level")
				val = (int)level;
			else if (chk.name == "carrlvl")
				val = carrlvl;
			else
				continue;
			if (!cfg_root_base.IsNullValue(chk.min) && val < chk.min)
				return false;
			if (!cfg_root_base.IsNullValue(chk.max) && val > chk.max)
				return false;
			if (!cfg_root_base.IsNullValue(chk.equal) && val != chk.equal)
				return false;
		}
		return true;
	}

	public cfg_level_lvlmis get_levelmis_info(int id)
	{
		cfg_level_lvlmis ret;
		data.lvlmis.TryGetValue(id, out ret);
		return ret;
	}

	/// <summary>
	/// The tower floor (lvlmis) that is played in the level ltpid; null when it is none.
	/// </summary>
	public cfg_level_lvlmis get_levelmis_data(uint ltpid)
	{
		foreach (cfg_level_lvlmis mis in data.lvlmis.Values)
		{
			if (mis.tpid == (int)ltpid)
				return mis;
		}
		return null;
	}

	public int get_levelmis_datalen()
	{
		return data.lvlmis.Count;
	}

	/// <summary>
	/// The floors of a chapter in their order (idx); none for a chapter that has none (the sweep's
	/// list counts every chapter's floors).
	/// </summary>
	public List<cfg_level_lvlmis> get_levelmis_byChapter(uint chapter)
	{
		List<cfg_level_lvlmis> ret = data.lvlmis.ValueList.FindAll(m => m.chapter == (int)chapter);
		ret.Sort((a, b) => a.idx.CompareTo(b.idx));
		return ret;
	}

	/// <summary>
	/// The floor number of a tower floor within its chapter, from 1.
	/// </summary>
	public uint GetLevelMisFloor(cfg_level_lvlmis mis)
	{
		return (uint)(get_levelmis_byChapter((uint)mis.chapter).IndexOf(mis) + 1);
	}

	public int GetlvlmisLine(uint id)
	{
		cfg_level_lvlmis mis = get_levelmis_info((int)id);
		return mis != null ? mis.line : 0;
	}

	public cfg_level_clan_territory get_clan_territory(uint id)
	{
		cfg_level_clan_territory ret;
		data.clan_territory.TryGetValue((int)id, out ret);
		return ret;
	}

	public cfg_level_arena_dict GetArenaConf()
	{
		return data.arena;
	}

	/// <summary>
	/// The challenge level of the level ltpid: the first level (chlvl) of its challenge arena
	/// (charena); ltpid itself when it names none.
	/// </summary>
	public uint GetChallengelvl(uint ltpid)
	{
		cfg_level_lvl lvl = get_level_data(ltpid);
		cfg_level_arena arena;
		if (lvl != null && data.arena.TryGetValue(lvl.charena, out arena) && arena.chlvl.Count > 0)
			return (uint)arena.chlvl[0].tpid;
		return ltpid;
	}

	/// <summary>
	/// The levels played in a room (a team copy's room of the general table), one entry each:
	/// tpid, room and its first difficulty (diff_lvl).
	/// </summary>
	public List<Variant> GetMultiLevel()
	{
		List<Variant> ret = new List<Variant>();
		foreach (cfg_level_lvl lvl in data.lvl.ValueList)
		{
			if (lvl.room <= 0)
				continue;
			int diff = lvl.diff_lvl.ValueList.Count > 0 ? lvl.diff_lvl.ValueList[0].lv : 0;
			ret.Add(APP.createGroup("tpid", lvl.tpid, "room", lvl.room, "diff_lvl", diff));
		}
		return ret;
	}

	/// <summary>
	/// The map mapid of a level's difficulty; null when it has none.
	/// </summary>
	public cfg_level_diff_lvl_map GetLevelMapById(uint ltpid, uint diff, uint mapid)
	{
		cfg_level_lvl lvl = get_level_data(ltpid);
		cfg_level_diff_lvl conf;
		if (lvl == null || !lvl.diff_lvl.TryGetValue((int)diff, out conf))
			return null;
		return conf.map.Find(m => m.id == (int)mapid);
	}

	/// <summary>
	/// The map that the map mapid of a level's difficulty leads on to (its first direct entry).
	/// </summary>
	public cfg_level_dir_enter_km GetLevelNextMapById(uint ltpid, uint diff, uint mapid)
	{
		cfg_level_diff_lvl_map map = GetLevelMapById(ltpid, diff, mapid);
		if (map == null)
			return null;
		foreach (cfg_level_dir_enter enter in map.dir_enter)
		{
			if (enter.km.Count > 0)
				return enter.km[0];
		}
		return null;
	}

	/// <summary>
	/// Counts the monsters alive on a map; the world's monster manager sets it. Without a world
	/// every map has none.
	/// </summary>
	public static System.Func<int, int> monstersAlive;

	/// <summary>
	/// The monsters still alive on map mapid (a level's floor).
	/// </summary>
	public int GetMonCntLeft(int mapid)
	{
		return monstersAlive != null ? monstersAlive(mapid) : 0;
	}
}
