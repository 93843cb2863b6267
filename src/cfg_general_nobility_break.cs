/*
 * Stores one cfg_general_nobility_break row and exposes it through the string-keyed accessors
 * declared by cfg_var_base. ContainsKey gates every lookup: it maps a member name through the
 * static afm table to an index, then passes that member's current value to
 * cfg_root_base.ContainsValue. GetInt and GetObj return the field by name. GetAllMemberNames and
 * GetAllMemberObjs walk the twelve members in declaration order and keep only those that
 * ContainsKey accepts. GetAtt returns the first att entry, while GetStr, GetIntList and
 * GetItemAttchks yield only an empty string or null.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_nobility_break : cfg_var_base 
{
	/// <summary>
	/// Every int field here starts at -22222 and every list starts empty; whether a member counts
	/// as present is decided by cfg_root_base.ContainsValue on whatever value the member holds at
	/// the time of the call.
	/// </summary>
	public int nobtp = -22222; 	//类型
	public int id = -22222; 	//id
	public int exp_add = -22222; 	//奖励经验
	public List<cfg_general_att> att = new List<cfg_general_att>(); 	//属性加成
	public List<cfg_general_break_cost> break_cost = new List<cfg_general_break_cost>(); 	//爵位突破消耗
	public int lvl = -22222; 	//爵位
	public int bcast = -22222; 	//广播
	public int rate = -22222; 	//突破概率
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>(); 	//监听型属性加成
	public int att_all_val = -22222; 	//全属性加成
	public int exp_max = -22222; 	//最大经验
	public List<cfg_general_cost> cost = new List<cfg_general_cost>(); 	//花费

	#region 通用接口
	/// <summary>
	/// 获取int类型
	/// </summary>
	/// <param name="key">变量 key</param>
	/// <returns></returns>
	public override int GetInt(string key)
	{
		// Checking the key first means that an unknown name, or a member whose value
		// cfg_root_base.ContainsValue declines, yields 0 rather than the raw field.
		if (!ContainsKey(key))
		{
			return 0;
		}

		// Only the eight int members have cases here; a list member such as att can pass
		// ContainsKey, find no case and fall through to return 0.
		switch (key)
		{
			case "nobtp":
			{
				return nobtp;
			}

			case "id":
			{
				return id;
			}

			case "exp_add":
			{
				return exp_add;
			}

			case "lvl":
			{
				return lvl;
			}

			case "bcast":
			{
				return bcast;
			}

			case "rate":
			{
				return rate;
			}

			case "att_all_val":
			{
				return att_all_val;
			}

			case "exp_max":
			{
				return exp_max;
			}
		}

		return 0;
	}

	/// <summary>
	/// 获取string类型
	/// </summary>
	/// <param name="key">变量 key</param>
	/// <returns></returns>
	public override string GetStr(string key)
	{
		// No member of this class is a string, so the switch has no cases and every key ends at
		// string.Empty.
		if (!ContainsKey(key))
		{
			return string.Empty;
		}

		switch (key)
		{
		}

		return string.Empty;
	}

	/// <summary>
	/// 获取整数列表类型
	/// </summary>
	/// <param name="key">变量 key</param>
	/// <returns></returns>
	public override List<int> GetIntList(string key)
	{
		// No member is a List<int>, so every key ends at null.
		if (!ContainsKey(key))
		{
			return null;
		}

		switch (key)
		{
		}

		return null;
	}

	/// <summary>
	/// Lazily built lookup from member name to case index, shared by all instances because the
	/// field is static.
	/// </summary>
	private static Dictionary<string, int> afm;

	/// <summary>
	/// 是否包含属性 key
	/// </summary>
	/// <param name="key">变量 key</param>
	/// <returns></returns>
	public override bool ContainsKey(string key)
	{
		if (afm == null)
		{
			afm = new Dictionary<string, int> {
				{ "nobtp", 0 },
				{ "id", 1 },
				{ "exp_add", 2 },
				{ "att", 3 },
				{ "break_cost", 4 },
				{ "lvl", 5 },
				{ "bcast", 6 },
				{ "rate", 7 },
				{ "attchk", 8 },
				{ "att_all_val", 9 },
				{ "exp_max", 10 },
				{ "cost", 11 }
			};
		}

		// Names absent from afm skip the switch and return false, so keys must match one of the
		// twelve declared names exactly, case included.
		if (afm.ContainsKey(key))
		{
			switch (afm[key])
			{
			case 0:
				{
					// Each case hands the member's current value, int or list, to
					// cfg_root_base.ContainsValue; a false result breaks out of the switch and the
					// method returns false.
					if (cfg_root_base.ContainsValue(nobtp))
					{
						return true;
					}

					break;
				}

			case 1:
				{
					if (cfg_root_base.ContainsValue(id))
					{
						return true;
					}

					break;
				}

			case 2:
				{
					if (cfg_root_base.ContainsValue(exp_add))
					{
						return true;
					}

					break;
				}

			case 3:
				{
					if (cfg_root_base.ContainsValue(att))
					{
						return true;
					}

					break;
				}

			case 4:
				{
					if (cfg_root_base.ContainsValue(break_cost))
					{
						return true;
					}

					break;
				}

			case 5:
				{
					if (cfg_root_base.ContainsValue(lvl))
					{
						return true;
					}

					break;
				}

			case 6:
				{
					if (cfg_root_base.ContainsValue(bcast))
					{
						return true;
					}

					break;
				}

			case 7:
				{
					if (cfg_root_base.ContainsValue(rate))
					{
						return true;
					}

					break;
				}

			case 8:
				{
					if (cfg_root_base.ContainsValue(attchk))
					{
						return true;
					}

					break;
				}

			case 9:
				{
					if (cfg_root_base.ContainsValue(att_all_val))
					{
						return true;
					}

					break;
				}

			case 10:
				{
					if (cfg_root_base.ContainsValue(exp_max))
					{
						return true;
					}

					break;
				}

			case 11:
				{
					if (cfg_root_base.ContainsValue(cost))
					{
						return true;
					}

					break;
				}

			}
		}

		return false;
	}

	/// <summary>
	/// 获取属性值
	/// </summary>
	/// <param name="key">变量 key</param>
	/// <returns></returns>
	public override object GetObj(string key)
	{
		if (!ContainsKey(key))
		{
			return null;
		}

		// Unlike GetInt, this switch covers all twelve members: ints come back boxed, and lists
		// come back as the field's own List reference, so a caller that edits the list changes
		// this row.
		switch (key)
		{
			case "nobtp":
			{
				return nobtp;
			}

			case "id":
			{
				return id;
			}

			case "exp_add":
			{
				return exp_add;
			}

			case "att":
			{
				return att;
			}

			case "break_cost":
			{
				return break_cost;
			}

			case "lvl":
			{
				return lvl;
			}

			case "bcast":
			{
				return bcast;
			}

			case "rate":
			{
				return rate;
			}

			case "attchk":
			{
				return attchk;
			}

			case "att_all_val":
			{
				return att_all_val;
			}

			case "exp_max":
			{
				return exp_max;
			}

			case "cost":
			{
				return cost;
			}
		}

		return null;
	}

	/// <summary>
	/// 获取所有属性的名字
	/// </summary>
	/// <returns></returns>
	public override List<string> GetAllMemberNames()
	{
		// Names are added in declaration order and only when ContainsKey accepts them; for
		// example, if only id and att pass, the result is ["id", "att"].
		List<string> ans = new List<string>();

		if (ContainsKey("nobtp"))
		{
			ans.Add("nobtp");
		}

		if (ContainsKey("id"))
		{
			ans.Add("id");
		}

		if (ContainsKey("exp_add"))
		{
			ans.Add("exp_add");
		}

		if (ContainsKey("att"))
		{
			ans.Add("att");
		}

		if (ContainsKey("break_cost"))
		{
			ans.Add("break_cost");
		}

		if (ContainsKey("lvl"))
		{
			ans.Add("lvl");
		}

		if (ContainsKey("bcast"))
		{
			ans.Add("bcast");
		}

		if (ContainsKey("rate"))
		{
			ans.Add("rate");
		}

		if (ContainsKey("attchk"))
		{
			ans.Add("attchk");
		}

		if (ContainsKey("att_all_val"))
		{
			ans.Add("att_all_val");
		}

		if (ContainsKey("exp_max"))
		{
			ans.Add("exp_max");
		}

		if (ContainsKey("cost"))
		{
			ans.Add("cost");
		}

		return ans;
	}

	/// <summary>
	/// 获取所有属性
	/// </summary>
	/// <returns></returns>
	public override List<object> GetAllMemberObjs()
	{
		// Uses the same ContainsKey checks in the same order as GetAllMemberNames, so position i
		// here holds the value named at position i there, as long as the fields are unchanged
		// between the two calls.
		List<object> ans = new List<object>();

		if (ContainsKey("nobtp"))
		{
			ans.Add(nobtp);
		}

		if (ContainsKey("id"))
		{
			ans.Add(id);
		}

		if (ContainsKey("exp_add"))
		{
			ans.Add(exp_add);
		}

		if (ContainsKey("att"))
		{
			ans.Add(att);
		}

		if (ContainsKey("break_cost"))
		{
			ans.Add(break_cost);
		}

		if (ContainsKey("lvl"))
		{
			ans.Add(lvl);
		}

		if (ContainsKey("bcast"))
		{
			ans.Add(bcast);
		}

		if (ContainsKey("rate"))
		{
			ans.Add(rate);
		}

		if (ContainsKey("attchk"))
		{
			ans.Add(attchk);
		}

		if (ContainsKey("att_all_val"))
		{
			ans.Add(att_all_val);
		}

		if (ContainsKey("exp_max"))
		{
			ans.Add(exp_max);
		}

		if (ContainsKey("cost"))
		{
			ans.Add(cost);
		}

		return ans;
	}
	#endregion

	#region var_group
	private static Dictionary<string, int> afo;

	/// <summary>
	/// 获取属性加成
	/// </summary>
	/// <param name="key">属性 key</param>
	/// <returns></returns>
	public override cfg_att_base GetAtt(string key)
	{
		// Like afm, afo is built once and shared by all instances; it knows only the key "att", so
		// any other key returns null.
		if (afo == null)
		{
			afo = new Dictionary<string, int> {
				{ "att", 0 }
			};
		}

		if (afo.ContainsKey(key))
		{
			switch (afo[key])
			{
				case 0:
				{
					// Returns only the first att entry, or null when the list is empty; unlike the
					// getters above, this method does not consult ContainsKey.
					if (att.Count > 0)
						return att[0];

					break;
				}
			}
		}

		return null;
	}
	#endregion

	#region item_group
	/// <summary>
	/// 获取道具可检测属性
	/// </summary>
	/// <param name="key">属性 key</param>
	/// <returns></returns>
	public override List<cfg_item_attchk> GetItemAttchks(string key)
	{

		// Every key yields null for this row type.
		return null;
	}
	#endregion
}
