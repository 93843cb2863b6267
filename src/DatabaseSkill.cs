/*
 * Looks up skill configuration held in one cfg_skill_root instance and returns null, 0 or -1 when
 * an id has no entry, rather than throwing. Most lookups use TryGetValue on one of data's
 * dictionary tables. Two methods scan the whole skill table and sort what they find by id, because
 * dictionary enumeration order is not guaranteed. The clan skill list is read by position, not by
 * key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using XLua;
using UnityEngine;

[Hotfix]
[System.Serializable]
public class DatabaseSkill : MonoBehaviour
{
	/// <summary>
	/// Every method reads its tables from this instance, so replacing it changes all later lookups.
	/// </summary>
	public cfg_skill_root data = new cfg_skill_root();

	public cfg_skill_skill_book get_book_conf(int bookid)
	{
		cfg_skill_skill_book result;
		if (this.data.skill_book.TryGetValue(bookid, out result))
		{
			return result;
		}
		return null;
	}

	public cfg_skill_skill get_skill_conf(int skill_id)
	{
		cfg_skill_skill result;
		if (this.data.skill.TryGetValue(skill_id, out result))
		{
			return result;
		}
		return null;
	}

	public string GetSkillIconName(int skill_id)
	{
		cfg_skill_skill skill_conf = this.get_skill_conf(skill_id);
		if (skill_conf != null)
		{
			return skill_conf.icon;
		}
		return null;
	}

	/// <summary>
	/// Despite the parameter name, the id is looked up in the skill_book table, so a book id must
	/// be passed.
	/// </summary>
	public string GetbookSkillIconName(int skill_id)
	{
		cfg_skill_skill_book book_conf = this.get_book_conf(skill_id);
		if (book_conf != null)
		{
			return book_conf.icon;
		}
		return null;
	}

	public cfg_skill_state get_state_desc(int state_id)
	{
		cfg_skill_state result;
		if (this.data.state.TryGetValue(state_id, out result))
		{
			return result;
		}
		return null;
	}

	public cfg_skill_bstate get_bless_data(int blessid)
	{
		cfg_skill_bstate result;
		if (this.data.bstate.TryGetValue(blessid, out result))
		{
			return result;
		}
		return null;
	}

	/// <summary>
	/// A skill is kept only if it is breath-type and both its carr_lvl and carr_id match. It is
	/// added as unlearned at level 0, and the list is sorted by skid so its order does not depend
	/// on the dictionary.
	/// </summary>
	public List<skillsInfo> get_qigong_skill(int carr_lvl, int carr_id)
	{
		List<skillsInfo> list = new List<skillsInfo>();
		using (Dictionary<int, cfg_skill_skill>.Enumerator enumerator = this.data.skill.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, cfg_skill_skill> keyValuePair = enumerator.Current;
				cfg_skill_skill value = keyValuePair.Value;
				if (value.skill_type == Const.SKILL_TYPE_BREATH)
				{
					if (value.carr_lvl == carr_lvl)
					{
						if (value.carr_id == carr_id)
						{
							skillsInfo skillsInfo = new skillsInfo();
							skillsInfo.skid = (uint)value.id;
							skillsInfo.islearn = false;
							skillsInfo.sklvl = 0u;
							list.Add(skillsInfo);
						}
					}
				}
			}
		}
		list.Sort((a, b) => a.skid.CompareTo(b.skid));
		return list;
	}

	public List<cfg_skill_clanskill> get_clanskill_conflist()
	{
		return this.data.clanskill;
	}

	/// <summary>
	/// skid is a zero-based position in the clanskill list. For example, with 3 entries, skid 3 or
	/// more returns null.
	/// </summary>
	public cfg_skill_clanskill get_clanskill_conf(uint skid)
	{
		if (skid >= this.data.clanskill.Count)
		{
			return null;
		}
		return this.data.clanskill[(int)skid];
	}

	public int get_qexp_max_qigong_lvl(int skid)
	{
		cfg_skill_skill_lvl_achk cfg_skill_skill_lvl_achk;
		if (this.data.skill_lvl_achk.TryGetValue(skid, out cfg_skill_skill_lvl_achk))
		{
			return cfg_skill_skill_lvl_achk.max_qexp_lvl;
		}
		// 0 means skill_lvl_achk has no entry for skid.
		return 0;
	}

	public int get_skill_tag_tp_by_skillid(int skill_id)
	{
		cfg_skill_skill skill_conf = this.get_skill_conf(skill_id);
		if (skill_conf != null)
		{
			return skill_conf.tar_tp;
		}
		// -1 marks an unknown skill, so callers should check for it before using the value as a
		// target type.
		return -1;
	}

	/// <summary>
	/// Returns mp_c of the first entry in lv.ValueList. It returns -1 if the skill is missing or
	/// has no level entries.
	/// </summary>
	public int get_skill_mp_cost_by_skillid(int skill_id)
	{
		cfg_skill_skill skill_conf = this.get_skill_conf(skill_id);
		if (skill_conf != null)
		{
			List<cfg_skill_lv> valueList = skill_conf.lv.ValueList;
			if (valueList.Count > 0)
			{
				return valueList[0].mp_c;
			}
		}
		return -1;
	}

	public List<uint> get_loveTree_skill()
	{
		List<uint> list = new List<uint>();
		using (Dictionary<int, cfg_skill_skill>.Enumerator enumerator = this.data.skill.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				cfg_skill_skill value = enumerator.Current.Value;
				// Only type-10 skills are kept, and their ids are sorted ascending before being
				// returned.
				if (value.skill_type == 10)
				{
					uint item = (uint)value.id;
					list.Add(item);
				}
			}
		}
		list.Sort();
		return list;
	}
}
