using System;
using System.Collections.Generic;
using Cross;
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
		cfg_item_stone stone;
		if (data.stone.TryGetValue((int)tpid, out stone))
			return stone;
		return null;
	}

	public cfg_var_base get_item_conf(int tpid)
	{
		return get_item_conf((uint)tpid);
	}

	public List<cfg_var_base> getAllItemData()
	{
		List<cfg_var_base> ret = new List<cfg_var_base>();
		ret.AddRange(data.item.Values);
		ret.AddRange(data.equip.Values);
		ret.AddRange(data.uitem.Values);
		ret.AddRange(data.stone.Values);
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

	/// <summary>
	/// Whether the role passes every attribute check of the list (name with equal, min, max; a
	/// missing bound is unset).
	/// </summary>
	public bool CheckItmAttNew(RoleInfo role, List<Variant> attchk)
	{
		foreach (Variant chk in attchk)
		{
			if (!checks.attchk(role, chk["name"], Bound(chk, "equal"), Bound(chk, "min"), Bound(chk, "max")))
				return false;
		}
		return true;
	}

	static int Bound(Variant chk, string key)
	{
		return chk.ContainsKey(key) ? chk[key]._int : cfg_root_base.NullValue;
	}

	/// <summary>
	/// The avatar (model) of an equipment; -1 for anything that has none.
	/// </summary>
	public int getEqpAvatarByTpid(uint tpid)
	{
		cfg_item_equip equip;
		if (data.equip.TryGetValue((int)tpid, out equip) && equip.avatar > 0)
			return equip.avatar;
		return -1;
	}

	/// <summary>
	/// The grade group of an equipment (the "grade" strings' g1, g2 ...); 0 for none.
	/// </summary>
	public uint GetItemGrade(uint tpid)
	{
		cfg_item_equip equip;
		if (data.equip.TryGetValue((int)tpid, out equip) && equip.eqp_grade_grp > 0)
			return (uint)equip.eqp_grade_grp;
		return 0;
	}

	/// <summary>
	/// How many items decomposing this item gives (the sum of its resolve entries).
	/// </summary>
	public int get_resolve_cnt(uint tpid)
	{
		cfg_item_item item;
		int cnt = 0;
		if (data.item.TryGetValue((int)tpid, out item))
		{
			foreach (cfg_item_resolve r in item.resolve)
				cnt += r.cnt;
		}
		return cnt;
	}

	/// <summary>
	/// The recipe (merge group) of a compose; null for an unknown id.
	/// </summary>
	public cfg_item_itm_merge_grp getComposeItemData(uint id)
	{
		cfg_item_itm_merge_grp grp;
		data.itm_merge_grp.TryGetValue((int)id, out grp);
		return grp;
	}

	public cfg_item_eqp_forge_grp GetForgeLvlByGrp(int grp)
	{
		cfg_item_eqp_forge_grp ret;
		data.eqp_forge_grp.TryGetValue(grp, out ret);
		return ret;
	}

	public cfg_item_eqp_fh_grp GetfhSoulLvlByGrp(int grp)
	{
		cfg_item_eqp_fh_grp ret;
		data.eqp_fh_grp.TryGetValue(grp, out ret);
		return ret;
	}

	public cfg_item_awaken GetAwakenLvlByGrp(int grp)
	{
		cfg_item_awaken ret;
		data.awaken.TryGetValue(grp, out ret);
		return ret;
	}

	public cfg_item_transfer_att_grp GetTransferAttGrpById(int grp)
	{
		cfg_item_transfer_att_grp ret;
		data.transfer_att_grp.TryGetValue(grp, out ret);
		return ret;
	}

	public cfg_item_eqp_addition_att_grp get_eqp_addition_att_grp(int grp)
	{
		cfg_item_eqp_addition_att_grp ret;
		data.eqp_addition_att_grp.TryGetValue(grp, out ret);
		return ret;
	}

	/// <summary>
	/// The levels of an addition attribute, by the attribute's name.
	/// </summary>
	public cfg_item_addition_att_lvl get_addition_att_lvl(string name)
	{
		cfg_item_addition_att_lvl ret = null;
		if (name != null)
			data.addition_att_lvl.TryGetValue(name, out ret);
		return ret;
	}

	public cfg_item_add_att_dict get_add_att()
	{
		return data.add_att;
	}

	public cfg_item_flag_ex_att_dict get_flag_ex_att()
	{
		return data.flag_ex_att;
	}

	public cfg_item_flag_ex_att get_flag_ex_att_by_id(int id)
	{
		cfg_item_flag_ex_att ret;
		data.flag_ex_att.TryGetValue(id, out ret);
		return ret;
	}

	public cfg_item_flag_ex_grp get_flag_ex_grp_by_id(int id)
	{
		cfg_item_flag_ex_grp ret;
		data.flag_ex_grp.TryGetValue(id, out ret);
		return ret;
	}

	/// <summary>
	/// The attributes that the item's add_att_grp gives; empty when it has none.
	/// </summary>
	public List<cfg_item_add_att> get_add_attArray(cfg_var_base conf)
	{
		cfg_item_add_att_grp grp;
		if (conf != null && data.add_att_grp.TryGetValue(conf.GetInt("add_att_grp"), out grp))
			return grp.add_att;
		return new List<cfg_item_add_att>();
	}

	/// <summary>
	/// The level that an add_att_grp's attributes start at (its minlvl); 0 for an unknown group.
	/// </summary>
	public int get_add_att_lvl_by_id(int grp)
	{
		cfg_item_add_att_grp conf;
		if (data.add_att_grp.TryGetValue(grp, out conf))
			return conf.minlvl;
		return 0;
	}

	public int get_add_att_minlvl(cfg_var_base conf)
	{
		return conf != null ? get_add_att_lvl_by_id(conf.GetInt("add_att_grp")) : 0;
	}

	/// <summary>
	/// The attributes (name, value) that the soul level lvl of the slot pos gives; empty when the
	/// slot or the level has none.
	/// </summary>
	public List<Variant> GetCurlvFhAttInfo(int pos, int lvl)
	{
		List<Variant> ret = new List<Variant>();
		foreach (cfg_item_fh_att fh in data.fh_att.Values)
		{
			cfg_item_fh_lvl conf;
			if (fh.pos != pos || !fh.fh_lvl.TryGetValue(lvl, out conf))
				continue;
			foreach (cfg_item_att att in conf.att)
			{
				Variant v = new Variant();
				v["name"] = att.name;
				v["value"] = att.base_ + att.add * lvl;
				ret.Add(v);
			}
		}
		return ret;
	}

	/// <summary>
	/// The soul level's attributes, each with the next level's value (nextvalue: 0 past the last
	/// level), which the forge's soul page shows.
	/// </summary>
	public List<Variant> GetfhSoulAttInfo(int pos, int lvl)
	{
		List<Variant> ret = GetCurlvFhAttInfo(pos, lvl);
		List<Variant> next = GetCurlvFhAttInfo(pos, lvl + 1);
		for (int i = 0; i < ret.Count; i++)
			ret[i]["nextvalue"] = i < next.Count ? next[i]["value"]._int : 0;
		return ret;
	}

	/// <summary>
	/// The soul points given back for an item of soul level lv.
	/// </summary>
	public int GetfhSoulRecyleFhptByLv(int lv)
	{
		foreach (cfg_item_fh_recover r in data.fh_recover.Values)
		{
			if (r.lvl == lv)
				return r.fhpt_recover;
		}
		return 0;
	}

	/// <summary>
	/// The item table has no luck attributes: null.
	/// </summary>
	public Variant GetLuckAtt()
	{
		return null;
	}

	/// <summary>
	/// An item's add attribute (its fp): the attribute id in the low 16 bits and its level above
	/// them, with the add_att_grp that lists the attribute; empty for 0.
	/// </summary>
	public List<Variant> DecodeAddatt(int fp)
	{
		List<Variant> ret = new List<Variant>();
		if (fp <= 0)
			return ret;
		Variant v = new Variant();
		v["id"] = fp & 0xFFFF;
		v["lvl"] = (fp >> 16) & 0xFFFF;
		v["group_id"] = 0;
		foreach (cfg_item_add_att_grp grp in data.add_att_grp.Values)
		{
			if (grp.add_att.Exists(a => a.id == (fp & 0xFFFF)))
			{
				v["group_id"] = grp.id;
				break;
			}
		}
		ret.Add(v);
		return ret;
	}

	/// <summary>
	/// An item's extra flag attribute (its flag above the low 8 bits): the flag_ex_att id in the
	/// low 8 bits and its level above them.
	/// </summary>
	public List<Variant> DecodeExAddatt(int flag)
	{
		List<Variant> ret = new List<Variant>();
		if (flag <= 0)
			return ret;
		Variant v = new Variant();
		v["id"] = flag & 0xFF;
		v["lvl"] = flag >> 8;
		ret.Add(v);
		return ret;
	}

	/// <summary>
	/// The tier of a total-level chain that total has reached: the last tier whose min is at most
	/// total; null below the first.
	/// </summary>
	static cfg_item_lvl TierOf(IEnumerable<cfg_item_lvl> tiers, int total)
	{
		cfg_item_lvl ret = null;
		foreach (cfg_item_lvl t in tiers)
		{
			if (t.min <= total)
				ret = t;
		}
		return ret;
	}

	static cfg_item_lvl TierById(IEnumerable<cfg_item_lvl> tiers, int id)
	{
		foreach (cfg_item_lvl t in tiers)
		{
			if (t.id == id)
				return t;
		}
		return null;
	}

	public cfg_item_lvl get_eqp_flvl_total_lvl_conf(int total) { return TierOf(data.eqp_flvl_total_lvl.lvl, total); }
	public cfg_item_lvl get_eqp_stone_total_lvl_conf(int total) { return TierOf(data.eqp_stone_total_lvl.lvl, total); }
	public cfg_item_lvl get_eqp_fh_total_lvl_conf(int total) { return TierOf(data.eqp_fh_total_lvl.lvl, total); }
	public cfg_item_lvl get_eqp_aw_total_lvl_conf(int total) { return TierOf(data.eqp_aw_total_lvl.lvl.ValueList, total); }
	public cfg_item_lvl get_next_eqp_flvl_total_lvl_conf(int id) { return TierById(data.eqp_flvl_total_lvl.lvl, id); }
	public cfg_item_lvl get_next_eqp_stone_total_lvl_conf(int id) { return TierById(data.eqp_stone_total_lvl.lvl, id); }
	public cfg_item_lvl get_next_eqp_fh_total_lvl_conf(int id) { return TierById(data.eqp_fh_total_lvl.lvl, id); }
	public cfg_item_lvl get_next_eqp_aw_total_lvl_conf(int id) { return TierById(data.eqp_aw_total_lvl.lvl.ValueList, id); }
}
