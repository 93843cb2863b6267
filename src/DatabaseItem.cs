using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The server's item table (items): plain items, equipment and usable items share one id space.
/// </summary>
[Serializable]
public class DatabaseItem : MonoBehaviour
{
	public cfg_item_root data;
	public DatabaseItem()
	{
		data = new cfg_item_root();
	}

	/// <summary>
	/// Runs once every table has loaded; the item table keeps no index across tables.
	/// </summary>
	public void OnLoadAllCfgFinish()
	{
	}

	/// <summary>
	/// The record of an item, an equipment or a usable item with this id; null for an unknown id.
	/// </summary>
	public cfg_var_base get_item_conf(uint tpid)
	{
		cfg_item_item item;
		if (data.item.TryGetValue((int)tpid, out item))
			return item;
		cfg_item_equip equip;
		if (data.equip.TryGetValue((int)tpid, out equip))
			return equip;
		cfg_item_uitem uitem;
		if (data.uitem.TryGetValue((int)tpid, out uitem))
			return uitem;
		return null;
	}

	public List<cfg_var_base> getAllItemData()
	{
		List<cfg_var_base> ret = new List<cfg_var_base>();
		ret.AddRange(data.item.Values);
		ret.AddRange(data.equip.Values);
		ret.AddRange(data.uitem.Values);
		return ret;
	}

	/// <summary>
	/// The slot of an equipment; 0 for anything that is not one.
	/// </summary>
	public int getEqpPosByTpid(uint tpid)
	{
		cfg_item_equip equip;
		if (data.equip.TryGetValue((int)tpid, out equip))
			return equip.pos;
		return 0;
	}
}
