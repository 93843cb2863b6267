using System.Collections.Generic;
[System.Serializable]
public class cfg_mission_mission : cfg_var_base , ICfgPublicBase
{
//auto_END
public cfg_mission_mission()
{
	//auto_call
	awards_pid = -22222;
	// Every int field starts at -22222, which marks it as unset. Loaded data overwrites it.
	awards = new cfg_mission_awards();
	Showtype = -22222;
	dalyrep = -22222;
	misline = -22222;
	spcmis = -22222;
	rep = -22222;
	beginner_guide = -22222;
	cant_abord = -22222;
	id = -22222;
	accept = new cfg_mission_accept();
	camp_pid = -22222;
	camp = new cfg_mission_camp_dict();
	double_yb = -22222;
	double_bndyb = -22222;
	desc = -22222;
	complete_desc = -22222;
	autocomit_yb = -22222;
	name = string.Empty;
	rmis = -22222;
	wm = -22222;
	mistp = -22222;
	camp_id = -22222;
	carr_goal = new cfg_mission_carr_goal_dict();
	goal = new List<cfg_mission_goal>();
}
//auto_gen
	public int awards_pid;
	[System.NonSerialized]
	public cfg_mission_awards awards;

	public int Showtype;

	public int dalyrep;

	public int misline;

	public int spcmis;

	public int rep;

	public int beginner_guide;

	public int cant_abord;

	public int id;

	public cfg_mission_accept accept;

	public int camp_pid;
	[System.NonSerialized]
	public cfg_mission_camp_dict camp;

	public int double_yb;

	public int double_bndyb;

	public int desc;

	public int complete_desc;

	public int autocomit_yb;

	public string name;

	public int rmis;

	public int wm;

	public int mistp;

	public bool autoRun;

	public int camp_id;

	public cfg_mission_carr_goal_dict carr_goal;

	public List<cfg_mission_goal> goal;

	/// <summary>
	/// Pools shared sub-objects into the root before saving. The root lists must be ready to append
	/// to. Each call appends again, so saving the same record twice adds a duplicate entry and
	/// moves the id.
	/// </summary>
	public void OnBeforeSerialize(object rootObj)
	{
//auto_t_OnBeforeSerialize
		cfg_mission_root root = rootObj as cfg_mission_root;
		// Any other root type leaves the pid fields untouched.
		if(root == null)
		{
			return ;
		}
		// Only non-null awards are pooled; a null leaves awards_pid at its previous value, which
		// must not point at a stale slot.
		if(awards != null)
		{
			root.public_awards.Add(awards);
			// The stored id is the list count after the add, so it is one-based: the first pooled
			// entry gets 1. An id of 0 or the -22222 default therefore never names an entry.
			awards_pid = root.public_awards.Count;
		}
		if(camp != null)
		{
			root.public_camp.Add(camp);
			camp_pid = root.public_camp.Count;
		}
	}
	/// <summary>
	/// Restores awards and camp from the root pools using the one-based ids written by
	/// OnBeforeSerialize.
	/// </summary>
	public void OnAfterDeserialize(object rootObj)
	{
//auto_t_OnAfterDeserialize
		cfg_mission_root root = rootObj as cfg_mission_root;
		if(root == null)
		{
			return ;
		}
		if(root.public_awards != null)
		{
			// Converts back to a zero-based index, so pid 3 reads public_awards[2]. The -22222
			// default gives a negative index and is skipped.
			int pid = awards_pid - 1;
			// If the id is out of range, the field keeps what the constructor or the earlier load
			// put there, and no exception is raised.
			if(pid >= 0 && pid < root.public_awards.Count)
			{
				awards = root.public_awards[pid];
			}
		}
		if(root.public_camp != null)
		{
			int pid = camp_pid - 1;
			if(pid >= 0 && pid < root.public_camp.Count)
			{
				camp = root.public_camp[pid];
			}
		}
	}
	/// <summary>
	/// Returns 0 both for keys that ContainsKey rejects and for keys that hold no int, so a result
	/// of 0 cannot tell "absent" from a stored zero.
	/// </summary>
	public int GetInt(string key)
	{
//auto_t_GetInt
		if(!ContainsKey(key))
		{
			return 0;
		}
		switch(key)
		{
			case "awards_pid":
			return awards_pid;
			case "Showtype":
			return Showtype;
			case "dalyrep":
			return dalyrep;
			case "misline":
			return misline;
			case "spcmis":
			return spcmis;
			case "rep":
			return rep;
			case "beginner_guide":
			return beginner_guide;
			case "cant_abord":
			return cant_abord;
			case "id":
			return id;
			case "camp_pid":
			return camp_pid;
			case "double_yb":
			return double_yb;
			case "double_bndyb":
			return double_bndyb;
			case "desc":
			return desc;
			case "complete_desc":
			return complete_desc;
			case "autocomit_yb":
			return autocomit_yb;
			case "rmis":
			return rmis;
			case "wm":
			return wm;
			case "mistp":
			return mistp;
			// The bool is reported as 1 for true and 0 for false so it fits the int getter.
			case "autoRun":
			return autoRun? 1:0;
			case "camp_id":
			return camp_id;
		}
		return 0;
	}
	/// <summary>
	/// Only name is a string field. Every other key yields an empty string.
	/// </summary>
	public string GetStr(string key)
	{
//auto_t_GetStr
		if(!ContainsKey(key))
		{
			return string.Empty;
		}
		switch(key)
		{
			case "name":
			return name;
		}
		return string.Empty;
	}
	/// <summary>
	/// This record has no int-list fields, so every key gives null.
	/// </summary>
	public List<int> GetIntList(string key)
	{
//auto_t_GetIntList
		if(!ContainsKey(key))
		{
			return null;
		}
		return null;
	}
	/// <summary>
	/// A key counts only if it is one of the listed field names and cfg_root_base.ContainsValue
	/// accepts its current value. A new field must be added here as well as to the getters, or
	/// every lookup on it will fail.
	/// </summary>
	public bool ContainsKey(string key)
	{
//auto_t_ContainsKey
		switch(key)
		{
			case "awards_pid":
			if(cfg_root_base.ContainsValue(awards_pid))
			{
				return true;
			}
			break;
			// Object-valued keys such as this one have no case in GetInt, so GetInt returns 0 for
			// them even when they are present.
			case "awards":
			if(cfg_root_base.ContainsValue(awards))
			{
				return true;
			}
			break;
			case "Showtype":
			if(cfg_root_base.ContainsValue(Showtype))
			{
				return true;
			}
			break;
			case "dalyrep":
			if(cfg_root_base.ContainsValue(dalyrep))
			{
				return true;
			}
			break;
			case "misline":
			if(cfg_root_base.ContainsValue(misline))
			{
				return true;
			}
			break;
			case "spcmis":
			if(cfg_root_base.ContainsValue(spcmis))
			{
				return true;
			}
			break;
			case "rep":
			if(cfg_root_base.ContainsValue(rep))
			{
				return true;
			}
			break;
			case "beginner_guide":
			if(cfg_root_base.ContainsValue(beginner_guide))
			{
				return true;
			}
			break;
			case "cant_abord":
			if(cfg_root_base.ContainsValue(cant_abord))
			{
				return true;
			}
			break;
			case "id":
			if(cfg_root_base.ContainsValue(id))
			{
				return true;
			}
			break;
			case "accept":
			if(cfg_root_base.ContainsValue(accept))
			{
				return true;
			}
			break;
			case "camp_pid":
			if(cfg_root_base.ContainsValue(camp_pid))
			{
				return true;
			}
			break;
			case "camp":
			if(cfg_root_base.ContainsValue(camp))
			{
				return true;
			}
			break;
			case "double_yb":
			if(cfg_root_base.ContainsValue(double_yb))
			{
				return true;
			}
			break;
			case "double_bndyb":
			if(cfg_root_base.ContainsValue(double_bndyb))
			{
				return true;
			}
			break;
			case "desc":
			if(cfg_root_base.ContainsValue(desc))
			{
				return true;
			}
			break;
			case "complete_desc":
			if(cfg_root_base.ContainsValue(complete_desc))
			{
				return true;
			}
			break;
			case "autocomit_yb":
			if(cfg_root_base.ContainsValue(autocomit_yb))
			{
				return true;
			}
			break;
			case "name":
			if(cfg_root_base.ContainsValue(name))
			{
				return true;
			}
			break;
			case "rmis":
			if(cfg_root_base.ContainsValue(rmis))
			{
				return true;
			}
			break;
			case "wm":
			if(cfg_root_base.ContainsValue(wm))
			{
				return true;
			}
			break;
			case "mistp":
			if(cfg_root_base.ContainsValue(mistp))
			{
				return true;
			}
			break;
			case "autoRun":
			if(cfg_root_base.ContainsValue(autoRun))
			{
				return true;
			}
			break;
			case "camp_id":
			if(cfg_root_base.ContainsValue(camp_id))
			{
				return true;
			}
			break;
			case "carr_goal":
			if(cfg_root_base.ContainsValue(carr_goal))
			{
				return true;
			}
			break;
			case "goal":
			if(cfg_root_base.ContainsValue(goal))
			{
				return true;
			}
			break;
		}
		return false;
	}
	/// <summary>
	/// Value-type fields come back boxed; callers must cast back to int or bool.
	/// </summary>
	public object GetObj(string key)
	{
//auto_t_GetObj
		if(!ContainsKey(key))
		{
			return null;
		}
		switch(key)
		{
			case "awards_pid":
			return awards_pid;
			case "awards":
			return awards;
			case "Showtype":
			return Showtype;
			case "dalyrep":
			return dalyrep;
			case "misline":
			return misline;
			case "spcmis":
			return spcmis;
			case "rep":
			return rep;
			case "beginner_guide":
			return beginner_guide;
			case "cant_abord":
			return cant_abord;
			case "id":
			return id;
			case "accept":
			return accept;
			case "camp_pid":
			return camp_pid;
			case "camp":
			return camp;
			case "double_yb":
			return double_yb;
			case "double_bndyb":
			return double_bndyb;
			case "desc":
			return desc;
			case "complete_desc":
			return complete_desc;
			case "autocomit_yb":
			return autocomit_yb;
			case "name":
			return name;
			case "rmis":
			return rmis;
			case "wm":
			return wm;
			case "mistp":
			return mistp;
			case "autoRun":
			return autoRun;
			case "camp_id":
			return camp_id;
			case "carr_goal":
			return carr_goal;
			case "goal":
			return goal;
		}
		return null;
	}
	/// <summary>
	/// The names are added in declaration order, and only for keys that ContainsKey accepts.
	/// GetAllMemberObjs follows the same order, so its entries line up with these by index.
	/// </summary>
	public List<string> GetAllMemberNames()
	{
//auto_t_GetAllMemberNames
		List<string> members= new List<string>();
		if(ContainsKey("awards_pid"))
		{
			members.Add("awards_pid");
		}
		if(ContainsKey("awards"))
		{
			members.Add("awards");
		}
		if(ContainsKey("Showtype"))
		{
			members.Add("Showtype");
		}
		if(ContainsKey("dalyrep"))
		{
			members.Add("dalyrep");
		}
		if(ContainsKey("misline"))
		{
			members.Add("misline");
		}
		if(ContainsKey("spcmis"))
		{
			members.Add("spcmis");
		}
		if(ContainsKey("rep"))
		{
			members.Add("rep");
		}
		if(ContainsKey("beginner_guide"))
		{
			members.Add("beginner_guide");
		}
		if(ContainsKey("cant_abord"))
		{
			members.Add("cant_abord");
		}
		if(ContainsKey("id"))
		{
			members.Add("id");
		}
		if(ContainsKey("accept"))
		{
			members.Add("accept");
		}
		if(ContainsKey("camp_pid"))
		{
			members.Add("camp_pid");
		}
		if(ContainsKey("camp"))
		{
			members.Add("camp");
		}
		if(ContainsKey("double_yb"))
		{
			members.Add("double_yb");
		}
		if(ContainsKey("double_bndyb"))
		{
			members.Add("double_bndyb");
		}
		if(ContainsKey("desc"))
		{
			members.Add("desc");
		}
		if(ContainsKey("complete_desc"))
		{
			members.Add("complete_desc");
		}
		if(ContainsKey("autocomit_yb"))
		{
			members.Add("autocomit_yb");
		}
		if(ContainsKey("name"))
		{
			members.Add("name");
		}
		if(ContainsKey("rmis"))
		{
			members.Add("rmis");
		}
		if(ContainsKey("wm"))
		{
			members.Add("wm");
		}
		if(ContainsKey("mistp"))
		{
			members.Add("mistp");
		}
		if(ContainsKey("autoRun"))
		{
			members.Add("autoRun");
		}
		if(ContainsKey("camp_id"))
		{
			members.Add("camp_id");
		}
		if(ContainsKey("carr_goal"))
		{
			members.Add("carr_goal");
		}
		if(ContainsKey("goal"))
		{
			members.Add("goal");
		}
	 return members;
	}
	/// <summary>
	/// The values are kept in the same order as GetAllMemberNames so that both lists can be zipped.
	/// Any change to one must be made to the other too.
	/// </summary>
	public List<object> GetAllMemberObjs()
	{
//auto_t_GetAllMemberObjs
		List<object> members= new List<object>();
		if(ContainsKey("awards_pid"))
		{
			members.Add(awards_pid);
		}
		if(ContainsKey("awards"))
		{
			members.Add(awards);
		}
		if(ContainsKey("Showtype"))
		{
			members.Add(Showtype);
		}
		if(ContainsKey("dalyrep"))
		{
			members.Add(dalyrep);
		}
		if(ContainsKey("misline"))
		{
			members.Add(misline);
		}
		if(ContainsKey("spcmis"))
		{
			members.Add(spcmis);
		}
		if(ContainsKey("rep"))
		{
			members.Add(rep);
		}
		if(ContainsKey("beginner_guide"))
		{
			members.Add(beginner_guide);
		}
		if(ContainsKey("cant_abord"))
		{
			members.Add(cant_abord);
		}
		if(ContainsKey("id"))
		{
			members.Add(id);
		}
		if(ContainsKey("accept"))
		{
			members.Add(accept);
		}
		if(ContainsKey("camp_pid"))
		{
			members.Add(camp_pid);
		}
		if(ContainsKey("camp"))
		{
			members.Add(camp);
		}
		if(ContainsKey("double_yb"))
		{
			members.Add(double_yb);
		}
		if(ContainsKey("double_bndyb"))
		{
			members.Add(double_bndyb);
		}
		if(ContainsKey("desc"))
		{
			members.Add(desc);
		}
		if(ContainsKey("complete_desc"))
		{
			members.Add(complete_desc);
		}
		if(ContainsKey("autocomit_yb"))
		{
			members.Add(autocomit_yb);
		}
		if(ContainsKey("name"))
		{
			members.Add(name);
		}
		if(ContainsKey("rmis"))
		{
			members.Add(rmis);
		}
		if(ContainsKey("wm"))
		{
			members.Add(wm);
		}
		if(ContainsKey("mistp"))
		{
			members.Add(mistp);
		}
		if(ContainsKey("autoRun"))
		{
			members.Add(autoRun);
		}
		if(ContainsKey("camp_id"))
		{
			members.Add(camp_id);
		}
		if(ContainsKey("carr_goal"))
		{
			members.Add(carr_goal);
		}
		if(ContainsKey("goal"))
		{
			members.Add(goal);
		}
	 return members;
	}
	/// <summary>
	/// This record has no attribute fields, so the result is always null.
	/// </summary>
	public cfg_att_base GetAtt(string key)
	{
//auto_t_GetAtt
		return null;
	}
	/// <summary>
	/// This record has no item checks, so the result is always null.
	/// </summary>
	public List<cfg_item_attchk> GetItemAttchks(string key)
	{
//auto_t_GetItemAttchks
		return null;
	}
//auto_gen_end
}
