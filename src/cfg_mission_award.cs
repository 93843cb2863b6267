/*
 * Holds one mission award record as public fields and answers string-keyed lookups through the
 * overrides of cfg_var_base. Every accessor first calls ContainsKey, which hands the matching
 * field to the base ContainsValue. Whether a key counts as present therefore depends on that check
 * and on the field's current value. GetAllMemberNames and GetAllMemberObjs run the same checks in
 * declaration order and so build parallel lists. cfg_mission_itm, declared at the end, is the
 * element type of the itm list.
 */
using System.Collections.Generic;

[System.Serializable]
public class cfg_mission_award : cfg_var_base
{
	public int skexp;
	public int sex;
	public List<cfg_mission_itm> itm;
	public int achive;
	public int bndyb;
	public int gld;
	public int exp;
	public int carrid;
	public int meript;
	public List<cfg_mission_rmstate> rmstate;
	public List<cfg_mission_eqp> eqp;
	public List<cfg_mission_skills> skills;
	public List<cfg_mission_rmskills> rmskills;
	public int carr;
	public int camp;
	public int hexp;
	/// <summary>
	/// Each int field starts at -22222 and each list starts empty, never null; GetObj and
	/// GetAllMemberObjs later hand out these same list instances.
	/// </summary>
	public cfg_mission_award()
	{
		skexp = -22222;
		sex = -22222;
		itm = new List<cfg_mission_itm>();
		achive = -22222;
		bndyb = -22222;
		gld = -22222;
		exp = -22222;
		carrid = -22222;
		meript = -22222;
		rmstate = new List<cfg_mission_rmstate>();
		eqp = new List<cfg_mission_eqp>();
		skills = new List<cfg_mission_skills>();
		rmskills = new List<cfg_mission_rmskills>();
		carr = -22222;
		camp = -22222;
		hexp = -22222;
	}

	/// <summary>
	/// Only the eleven int fields have cases. A list key such as "itm" can pass ContainsKey and
	/// still fall through to 0, as does any unknown key, so a result of 0 cannot be told apart from
	/// a configured zero.
	/// </summary>
	public override int GetInt(string key)
	{
		if (this.ContainsKey(key) == false) return 0;
		switch (key)
		{
			case "skexp":
				return skexp;
			case "sex":
				return sex;
			case "achive":
				return achive;
			case "bndyb":
				return bndyb;
			case "gld":
				return gld;
			case "exp":
				return exp;
			case "carrid":
				return carrid;
			case "meript":
				return meript;
			case "carr":
				return carr;
			case "camp":
				return camp;
			case "hexp":
				return hexp;

		}
		return 0;
	}
	
	/// <summary>
	/// There are no string fields, so every key, present or not, yields string.Empty.
	/// </summary>
	public override string GetStr(string key)
	{
		if (this.ContainsKey(key) == false) return string.Empty;
		return string.Empty;
	}

	/// <summary>
	/// There is no List&lt;int&gt; field, so every key yields null; the list members can only be
	/// reached through GetObj.
	/// </summary>
	public override List<int> GetIntList(string key)
	{
		if (this.ContainsKey(key) == false) return null;
		return null;
	}

	/// <summary>
	/// Maps each of the sixteen field names to its field and asks ContainsValue about that field's
	/// current value. The string switch is case-sensitive, so "Gld", or any name not listed,
	/// returns false.
	/// </summary>
	public override bool ContainsKey(string key)
	{
		switch (key)
		{
			case "skexp":
				if (ContainsValue(skexp)) return true;
				break;
			case "sex":
				if (ContainsValue(sex)) return true;
				break;
			case "itm":
				if (ContainsValue(itm)) return true;
				break;
			case "achive":
				if (ContainsValue(achive)) return true;
				break;
			case "bndyb":
				if (ContainsValue(bndyb)) return true;
				break;
			case "gld":
				if (ContainsValue(gld)) return true;
				break;
			case "exp":
				if (ContainsValue(exp)) return true;
				break;
			case "carrid":
				if (ContainsValue(carrid)) return true;
				break;
			case "meript":
				if (ContainsValue(meript)) return true;
				break;
			case "rmstate":
				if (ContainsValue(rmstate)) return true;
				break;
			case "eqp":
				if (ContainsValue(eqp)) return true;
				break;
			case "skills":
				if (ContainsValue(skills)) return true;
				break;
			case "rmskills":
				if (ContainsValue(rmskills)) return true;
				break;
			case "carr":
				if (ContainsValue(carr)) return true;
				break;
			case "camp":
				if (ContainsValue(camp)) return true;
				break;
			case "hexp":
				if (ContainsValue(hexp)) return true;
				break;

		}
		return false;
	}

	/// <summary>
	/// Int fields come back boxed, so changing the returned object leaves the field untouched. List
	/// fields come back as the very same List instance, so adding to it changes this award.
	/// </summary>
	public override object GetObj(string key)
	{
		if (this.ContainsKey(key) == false) return null;
		switch (key)
		{
			case "skexp":
				return skexp;
			case "sex":
				return sex;
			case "itm":
				return itm;
			case "achive":
				return achive;
			case "bndyb":
				return bndyb;
			case "gld":
				return gld;
			case "exp":
				return exp;
			case "carrid":
				return carrid;
			case "meript":
				return meript;
			case "rmstate":
				return rmstate;
			case "eqp":
				return eqp;
			case "skills":
				return skills;
			case "rmskills":
				return rmskills;
			case "carr":
				return carr;
			case "camp":
				return camp;
			case "hexp":
				return hexp;

		}
		return null;
	}
	
	/// <summary>
	/// The order follows field declaration and matches GetAllMemberObjs, so index i in both lists
	/// names the same member as long as no field changes between the two calls.
	/// </summary>
	public override List<string> GetAllMemberNames()
	{
		List<string> memberNameList = new List<string>();
		if (ContainsKey("skexp"))
		{
			memberNameList.Add("skexp");
		}
		if (ContainsKey("sex"))
		{
			memberNameList.Add("sex");
		}
		if (ContainsKey("itm"))
		{
			memberNameList.Add("itm");
		}
		if (ContainsKey("achive"))
		{
			memberNameList.Add("achive");
		}
		if (ContainsKey("bndyb"))
		{
			memberNameList.Add("bndyb");
		}
		if (ContainsKey("gld"))
		{
			memberNameList.Add("gld");
		}
		if (ContainsKey("exp"))
		{
			memberNameList.Add("exp");
		}
		if (ContainsKey("carrid"))
		{
			memberNameList.Add("carrid");
		}
		if (ContainsKey("meript"))
		{
			memberNameList.Add("meript");
		}
		if (ContainsKey("rmstate"))
		{
			memberNameList.Add("rmstate");
		}
		if (ContainsKey("eqp"))
		{
			memberNameList.Add("eqp");
		}
		if (ContainsKey("skills"))
		{
			memberNameList.Add("skills");
		}
		if (ContainsKey("rmskills"))
		{
			memberNameList.Add("rmskills");
		}
		if (ContainsKey("carr"))
		{
			memberNameList.Add("carr");
		}
		if (ContainsKey("camp"))
		{
			memberNameList.Add("camp");
		}
		if (ContainsKey("hexp"))
		{
			memberNameList.Add("hexp");
		}
		return memberNameList;
	}
	/// <summary>
	/// Ints are boxed at the moment of the call and hold their values as of then, while list
	/// members are added as shared references.
	/// </summary>
	public override List<object> GetAllMemberObjs()
	{
		List<object> memberObjList = new List<object>();
		if (ContainsKey("skexp"))
		{
			memberObjList.Add(skexp);
		}
		if (ContainsKey("sex"))
		{
			memberObjList.Add(sex);
		}
		if (ContainsKey("itm"))
		{
			memberObjList.Add(itm);
		}
		if (ContainsKey("achive"))
		{
			memberObjList.Add(achive);
		}
		if (ContainsKey("bndyb"))
		{
			memberObjList.Add(bndyb);
		}
		if (ContainsKey("gld"))
		{
			memberObjList.Add(gld);
		}
		if (ContainsKey("exp"))
		{
			memberObjList.Add(exp);
		}
		if (ContainsKey("carrid"))
		{
			memberObjList.Add(carrid);
		}
		if (ContainsKey("meript"))
		{
			memberObjList.Add(meript);
		}
		if (ContainsKey("rmstate"))
		{
			memberObjList.Add(rmstate);
		}
		if (ContainsKey("eqp"))
		{
			memberObjList.Add(eqp);
		}
		if (ContainsKey("skills"))
		{
			memberObjList.Add(skills);
		}
		if (ContainsKey("rmskills"))
		{
			memberObjList.Add(rmskills);
		}
		if (ContainsKey("carr"))
		{
			memberObjList.Add(carr);
		}
		if (ContainsKey("camp"))
		{
			memberObjList.Add(camp);
		}
		if (ContainsKey("hexp"))
		{
			memberObjList.Add(hexp);
		}
		return memberObjList;
	}
	/// <summary>
	/// No attribute member exists here, so every key yields null without consulting ContainsKey.
	/// </summary>
	public override cfg_att_base GetAtt(string key)
	{
		return null;
	}

	public override List<cfg_item_attchk> GetItemAttchks(string key)
	{
		return null;
	}
}



//mission_award
[System.Serializable]
public class cfg_mission_itm
{
	public int bnd;
	public int id;
	public int cnt;
	/// <summary>
	/// The empty constructor leaves bnd, id and cnt at the int default of 0, unlike the -22222
	/// start values used by cfg_mission_award.
	/// </summary>
	public cfg_mission_itm()
	{
	}
}
