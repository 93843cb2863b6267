using System.Collections.Generic;
using Cross;

/// <summary>
/// Attributes, combat power, forge levels and the checks of careers.
/// </summary>
public partial class UIUtility
{
	/// <summary>
	/// The combat power of attributes: each value times its combat coefficient in the client's
	/// combpt table (attributes without one count nothing). A role's own multiplied attributes
	/// (mulatt) are not in the table, so the role only matters through GetMulattAdd.
	/// </summary>
	public static int GetAttToCombpt(Dictionary<string, int> atts, RoleInfo role = null)
	{
		int combpt = 0;
		foreach (KeyValuePair<string, int> att in atts)
		{
			int per = CfgDatabase.clientGeneralConfig.GetCombpt(att.Key);
			if (per > 0)
			{
				combpt += att.Value * per;
			}
		}
		return combpt;
	}

	/// <summary>
	/// An equipment's combat power: its attributes at its forge level (getAttData of its template).
	/// </summary>
	public static int GetCombpt(ItemInfo info)
	{
		return GetCombpt(info, CfgDatabase.svrItemConfig.get_item_conf(info.tpid));
	}

	/// <summary>
	/// An equipment's combat power from the template given.
	/// </summary>
	public static int GetCombpt(ItemInfo info, cfg_var_base conf)
	{
		if (conf == null)
		{
			return 0;
		}
		return GetAttToCombpt(getAttData(conf, (int)info.flvl));
	}

	/// <summary>
	/// The attributes of a config record (name to value), each raised by what the forge level lvl
	/// adds to it.
	/// </summary>
	public static Dictionary<string, int> getAttData(Variant att, int lvl = 0)
	{
		Dictionary<string, int> result = new Dictionary<string, int>();
		if (att == null)
		{
			return result;
		}
		foreach (string key in att.StrKeys)
		{
			result[key] = att[key]._int + ((lvl > 0) ? GetForgeAttLvlAdd(key, lvl) : 0);
		}
		return result;
	}

	/// <summary>
	/// An equipment template's forge attributes at the forge level lvl.
	/// </summary>
	public static Dictionary<string, int> getAttData(cfg_var_base conf, int lvl)
	{
		cfg_item_equip equip = conf as cfg_item_equip;
		if (equip == null || equip.forge_att == null || equip.forge_att.Count == 0)
		{
			return new Dictionary<string, int>();
		}
		return getAttData(equip.forge_att[0].ToVariant(), lvl);
	}

	/// <summary>
	/// What the forge level adds to an attribute (the item table's forge_att_lvl); 0 when the
	/// attribute or the level has no entry.
	/// </summary>
	public static int GetForgeAttLvlAdd(string name, int lvl)
	{
		cfg_item_forge_att_lvl conf;
		cfg_item_att_lvl lvlConf;
		if (CfgDatabase.svrItemConfig.data.forge_att_lvl.TryGetValue(name, out conf) && conf.att_lvl.TryGetValue(lvl, out lvlConf))
		{
			return lvlConf.add;
		}
		return 0;
	}

	/// <summary>
	/// What the super forge level adds to an attribute (forge_sp_att_lvl).
	/// </summary>
	public static int GetSpForgeAttLvlAdd(string name, int lvl)
	{
		cfg_item_forge_sp_att_lvl conf;
		cfg_item_att_lvl lvlConf;
		if (CfgDatabase.svrItemConfig.data.forge_sp_att_lvl.TryGetValue(name, out conf) && conf.att_lvl.TryGetValue(lvl, out lvlConf))
		{
			return lvlConf.add;
		}
		return 0;
	}

	/// <summary>
	/// The highest forge level that adds to an attribute.
	/// </summary>
	public static int GetForgeAttMaxlvl(string name)
	{
		cfg_item_forge_att_lvl conf;
		int max = 0;
		if (CfgDatabase.svrItemConfig.data.forge_att_lvl.TryGetValue(name, out conf))
		{
			foreach (int lvl in conf.att_lvl.Keys)
			{
				if (lvl > max)
				{
					max = lvl;
				}
			}
		}
		return max;
	}

	/// <summary>
	/// An attribute that grows with one of the player's own (mulatt): its val times the player's
	/// value of that attribute.
	/// </summary>
	public static int GetMulattAdd(Variant att)
	{
		float val = att["val"]._float;
		string mulatt = att["mulatt"]._str;
		RoleInfo role = PlayerManager.characterInfo;
		if (role == null || string.IsNullOrEmpty(mulatt))
		{
			return (int)val;
		}
		return (int)(val * role.get_value(mulatt));
	}

	/// <summary>
	/// What an excellent item of grade exatt adds to an attribute: the excellent table's entry of
	/// that grade gives the attribute a share of its value (val of 0.1 adds a tenth), or, with
	/// mulatt, a share of the player's attribute of that name.
	/// </summary>
	public static int ExattAdd(int val, int exatt, string name)
	{
		List<cfg_item_ex_att> exAtts = CfgDatabase.svrItemConfig.data.ex_att;
		for (int i = 0; i < exAtts.Count; i++)
		{
			if (exAtts[i].id != exatt)
			{
				continue;
			}
			for (int j = 0; j < exAtts[i].att.Count; j++)
			{
				cfg_item_ex_att_att att = exAtts[i].att[j];
				if (att.name != name)
				{
					continue;
				}
				if (!string.IsNullOrEmpty(att.mulatt) && PlayerManager.characterInfo != null)
				{
					return (int)(att.val * PlayerManager.characterInfo.get_value(att.mulatt));
				}
				return (int)(val * att.val);
			}
		}
		return 0;
	}

	public static bool IsExatt(ItemInfo info)
	{
		return info.exatt > 0;
	}

	/// <summary>
	/// An equipment can be forged when its template names a forge group.
	/// </summary>
	public static bool CheckCanForge(cfg_item_equip confData)
	{
		return confData.eqp_forge_grp > 0;
	}

	/// <summary>
	/// A value as the tips show it: attributes kept in thousandths (thousand_Str) as a percentage
	/// with one decimal (125 is 12.5%), others as they are.
	/// </summary>
	public static string TransPermillageData(string name, int value)
	{
		if (CfgDatabase.clientGeneralConfig.IsThousand(name))
		{
			return (value / 10f).ToString("0.#") + "%";
		}
		return value.ToString();
	}

	/// <summary>
	/// The score quality of an equipment: its template quality, raised by one for an excellent
	/// item, never below the quality given.
	/// </summary>
	public static uint GetEqpEual(uint qual, cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
	{
		uint q = (uint)confData.qual;
		if (IsExatt(bi.info))
		{
			q++;
		}
		return (q > qual) ? q : qual;
	}

	/// <summary>
	/// The name of an equipment's worn position.
	/// </summary>
	public static string GetPosName(cfg_item_equip confData)
	{
		return SystemManager.database.GetLanguagePark("eqp_pos", confData.pos.ToString());
	}

	/// <summary>
	/// An item's checks as records, their minimums raised as the item table's attchk_adjust says
	/// for this item: by mul per excellent grade, forge level and template level it has, plus add
	/// (each only when the item has that grade or level).
	/// </summary>
	public static List<Variant> GetAttchkData(Variant attchks, BagItem bi)
	{
		List<Variant> result = new List<Variant>();
		if (attchks == null)
		{
			return result;
		}
		cfg_item_attchk_adjust adjust = CfgDatabase.svrItemConfig.data.attchk_adjust;
		int lv = (bi.baseItemTemp != null && bi.baseItemTemp.ContainsKey("lv")) ? bi.baseItemTemp.GetInt("lv") : 0;
		for (int i = 0; i < attchks.Count; i++)
		{
			Variant chk = attchks[i];
			if (chk.ContainsKey("name") && chk.ContainsKey("min"))
			{
				string name = chk["name"]._str;
				int min = chk["min"]._int;
				for (int j = 0; j < adjust.exatt.Count; j++)
				{
					if (adjust.exatt[j].name == name && bi.info.exatt > 0)
					{
						min += adjust.exatt[j].mul * bi.info.exatt + adjust.exatt[j].add;
					}
				}
				for (int j = 0; j < adjust.flvl.Count; j++)
				{
					if (adjust.flvl[j].name == name && bi.info.flvl > 0)
					{
						min += adjust.flvl[j].mul * (int)bi.info.flvl + adjust.flvl[j].add;
					}
				}
				for (int j = 0; j < adjust.lv.Count; j++)
				{
					if (adjust.lv[j].name == name && lv > 0)
					{
						min += adjust.lv[j].mul * lv + adjust.lv[j].add;
					}
				}
				chk["min"] = min;
			}
			result.Add(chk);
		}
		return result;
	}

	/// <summary>
	/// A goal reward suits the player when each of its sex, camp and career is either not sent
	/// (-9999999) or the player's own.
	/// </summary>
	public static bool checkSelfAtt(msg_ugoal_item item, RoleInfo role)
	{
		const int notSent = -9999999;
		if (item.sex != notSent && item.sex != (int)role.sex)
		{
			return false;
		}
		if (item.camp != notSent && item.camp != (int)role.camp)
		{
			return false;
		}
		if (item.carr != notSent && item.carr != role.carr)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Whether the player's career is in a mask of careers (bit carr - 1 for career carr).
	/// </summary>
	public static bool CheckCarr(uint and, RoleInfo role)
	{
		if (role.carr == 0)
		{
			return false;
		}
		return (and & (1u << (role.carr - 1))) != 0;
	}

	/// <summary>
	/// Whether the player meets a career check {carr, camp, carrlvl}: the same career (when one
	/// is named), the same camp (when one is named) and at least the rebirth tier.
	/// </summary>
	public static bool CheckCarrNew(Variant subs, RoleInfo role)
	{
		if (subs.ContainsKey("carr") && subs["carr"]._int != 0 && subs["carr"]._int != role.carr)
		{
			return false;
		}
		if (subs.ContainsKey("camp") && subs["camp"]._int != 0 && subs["camp"]._int != (int)role.camp)
		{
			return false;
		}
		if (subs.ContainsKey("carrlvl") && role.carrlvl < subs["carrlvl"]._int)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The name of the career of a check {carr, camp, carrlvl}, as the career table names it for
	/// that camp and tier.
	/// </summary>
	public static string DecodeCarrNew(RoleInfo role)
	{
		return DecodeCarrNew(APP.createGroup("carr", role.carr, "camp", role.camp, "carrlvl", role.carrlvl));
	}

	public static string DecodeCarrNew(Variant subs)
	{
		string key = subs["carr"]._str;
		if (subs.ContainsKey("camp"))
		{
			key += "_" + subs["camp"]._str;
		}
		if (subs.ContainsKey("carrlvl"))
		{
			key += "_" + subs["carrlvl"]._str;
		}
		return SystemManager.database.GetLanguagePark("carrname", key);
	}

	/// <summary>
	/// The chain systems of the bag that the role has reached (its level and rebirth tier).
	/// </summary>
	public static List<cfg_client_general_ChainSystem_item> GetChainSystemConf(RoleInfo role)
	{
		if (role == null)
		{
			return null;
		}
		List<cfg_client_general_ChainSystem_item> result = new List<cfg_client_general_ChainSystem_item>();
		List<cfg_client_general_ChainSystem_item> all = CfgDatabase.clientGeneralConfig.GetChainSystemConf();
		for (int i = 0; i < all.Count; i++)
		{
			if (LevelAndCarrlvlEnough((int)role.level, all[i].needlvl, role.carrlvl, all[i].needcarrlvl))
			{
				result.Add(all[i]);
			}
		}
		return result;
	}

	/// <summary>
	/// Reached by tier: a higher rebirth tier than needed is enough at any level; at the tier
	/// needed, the level must be reached too.
	/// </summary>
	public static bool LevelAndCarrlvlEnough(int level, int needLevel, int carrlvl, int needCarrlvl)
	{
		if (carrlvl != needCarrlvl)
		{
			return carrlvl > needCarrlvl;
		}
		return level >= needLevel;
	}

	/// <summary>
	/// Reached when both the level and the rebirth tier are.
	/// </summary>
	public static bool LevelAndCarrlvlEnough2(int level, int needLevel, int carrlvl, int needCarrlvl)
	{
		return level >= needLevel && carrlvl >= needCarrlvl;
	}

	/// <summary>
	/// The rank name of a military-merit level in a camp.
	/// </summary>
	public static string GetWuXunNameByLvl(int lvl, uint camp)
	{
		return SystemManager.database.GetLanguagePark("wuxunname", camp + "_" + lvl);
	}

	/// <summary>
	/// A skill's description at a level (the skill description of that skill and level), in the
	/// colour given (none keeps the text's own), after the skill's name and level when asked.
	/// </summary>
	public static string GetContentSkill(skillsInfo data, int lvl, string color = null, bool withName = false)
	{
		string desc = tansformTxt("skillDesc", data.skid + "_" + lvl);
		if (!string.IsNullOrEmpty(color))
		{
			desc = "[" + color + "]" + desc + "[-]";
		}
		if (withName)
		{
			desc = DebugTrace.Printf(SystemManager.database.GetLanguagePark("skill", "skill_lvl_name"), SystemManager.database.GetLanguagePark("skillName", data.skid.ToString()), lvl.ToString()) + "\n" + desc;
		}
		return desc;
	}

	/// <summary>
	/// A bless's description, as the states' descriptions are kept (bless_desc_ + its id).
	/// </summary>
	public static string GetBlessDesc(msg_state_par data)
	{
		return GetHtmlText("UITileBuff", "bless_desc_" + data.id);
	}
}
