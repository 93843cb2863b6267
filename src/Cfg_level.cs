/*
 * Declares the serializable level configuration tree. A root holds int-keyed dictionaries for
 * arenas, level missions, difficulty links, levels and clan territories, plus a list of arena
 * extensions. Nested records cover maps, spawn areas, paths, rewards, purchase states and leave
 * actions. Constructors give collection, nested-record and string fields empty instances, so new
 * objects can be walked without null checks. After loading, DeserializeAll runs on the root: it
 * calls OnAfterDeserialize on each dictionary it reaches, handling nested tables through their
 * parents' value lists before the parent itself, and then runs the public pass.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Derives from cfg_root_base and creates its six tables empty; deserialization fills them, after
/// which DeserializeAll is the step that runs OnAfterDeserialize across the tree.
/// </summary>
[Serializable]
public class cfg_level_root : cfg_root_base
{
	public cfg_level_arena_dict arena;
	public cfg_level_lvlmis_dict lvlmis;
	public cfg_level_slvl_diff_dict slvl_diff;
	public cfg_level_lvl_dict lvl;
	public cfg_level_clan_territory_dict clan_territory;
	public List<cfg_level_arenaex> arenaex;
	public cfg_level_root()
	{
		arena = new cfg_level_arena_dict();
		lvlmis = new cfg_level_lvlmis_dict();
		slvl_diff = new cfg_level_slvl_diff_dict();
		lvl = new cfg_level_lvl_dict();
		clan_territory = new cfg_level_clan_territory_dict();
		arenaex = new List<cfg_level_arenaex>();
	}
	/// <summary>
	/// Runs the dictionary pass before DeserializeAllPublic, so anything done in the public pass
	/// sees tables that have already had OnAfterDeserialize called.
	/// </summary>
	public void DeserializeAll()
	{
		DeserializeAllDict();
		DeserializeAllPublic();
	}
	/// <summary>
	/// Arena, lvlmis and slvl_diff entries declare no dictionary fields, so those tables are
	/// handled with one call each. Levels and clan territories do own nested tables, so their
	/// entries are walked through ValueList first and the owning table's OnAfterDeserialize comes
	/// last.
	/// </summary>
	public void DeserializeAllDict()
	{
		arena.OnAfterDeserialize();
		lvlmis.OnAfterDeserialize();
		slvl_diff.OnAfterDeserialize();
		// Example: a level with one buy state whose level table has three rows gets diff_lvl
		// handled, then that buy state's level table, then buy_state, then its pvp side tables;
		// lvl itself runs only after every level has gone through this loop.
		foreach(cfg_level_lvl lvl_inst in lvl.ValueList)
		{
			lvl_inst.diff_lvl.OnAfterDeserialize();
			// Each buy state's inner level table is handled before the buy_state table that holds
			// these entries.
			foreach(cfg_level_buy_state buy_state_inst in lvl_inst.buy_state.ValueList)
			{
				buy_state_inst.level.OnAfterDeserialize();
			}
			lvl_inst.buy_state.OnAfterDeserialize();
			// pvp is a plain list and needs no call of its own. Each pvp entry still carries side
			// tables in its cltwar, death_match and clcqwar sub-lists and on itself, and each of
			// these is handled here.
			foreach(cfg_level_pvp pvp_inst in lvl_inst.pvp)
			{
				foreach(cfg_level_cltwar cltwar_inst in pvp_inst.cltwar)
				{
					cltwar_inst.ptmon.OnAfterDeserialize();
					cltwar_inst.side.OnAfterDeserialize();
				}
				foreach(cfg_level_death_match death_match_inst in pvp_inst.death_match)
				{
					death_match_inst.side.OnAfterDeserialize();
				}
				pvp_inst.side.OnAfterDeserialize();
				foreach(cfg_level_clcqwar clcqwar_inst in pvp_inst.clcqwar)
				{
					clcqwar_inst.side.OnAfterDeserialize();
				}
			}
		}
		// Placed after the loop so the outer level table runs once, after all nested tables of all
		// its entries.
		lvl.OnAfterDeserialize();
		foreach(cfg_level_clan_territory clan_territory_inst in clan_territory.ValueList)
		{
			// Under each territory, only the win_awd table reached through warlvl is handled
			// before the territory table.
			clan_territory_inst.warlvl.win_awd.OnAfterDeserialize();
		}
		clan_territory.OnAfterDeserialize();
	}
	/// <summary>
	/// Second step of DeserializeAll, called after the dictionary pass; its body has no statements,
	/// so calling it has no effect.
	/// </summary>
	public void DeserializeAllPublic()
	{
	}
};
/// <summary>
/// Keyed by int; cfg_level_arena also stores its own id field, and nothing in this code keeps that
/// field equal to the dictionary key.
/// </summary>
[Serializable]
public class cfg_level_arena_dict : SerializableDictionary<int, cfg_level_arena>
{
}
[Serializable]
public class cfg_level_arena
{
	public List<cfg_attchk_base> attchk;
	public int id;
	public List<cfg_level_match> match;
	public int battle_lvl;
	public List<cfg_level_arenalvl> lvl;
	public string name;
	public List<cfg_level_chlvl> chlvl;
	public int init_pt;
	public List<cfg_tmchk> tmchk;
	public cfg_level_arena()
	{
		attchk = new List<cfg_attchk_base>();
		match = new List<cfg_level_match>();
		lvl = new List<cfg_level_arenalvl>();
		name = String.Empty;
		chlvl = new List<cfg_level_chlvl>();
		tmchk = new List<cfg_tmchk>();
	}
};
[Serializable]
public class cfg_level_match
{
	public int diffpt;
	public int min_wait_ply;
	public int difflvl;
	public int intervallvl;
	public int plycnt;
	public int intervaltm;
	public int maxply;
	public int waittm;
};
[Serializable]
public class cfg_level_arenalvl
{
	public int tpid;
};
[Serializable]
public class cfg_level_chlvl
{
	public int tpid;
	public List<cfg_level_achive> achive;
	public int crtholdtm;
	public List<cfg_level_awd> awd;
	public int plycnt;
	public List<cfg_tmchk> tmchk;
	public cfg_level_chlvl()
	{
		achive = new List<cfg_level_achive>();
		awd = new List<cfg_level_awd>();
		tmchk = new List<cfg_tmchk>();
	}
};
[Serializable]
public class cfg_level_achive
{
	public int tm;
	public int id;
	public int boardcast;
	public int clanc;
};
/// <summary>
/// Reward bundle also used as cfg_level_win_awd.awd; when built, it holds empty equipment, item and
/// achievement lists and zero gold.
/// </summary>
[Serializable]
public class cfg_level_awd
{
	public List<cfg_level_eqp> eqp;
	public List<cfg_level_itm> itm;
	public List<cfg_level_achive> achive;
	public int gld;
	public cfg_level_awd()
	{
		eqp = new List<cfg_level_eqp>();
		itm = new List<cfg_level_itm>();
		achive = new List<cfg_level_achive>();
	}
};
[Serializable]
public class cfg_level_eqp
{
	public int bnd;
	public int id;
	public int flvl;
	public int expire;
};
[Serializable]
public class cfg_level_lvlmis_dict : SerializableDictionary<int, cfg_level_lvlmis>
{
}
[Serializable]
public class cfg_level_lvlmis
{
	public int idx;
	public int lvlmis_diff;
	public int ractpt;
	public int tpid;
	public int prelvlmis;
	public int line;
	public int bcast;
	public int lvlmis_boss;
	public int chapter;
};
[Serializable]
public class cfg_level_slvl_diff_dict : SerializableDictionary<int, cfg_level_slvl_diff>
{
}
[Serializable]
public class cfg_level_slvl_diff
{
	public int ltpid;
	public int id;
};
[Serializable]
public class cfg_level_lvl_dict : SerializableDictionary<int, cfg_level_lvl>
{
}
/// <summary>
/// Per-level record of many scalar settings, all zero unless data sets them, with worldlvl the
/// exception; its diff_lvl and buy_state tables are among those DeserializeAllDict handles.
/// </summary>
[Serializable]
public class cfg_level_lvl
{
	public int lptp;
	public int maxply;
	/// <summary>
	/// The team room (the general table's room) the level is played in; 0 for none.
	/// </summary>
	public int room;
	public int gld;
	public int hexp;
	public int premis;
	public int cltwarid;
	public int tpid;
	public int clangld;
	public cfg_level_diff_lvl_dict diff_lvl;
	public int yb;
	public List<cfg_level_lvlmap> map;
	public int act_v;
	public int trig_finchk;
	public cfg_level_buy_state_dict buy_state;
	public int upscore;
	public int lmtp;
	public int dalyrep;
	public int batpt;
	public List<cfg_level_leave_lvl> leave_lvl;
	public int rep;
	public int npcentry;
	public int tm;
	public int clan_call;
	public int rmv_leave_ply;
	public int lctp;
	public List<cfg_level_pvp> pvp;
	public List<cfg_level_canbuy_enter_lvl_conf> canbuy_enter_lvl_conf;
	public int arenaid;
	public string rect;
	public string name;
	public int die_out;
	public cfg_level_fin_awd fin_awd;
	public int charena;
	public int immrespawn;
	public int cltid;
	public int rank;
	public List<cfg_level_bcast_respawn> bcast_respawn;
	public List<cfg_level_bcast_kill> bcast_kill;
	public List<cfg_tmchk> tmchk;
	public int carr_chief;
	public int carrchief;
	public List<cfg_level_enter_lvl> enter_lvl;
	public int slvl_diff;
	public int gpmap_maxply;
	public int bstp;
	public List<cfg_level_respawn_state> respawn_state;
	public int kp_awd;
	public int enter_tmchk;
	public int worldlvl;
	public List<cfg_level_mod_level> mod_level;
	public int resettime;
	public int kp_pt;
	public int collect_cnt;
	public int shield_hp_item;
	public int wipeneedlvl;
	public int minply;
	public List<cfg_level_cost_ch> cost_ch;
	public List<cfg_attchk_base> attchk;
	public int selfbossid;
	public int rnk_board_cnt;
	public int rnk_awd_type;
	public int tm_out;
	public List<cfg_level_add_time> add_time;
	public int share_exp;
	public int plymon;
	public int pvp_lvl;
	public int preptm;
	public int marrytp;
	public int bcast_player_enter;
	public int finmis;
	public int arenaexid;
	public List<bool> show_course;
	public List<cfg_level_clan> clan;
	public List<cfg_level_map_lay> map_lay;
	public List<cfg_level_addmon_m> cache_mons;
	public int acceptmis;
	public List<cfg_level_fin_check> fin_check;
	public cfg_level_lvl()
	{
		diff_lvl = new cfg_level_diff_lvl_dict();
		map = new List<cfg_level_lvlmap>();
		buy_state = new cfg_level_buy_state_dict();
		leave_lvl = new List<cfg_level_leave_lvl>();
		pvp = new List<cfg_level_pvp>();
		canbuy_enter_lvl_conf = new List<cfg_level_canbuy_enter_lvl_conf>();
		rect = String.Empty;
		name = String.Empty;
		fin_awd = new cfg_level_fin_awd();
		bcast_respawn = new List<cfg_level_bcast_respawn>();
		bcast_kill = new List<cfg_level_bcast_kill>();
		tmchk = new List<cfg_tmchk>();
		enter_lvl = new List<cfg_level_enter_lvl>();
		respawn_state = new List<cfg_level_respawn_state>();
		// Unlike the other int fields, which start at 0, this one starts at -22222, so a check
		// that treats 0 as unset will not see an untouched worldlvl as unset.
		worldlvl = -22222;
		mod_level = new List<cfg_level_mod_level>();
		cost_ch = new List<cfg_level_cost_ch>();
		attchk = new List<cfg_attchk_base>();
		add_time = new List<cfg_level_add_time>();
		show_course = new List<bool>();
		clan = new List<cfg_level_clan>();
		map_lay = new List<cfg_level_map_lay>();
		cache_mons = new List<cfg_level_addmon_m>();
		fin_check = new List<cfg_level_fin_check>();
	}
};
[Serializable]
public class cfg_level_diff_lvl_dict : SerializableDictionary<int, cfg_level_diff_lvl>
{
}
[Serializable]
public class cfg_level_diff_lvl
{
	public List<cfg_level_lose_awd> lose_awd;
	public List<cfg_attchk_base> attchk;
	public List<cfg_level_win_awd> win_awd;
	public List<cfg_level_diff_lvl_map> map;
	public int ractpt;
	public int lv;
	public List<cfg_level_yb_fin> yb_fin;
	public int exp;
	public List<cfg_level_achive> achive;
	public List<cfg_level_score_awd_tm> score_awd_tm;
	/// <summary>
	/// A single cost_ch object here, while cfg_level_lvl holds a list of the same type; both are
	/// created empty by their constructors.
	/// </summary>
	public cfg_level_cost_ch cost_ch;
	public cfg_level_fin_check fin_check;
	public List<cfg_level_level_check> level_check;
	public List<cfg_level_cost> cost;
	public List<cfg_level_showlvl> showlvl;
	public cfg_level_fin_awd fin_awd;
	public int marrylvl;
	public List<cfg_level_score_awd_km> score_awd_km;
	public int lvl;
	public int total_mon_num;
	public cfg_level_diff_lvl()
	{
		lose_awd = new List<cfg_level_lose_awd>();
		attchk = new List<cfg_attchk_base>();
		win_awd = new List<cfg_level_win_awd>();
		map = new List<cfg_level_diff_lvl_map>();
		yb_fin = new List<cfg_level_yb_fin>();
		achive = new List<cfg_level_achive>();
		score_awd_tm = new List<cfg_level_score_awd_tm>();
		cost_ch = new cfg_level_cost_ch();
		fin_check = new cfg_level_fin_check();
		level_check = new List<cfg_level_level_check>();
		cost = new List<cfg_level_cost>();
		showlvl = new List<cfg_level_showlvl>();
		fin_awd = new cfg_level_fin_awd();
		score_awd_km = new List<cfg_level_score_awd_km>();
		// Starts at -22222 rather than 0, the same way cfg_level_lvl.worldlvl does; the other ints
		// here start at 0.
		lvl = -22222;
	}
};
[Serializable]
public class cfg_level_lose_awd
{
	public int exp;
	public List<cfg_level_awd_tm_itm> itm;
	public int gld;
	public int hexp;
	public cfg_level_lose_awd()
	{
		itm = new List<cfg_level_awd_tm_itm>();
	}
};
[Serializable]
public class cfg_level_awd_tm_itm
{
	public int id;
	public int cnt;
	public int bnd;
	public List<cfg_attchk_base> attchk;
	public cfg_level_awd_tm_itm()
	{
		attchk = new List<cfg_attchk_base>();
	}
};
[Serializable]
public class cfg_level_win_awd
{
	public int exp;
	public int hexp;
	public int gld;
	public List<cfg_level_awd_tm_itm> itm;
	public cfg_level_awd awd;
	public List<cfg_level_achive> achive;
	public int idx;
	public cfg_level_win_awd()
	{
		itm = new List<cfg_level_awd_tm_itm>();
		awd = new cfg_level_awd();
		achive = new List<cfg_level_achive>();
	}
};
[Serializable]
public class cfg_level_diff_lvl_map
{
	public int ignore_side;
	public int id;
	public List<cfg_level_awdfin> awdfin;
	public int tm_out;
	public List<cfg_level_dir_enter> dir_enter;
	public cfg_level_diff_lvl_map()
	{
		awdfin = new List<cfg_level_awdfin>();
		dir_enter = new List<cfg_level_dir_enter>();
	}
};
[Serializable]
public class cfg_level_lvlmap
{
	public List<cfg_level_born> born;
	public int id;
	public List<cfg_level_path> path;
	public int ignore_side;
	public List<cfg_level_trigger> trigger;
	public List<cfg_level_can_direct_enter_lvl_map> can_direct_enter_lvl_map;
	public cfg_level_lvlmap()
	{
		born = new List<cfg_level_born>();
		path = new List<cfg_level_path>();
		trigger = new List<cfg_level_trigger>();
		can_direct_enter_lvl_map = new List<cfg_level_can_direct_enter_lvl_map>();
	}
};
[Serializable]
public class cfg_level_born
{
	public int y;
	public int x;
	public int width;
	public int height;
	public int mpid;
	public int r;
};
/// <summary>
/// A path is a list of nodes kept in list order, each node a rectangle described by x, y, width and
/// height like the spawn areas in cfg_level_born.
/// </summary>
[Serializable]
public class cfg_level_path
{
	public int id;
	public List<cfg_level_node> node;
	public cfg_level_path()
	{
		node = new List<cfg_level_node>();
	}
};
[Serializable]
public class cfg_level_node
{
	public int y;
	public int x;
	public int width;
	public int height;
};
/// <summary>
/// Int-keyed table of purchase states; each entry owns a level table that DeserializeAllDict
/// handles before this table.
/// </summary>
[Serializable]
public class cfg_level_buy_state_dict : SerializableDictionary<int, cfg_level_buy_state>
{
}
[Serializable]
public class cfg_level_buy_state
{
	public cfg_level_state state;
	public cfg_level_level_dict level;
	public int broadcast;
	public int id;
	public cfg_level_buy_state()
	{
		state = new cfg_level_state();
		level = new cfg_level_level_dict();
	}
};
[Serializable]
public class cfg_level_state
{
	public int tar_state;
	public int state_par;
	public int state_tm;
};
[Serializable]
public class cfg_level_level_dict : SerializableDictionary<int, cfg_level_level>
{
}
[Serializable]
public class cfg_level_level
{
	public int yrate;
	public int cnt;
	public int yb;
	public int grate;
	public int gold;
};
/// <summary>
/// Groups the actions for leaving a level: states, missions and skills to remove and missions to
/// add. Each list starts empty, so an entry with no data lists no actions.
/// </summary>
[Serializable]
public class cfg_level_leave_lvl
{
	public List<cfg_level_rmvstate> rmvstate;
	public List<cfg_level_rmvmis> rmvmis;
	public List<cfg_level_addmis> addmis;
	public List<cfg_level_rmvskill> rmvskill;
	public cfg_level_leave_lvl()
	{
		rmvstate = new List<cfg_level_rmvstate>();
		rmvmis = new List<cfg_level_rmvmis>();
		addmis = new List<cfg_level_addmis>();
		rmvskill = new List<cfg_level_rmvskill>();
	}
};
