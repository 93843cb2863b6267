/*
 * Holds one mission goal record and answers the same string-keyed queries as the award record.
 * Every lookup goes through ContainsKey and the base ContainsValue before a field is read. Six
 * members are ints that start at -22222 and nine are lists that start empty. qa is the one nested
 * object, and the constructor leaves it null. mis_tar is the only List<int>, which makes it the
 * only key for which GetIntList can return non-null. GetAllMemberNames and GetAllMemberObjs give
 * parallel lists in declaration order.
 */
using System.Collections.Generic;

[System.Serializable]
public class cfg_mission_goal : cfg_var_base
{
	public int finlvlmis;
	public int talknpc;
	public List<cfg_mission_kilmon> kilmon;
	public List<cfg_mission_eqpchk> eqpchk;
	public int hungnpc;
	public List<cfg_mission_colmon> colmon;
	public List<cfg_mission_kilmonitm> kilmonitm;
	public List<cfg_mission_colitm> colitm;
	public List<cfg_mission_daily_enterlvl_cnt> daily_enterlvl_cnt;
	/// <summary>
	/// The list is typed by the base class, so its elements may be any subtype of cfg_attchk_base.
	/// It is reachable through GetObj, while GetAtt and GetItemAttchks return null for every key.
	/// </summary>
	public List<cfg_attchk_base> attchk;
	public List<int> mis_tar;
	public int show_welfare;
	public int joinclan;
	public List<cfg_mission_ownskil> ownskil;
	public int clientgoal;
	/// <summary>
	/// The constructor does not set this field, so it stays null until assigned. Until then
	/// ContainsKey("qa") passes null to ContainsValue.
	/// </summary>
	public cfg_mission_qa qa;
	/// <summary>
	/// Ints start at -22222 and lists start empty rather than null.
	/// </summary>
	public cfg_mission_goal()
	{
		finlvlmis = -22222;
		talknpc = -22222;
		kilmon = new List<cfg_mission_kilmon>();
		eqpchk = new List<cfg_mission_eqpchk>();
		hungnpc = -22222;
		colmon = new List<cfg_mission_colmon>();
		kilmonitm = new List<cfg_mission_kilmonitm>();
		colitm = new List<cfg_mission_colitm>();
		daily_enterlvl_cnt = new List<cfg_mission_daily_enterlvl_cnt>();
		attchk = new List<cfg_attchk_base>();
		mis_tar = new List<int>();
		show_welfare = -22222;
		joinclan = -22222;
		ownskil = new List<cfg_mission_ownskil>();
		clientgoal = -22222;
	}


	/// <summary>
	/// Covers only the six int fields. For list keys, or a key that is absent, it returns 0, which
	/// looks the same as a configured 0.
	/// </summary>
	public override int GetInt(string key)
	{
		if (this.ContainsKey(key) == false) return 0;
		switch (key)
		{
			case "finlvlmis":
				return finlvlmis;
			case "talknpc":
				return talknpc;
			case "hungnpc":
				return hungnpc;
			case "show_welfare":
				return show_welfare;
			case "joinclan":
				return joinclan;
			case "clientgoal":
				return clientgoal;
		}
		return 0;
	}
	
	/// <summary>
	/// There are no string fields, so every key yields string.Empty.
	/// </summary>
	public override string GetStr(string key)
	{
		if (this.ContainsKey(key) == false) return string.Empty;
		return string.Empty;
	}

	/// <summary>
	/// Returns the mis_tar field itself, not a copy, once ContainsKey allows it, so edits to the
	/// result change this goal. Every other key, known or not, yields null.
	/// </summary>
	public override List<int> GetIntList(string key)
	{
		if (this.ContainsKey(key) == false) return null;
		switch (key)
		{
			case "mis_tar":
				return mis_tar;
		}
		return null;
	}

	/// <summary>
	/// Matches sixteen names case-sensitively and hands each field's current value to
	/// ContainsValue. For qa, the answer therefore depends on how that check treats null.
	/// </summary>
	public override bool ContainsKey(string key)
	{
		switch (key)
		{
			case "finlvlmis":
				if (ContainsValue(finlvlmis)) return true;
				break;
			case "talknpc":
				if (ContainsValue(talknpc)) return true;
				break;
			case "kilmon":
				if (ContainsValue(kilmon)) return true;
				break;
			case "eqpchk":
				if (ContainsValue(eqpchk)) return true;
				break;
			case "hungnpc":
				if (ContainsValue(hungnpc)) return true;
				break;
			case "colmon":
				if (ContainsValue(colmon)) return true;
				break;
			case "kilmonitm":
				if (ContainsValue(kilmonitm)) return true;
				break;
			case "colitm":
				if (ContainsValue(colitm)) return true;
				break;
			case "daily_enterlvl_cnt":
				if (ContainsValue(daily_enterlvl_cnt)) return true;
				break;
			case "attchk":
				if (ContainsValue(attchk)) return true;
				break;
			case "mis_tar":
				if (ContainsValue(mis_tar)) return true;
				break;
			case "show_welfare":
				if (ContainsValue(show_welfare)) return true;
				break;
			case "joinclan":
				if (ContainsValue(joinclan)) return true;
				break;
			case "ownskil":
				if (ContainsValue(ownskil)) return true;
				break;
			case "clientgoal":
				if (ContainsValue(clientgoal)) return true;
				break;
			case "qa":
				if (ContainsValue(qa)) return true;
				break;

		}
		return false;
	}

	/// <summary>
	/// Unlike GetInt and GetIntList, this covers all sixteen members, including qa. Ints come back
	/// boxed, while lists and qa come back as shared references.
	/// </summary>
	public override object GetObj(string key)
	{
		if (this.ContainsKey(key) == false) return null;
		switch (key)
		{
			case "finlvlmis":
				return finlvlmis;
			case "talknpc":
				return talknpc;
			case "kilmon":
				return kilmon;
			case "eqpchk":
				return eqpchk;
			case "hungnpc":
				return hungnpc;
			case "colmon":
				return colmon;
			case "kilmonitm":
				return kilmonitm;
			case "colitm":
				return colitm;
			case "daily_enterlvl_cnt":
				return daily_enterlvl_cnt;
			case "attchk":
				return attchk;
			case "mis_tar":
				return mis_tar;
			case "show_welfare":
				return show_welfare;
			case "joinclan":
				return joinclan;
			case "ownskil":
				return ownskil;
			case "clientgoal":
				return clientgoal;
			case "qa":
				return qa;
		}
		return null;
	}
	
	/// <summary>
	/// The order follows field declaration and matches GetAllMemberObjs, so index i in both lists
	/// refers to the same member if nothing changes between the two calls.
	/// </summary>
	public override List<string> GetAllMemberNames()
	{
		List<string> memberNameList = new List<string>();
		if (ContainsKey("finlvlmis"))
		{
			memberNameList.Add("finlvlmis");
		}
		if (ContainsKey("talknpc"))
		{
			memberNameList.Add("talknpc");
		}
		if (ContainsKey("kilmon"))
		{
			memberNameList.Add("kilmon");
		}
		if (ContainsKey("eqpchk"))
		{
			memberNameList.Add("eqpchk");
		}
		if (ContainsKey("hungnpc"))
		{
			memberNameList.Add("hungnpc");
		}
		if (ContainsKey("colmon"))
		{
			memberNameList.Add("colmon");
		}
		if (ContainsKey("kilmonitm"))
		{
			memberNameList.Add("kilmonitm");
		}
		if (ContainsKey("colitm"))
		{
			memberNameList.Add("colitm");
		}
		if (ContainsKey("daily_enterlvl_cnt"))
		{
			memberNameList.Add("daily_enterlvl_cnt");
		}
		if (ContainsKey("attchk"))
		{
			memberNameList.Add("attchk");
		}
		if (ContainsKey("mis_tar"))
		{
			memberNameList.Add("mis_tar");
		}
		if (ContainsKey("show_welfare"))
		{
			memberNameList.Add("show_welfare");
		}
		if (ContainsKey("joinclan"))
		{
			memberNameList.Add("joinclan");
		}
		if (ContainsKey("ownskil"))
		{
			memberNameList.Add("ownskil");
		}
		if (ContainsKey("clientgoal"))
		{
			memberNameList.Add("clientgoal");
		}
		if (ContainsKey("qa"))
		{
			memberNameList.Add("qa");
		}
		return memberNameList;
	}
	/// <summary>
	/// Each int is boxed with its value at call time. Lists and qa are added by reference.
	/// </summary>
	public override List<object> GetAllMemberObjs()
	{
		List<object> memberObjList = new List<object>();
		if (ContainsKey("finlvlmis"))
		{
			memberObjList.Add(finlvlmis);
		}
		if (ContainsKey("talknpc"))
		{
			memberObjList.Add(talknpc);
		}
		if (ContainsKey("kilmon"))
		{
			memberObjList.Add(kilmon);
		}
		if (ContainsKey("eqpchk"))
		{
			memberObjList.Add(eqpchk);
		}
		if (ContainsKey("hungnpc"))
		{
			memberObjList.Add(hungnpc);
		}
		if (ContainsKey("colmon"))
		{
			memberObjList.Add(colmon);
		}
		if (ContainsKey("kilmonitm"))
		{
			memberObjList.Add(kilmonitm);
		}
		if (ContainsKey("colitm"))
		{
			memberObjList.Add(colitm);
		}
		if (ContainsKey("daily_enterlvl_cnt"))
		{
			memberObjList.Add(daily_enterlvl_cnt);
		}
		if (ContainsKey("attchk"))
		{
			memberObjList.Add(attchk);
		}
		if (ContainsKey("mis_tar"))
		{
			memberObjList.Add(mis_tar);
		}
		if (ContainsKey("show_welfare"))
		{
			memberObjList.Add(show_welfare);
		}
		if (ContainsKey("joinclan"))
		{
			memberObjList.Add(joinclan);
		}
		if (ContainsKey("ownskil"))
		{
			memberObjList.Add(ownskil);
		}
		if (ContainsKey("clientgoal"))
		{
			memberObjList.Add(clientgoal);
		}
		if (ContainsKey("qa"))
		{
			memberObjList.Add(qa);
		}
		return memberObjList;
	}
	/// <summary>
	/// Returns null for every key. The attchk list is read through GetObj instead.
	/// </summary>
	public override cfg_att_base GetAtt(string key)
	{
		return null;
	}

	/// <summary>
	/// Also returns null for every key without consulting ContainsKey.
	/// </summary>
	public override List<cfg_item_attchk> GetItemAttchks(string key)
	{
		return null;
	}
}
