/*
 * Declares plain serializable data holders under the cfg_level_ prefix, with no logic beyond
 * constructors. Each class exposes public fields only. Classes with list, dictionary or object
 * fields create them in their constructors, so a new instance has empty collections rather than
 * nulls, while int fields start at 0. The classes link into a tree through those fields: for
 * example, a cfg_level_pvp holds cltwar entries, and each of those holds side and ptmon
 * dictionaries keyed by int.
 */
using System.Collections. Generic ;
	
		[System.Serializable]	
	public class cfg_level_rmvstate {
				
		public int stateid;
	}
	
		[System.Serializable]	
	public class cfg_level_pvp {
				
		public List<cfg_level_cltwar> cltwar;
		public int hexpwin;
		public int ignore_team;
		public int hexplose;
		public List<cfg_level_death_match> death_match;
		public int ignore_clan;
		public List<cfg_level_death_hold_map> death_hold_map;
		public List<cfg_level_rnk_awd> rnk_awd;
		public cfg_level_side_dict side;
		public List<cfg_level_camp_rnk_awd> camp_rnk_awd;
		public int plyside;
		public List<cfg_level_clcqwar> clcqwar;
	
						
		/// <summary>
		/// Creates all seven collection fields, so callers can add entries or read counts without
		/// null checks. The five int fields stay 0.
		/// </summary>
		public cfg_level_pvp () {
			this.cltwar = new List<cfg_level_cltwar>();
			
			this.death_match = new List<cfg_level_death_match>();
			
			this.death_hold_map = new List<cfg_level_death_hold_map>();
			
			this.rnk_awd = new List<cfg_level_rnk_awd>();
			
			this.side = new cfg_level_side_dict();
			
			this.camp_rnk_awd = new List<cfg_level_camp_rnk_awd>();
			
			this.clcqwar = new List<cfg_level_clcqwar>();
			
		}
	}

		[System.Serializable]	
	public class cfg_level_cltwar {
				
		public cfg_level_ptmon_dict ptmon;
		public cfg_level_side_dict side;
		public int preptm;
		public int atkside;
		public int defside;
		public int hold_map;
		public int ptper;
		public int tar_mid;
	
						
		/// <summary>
		/// Only the two dictionaries are created. preptm, atkside, defside, hold_map, ptper and
		/// tar_mid start at 0.
		/// </summary>
		public cfg_level_cltwar () {
			ptmon = new cfg_level_ptmon_dict();
			side = new cfg_level_side_dict();
		}
	}
	
		[System.Serializable]		
	public class cfg_level_ptmon_dict : SerializableDictionary<int,cfg_level_ptmon>{
	}
		[System.Serializable]	
	public class cfg_level_ptmon {
				
		public int mid;
		public int ptper;
	}
	
		[System.Serializable]		
	public class cfg_level_side_dict : SerializableDictionary<int,cfg_level_side>{
	}
		[System.Serializable]	
	public class cfg_level_side {
				
		public string name;
		public int id;
		public List<cfg_level_born> born;
		public int camp;
	
						
		/// <summary>
		/// name starts as an empty string rather than null, and born as an empty list, while id and
		/// camp start at 0. The id field is separate from the dictionary key a side is stored
		/// under, and nothing here keeps the two equal.
		/// </summary>
		public cfg_level_side () {
			this.name = string.Empty;
			
			this.born = new List<cfg_level_born>();
			
		}
	}

		[System.Serializable]	
	public class cfg_level_canbuy_enter_lvl_conf {
				
		public int buycnt;
		public int level_sell_plan_id;
		public int vipbuycnt;
		public int costyb;
		public int costbndyb;
	}

		[System.Serializable]	
	public class cfg_level_death_match {
				
		public cfg_level_side_dict side;
		public int die2ghost;
		public int preptm;
	
						
		public cfg_level_death_match () {
			side = new cfg_level_side_dict();
		}
	}

		[System.Serializable]	
	public class cfg_level_yb_fin {
				
		public int exp_min;
		public List<cfg_level_m> m;
		public int gld_max;
		public int combpt;
		public int exp_max;
		public int yb;
		public int gld_min;
		public int wipetm;
	
						
		public cfg_level_yb_fin () {
			this.m = new List<cfg_level_m>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_m {
				
		public int cnt;
		public int mid;
	}

		[System.Serializable]	
	public class cfg_level_fin_awd {
				
		public List<cfg_level_itm> itm;
	
						
		public cfg_level_fin_awd () {
			this.itm = new List<cfg_level_itm>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_itm {
				
		public int id;
		public int cnt;
		public int bnd;
	}

		[System.Serializable]	
	public class cfg_level_fin_check {
				
		public List<cfg_level_km> km;
		public int tm;
		public int cl_mon;
		public int tmfin;
	
						
		public cfg_level_fin_check () {
			this.km = new List<cfg_level_km>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_km {
				
		public int cnt;
		public int mid;
	}

		[System.Serializable]	
	public class cfg_level_trigger {
				
		public int initcr;
		public List<cfg_level_timer> timer;
		public int id;
		public List<int> addtriger;
	
						
		public cfg_level_trigger () {
			this.timer = new List<cfg_level_timer>();
			
			this.addtriger = new List<int>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_timer {
				
		public int tm;
		public int cnt;
		public int showid;
	}

		[System.Serializable]	
	public class cfg_level_bcast_respawn {
				
		public List<int> ids;
	
						
		public cfg_level_bcast_respawn () {
			this.ids = new List<int>();
			
		}
	}

		[System.Serializable]	
	public class cfg_level_bcast_kill {
				
		public List<int> ids;
	
						
		public cfg_level_bcast_kill () {
			this.ids = new List<int>();
			
		}
	}

		[System.Serializable]	
	public class cfg_level_death_hold_map {
				
		public int mapid;
		public int preptm;
	}

		[System.Serializable]	
	public class cfg_level_enter_lvl {
				
		public List<cfg_level_addstate> addstate;
		public List<cfg_level_addmis> addmis;
		public List<cfg_level_addskill> addskill;
	
						
		public cfg_level_enter_lvl () {
			this.addstate = new List<cfg_level_addstate>();
			
			this.addmis = new List<cfg_level_addmis>();
			
			this.addskill = new List<cfg_level_addskill>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_addstate {
				
		public List<cfg_level_state> state;
		public List<cfg_attchk_base> attchk;
		public int losecnt;
	
						
		public cfg_level_addstate () {
			this.state = new List<cfg_level_state>();
			
			this.attchk = new List<cfg_attchk_base>();
			
		}
	}

		[System.Serializable]	
	public class cfg_level_can_direct_enter_lvl_map {
				
		public int bornheight;
		public int bornwidth;
		public int bornx;
		public int cost_yb;
		public int borny;
	}

		[System.Serializable]	
	public class cfg_level_rmvmis {
				
		public int misid;
	}

		[System.Serializable]	
	public class cfg_level_addmis {
				
		public int misid;
	}

		[System.Serializable]	
	public class cfg_level_respawn_state {
				
		public int tar_state;
		public int state_par;
		public int state_tm;
	}

		[System.Serializable]	
	public class cfg_level_mod_level {
				
		public int interval_tm;
		public List<cfg_level_modatt> modatt;
		public List<cfg_level_area> area;
	
						
		public cfg_level_mod_level () {
			this.modatt = new List<cfg_level_modatt>();
			
			this.area = new List<cfg_level_area>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_modatt {
				
		public int exp;
	}
	
		[System.Serializable]	
	public class cfg_level_area {
				
		public int y;
		public int x;
		public int width;
		public int height;
	}

		[System.Serializable]	
	public class cfg_level_score_awd_tm {
				
		public int tm;
		public int exp;
		public int gld;
		public List<cfg_level_awd_tm_itm> itm;
		public int pet_breeder_pt;
		public int hp;
		public int nobpt;
	
						
		public cfg_level_score_awd_tm () {
			this.itm = new List<cfg_level_awd_tm_itm>();
			
		}
	}

		[System.Serializable]	
	public class cfg_level_cost_ch {
				
		public List<cfg_level_cost> cost;
		public int tp;
	
						
		public cfg_level_cost_ch () {
			this.cost = new List<cfg_level_cost>();
			
		}
	}

		[System.Serializable]	
	public class cfg_level_cost {
				
		public List<cfg_level_share> share;
		public List<cfg_level_expenditm> expenditm;
		public List<cfg_level_reqitm> reqitm;
	
						
		public cfg_level_cost () {
			this.share = new List<cfg_level_share>();
			
			this.expenditm = new List<cfg_level_expenditm>();
			
			this.reqitm = new List<cfg_level_reqitm>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_share {
				
		public int tp;
	}

		[System.Serializable]	
	public class cfg_level_level_check {
				
		public int ltpid;
		public int diff_lvl;
		public int score_awd_tm;
	}
	
		[System.Serializable]	
	public class cfg_level_expenditm {
				
		public int tpid;
		public int cnt;
	}

		[System.Serializable]	
	public class cfg_level_showlvl {
				
		public int min;
		public string name;
		public int chkok;
		public int max;
	
						
		public cfg_level_showlvl () {
			this.name = string.Empty;
			
		}
	}

		[System.Serializable]	
	public class cfg_level_rmvskill {
				
		public int skid;
	}

		[System.Serializable]	
	public class cfg_level_rnk_awd {
				
		public List<cfg_level_awd> awd;
		public int minidx;
		public int maxidx;
	
						
		public cfg_level_rnk_awd () {
			this.awd = new List<cfg_level_awd>();
			
		}
	}

		[System.Serializable]	
	public class cfg_level_camp_rnk_awd {
				
		public List<cfg_level_awd> awd;
		public int minidx;
		public int maxidx;
	
						
		public cfg_level_camp_rnk_awd () {
			this.awd = new List<cfg_level_awd>();
			
		}
	}
	
	
		[System.Serializable]	
	public class cfg_level_addskill {
				
		public int sklvl;
		public int skid;
		public int bk_lvl;
		public List<cfg_attchk_base> attchk;
		public int bkid;
		public int premis;
	
						
		public cfg_level_addskill () {
			this.attchk = new List<cfg_attchk_base>();
			
		}
	}
	
	
		[System.Serializable]	
	public class cfg_level_add_time {
				
		public int id;
		public int costyb;
		public int time_s;
	}


		[System.Serializable]		
	public class cfg_level_clan_territory_dict : SerializableDictionary<int,cfg_level_clan_territory>{
	}
		[System.Serializable]	
	public class cfg_level_clan_territory {
				
		public List<cfg_attchk_base> attchk;
		public int lvl_tpid;
		public int id;
		public int tp;
		public List<cfg_level_clanatt_chk> clanatt_chk;
		public List<cfg_level_cost_awd> cost_awd;
		public cfg_level_warlvl warlvl;
		public List<cfg_level_daly_awd> daly_awd;
		public List<cfg_level_stastic_cost> stastic_cost;
		public List<cfg_level_mon_hp_per> mon_hp_per;
	
						
		public cfg_level_clan_territory () {
			this.attchk = new List<cfg_attchk_base>();
			
			this.clanatt_chk = new List<cfg_level_clanatt_chk>();
			
			this.cost_awd = new List<cfg_level_cost_awd>();
			
			this.warlvl = new cfg_level_warlvl();
			
			this.daly_awd = new List<cfg_level_daly_awd>();
			
			this.stastic_cost = new List<cfg_level_stastic_cost>();
			
			this.mon_hp_per = new List<cfg_level_mon_hp_per>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_clanatt_chk {
				
		public int lvl;
	}
	
		[System.Serializable]	
	public class cfg_level_cost_awd {
				
		public int gld_per;
		public int yb_per;
	}
	
		[System.Serializable]	
	public class cfg_level_warlvl {
				
		public int tpid;
		public int crtholdtm;
		public cfg_level_win_awd_dict win_awd;
		public cfg_level_win_encourage_awd win_encourage_awd;
		public List<cfg_tmchk> tmchk;
	
						
		public cfg_level_warlvl () {
			this.win_awd = new cfg_level_win_awd_dict();
			
			this.win_encourage_awd = new cfg_level_win_encourage_awd();
			
			this.tmchk = new List<cfg_tmchk>();
			
		}
	}

		[System.Serializable]		
	public class cfg_level_win_awd_dict : SerializableDictionary<int,cfg_level_win_awd>{
	}
		[System.Serializable]	
	public class cfg_level_win_encourage_awd {
				
		public cfg_level_awd awd;
		public List<cfg_level_achive> achive;
		public int idx;
	
						
		public cfg_level_win_encourage_awd () {
			this.awd = new cfg_level_awd();
			
			this.achive = new List<cfg_level_achive>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_daly_awd {
				
		public int yb;
		public int gld;
	}
	
		[System.Serializable]	
	public class cfg_level_stastic_cost {
				
		public int init_gld;
		public int init_yb;
	}
	
		[System.Serializable]	
	public class cfg_level_mon_hp_per {
				
		public int repair_itm;
		public List<cfg_level_mons> mons;
	
						
		public cfg_level_mon_hp_per () {
			this.mons = new List<cfg_level_mons>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_mons {
				
		public int mapid;
		public List<int> ids;
	
						
		public cfg_level_mons () {
			this.ids = new List<int>();
			
		}
	}

		[System.Serializable]	
	public class cfg_level_arenaex {
				
		public int battle_lvl;
		public List<cfg_level_arenalvl> lvl;
		public List<cfg_attchk_base> attchk;
		public string name;
		public int id;
		public List<cfg_level_match> match;
		public List<cfg_tmchk> tmchk;
	
						
		public cfg_level_arenaex () {
			this.lvl = new List<cfg_level_arenalvl>();
			
			this.attchk = new List<cfg_attchk_base>();
			
			this.name = string.Empty;
			
			this.match = new List<cfg_level_match>();
			
			this.tmchk = new List<cfg_tmchk>();
			
		}
	}

		[System.Serializable]	
	public class cfg_level_awdfin {
				
		public int exp;
		public int gld;
	}

		[System.Serializable]	
	public class cfg_level_dir_enter_km {
				
		public int mapid;
	}
	
		[System.Serializable]	
	public class cfg_level_dir_enter {
				
		public List<cfg_level_dir_enter_km> km;
	
						
		public cfg_level_dir_enter () {
			this.km = new List<cfg_level_dir_enter_km>();
			
		}
	}
	
		[System.Serializable]	
	public class cfg_level_score_awd_km {
				
		public int cnt;
	}

		[System.Serializable]	
	public class cfg_level_clcqwar {
				
		public cfg_level_side_dict side;
	
						
		public cfg_level_clcqwar () {
			side = new cfg_level_side_dict();
		}
	}

		[System.Serializable]	
	public class cfg_level_clan {
	}

		[System.Serializable]	
	public class cfg_level_map_lay {
	}

		[System.Serializable]	
	public class cfg_level_reqitm {
				
		public int tpid;
	}
	
		[System.Serializable]	
	public class cfg_level_addmon_m {
				
		public int mid;
		public int x;
		public int y;
	}
