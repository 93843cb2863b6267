/*
 * Wraps the monster config root and looks up monsters by id, giving null when the id is missing.
 */
using System;
using UnityEngine;

[Serializable]
public class DatabaseMonster : MonoBehaviour
{
	public cfg_monster_root data;
	public DatabaseMonster()
	{
		data = new cfg_monster_root ();
	}

	public cfg_monster_mon get_monster_data (uint mid)
	{
		cfg_monster_mon _mon = null;
		data.monsters.TryGetValue ((int)mid, out _mon);
		return _mon;
	}
}
