using System;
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
}
