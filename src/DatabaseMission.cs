/*
 * Holds the mission config root and looks up its tables by id, casting uint ids to int keys. Once
 * all configs have loaded, OnLoadAllCfgFinish groups missions by misline, so get_mis_by_line
 * returns null until that call has run. Mission names and goal descriptions come from the shared
 * language table through SystemManager.database. Most members carry XLua.BlackList, which keeps
 * them out of XLua's Lua bindings.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;

[Serializable]
public class DatabaseMission : MonoBehaviour
{
	public cfg_mission_root data;
	/// <summary>
	/// Maps misline to mission id to mission; only format_mission fills it.
	/// </summary>
	Dictionary<int, Dictionary<int, cfg_mission_mission>> _mis_misline_data;
	public DatabaseMission()
	{
		data = new cfg_mission_root ();
		_mis_misline_data = new Dictionary<int, Dictionary<int, cfg_mission_mission>>();
	}

	[XLua.BlackList]
	public void OnLoadAllCfgFinish()
	{
		format_mission();
	}

	[XLua.BlackList]
	public cfg_var_base get_mission_conf (uint misid, uint camp = 0)
	{
		cfg_mission_mission _mission;
		// An unknown misid gives null; otherwise the camp entry wins, so camp 0 falls back to the
		// mission itself when its camp table has no key 0.
		if (data.mission.TryGetValue ((int)misid, out _mission)) {
			cfg_mission_camp _camp;
			if (_mission.camp.TryGetValue ((int)camp, out _camp)) {
				return _camp;
			}
			return _mission;
		}
		return null;
	}

	[XLua.BlackList]
	public cfg_mission_mission_dict get_missions ()
	{
		return data.mission;
	}

	private void format_mission()
	{
		// A repeated misline and id pair is overwritten by the later entry in ValueList.
		foreach (var mis in data.mission.ValueList) {
			if (!_mis_misline_data.ContainsKey (mis.misline)) {
				_mis_misline_data [mis.misline] = new Dictionary<int, cfg_mission_mission>() ;
			}
			_mis_misline_data [mis.misline][mis.id] = mis;
		}
	}

	[XLua.BlackList]
	public string getMisName(uint misid)
	{
		return SystemManager.database.GetLanguagePark("misName", misid.ToString());
	}

	[XLua.BlackList]
	public string getMisGoalDesc(uint misid)
	{
		return SystemManager.database.GetLanguagePark("misGoalDesc", misid.ToString());
	}

	[XLua.BlackList]
	public Dictionary<int, cfg_mission_mission> get_mis_by_line(uint mis_line)
	{
		Dictionary<int, cfg_mission_mission> mis_info = null;
		// An unknown line leaves mis_info null, which is returned as is.
		_mis_misline_data.TryGetValue((int)mis_line, out mis_info);
		return mis_info;
	}


	[XLua.BlackList]
	public cfg_mission_rmis_dict get_rmiss() {
        return data.rmis;
    }

	[XLua.BlackList]
	public cfg_mission_rmis get_rmiss_conf(int rmis) {
        cfg_mission_rmis cfg = null;
        data.rmis.TryGetValue(rmis, out cfg);
        return cfg;
    }


	[XLua.BlackList]
	public cfg_mission_rmisarry_dict get_rmisarr_conf()
	{
		return data.rmisarry;
	}

	//迷雾争锋宝匣分享配置
	public cfg_mission_rmis_share GetRmisShare(uint id)
	{
		cfg_mission_rmis_share cfg=null;
		data.rmis_share.TryGetValue ((int)id, out cfg);
		return cfg;
	}

	public cfg_mission_appawd get_mis_appawd(uint id)
	{
		cfg_mission_appawd cfg=null;
		data.appawd.TryGetValue ((int)id, out cfg);
		return cfg;
	}

	public cfg_mission_dmis GetDmisById(int id)
	{
		cfg_mission_dmis cfg=null;
		data.dmis.TryGetValue (id, out cfg);
		return cfg;
	}

	public cfg_mission_dmis_awd_dict GetDmisAwd()
	{
		return data.dmis_awd;
	}

    public List<cfg_mission_mlineawd> GetMlineawd()
    {
        return data.mlineawd;
    }
}
