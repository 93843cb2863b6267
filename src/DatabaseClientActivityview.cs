using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The client's activity list (StreamingAssets/DataBase/activityview.xml). The getters hand the
/// activities out as Variants, in the order of the file.
/// </summary>
[Serializable]
public class DatabaseClientActivityview : MonoBehaviour
{
	public cfg_client_activityview_root data;
	public DatabaseClientActivityview()
	{
		data = new cfg_client_activityview_root();
	}

	/// <summary>
	/// The activities of a day of the week (0 is Sunday).
	/// </summary>
	public List<Cross.Variant> get_day_data(int day)
	{
		List<Cross.Variant> ret = new List<Cross.Variant>();
		foreach (cfg_client_activityview_t t in data.days.t)
		{
			if (t.day == day)
				add_activities(t.content, ret);
		}
		return ret;
	}

	/// <summary>
	/// The activities of the highest world level entry that the given world level has reached.
	/// </summary>
	public List<Cross.Variant> get_worldlvl_data(int worldlvl)
	{
		List<Cross.Variant> ret = new List<Cross.Variant>();
		cfg_client_activityview_lvl best = null;
		foreach (cfg_client_activityview_lvl lvl in data.worldlvls.lvl)
		{
			if (lvl.lvl <= worldlvl && (best == null || lvl.lvl > best.lvl))
				best = lvl;
		}
		if (best != null)
			add_activities(best.content, ret);
		return ret;
	}

	/// <summary>
	/// True when activity a stands before activity b in the file.
	/// </summary>
	public bool compare_pos(Cross.Variant a, Cross.Variant b)
	{
		List<int> ids = data.activitys.a.GetKeys() as List<int>;
		return ids.IndexOf(a["id"]._int) < ids.IndexOf(b["id"]._int);
	}

	private void add_activities(List<int> ids, List<Cross.Variant> ret)
	{
		foreach (int id in ids)
		{
			cfg_client_activityview_a act;
			if (!data.activitys.a.TryGetValue(id, out act))
				continue;
			// Hashed, as the hall enumerates a row's parts (_udct); it reads the time checks (tmchk) as act_tmchk.
			Cross.Variant row = cfg_root_base.ObjToVariant(act, string.Empty, true);
			row["act_tmchk"] = row["tmchk"];
			ret.Add(row);
		}
	}
}
