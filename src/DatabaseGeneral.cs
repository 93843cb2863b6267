/*
 * Answers read-only lookups over one general game configuration tree, the cfg_general_root held in
 * data. Most getters find a row by dictionary key or by a linear scan for the first match, and
 * return null or 0 when nothing matches. The activity methods dispatch on a type string to one of
 * several activity tables, and HasActConfByTypeId gates GetActConfByTypeId, which gathers the
 * per-type parts into a DBActConf. The nobility skill methods share two per-carr row lists kept in
 * private fields: the cached forms fill a list once and the NoCache forms rebuild it, so the order
 * of calls decides which carr's rows the list holds. GetStrengthenConf turns banded forge level
 * rows into running attribute totals for one equipment position.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Collections.Generic;

/// <summary>
/// Besides the config tree, the only state kept is the two nobility skill lists. Every getter hands
/// out the config objects themselves, so a caller that changes a returned row changes it for all
/// later readers.
/// </summary>
[Serializable]
public class DatabaseGeneral:MonoBehaviour{

	/*
	 * 常规配置数值
	 */
	public cfg_general_root data = new cfg_general_root();

	/// <summary>
	/// Rows of nobility_skill for one carr, built by GetNobilitySkillListByCarr or its NoCache
	/// form. The list is not keyed by carr, so the cached readers go on using whichever carr filled
	/// it first until a NoCache call rebuilds it.
	/// </summary>
	private List<cfg_general_nobility_skill> _carrNobSkillList;

	/// <summary>
	/// Rows of nobility_break_skill for one carr, with the same one-carr rule as the list above.
	/// The cached readers test it only for null, so an empty list, once built, stays in place.
	/// </summary>
	private List<cfg_general_nobility_skill> _carrBrokenNobSkillList;

	/// <summary>
	/// The idx is a zero-based position in buy_lvlmis_reset_cnt; any position outside 0 to Count-1
	/// gives null rather than an exception.
	/// </summary>
	public cfg_general_buy_lvlmis_reset_cnt Get_buyLvlmis_reset_cnt(int idx)
	{
		if ( idx < 0 || idx >= data.buy_lvlmis_reset_cnt.Count)
		{
			return null;
		}
		return data.buy_lvlmis_reset_cnt[idx];
	}

	/// <summary>
	/// Gives the row count, which is the bound for idx in the method above.
	/// </summary>
	public int Get_buyLvlmis_reset_maxcnt()
	{
		return data.buy_lvlmis_reset_cnt.Count;
	}

	public cfg_general_rename_cost Get_rename_cost()
	{
		return data.rename_cost;
	}

	/// <summary>
	/// Looks up the vip row by level key; a level with no row gives null.
	/// </summary>
	public cfg_general_vip get_vip_info(int level)
	{
		cfg_general_vip info = null;
		if ( data.vip.TryGetValue(level, out info))
		{
			return info;
		}
		return null;
	}

	public cfg_general_pvip_lmawd_dict get_pvip_growawd()
	{
		return data.pvip_lmawd;
	}

	public Cross.Variant get_bluepvip_growawd()
	{
		Cross.Variant info = null;
		return info;
	}

	/// <summary>
	/// Looks up the lottery row by its lv key, null when absent.
	/// </summary>
	public cfg_general_lottery get_lottery(int lv)
	{
		cfg_general_lottery info = null;
		if (data.lottery.TryGetValue(lv, out info))
		{
			return info;
		}
		return null;
	}

	//游戏常规配置 获得字符串常量
	public string get_game_general_data(string name)
	{
		string value;
		if (data.game.TryGetValue(name, out value))
		{
			return value;
		}
		return string.Empty;
	}

	//游戏常规配置 获得int常量
	public int get_game_general_data_int(string name)
	{
		string raw = get_game_general_data(name);
		int val = 0;
		Int32.TryParse(raw, out val);
		return val;
	}

	//游戏常规配置 获得uint常量
	public uint get_game_general_data_uint(string name)
	{
		return (uint)get_game_general_data_int(name);
	}

	//游戏常规配置 获得float常量
	public float get_game_general_data_float(string name)
	{
		string raw = get_game_general_data(name);
		float val = 0.0f;
		float.TryParse(raw, out val);
		return val;
	}

	/// <summary>
	/// Looks up the auction row by tp, null when absent. TryGetValue leaves info null on a miss.
	/// </summary>
	public cfg_general_auc GetAucInfo(int tp)
	{
		cfg_general_auc info = null;
		data.auc.TryGetValue(tp, out info);
		return info;
	}

	public cfg_general_nobility_dict GetNobilityData()
	{
		return data.nobility;
	}

	/// <summary>
	/// Looks up the nobility row by level key, null when absent.
	/// </summary>
	public cfg_general_nobility GetNobByid(int lvl)
	{
		cfg_general_nobility info = null;
		data.nobility.TryGetValue(lvl, out info);
		return info;
	}

	public cfg_general_achive_dict GetAchiveData()
	{
		return data.achive;
	}

	public cfg_general_achive GetAchieve(int id)
	{
		cfg_general_achive info = null;
		data.achive.TryGetValue(id, out info);
		return info;
	}

	/// <summary>
	/// Only the "maxply" name is handled. Any other name, or a clan level with no row, gives 0.
	/// </summary>
	public uint get_clan_general_data(uint lvl, string name)	//帮会相关常规数据获取
	{
		cfg_general_clan info = null;
		if (!data.clan.TryGetValue((int)lvl, out info))
			return 0;

		if (name == "maxply")
		{
			return (uint)info.maxply;
		}
		return 0;
	}

	/// <summary>
	/// Same lookup as above, but hands back the whole clan row (null when absent) so callers can
	/// read any field.
	/// </summary>
	public cfg_general_clan get_clanlvl_data(uint lvl)
	{
		cfg_general_clan info = null;
		data.clan.TryGetValue((int)lvl, out info);
		return info ;
	}

	/// <summary>
	/// Looks up the class row by carr, null when absent.
	/// </summary>
	public cfg_general_carr GetCarrlvl(int carr)
	{
		cfg_general_carr info = null;
		data.carr.TryGetValue(carr, out info);
		return info;
	}

	/// <summary>
	/// Gives the "finmis" value needed at one class level, reaching the row through GetCarrlvl; a
	/// carr with no row gives 0.
	/// </summary>
	public uint GetCarrlvlNeedMis(uint carr, uint carrlvl)
	{
		cfg_general_carr carrInfo = GetCarrlvl((int)carr);
		if (carrInfo == null)
		{
			return 0;
		}
		// Returns 0 when carrlvl is not below the level count. Else it reads the level row at
		// carrlvl (0 is the first row, the one a role of class level 0 moves up to) and returns
		// its "finmis" requirement, or 0 when it has none.
		if(carrInfo.carrlvl.Count <= carrlvl)
		{
			return 0;
		}
		// Reads by position in ValueList, not by dictionary key, so the answer depends on the
		// order in which the level rows are stored.
		List<cfg_attchk_base> attchk = carrInfo.carrlvl.ValueList[(int)carrlvl].attchk;
		// The first attchk entry named "finmis" wins, and its equal field is the value returned.
		for (int j = 0; j < attchk.Count; j++)
		{
			cfg_attchk_base attbase = attchk[j];
			if (attbase.name == "finmis")
			{
				return (uint)attbase.equal;
			}
		}
		
		return 0;
	}

	public cfg_general_vip_dict GetVipData()
	{
		return data.vip;
	}

	/// <summary>
	/// The map id is cast to int for the key, so ids above int.MaxValue turn negative and find no
	/// row.
	/// </summary>
	public cfg_general_mapex getMapex(uint mpid)
	{
		cfg_general_mapex info = null;
		data.mapex.TryGetValue((int)mpid, out info);
		return info;
	}

	/// <summary>
	/// These four properties expose whole activity tables, the same ones the GetXxxConfByTypeId
	/// methods below search by id.
	/// </summary>
	public cfg_general_ybract_dict ybract { get { return data.ybract; } }
	public cfg_general_awdact_dict awdact { get { return data.awdact; } }
	public cfg_general_rankact_dict rankact { get { return data.rankact; } }
	public cfg_general_csract_dict csract { get { return data.csract; } }

	public cfg_general_ybract GetYbractConfByTypeId(int id)
	{
		cfg_general_ybract info = null;
		data.ybract.TryGetValue(id, out info);
		return info;
	}

	public cfg_general_awdact GetAwdactConfByTypeId(int id)
	{
		cfg_general_awdact info = null;
		data.awdact.TryGetValue(id, out info);
		return info;
	}

	public cfg_general_rankact GetRankactConfByTypeId(int id)
	{
		cfg_general_rankact info = null;
		data.rankact.TryGetValue(id, out info);
		return info;
	}

	public cfg_general_csract GetCsractConfByTypeId(int id)
	{
		cfg_general_csract info = null;
		data.csract.TryGetValue(id, out info);
		return info;
	}

	public cfg_general_festact GetFestactConfByTypeId(int id)
	{
		cfg_general_festact info = null;
		data.festact.TryGetValue(id, out info);
		return info;
	}

	public cfg_general_shoppingact GetShoppingactConfByTypeId(int id)
	{
		cfg_general_shoppingact info = null;
		data.shoppingact.TryGetValue(id, out info);
		return info;
	}


	

	/// <summary>
	/// Each known type string picks the table to search. "card_DAYGET" and "card_CUMGET" always
	/// answer false, and so does any unknown string, which means GetActConfByTypeId returns null
	/// for them.
	/// </summary>
	public bool HasActConfByTypeId(string type, int id)
	{
		if (type == "awdact")
		{
			return (GetAwdactConfByTypeId(id) != null);
		}
		else if (type == "rankact")
		{
			return (GetRankactConfByTypeId(id) != null);
		}
		else if (type == "ybract")
		{
			return (GetYbractConfByTypeId(id) != null);
		}
		else if (type == "csract")
		{
			return (GetCsractConfByTypeId(id) != null);
		}
		else if (type == "festact")
		{
			return (GetFestactConfByTypeId(id) != null);
		}
		else if (type == "card_DAYGET")
		{
			return false;	//贵族次卡每日奖励份数
		}
		else if (type == "card_CUMGET")
		{
			return false;	//贵族次卡成功领奖
		}
		else if (type == "shoppingact")
		{
			return (GetShoppingactConfByTypeId(id) != null);
		}
		else if (type == "world_army")
		{
			return (getWorldArmyConfById(id) != null);
		}

		return false;
	}

	/// <summary>
	/// Returns the time-check block of one activity. For "world_army" the row holds a list of them
	/// and only the first is returned, or null when the list is empty.
	/// </summary>
	public cfg_tmchk GetActTmchkConfByTypeId(string type, int id)
	{
		if (type == "awdact")
		{
			cfg_general_awdact awdact = GetAwdactConfByTypeId(id);
			if (awdact != null)
			{
				return awdact.tmchk;
			}
		}
		else if (type == "rankact")
		{
			cfg_general_rankact rankact = GetRankactConfByTypeId(id);
			if (rankact != null)
			{
				return rankact.tmchk;
			}
		}
		else if (type == "ybract")
		{
			cfg_general_ybract ybract = GetYbractConfByTypeId(id);
			if (ybract != null)
			{
				return ybract.tmchk;
			}
		}
		else if( type == "csract" ) {
			cfg_general_csract csract = GetCsractConfByTypeId(id);
			if (csract != null)
			{
				return csract.tmchk;
			}
		}
		else if (type == "festact")
		{
			cfg_general_festact festact = GetFestactConfByTypeId(id);
			if (festact != null)
			{
				return festact.tmchk;
			}
		}
		else if (type == "card_DAYGET")
		{
			return null;	//贵族次卡每日奖励份数
		}
		else if (type == "card_CUMGET")
		{
			return null;	//贵族次卡成功领奖
		}
		else if (type == "shoppingact")
		{
			cfg_general_shoppingact festact = GetShoppingactConfByTypeId(id);
			if (festact != null)
			{
				return festact.tmchk;
			}
		}
		else if (type == "world_army")
		{
			cfg_general_world_army festact = getWorldArmyConfById(id);
			if (festact != null)
			{
				// An empty tmchk list falls through to the null at the end.
				if (festact.tmchk.Count > 0)
				{
					return festact.tmchk[0];
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Only "awdact" rows carry fin_get_awd. Every other type, or a missing row, gives 0.
	/// </summary>
	public int GetActFinGetAwdConfByTypeId(string type, int id)
	{
		if (type == "awdact")
		{
			cfg_general_awdact awdact = GetAwdactConfByTypeId(id);
			if (awdact != null)
			{
				return awdact.fin_get_awd;
			}
		}

		return 0;
	}

	/// <summary>
	/// Only "awdact" rows carry this target table; other types give null.
	/// </summary>
	public cfg_general_awdact_target_dict GetActTargetConfByTypeId(string type, int id)
	{
		if (type == "awdact")
		{
			cfg_general_awdact awdact = GetAwdactConfByTypeId(id);
			if (awdact != null)
			{
				return awdact.target;
			}
		}

		return null;
	}

	/// <summary>
	/// Only "festact" rows carry this second target table, which is why it fills a separate target1
	/// field.
	/// </summary>
	public cfg_general_target_dict GetActTarget1ConfByTypeId(string type, int id)
	{
		if (type == "festact")
		{
			cfg_general_festact festact = GetFestactConfByTypeId(id);
			if (festact != null)
			{
				return festact.target;
			}
		}

		return null;
	}

	/// <summary>
	/// For "rankact" the awards come from a dictionary's ValueList, for "csract" and "ybract" they
	/// are plain lists. Any other type gives null.
	/// </summary>
	public List<cfg_general_finawds> GetActFinawdsConfByTypeId(string type, int id)
	{
		if (type == "rankact")
		{
			cfg_general_rankact rankact = GetRankactConfByTypeId(id);
			if (rankact != null)
			{
				return rankact.finawds.ValueList;
			}
		}
		else if (type == "csract")
		{
			cfg_general_csract csract = GetCsractConfByTypeId(id);
			if (csract != null)
			{
				return csract.finawds;
			}
		}
		else if (type == "ybract")
		{
			cfg_general_ybract ybract = GetYbractConfByTypeId(id);
			if (ybract != null)
			{
				return ybract.finawds;
			}
		}

		return null;
	}

	/// <summary>
	/// Only "rankact" and "ybract" carry encourage awards; other types give null.
	/// </summary>
	public List<cfg_general_encourage_awd> GetActEncourageawdsConfByTypeId(string type, int id)
	{
		if (type == "rankact")
		{
			cfg_general_rankact rankact = GetRankactConfByTypeId(id);
			if (rankact != null)
			{
				return rankact.encourage_awd;
			}
		}
		else if (type == "ybract")
		{
			cfg_general_ybract ybract = GetYbractConfByTypeId(id);
			if (ybract != null)
			{
				return ybract.encourage_awd;
			}
		}

		return null;
	}

	public List<cfg_general_signin_awd> GetSigninawd()
	{
		return data.signin_awd;
	}

	/// <summary>
	/// Gathers every per-type part of one activity into a new DBActConf. Parts a type has no field
	/// for stay null or 0; for example a "festact" gets tmchk and target1 and nothing else.
	/// </summary>
	public DBActConf GetActConfByTypeId(string type, int id)
	{
		// This check stops the getters below from being run for a type and id with no row. It also
		// turns the card types and unknown types into null.
		if (!HasActConfByTypeId(type, id))
		{
			return null;
		}

		DBActConf actConf = new DBActConf();
		actConf.tmchk = GetActTmchkConfByTypeId(type, id);
		actConf.fin_get_awd = GetActFinGetAwdConfByTypeId(type, id);
		actConf.target = GetActTargetConfByTypeId(type, id);
		actConf.target1 = GetActTarget1ConfByTypeId(type, id);
		actConf.finawds = GetActFinawdsConfByTypeId(type, id);
		actConf.encourage_awd = GetActEncourageawdsConfByTypeId(type, id);

		return actConf;
	}

	/// <summary>
	/// Scans the map_need_lvl rows for the first one whose mapid equals map_id and returns it
	/// converted to a Variant. A map with no row gets a Variant holding only lvl = 1.
	/// </summary>
	public Cross.Variant get_entermaplvl(uint map_id)
	{
		Cross.Variant defaultLvl = new Cross.Variant();
		defaultLvl["lvl"] = 1;

		if (data.map_need_lvl.Count > 0)
		{
			Dictionary<int, cfg_general_map_need_lvl>.Enumerator it = data.map_need_lvl.GetEnumerator();
			while (it.MoveNext())
			{
				cfg_general_map_need_lvl map_conf = it.Current.Value;
				if (map_conf.mapid == map_id)
				{
					defaultLvl = cfg_root_base.ObjToVariant(map_conf, string.Empty, false);
					return defaultLvl;
				}
			}
			it.Dispose();
		}
		return defaultLvl;
	}

	/// <summary>
	/// Linear scan of once_awd for the first row with this id, null when none matches.
	/// </summary>
	public cfg_general_once_awd GetOndeAwdInfoById(int id)
	{
		for (int i = 0; i < data.once_awd.Count; ++i)
		{
			cfg_general_once_awd cfg = data.once_awd[i];
			if (cfg.id == id)
			{
				return cfg;
			}
		}

		return null;
	}

	/// <summary>
	/// The index is a zero-based position in active_hole; anything out of range gives null.
	/// </summary>
	public cfg_general_active_hole getActiveHole(int index)
	{
		if (index < 0 || index >= data.active_hole.Count)
		{
			return null;
		}

		return data.active_hole[index];
	}

	public cfg_general_mount getMountCulSConf()
	{
		 return data.mount;
	}

	public cfg_si_dict GetCombptConf()
	{
		return data.combpt;
	}

	public cfg_general_room_dict GetRoomInfo()
	{
		return data.room;
	}

	public cfg_general_uplvlinvest GetUplvlInvest()
	{
		return data.uplvlinvest;
	}

	public List<cfg_general_arena_cwin_awd> GetArenaCwinAwd()
	{
		return data.arena_cwin_awd;
	}

	public cfg_general_arena_grade_awd_dict GetArenaGradeAwd()
	{
		return data.arena_grade_awd;
	}

	/// <summary>
	/// Gives the daily value only when it is positive; a missing row, zero or a negative value all
	/// give 0.
	/// </summary>
	public uint GetLevelShareRep(uint tp)
	{
		cfg_general_level_share info;
		if (!data.level_share.TryGetValue((int)tp, out info))
		{
			return 0;
		}

		if (info.dailyrep > 0)
		{
			return (uint)info.dailyrep;
		}

		return 0;
	}

	/// <summary>
	/// Same lookup as above, but returns the whole row, or null when absent.
	/// </summary>
	public cfg_general_level_share GetLevelShare(uint tp)
	{
		cfg_general_level_share info;
		if (data.level_share.TryGetValue((int)tp, out info))
		{
			return info;
		}

		return null;
	}

	public cfg_general_ofl_exp_dict GetOflExp()
	{
		return data.ofl_exp;
	}

	public cfg_general_education_dict GetAllEducationConf()
	{
		return data.education;
	}


	/// <summary>
	/// Looks up one education row by id (cast to int for the key), null when absent.
	/// </summary>
	public cfg_general_education GetEducationConfById(uint id)
	{
		cfg_general_education info = null;
		data.education.TryGetValue((int)id, out info);
		return info;
	}

	/// <summary>
	/// Looks up the pet breeder row by its level key, null when absent.
	/// </summary>
	public cfg_general_pet_breeder GetPet_breeder(int lvl)
	{
		cfg_general_pet_breeder info = null;
		data.pet_breeder.TryGetValue(lvl, out info);
		return info;
	}

	public List<cfg_general_pet_breeder> GetAllPetConf()
	{
		return data.pet_breeder.ValueList;
	}

	/// <summary>
	/// Looks up the mission target row by tarid, null when absent.
	/// </summary>
	public cfg_general_mission_tar GetMissTarInfoByMissid(int tarid)
	{
		cfg_general_mission_tar info = null;
		data.mission_tar.TryGetValue(tarid, out info);
		return info;
	}

	public cfg_general_cross_collision_dict GetCrossCollisionConf()
	{
		return data.cross_collision;
	}

	/// <summary>
	/// Linear scan of world_army for the first row with this id. HasActConfByTypeId and
	/// GetActTmchkConfByTypeId use it for the "world_army" type.
	/// </summary>
	public cfg_general_world_army getWorldArmyConfById(int id)
	{
		for (int i = 0; i < data.world_army.Count; ++i)
		{
			cfg_general_world_army cfg = data.world_army[i];
			if (cfg.id == id)
			{
				return cfg;
			}
		}

		return null;
	}

	/// <summary>
	/// Converts the shopping activity row to a Variant. A missing id gives null, not an empty
	/// Variant.
	/// </summary>
	public Cross.Variant GetShoppingActConf(uint id)
	{
		Cross.Variant retDct = new Cross.Variant();
		cfg_general_shoppingact shoppingActConf = null;
		if (!data.shoppingact.TryGetValue((int)id, out shoppingActConf))
		{
			return null;
		}
		retDct = cfg_root_base.ObjToVariant(shoppingActConf, string.Empty, false);

		List<cfg_general_item> item_list = shoppingActConf.item.ValueList;
		// The item table is rebuilt only when the first item's idx passes
		// cfg_root_base.ContainsValue; otherwise "item" keeps whatever the plain conversion
		// produced.
		if (item_list.Count > 0 && cfg_root_base.ContainsValue(item_list[0].idx))
		{
			int size = item_list.Count;
			Cross.Variant item_dct = new Cross.Variant();
			item_dct.setToIntkeyDct(size);
			// Visits idx 1 to size in turn and, for each, takes the first item carrying that idx,
			// so items go in by ascending idx. For example items with idx 2, 1, 3 and tpid 50, 40,
			// 60 go in as 40, 50, 60. An item whose idx falls outside 1 to size is left out.
			for (int idx = 1; idx <= size; idx++)
			{
				for (int i = 0; i < size; ++i)
				{
					if (idx == item_list[i].idx)
					{
						int key = item_list[i].tpid;
						// The new table is keyed by each item's tpid, so two items with the same
						// tpid leave only the later one.
						item_dct[key] = cfg_root_base.ObjToVariant(item_list[i], string.Empty, false);
						break;
					}
				}
			}
			retDct["item"] = item_dct;
		}

		return retDct;
	}

	/// <summary>
	/// The type string picks one of four price tables and cnt is the key inside it. An unknown type
	/// or a missing key gives null.
	/// </summary>
	public cfg_general_auc_add_price_value get_auc_add_price(string type, int cnt)
	{
		if (type == "slot")
		{
			if (data.auc_add_price.slot.ContainsKey(cnt))
			{
				return data.auc_add_price.slot[cnt];
			}
		}
		else if (type == "flvl")
		{
			if (data.auc_add_price.flvl.ContainsKey(cnt))
			{
				return data.auc_add_price.flvl[cnt];
			}
		}
		else if (type == "add_lvl")
		{
			if (data.auc_add_price.add_lvl.ContainsKey(cnt))
			{
				return data.auc_add_price.add_lvl[cnt];
			}
		}
		else if (type == "fh_lvl")
		{
			if (data.auc_add_price.fh_lvl.ContainsKey(cnt))
			{
				return data.auc_add_price.fh_lvl[cnt];
			}
		}

		return null;
	}

	public cfg_general_get_undo_exp get_undo_exp()
	{
		return data.get_undo_exp;
	}

	public cfg_general_richman Get_richman()
	{
		return data.richman;
	}

	public cfg_general_marryseek GetMarryseek()
	{
		return data.marryseek;
	}

	/// <summary>
	/// Returns the first att entry of the first needitm row whose id equals tpid. A matching row
	/// with an empty att list is passed over and the scan goes on.
	/// </summary>
	public cfg_general_att GetRingDataWithTpid(int tpid)
	{
		for (int i = 0; i < data.marryseek.needitm.Count; ++i)
		{
			cfg_general_needitm need = data.marryseek.needitm[i];
			if (need.id == tpid)
			{
				if (need.att.Count > 0)
				{
					return need.att[0];
				}
			}
		}

		return null;
	}

	public cfg_general_marrydlg_dict GetMarrydlg()
	{
		return data.marrydlg;
	}

	public List<cfg_general_marrylvl> GetMarrylvl()
	{
		return data.marrylvl.ValueList;
	}

	public cfg_general_sweetlvl_dict GetSweetlvl()
	{
		return data.sweetlvl;

	}

	public cfg_general_sweet_total_lvl_dict GetSweetTotallvl()
	{
		return data.sweet_total_lvl;
	}

	/// <summary>
	/// Always returns the first floweract row.
	/// </summary>
	public cfg_general_floweract GetFlowerAct()
	{
		return data.floweract[0];
	}

	/// <summary>
	/// Only the first level_sell_plan row is consulted, and only when its id and type equal the id
	/// and tp arguments (both 1 by default). ltpid must appear in that row's ltpid list.
	/// </summary>
	public uint get_plan_buy_cnt(uint ltpid, uint cnt, uint id = 1, uint tp = 1)
	{
		List<cfg_general_level_sell_plan> info = data.level_sell_plan.ValueList;

		if (info.Count> 0 && info[0].ltpid.Count > 0)
		{
			List<int> ltpid_arr = info[0].ltpid;
			bool in_plan = false;
			if (info[0].id == id && info[0].type == tp)
			{
				for (int j = 0; j < ltpid_arr.Count; j++)
				{
					if (ltpid == ltpid_arr[j])
						in_plan = true;
				}
			}

			if (in_plan)
			{
				// Returns costbndyb of the first plan entry whose buycnt equals cnt. For example
				// cnt 2 with entries for buycnt 1, 2 and 3 gives the second entry's cost. No match
				// gives 0.
				List<cfg_general_plan> plan_arr = info[0].plan;
				for (int i = 0; i < plan_arr.Count; i++)
				{
					if (cnt == plan_arr[i].buycnt)
					{
						return (uint)plan_arr[i].costbndyb;
					}
				}
			}

		}

		return 0;
	}

	/// <summary>
	/// Checks only whether ltpid is in the first plan row's ltpid list, without the id and type
	/// test that get_plan_buy_cnt applies.
	/// </summary>
	public bool ltpid_is_treasure(uint ltpid)
	{
		bool is_treasure = false;
		if (data.level_sell_plan.ValueList.Count > 0)
		{
			List<cfg_general_level_sell_plan> cfgs = data.level_sell_plan.ValueList;
			if (cfgs[0].ltpid.Count > 0)
			{
				List<int> ltpid_arr = cfgs[0].ltpid;
				for (int i = 0; i < ltpid_arr.Count; i++)
				{
					if ((int)ltpid == ltpid_arr[i])
						is_treasure = true;
				}
			}
		}
		return is_treasure;
	}

	public cfg_general_clan_pl_lvl GetCurClanDaySalary(uint clanlvl)
	{
		cfg_general_clan_pl_lvl info = null;
		data.clan_pl_lvl.TryGetValue((int)clanlvl, out info);
		return info;
	}

	/// <summary>
	/// Returns the first reward row whose inclusive minrank to maxrank range holds rank. For
	/// example rank 5 picks a row spanning 1 to 10 over any later row that also covers 5. No match
	/// gives null.
	/// </summary>
	public cfg_general_rnk_awd GetCurRank_awd(uint rank)
	{

		for(int i = 0; i < data.olarena_rankawd.rnk_awd.Count; i++)
		{
			cfg_general_rnk_awd cfg = data.olarena_rankawd.rnk_awd[i];
			if (rank >= cfg.minrank && rank <= cfg.maxrank)
			{
				return cfg;
			}
		}
		return null;
	}

	public cfg_general_olarena_rankawd GetCurRank_awd()
	{

		return data.olarena_rankawd;
	}

	/// <summary>
	/// Scans the values for a row whose id equals lvl instead of looking up by key, so the match is
	/// on the row's own id field.
	/// </summary>
	public cfg_general_chess_game GetChessGameConf(int lvl)
	{
		for (int i = 0; i < data.chess_game.ValueList.Count; i++)
		{
			cfg_general_chess_game cfg = data.chess_game.ValueList[i];
			if (cfg.id == lvl)
			{
				return cfg;
			}
		}
		return null;
	}

	/// <summary>
	/// Finds the month's row by mon, then the first award in it whose day equals day; a miss at
	/// either step gives null.
	/// </summary>
	public cfg_general_awd get_signin_everyday_awd(uint mon, uint day)
	{
		cfg_general_signin_awd_everyday signin_everyday_cfg = null;
		if (!data.signin_awd_everyday.TryGetValue((int)mon, out signin_everyday_cfg))
		{
			return null;
		}
		for (int i = 0; i < signin_everyday_cfg.awd.Count; i++)
		{
			cfg_general_awd awd = signin_everyday_cfg.awd[i];
			if (awd.day == day)
			{
				return awd;
			}
		}
		return null;
	}

	/// <summary>
	/// The shieldStr picks pro_shield or iron_shield, and line is used as a position in that
	/// shield's line table. Any other string gives null.
	/// </summary>
	public cfg_general_line get_pro_shield_line(int line, string shieldStr)
	{
		if (shieldStr == "pro_shield")
		{
		cfg_general_pro_shield pro_shield = data.pro_shield;
		if (pro_shield.line.Count > 0 && pro_shield.line.Count >= line)
		{
			return pro_shield.line[line];
		}
		}
		else if (shieldStr == "iron_shield")
		{
			cfg_general_iron_shield pro_shield = data.iron_shield;
			if (pro_shield.line.Count > 0 && pro_shield.line.Count >= line)
			{
				return pro_shield.line[line];
			}
		}
		return null;
	}

	/// <summary>
	/// Gets the shield line through get_pro_shield_line, then looks up line_lvl as a key in its lvl
	/// table. A missing line or level gives null.
	/// </summary>
	public cfg_general_lvl get_pro_shield_line_lvl(int line, int line_lvl, string sheildStr)
	{
		cfg_general_line line_cfg = get_pro_shield_line(line, sheildStr);
		if (line_cfg != null)
		{
			if (line_cfg.lvl.Count > 0 && line_cfg.lvl.ContainsKey(line_lvl))
			{
				return line_cfg.lvl[line_lvl];
			}
		}

		return null;
	}

	/// <summary>
	/// Only packs the two numbers into a new Variant under "line" and "line_lvl"; no config is
	/// read.
	/// </summary>
	public Cross.Variant get_pro_shield_line_lvl_id_data(int line, int line_lvl)
	{
		Cross.Variant all_data = new Cross.Variant();
		all_data["line"] = line;
		all_data["line_lvl"] = line_lvl;
		return all_data;
	}
	/// <summary>
	/// Gives the highest lvl field among the line's level rows, or 0 when the line is missing or
	/// has no rows.
	/// </summary>
	public int get_pro_shield_line_maxlvl(int line, string SheildStr)
	{
		int result = 0;
		var line_cfg = get_pro_shield_line(line, SheildStr);
		if (line_cfg != null)
		{
			if (line_cfg.lvl.Count > 0)
			{
				foreach (var item in line_cfg.lvl.ValueList)
				{
					if (item.lvl > result)
					{
						result = item.lvl;
					}
				}
			}

		}
		return result;
	}

	/// <summary>
	/// Reads the same wboss_dmg_sort table as GetKillmonawd below; the two differ only in the type
	/// of the key they take.
	/// </summary>
	public cfg_general_wboss_dmg_sort GetBossHurtRankAwd(int bossMid)
	{
		cfg_general_wboss_dmg_sort cfg;
		if (data.wboss_dmg_sort.TryGetValue(bossMid, out cfg))
			return cfg;
		else
			return null;
	}

	public List<cfg_general_w_hexp_rnk_awd> Get_w_hexp_rnk_awd()
	{
		return data.w_hexp_rnk_awd;
	}

	public cfg_general_wboss_dmg_sort GetKillmonawd(uint mid)
	{
		cfg_general_wboss_dmg_sort cfg;
		if (data.wboss_dmg_sort.TryGetValue((int)mid, out cfg))
			return cfg;
		else
			return null;
	}

	/// <summary>
	/// Reads only the first attchk entry of the first offline_robot_check row. When that entry is
	/// named "level" its min is returned; otherwise, or with no rows, the level is 45.
	/// </summary>
	public int GetOffLineOpenLevel()
	{
		if (data.offline_robot_check.Count > 0)
		{
			cfg_attchk_base check = data.offline_robot_check[0].attchk[0];
			if (check.name.Equals("level"))
			{
				return check.min;
			}
		}

		return 45; // 默认给个45级
	}

	public cfg_general_level_sell_plan_dict Get_level_sell_plan()
	{
		return data.level_sell_plan;
	}

	/// <summary>
	/// An empty list is returned as null, so callers test for null rather than for Count.
	/// </summary>
	public List<cfg_general_marry_tree> GetMarryTree()
	{
		if (data.marry_tree.Count > 0)
		{
			return data.marry_tree;
		}

		return null;
	}

	/// <summary>
	/// Copies the dayret entries into a new list, so adding or removing entries in the result
	/// leaves the config list as it was; the row objects are shared.
	/// </summary>
	public List<cfg_general_dayret> Get_weekinvest()
	{
		List<cfg_general_dayret> retlist = new List<cfg_general_dayret>();
		for (int i = 0; i < data.weekinvest.dayret.Count; i++)
		{
			retlist.Add(data.weekinvest.dayret[i]);
		}

		return retlist;
	}

	public cfg_general_line_ex_dict Get_WingData()
	{
		return data.wing.line_ex;
	}
	public cfg_general_line_ex_dict Get_MagicData()
	{
		return data.magic.line_ex;
	}
	public cfg_general_line_ex_dict Get_GuardData()
	{
		return data.guard.line_ex;
	}

    public cfg_general_new_flvl GetStrengthenConf()
	{
        return data.new_flvl;
	}

	/// <summary>
	/// Builds the forge display data for one equipment position at level lvl. att1 is the total
	/// flat bonus earned so far, att2 the total after one more level, att3 and att4 the same pair
	/// for the rate bonus, plus the gold, the [id, cnt] item pairs to pay and the carrlvl needed
	/// for the next level. A level above the common "forgelvl" value gives null.
	/// </summary>
	public Cross.Variant GetStrengthenConf(int pos, int lvl)
	{
        int maxForgeLevel = CfgDatabase.clientGeneralConfig.GetCommonConfInt("forgelvl");
        if (lvl > maxForgeLevel)
        {
            return null;
        }

		Cross.Variant retDct = null;
		List<cfg_general_itm> itmCfg = new List<cfg_general_itm>();
		// Every entry with a matching pos is tried in turn; the scan stops at the first one that
		// yields a result.
		foreach (KeyValuePair<int, cfg_general_new_flvl_conf> item in data.new_flvl.new_flvl_conf)
		{
			if (item.Value.pos == pos)
			{
				// 锻造属性1
				int att1 = 0;
				// 锻造属性2
				int att2 = 0;
				// 属性百分比
				float att3 = 0.0f;
				// 属性百分比
				float att3_add = 0.0f;
				// 角色等级限制
				int carrlvl = 0;

				// Level 0 uses the first level row alone: nothing has been earned yet, so att1 and
				// att3 stay 0, and att2 and att4 are that row's first-step values.
				if (lvl == 0)
				{
					cfg_general_lvl lvl_cfg = item.Value.lvl.ValueList[0];
					cfg_att_base.TypeValue tv = lvl_cfg.att[0].datas[0];
					att2 = tv.val;

					{
						float matk_rate_add = lvl_cfg.att[0].matk_rate_add;
						float mdef_add = lvl_cfg.att[0].mdef_add;
						float mmiss_rate_add = lvl_cfg.att[0].mmiss_rate_add;
						// The rate bonus is the first nonzero value among matk_rate_add, mdef_add
						// and mmiss_rate_add, taken in that order, or 0 when all three are 0.
						if (matk_rate_add != 0.0f)
						{
							att3_add = matk_rate_add;
						}
						else
						{
							if (mdef_add != 0.0f)
							{
								att3_add = mdef_add;
							}
							else
							{
								if (mmiss_rate_add != 0.0f)
								{
									att3_add = mmiss_rate_add;
								}
								else
								{
									att3_add = 0;
								}
							}
						}
					}


					// 消耗的材料列表
					Cross.Variant items = new Cross.Variant();
					for (int i = 0; i < lvl_cfg.cost.itm.data.Count; i++)
					{
						Cross.Variant costItem = new Cross.Variant();
						cfg_general_itm itmObj = lvl_cfg.cost.itm.data[i];

						costItem.pushBack(itmObj.id);
						costItem.pushBack(itmObj.cnt);

						items.pushBack(costItem);
					}

					if (lvl_cfg.attchk != null && lvl_cfg.attchk.Count > 0 && lvl_cfg.attchk[0].name == "carrlvl")
					{
						carrlvl = lvl_cfg.attchk[0].equal;
					}

					retDct = APP.createGroup(new object[] { "att1", att1,
											   "att2", att2,
											   "att3", att3,
											   "att4", att3_add,
											   "gold", lvl_cfg.cost.gold,
											   "itms", items,
											   "attchk", carrlvl
											   });
					break;
				}



				// The common "forgeminlvl" list names the keys of the level band rows, each
				// covering min to max levels. Bands listed after the one holding lvl+1 are not
				// added, so the list has to run from low to high for att1 to count every lower
				// band.
				List<int> minLvlList = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("forgeminlvl");

				for (int i = 0; i < minLvlList.Count; i++)
				{
					cfg_general_lvl lvl_cfg = null;
					if (item.Value.lvl.TryGetValue(minLvlList[i], out lvl_cfg))
					{
						int att = lvl_cfg.att[0].datas[0].val;
						float att_rate = 0.0f;

						float matk_rate_add = lvl_cfg.att[0].matk_rate_add;
						float mdef_add = lvl_cfg.att[0].mdef_add;
						float mmiss_rate_add = lvl_cfg.att[0].mmiss_rate_add;
						if (matk_rate_add != 0.0f)
						{
							att_rate = matk_rate_add;
						}
						else
						{
							if (mdef_add != 0.0f)
							{
								att_rate = mdef_add;
							}
							else
							{
								if (mmiss_rate_add != 0.0f)
								{
									att_rate = mmiss_rate_add;
								}
								else
								{
									att_rate = 0;
								}
							}
						}

						// A band ending below the next level is counted in full. For example, with
						// bands 1 to 10 at 5 per level and 11 to 20 at 8, lvl 12 adds 10 × 5 = 50
						// here.
						if (lvl + 1 > lvl_cfg.max)//要合并到下一个级别的了
						{
							att1 = att1 + (lvl_cfg.max - lvl_cfg.min + 1) * att;
							att3 = att3 + ((lvl_cfg.max - lvl_cfg.min + 1) * att_rate);
						}
						else if (lvl + 1 >= lvl_cfg.min && lvl + 1 <= lvl_cfg.max)
						{
							// 消耗的材料列表
							Cross.Variant items = new Cross.Variant();
							for (int j = 0; j < lvl_cfg.cost.itm.data.Count; j++)
							{
								Cross.Variant costItem = new Cross.Variant();
								cfg_general_itm itmObj = lvl_cfg.cost.itm.data[j];

								costItem.pushBack(itmObj.id);
								costItem.pushBack(itmObj.cnt);

								items.pushBack(costItem);
							}

							att1 = att1 + ((lvl - lvl_cfg.min + 1) * att);
							att3 = att3 + ((lvl - lvl_cfg.min + 1) * att_rate);

							if (lvl_cfg.attchk != null && lvl_cfg.attchk.Count > 0 && lvl_cfg.attchk[0].name == "carrlvl")
							{
								carrlvl = lvl_cfg.attchk[0].equal;
							}

							att2 = att1 + att;
							att3_add = att3 + att_rate;
							if (lvl != 500)
							{

								retDct = APP.createGroup(new object[] { "att1", att1,
														   "att2", att2,
														   "att3", att3,
														   "att4", att3_add,
														   "gold", lvl_cfg.cost.gold,
														   "itms", items,
														   "attchk", carrlvl
														   });

							}
							else
							{

								retDct = APP.createGroup(new object[] { "att1", att1,
														   "att2", att2,
														   "att3", att3,
														   "att4", att3_add,
														   "gold", lvl_cfg.cost.gold,
														   "itms", items,
														   "attchk", carrlvl
														   });
							}

							// Only the band holding lvl+1 ends the loop. When no band holds it,
							// retDct stays null and the scan moves on to the next entry.
							break;
						}

					}



				}

			}

			if (retDct != null)
			{
				break;
			}
		}
		return retDct;

	}

	/// <summary>
	/// Returns the avatarid of the first nobility skill row whose rage_buff_id equals buffid, or 0.
	/// </summary>
	public uint GetNobilitySkillAvatarByBuffid(uint buffid)
	{
		cfg_general_nobility_skill_dict cfgDict = GetNobilitySkill();
		if (cfgDict != null)
		{
			int cnt = cfgDict.Count;
			for (int i = 0; i < cnt; i++)
			{
				if (cfgDict.ValueList[i].rage_buff_id == buffid)
				{
					return (uint)cfgDict.ValueList[i].avatarid;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Returns the rage skill of the row that matches both carr and noblvl. When no row matches,
	/// the value returned is carr itself, not 0.
	/// </summary>
	public uint GetNobilityRageByPinfo(uint noblvl, uint carr)
	{

		// Fills the shared list only when it is null or empty. A list already built for another
		// carr is kept and then searched with this carr.
		if (_carrNobSkillList == null || _carrNobSkillList.Count == 0)
			GetNobilitySkillListByCarr(carr);

		if (_carrNobSkillList == null || _carrNobSkillList.Count == 0)
			return 0;

		for (int i = 0; i < _carrNobSkillList.Count; i++)
		{
			if (_carrNobSkillList[i].carr == carr && _carrNobSkillList[i].noblvl == noblvl)
			{
				return (uint)_carrNobSkillList[i].rage_skill_id;
			}
		}
		return carr;

	}


	/// <summary>
	/// Rounds lvl down to the first level of its five-level group and returns the first skill_id of
	/// the row for that carr and group level. For example lvl 7 gives ceil(1.4) = 2, then (2 − 1) ×
	/// 5 + 1 = 6, and lvl 5 gives 1. No match gives 0.
	/// </summary>
	public int GetNobilitySkill(uint carr, uint lvl)
	{
		cfg_general_nobility_skill_dict cfgDict = GetNobilitySkill();

		if (cfgDict != null)
		{
			int mod = (int)Math.Ceiling((lvl / 5d));
			mod = (mod - 1) * 5 + 1;
			int cnt = cfgDict.Count;
			for (int i = 0; i < cnt; i++)
			{
				if (cfgDict.ValueList[i].carr == carr && mod == cfgDict.ValueList[i].noblvl)
				{
					return cfgDict.ValueList[i].skill_id[0];
				}
			}
		}

		return 0;
	}

	public cfg_general_nobility_skill_dict GetNobilitySkill()
	{
		return data.nobility_skill;
	}

	/// <summary>
	/// Builds the shared list from nobility_skill only when it is null or empty, keeping rows whose
	/// carr matches. A null table leaves the list as it was.
	/// </summary>
	public List<cfg_general_nobility_skill> GetNobilitySkillListByCarr(uint carr)
	{
		if (_carrNobSkillList == null || _carrNobSkillList.Count == 0)
		{
			cfg_general_nobility_skill_dict cfgDict = GetNobilitySkill();

			if (cfgDict != null)
			{
				_carrNobSkillList = new List<cfg_general_nobility_skill>();
				int cnt = cfgDict.Count;
				for (int i = 0; i < cnt; i++)
				{
					if (cfgDict.ValueList[i].carr == carr)
					{
						_carrNobSkillList.Add(cfgDict.ValueList[i]);
					}
				}
			}
		}
		return _carrNobSkillList;
	}

	/// <summary>
	/// Always rebuilds the shared list for this carr, replacing what the cached form stored, unless
	/// the table is null.
	/// </summary>
	public List<cfg_general_nobility_skill> GetNobilitySkillListByCarrNoCache(uint carr)
	{
		cfg_general_nobility_skill_dict cfgDict = GetNobilitySkill();

		if (cfgDict != null)
		{
			_carrNobSkillList = new List<cfg_general_nobility_skill>();
			int cnt = cfgDict.Count;
			for (int i = 0; i < cnt; i++)
			{
				if (cfgDict.ValueList[i].carr == carr)
				{
					_carrNobSkillList.Add(cfgDict.ValueList[i]);
				}
			}
		}
		return _carrNobSkillList;
	}

	/// <summary>
	/// Lists the skills of the sublvl-sized group that holds noblvl, each marked learn = 1 when its
	/// row's level is at or below noblvl. For example noblvl 7 with sublvl 5 gives start (6 / 5) ×
	/// 5 + 1 = 6 and end (1 + 1) × 5 = 10, so rows 6 to 10 are listed.
	/// </summary>
	public Cross.Variant GetNobilitySkillListByPanel(uint noblvl, uint carr, uint sublvl = 5)
	{
		Cross.Variant listSkillNob = new Cross.Variant();
		if (_carrNobSkillList == null || _carrNobSkillList.Count == 0)
			GetNobilitySkillListByCarrNoCache(carr);

		if (_carrNobSkillList == null || _carrNobSkillList.Count == 0)
			return null;


		// Clamps noblvl to the row count, which treats the number of rows as the top nobility
		// level.
		if (noblvl > _carrNobSkillList.Count)
			noblvl = (uint)_carrNobSkillList.Count;
		uint startindex = ((noblvl - 1) / sublvl) * sublvl + 1;
		uint endindex = (((noblvl - 1) / sublvl) + 1) * sublvl;

		for (int i = 0; i < _carrNobSkillList.Count; i++)
		{
			if (_carrNobSkillList[i].noblvl <= endindex && _carrNobSkillList[i].noblvl >= startindex)
			{
				uint skillId = 0;
				if (_carrNobSkillList[i].skill_id != null)
				{
					skillId = (uint)_carrNobSkillList[i].skill_id[0];
				}
				else
				{
					skillId = 0;
				}
				uint isStudy = 0;
				if (_carrNobSkillList[i].noblvl <= noblvl)
				{
					isStudy = 1;
				}

				// The "noblvl" entry of every group carries the noblvl passed in (after clamping),
				// not the row's own level.
				Cross.Variant skillData = APP.createGroup(new object[] { "learn", isStudy, "skill_id", skillId, "noblvl", noblvl });
				listSkillNob.pushBack(skillData);
			}
		}

		return listSkillNob;
	}

	/////////////////////////
	// 破阶副本贵族系统
	/////////////////////////

	// 破阶贵族信息，四个技能从一级开放
	public Cross.Variant Get_BrokenNob_info(uint nobbreaklvl, uint carr, bool onlyRead)
	{
		Cross.Variant listSkillNob = new Cross.Variant();
		if (null == _carrBrokenNobSkillList)
			GetBrokenNobilitySkillListByCarr(carr);

		if (null == _carrBrokenNobSkillList)
			return null;

		for (int i = 0; i < _carrBrokenNobSkillList.Count; i++)
		{
			if (_carrBrokenNobSkillList[i].nobbreaklvl == nobbreaklvl)
			{
				uint[] skillidArr = new uint[4];
				// The four ids come from skill_id positions 0, 3, 4 and 5. A row with fewer than
				// six ids yields four zero ids.
				if (_carrBrokenNobSkillList[i].skill_id != null && _carrBrokenNobSkillList[i].skill_id.Count >= 6)
				{
					skillidArr[0] = (uint)_carrBrokenNobSkillList[i].skill_id[0];
					skillidArr[1] = (uint)_carrBrokenNobSkillList[i].skill_id[3];
					skillidArr[2] = (uint)_carrBrokenNobSkillList[i].skill_id[4];
					skillidArr[3] = (uint)_carrBrokenNobSkillList[i].skill_id[5];
				}

				for (int j = 0; j < skillidArr.Length; j++)
				{
					uint skillId = skillidArr[j];

					uint isStudy = 0;
					// The row already equals nobbreaklvl here, so the level test always passes and
					// only onlyRead decides the flag.
					if (_carrBrokenNobSkillList[i].nobbreaklvl <= nobbreaklvl && (false == onlyRead))
					{
						isStudy = 1;
					}

					Cross.Variant skillData = APP.createGroup(new object[] { "learn", isStudy, "skill_id", skillId, "noblvl", nobbreaklvl });
					listSkillNob.pushBack(skillData);
				}
			}
		}

		return listSkillNob;
	}
	/// <summary>
	/// Builds the shared break list from nobility_break_skill for this carr only while it is null;
	/// an empty result stays cached.
	/// </summary>
	public List<cfg_general_nobility_skill> GetBrokenNobilitySkillListByCarr(uint carr)
	{
		if (null == _carrBrokenNobSkillList)
		{
			cfg_general_nobility_skill_dict cfgDict = GetBrokenNobilitySkill();

			if (null != cfgDict)
			{
				_carrBrokenNobSkillList = new List<cfg_general_nobility_skill>();
				int cnt = cfgDict.Count;
				for (int i = 0; i < cnt; i++)
				{
					if (cfgDict.ValueList[i].carr == carr)
					{
						_carrBrokenNobSkillList.Add(cfgDict.ValueList[i]);
					}
				}
			}
		}
		return _carrBrokenNobSkillList;
	}

	/// <summary>
	/// Always rebuilds the shared break list for this carr, unless the table is null.
	/// </summary>
	public List<cfg_general_nobility_skill> GetBrokenNobilitySkillListByCarrNoCache(uint carr)
	{
		cfg_general_nobility_skill_dict cfgDict = GetBrokenNobilitySkill();

		if (null != cfgDict)
		{
			_carrBrokenNobSkillList = new List<cfg_general_nobility_skill>();
			int cnt = cfgDict.Count;
			for (int i = 0; i < cnt; i++)
			{
				if (cfgDict.ValueList[i].carr == carr)
				{
					_carrBrokenNobSkillList.Add(cfgDict.ValueList[i]);
				}
			}
		}
		return _carrBrokenNobSkillList;
	}

	// 破阶副本放大技能: 1 2 3
	public uint GetBreakNobilityRageByPinfo(uint nobbreaklvl, uint carr)
	{
		if (null == _carrBrokenNobSkillList)
			GetBrokenNobilitySkillListByCarr(carr);

		if (null == _carrBrokenNobSkillList)
			return 0;

		for (int i = 0; i < _carrBrokenNobSkillList.Count; i++)
		{
			if (_carrBrokenNobSkillList[i].carr == carr && _carrBrokenNobSkillList[i].nobbreaklvl == nobbreaklvl)
			{
				return (uint)_carrBrokenNobSkillList[i].rage_skill_id;
			}
		}

		return carr;
	}

	// 破阶副本放大技能: 直接读配置
	public uint GetBreakNobilityRageByPinfoNoCache(uint nobbreaklvl, uint carr)
	{
		GetBrokenNobilitySkillListByCarrNoCache(carr);
		if (null == _carrBrokenNobSkillList)
			return 0;

		for (int i = 0; i < _carrBrokenNobSkillList.Count; i++)
		{
			if (_carrBrokenNobSkillList[i].carr == carr && _carrBrokenNobSkillList[i].nobbreaklvl == nobbreaklvl)
			{
				return (uint)_carrBrokenNobSkillList[i].rage_skill_id;
			}
		}

		return carr;
	}

	/// <summary>
	/// Returns the avatarid of the first break skill row whose rage_buff_id equals buffid, or 0.
	/// </summary>
	public uint GetBreakNobilitySkillAvatarByBuffid(uint buffid)
	{
		cfg_general_nobility_skill_dict cfgDict = GetBrokenNobilitySkill();
		if (cfgDict != null)
		{
			int cnt = cfgDict.Count;
			for (int i = 0; i < cnt; i++)
			{
				if (cfgDict.ValueList[i].rage_buff_id == buffid)
				{
					return (uint)cfgDict.ValueList[i].avatarid;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Returns the first skill_id of the break row matching carr and grade exactly, or 0.
	/// </summary>
	public int GetBreakNobilitySkill(uint carr, uint grade)
	{
		cfg_general_nobility_skill_dict cfgDict = GetBrokenNobilitySkill();

		if (cfgDict != null)
		{
			int cnt = cfgDict.Count;
			for (int i = 0; i < cnt; i++)
			{
				if (cfgDict.ValueList[i].carr == carr && cfgDict.ValueList[i].nobbreaklvl == grade)
				{
					return cfgDict.ValueList[i].skill_id[0];
				}
			}
		}

		return 0;
	}

	public cfg_general_nobility_skill_dict GetBrokenNobilitySkill()
	{
		return data.nobility_break_skill;
	}

	public cfg_general_nobility_break_dict GetBrokenNobilityBreak()
	{
		return data.nobility_break;
	}

	/// <summary>
	/// Maps each row at or below noblvl to slot noblvl % sublvl, and later rows overwrite earlier
	/// ones in the same slot. With sublvl 5, levels 3 and 8 both fill slot 3, and levels 5 and 10
	/// fill slot 0, so each slot ends with the last qualifying row in list order.
	/// </summary>
	public Dictionary<uint, uint> GetNobilitySkillList(uint noblvl, uint carr, uint sublvl = 5)
	{
		Dictionary<uint, uint> listSkillNob = new Dictionary<uint, uint>();
		if (_carrNobSkillList == null || _carrNobSkillList.Count == 0)
			GetNobilitySkillListByCarr(carr);

		if (_carrNobSkillList == null || _carrNobSkillList.Count == 0)
			return listSkillNob;

		for (int i = 0; i < _carrNobSkillList.Count; i++)
		{
			if (_carrNobSkillList[i].noblvl <= noblvl)
			{
				uint index = (uint)_carrNobSkillList[i].noblvl % sublvl;
				if (_carrNobSkillList[i].skill_id != null)
				{
					listSkillNob[index] = (uint)_carrNobSkillList[i].skill_id[0];
				}
				else
				{
					listSkillNob[index] = 0;
				}

			}
		}

		return listSkillNob;
	}

	/// <summary>
	/// Every row at or below noblvl overwrites slots 0 to 3 with its skill_id positions 0, 3, 4 and
	/// 5, so the last qualifying row in list order wins. Each such row needs at least six skill
	/// ids.
	/// </summary>
	public Dictionary<uint, uint> GetBreakNobilitySkillList(uint noblvl, uint carr, uint sublvl = 5)
	{
		Dictionary<uint, uint> listSkillNob = new Dictionary<uint, uint>();
		if (null == _carrBrokenNobSkillList)
			GetBrokenNobilitySkillListByCarr(carr);

		if (null == _carrBrokenNobSkillList)
			return listSkillNob;


		{

			for (int i = 0; i < _carrBrokenNobSkillList.Count; i++)
			{
				if( _carrBrokenNobSkillList[i].nobbreaklvl <= noblvl)
				{
					listSkillNob[0] = (uint)_carrBrokenNobSkillList[i].skill_id[0];
					listSkillNob[1] = (uint)_carrBrokenNobSkillList[i].skill_id[3];
					listSkillNob[2] = (uint)_carrBrokenNobSkillList[i].skill_id[4];
					listSkillNob[3] = (uint)_carrBrokenNobSkillList[i].skill_id[5];
				}

			}
		}

		return listSkillNob;
	}

	/// <summary>
	/// Searches only the first dmispt_itm row for the first entry whose itmid equals itemid.
	/// List.Find gives null when none matches.
	/// </summary>
	public cfg_general_dmispt_itm_conf GetActiveShopConf(int itemid)
	{
		if (data.dmispt_itm == null || data.dmispt_itm.Count == 0)
		{
			return null;
		}
		cfg_general_dmispt_itm_conf cfg = data.dmispt_itm[0].dmispt_itm_conf.Find(delegate(cfg_general_dmispt_itm_conf obj) {
			return obj.itmid == itemid;
		});
		return cfg;
	}

	/// <summary>
	/// 获取首冲礼包的显示数据
	/// </summary>
	/// <param name="yb">充值档位</param>
	public cfg_general_yb_give_yb GetFirstRechargeInfo(int yb)
	{
		for (int i = 0; i < data.yb_give_yb.ValueList.Count; i++)
		{
			if (data.yb_give_yb.ValueList[i].yb == yb)
				return data.yb_give_yb.ValueList[i];
		}

		return null;
	}

	/// <summary>
	/// Linear scan for the first row whose itemid matches, null when none does.
	/// </summary>
	public cfg_general_yb_change_item GetGiftPackageLimitConf(int itemid)
	{
		for (int i = 0; i < data.yb_change_item.ValueList.Count; i++)
		{
			if (data.yb_change_item.ValueList[i].itemid == itemid)
				return data.yb_change_item.ValueList[i];
		}

		return null;
	}

}
