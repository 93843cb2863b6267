/*
 * Holds one loaded set of configuration tables as public fields and, once the data is loaded, runs
 * a two-stage fix-up over it. The constructor gives every root field an empty container or object,
 * so no root field is null before loading. DeserializeAll first calls DeserializeAllDict, which
 * walks the nested dictionaries and lists and calls each nested object's parameterless
 * OnAfterDeserialize, always children before the container that holds them. It then calls
 * DeserializeAllPublic, which revisits award and cost entries along the same paths and hands each
 * of them this root. Each of the four entry points can be replaced at run time through a static
 * XLua hotfix delegate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Marked serializable so Unity's serializer can fill the public fields below; the private static
/// hotfix delegates take no part in serialization.
/// </summary>
[System.Serializable]
public class cfg_general_root : cfg_root_base
{
	/// <summary>
	/// Fields typed *_dict are walked through their ValueList in the fix-up methods, while
	/// List&lt;...&gt; fields are walked directly and never get a container-level hook.
	/// Single-object fields such as worship or mount are never hooked themselves, only some of
	/// their members.
	/// </summary>
	public cfg_general_rankact_dict rankact;
	public List<cfg_general_itm_clist> public_itm;
	public cfg_general_mapex_dict mapex;
	public cfg_general_clogawd_dict clogawd;
	public cfg_general_lotterypt_dict lotterypt;
	/// <summary>
	/// combpt and game use the shared cfg_si_dict and cfg_ss_dict types rather than a cfg_general_
	/// type; in the dictionary pass each gets only its own hook, with no walk of its values.
	/// </summary>
	public cfg_si_dict combpt;
	public cfg_general_carr_dict carr;
	/// <summary>
	/// worship is one object rather than a dictionary; the fix-up reaches its data only through its
	/// ws member.
	/// </summary>
	public cfg_general_worship worship;
	public cfg_general_mount mount;
	public cfg_general_clan_tech_dict clan_tech;
	public cfg_general_shoppingact_dict shoppingact;
	public cfg_general_randstore randstore;
	public cfg_general_once_awd_dict once_awd;
	public cfg_general_clan_pl_lvl_dict clan_pl_lvl;
	public cfg_general_lottery_dict lottery;
	/// <summary>
	/// nobility_break_skill and nobility_skill share the type cfg_general_nobility_skill_dict but
	/// are separate instances, created and hooked separately.
	/// </summary>
	public cfg_general_nobility_skill_dict nobility_break_skill;
	public List<cfg_general_marry_tree> marry_tree;
	public cfg_general_vip_dict vip;
	public cfg_general_csract_dict csract;
	public cfg_general_sweet_total_lvl_dict sweet_total_lvl;
	public cfg_general_need_line_map_dict need_line_map;
	public List<cfg_general_offline_robot_check> offline_robot_check;
	public cfg_general_rename_cost rename_cost;
	public cfg_general_marrylvl_dict marrylvl;
	public cfg_general_clogawd_ex_dict clogawd_ex;
	public List<cfg_general_world_army> world_army;
	public cfg_general_richman richman;
	public cfg_general_signin_awd_everyday_dict signin_awd_everyday;
	public cfg_general_pvip_dayawd_dict pvip_dayawd;
	public cfg_general_wing wing;
	public cfg_general_room_dict room;
	public cfg_general_yb_change_item_dict yb_change_item;
	public List<cfg_general_signin_awd> signin_awd;
	public List<cfg_general_buy_act_v> buy_act_v;
	public cfg_general_nobility_break_dict nobility_break;
	public cfg_general_ybract_dict ybract;
	public cfg_general_yb_give_yb_dict yb_give_yb;
	public cfg_general_marryseek marryseek;
	public List<cfg_general_mcard_dawd> mcard_dawd;
	public cfg_general_sweetlvl_dict sweetlvl;
	public List<cfg_general_w_hexp_rnk_awd> w_hexp_rnk_awd;
	public List<cfg_general_dmispt_itm> dmispt_itm;
	public cfg_general_resetlvl_dict resetlvl;
	public cfg_general_chess_game_dict chess_game;
	public cfg_general_wboss_dmg_sort_dict wboss_dmg_sort;
	public cfg_general_olarena_ladder olarena_ladder;
	public cfg_general_nobility_skill_dict nobility_skill;
	public cfg_general_olarena_rankawd olarena_rankawd;
	public cfg_general_grow_hole_dict grow_hole;
	public List<cfg_general_red_paper> red_paper;
	public List<cfg_general_freevip> freevip;
	public cfg_general_new_flvl new_flvl;
	public cfg_general_guard guard;
	public cfg_general_mission_tar_dict mission_tar;
	public cfg_general_magic magic;
	public List<cfg_general_add_exp_magic_clist> public_add_exp_magic;
	public cfg_general_buy_lvlsh_fast_cnt_dict buy_lvlsh_fast_cnt;
	public cfg_general_pro_shield pro_shield;
	public List<cfg_general_buy_lvlmis_reset_cnt> buy_lvlmis_reset_cnt;
	public cfg_general_ofl_exp_dict ofl_exp;
	public cfg_general_auc_add_price auc_add_price;
	public cfg_general_level_share_dict level_share;
	public cfg_general_hlvl_dict hlvl;
	public cfg_general_get_undo_exp get_undo_exp;
	public cfg_general_attpt_roll_dict attpt_roll;
	public cfg_general_cardgame cardgame;
	public cfg_general_cross_collision_dict cross_collision;
	public cfg_general_achive_dict achive;
	public cfg_general_pet_breeder_dict pet_breeder;
	public cfg_general_iron_shield iron_shield;
	public cfg_general_clter_office_awd clter_office_awd;
	public List<cfg_general_mcard_awd> mcard_awd;
	public List<cfg_general_active_hole> active_hole;
	public cfg_general_pmkt_yb_dict pmkt_yb;
	public cfg_general_ol_award_dict ol_award;
	public cfg_general_camp_dict camp;
	public cfg_general_buy_exchange_presrige_dict buy_exchange_presrige;
	public cfg_general_marrydlg_dict marrydlg;
	public List<cfg_general_floweract> floweract;
	public cfg_general_level_sell_plan_dict level_sell_plan;
	public cfg_general_weekinvest weekinvest;
	public cfg_general_education_dict education;
	public List<cfg_general_arena_cwin_awd> arena_cwin_awd;
	public cfg_general_ware_eqp_act_dict ware_eqp_act;
	public cfg_general_vip_fb_awd_dict vip_fb_awd;
	public cfg_general_arena_grade_awd_dict arena_grade_awd;
	public cfg_general_auc_dict auc;
	public cfg_general_respawn_cost_dict respawn_cost;
	public cfg_general_pvip_lmawd_dict pvip_lmawd;
	public cfg_ss_dict game;
	public cfg_general_platawd_dict platawd;
	public cfg_general_clan_tech_lvl_dict clan_tech_lvl;
	public List<cfg_general_pet> pet;
	public cfg_general_lvlprize_dict lvlprize;
	public cfg_general_clan_dict clan;
	public cfg_general_awdact_dict awdact;
	public cfg_general_pvip pvip;
	public cfg_general_uplvlinvest uplvlinvest;
	public List<cfg_general_roulette> roulette;
	public cfg_general_festact_dict festact;
	public cfg_general_map_need_lvl_dict map_need_lvl;
	public cfg_general_day_awd_vip_dict day_awd_vip;
	public cfg_general_nobility_dict nobility;
	public cfg_general_gmis_dict gmis;
	public cfg_general_fingerguess fingerguess;
	public List<cfg_general_w_hexp_rnk_awd_ex> w_hexp_rnk_awd_ex;
	public List<cfg_general_clan_pl_awd> clan_pl_awd;
	/// <summary>
	/// Static XLua hotfix slots shared by every instance: while a slot is null the matching C# body
	/// runs, and once it is set the delegate receives the instance being worked on. The three
	/// method slots replace their method entirely, while the constructor slot runs in addition to
	/// the constructor body.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	/// <summary>
	/// When set, this slot bypasses both passes, not just the ordering between them.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_DeserializeAll;
	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_DeserializeAllDict;
	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_DeserializeAllPublic;
	
	/// <summary>
	/// Gives each public field a fresh empty dictionary, list or object, so any code reading the
	/// root, including the fix-up walks, finds no null root field on an instance that has not yet
	/// been filled from data.
	/// </summary>
	public cfg_general_root() {
		// The delegate is called before the defaults and does not return early, so any root field
		// it assigns is overwritten by the assignments that follow.
		if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor(this); }
		this.rankact = new cfg_general_rankact_dict();
		this.public_itm = new List<cfg_general_itm_clist>();
		this.mapex = new cfg_general_mapex_dict();
		this.clogawd = new cfg_general_clogawd_dict();
		this.lotterypt = new cfg_general_lotterypt_dict();
		this.combpt = new cfg_si_dict();
		this.carr = new cfg_general_carr_dict();
		this.worship = new cfg_general_worship();
		this.mount = new cfg_general_mount();
		this.clan_tech = new cfg_general_clan_tech_dict();
		this.shoppingact = new cfg_general_shoppingact_dict();
		this.randstore = new cfg_general_randstore();
		this.once_awd = new cfg_general_once_awd_dict();
		this.clan_pl_lvl = new cfg_general_clan_pl_lvl_dict();
		this.lottery = new cfg_general_lottery_dict();
		this.nobility_break_skill = new cfg_general_nobility_skill_dict();
		this.marry_tree = new List<cfg_general_marry_tree>();
		this.vip = new cfg_general_vip_dict();
		this.csract = new cfg_general_csract_dict();
		this.sweet_total_lvl = new cfg_general_sweet_total_lvl_dict();
		this.need_line_map = new cfg_general_need_line_map_dict();
		this.offline_robot_check = new List<cfg_general_offline_robot_check>();
		this.rename_cost = new cfg_general_rename_cost();
		this.marrylvl = new cfg_general_marrylvl_dict();
		this.clogawd_ex = new cfg_general_clogawd_ex_dict();
		this.world_army = new List<cfg_general_world_army>();
		this.richman = new cfg_general_richman();
		this.signin_awd_everyday = new cfg_general_signin_awd_everyday_dict();
		this.pvip_dayawd = new cfg_general_pvip_dayawd_dict();
		this.wing = new cfg_general_wing();
		this.room = new cfg_general_room_dict();
		this.yb_change_item = new cfg_general_yb_change_item_dict();
		this.signin_awd = new List<cfg_general_signin_awd>();
		this.buy_act_v = new List<cfg_general_buy_act_v>();
		this.nobility_break = new cfg_general_nobility_break_dict();
		this.ybract = new cfg_general_ybract_dict();
		this.yb_give_yb = new cfg_general_yb_give_yb_dict();
		this.marryseek = new cfg_general_marryseek();
		this.mcard_dawd = new List<cfg_general_mcard_dawd>();
		this.sweetlvl = new cfg_general_sweetlvl_dict();
		this.w_hexp_rnk_awd = new List<cfg_general_w_hexp_rnk_awd>();
		this.dmispt_itm = new List<cfg_general_dmispt_itm>();
		this.resetlvl = new cfg_general_resetlvl_dict();
		this.chess_game = new cfg_general_chess_game_dict();
		this.wboss_dmg_sort = new cfg_general_wboss_dmg_sort_dict();
		this.olarena_ladder = new cfg_general_olarena_ladder();
		this.nobility_skill = new cfg_general_nobility_skill_dict();
		this.olarena_rankawd = new cfg_general_olarena_rankawd();
		this.grow_hole = new cfg_general_grow_hole_dict();
		this.red_paper = new List<cfg_general_red_paper>();
		this.freevip = new List<cfg_general_freevip>();
		this.new_flvl = new cfg_general_new_flvl();
		this.guard = new cfg_general_guard();
		this.mission_tar = new cfg_general_mission_tar_dict();
		this.magic = new cfg_general_magic();
		this.public_add_exp_magic = new List<cfg_general_add_exp_magic_clist>();
		this.buy_lvlsh_fast_cnt = new cfg_general_buy_lvlsh_fast_cnt_dict();
		this.pro_shield = new cfg_general_pro_shield();
		this.buy_lvlmis_reset_cnt = new List<cfg_general_buy_lvlmis_reset_cnt>();
		this.ofl_exp = new cfg_general_ofl_exp_dict();
		this.auc_add_price = new cfg_general_auc_add_price();
		this.level_share = new cfg_general_level_share_dict();
		this.hlvl = new cfg_general_hlvl_dict();
		this.get_undo_exp = new cfg_general_get_undo_exp();
		this.attpt_roll = new cfg_general_attpt_roll_dict();
		this.cardgame = new cfg_general_cardgame();
		this.cross_collision = new cfg_general_cross_collision_dict();
		this.achive = new cfg_general_achive_dict();
		this.pet_breeder = new cfg_general_pet_breeder_dict();
		this.iron_shield = new cfg_general_iron_shield();
		this.clter_office_awd = new cfg_general_clter_office_awd();
		this.mcard_awd = new List<cfg_general_mcard_awd>();
		this.active_hole = new List<cfg_general_active_hole>();
		this.pmkt_yb = new cfg_general_pmkt_yb_dict();
		this.ol_award = new cfg_general_ol_award_dict();
		this.camp = new cfg_general_camp_dict();
		this.buy_exchange_presrige = new cfg_general_buy_exchange_presrige_dict();
		this.marrydlg = new cfg_general_marrydlg_dict();
		this.floweract = new List<cfg_general_floweract>();
		this.level_sell_plan = new cfg_general_level_sell_plan_dict();
		this.weekinvest = new cfg_general_weekinvest();
		this.education = new cfg_general_education_dict();
		this.arena_cwin_awd = new List<cfg_general_arena_cwin_awd>();
		this.ware_eqp_act = new cfg_general_ware_eqp_act_dict();
		this.vip_fb_awd = new cfg_general_vip_fb_awd_dict();
		this.arena_grade_awd = new cfg_general_arena_grade_awd_dict();
		this.auc = new cfg_general_auc_dict();
		this.respawn_cost = new cfg_general_respawn_cost_dict();
		this.pvip_lmawd = new cfg_general_pvip_lmawd_dict();
		this.game = new cfg_ss_dict();
		this.platawd = new cfg_general_platawd_dict();
		this.clan_tech_lvl = new cfg_general_clan_tech_lvl_dict();
		this.pet = new List<cfg_general_pet>();
		this.lvlprize = new cfg_general_lvlprize_dict();
		this.clan = new cfg_general_clan_dict();
		this.awdact = new cfg_general_awdact_dict();
		this.pvip = new cfg_general_pvip();
		this.uplvlinvest = new cfg_general_uplvlinvest();
		this.roulette = new List<cfg_general_roulette>();
		this.festact = new cfg_general_festact_dict();
		this.map_need_lvl = new cfg_general_map_need_lvl_dict();
		this.day_awd_vip = new cfg_general_day_awd_vip_dict();
		this.nobility = new cfg_general_nobility_dict();
		this.gmis = new cfg_general_gmis_dict();
		this.fingerguess = new cfg_general_fingerguess();
		this.w_hexp_rnk_awd_ex = new List<cfg_general_w_hexp_rnk_awd_ex>();
		this.clan_pl_awd = new List<cfg_general_clan_pl_awd>();
	}
	
	/// <summary>
	/// Runs the whole post-load fix-up and should be called once the fields hold loaded data; on a
	/// fresh instance the walks find only empty containers. The dictionary pass comes first, so by
	/// the time any entry receives the root in DeserializeAllPublic, every container hooked in
	/// DeserializeAllDict has already had its hook called.
	/// </summary>
	public void DeserializeAll() {
		// A set hotfix delegate takes over the whole method, so neither pass below runs unless the
		// delegate calls them itself.
		if (__Hotfix0_DeserializeAll != null) { __Hotfix0_DeserializeAll(this);  return; }
		this.DeserializeAllDict();
		// Calling this pass on its own would hand entries a root whose nested containers have not
		// yet had their hooks called.
		this.DeserializeAllPublic();
	}
	
	/// <summary>
	/// Calls the parameterless OnAfterDeserialize on nested objects in a fixed depth-first order.
	/// Within one branch, every item reached through a container's ValueList is handled before that
	/// container's own hook is called, and each root dictionary is hooked only after its whole
	/// subtree.
	/// </summary>
	public void DeserializeAllDict() {
		// The hotfix delegate takes over the whole dictionary pass, and nothing below runs.
		if (__Hotfix0_DeserializeAllDict != null) { __Hotfix0_DeserializeAllDict(this);  return; }
		// Example: if rankact holds 2 entries, each with 3 encourage_awd groups of 2 awards, this
		// loop makes 2×3×2 = 12 itm calls and 2×3 = 6 awd calls. These are interleaved entry by
		// entry with each entry's finawds work, and only after all of them comes the single
		// rankact call.
		foreach (var _cur_rankact in this.rankact.ValueList) {
			// encourage_awd is walked directly as a sequence and gets no hook of its own, while
			// finawds below is walked through ValueList and then hooked.
			foreach (var _cur_encourage_awd in _cur_rankact.encourage_awd) {
				foreach (var _cur_awd in _cur_encourage_awd.awd.ValueList) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_encourage_awd.awd.OnAfterDeserialize();
			}
			foreach (var _cur_finawds in _cur_rankact.finawds.ValueList) {
				foreach (var _cur_awd in _cur_finawds.awd.ValueList) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_finawds.awd.OnAfterDeserialize();
			}
			_cur_rankact.finawds.OnAfterDeserialize();
		}
		this.rankact.OnAfterDeserialize();
		// For mapex, carr, clan_tech, shoppingact, ol_award and education, one member of each
		// value is hooked, then the dictionary itself.
		foreach (var _cur_mapex in this.mapex.ValueList) {
			_cur_mapex.colarea.OnAfterDeserialize();
		}
		this.mapex.OnAfterDeserialize();
		// Dictionaries such as clogawd, lotterypt and combpt get only their own hook here, with no
		// walk of their values.
		this.clogawd.OnAfterDeserialize();
		this.lotterypt.OnAfterDeserialize();
		this.combpt.OnAfterDeserialize();
		foreach (var _cur_carr in this.carr.ValueList) {
			_cur_carr.carrlvl.OnAfterDeserialize();
		}
		this.carr.OnAfterDeserialize();
		// worship itself is never hooked, only its ws dictionary. lvl under each ws value is a
		// plain sequence, and each level hooks the itm of every award and of its single cost.
		foreach (var _cur_ws in this.worship.ws.ValueList) {
			foreach (var _cur_lvl in _cur_ws.lvl) {
				foreach (var _cur_awd in _cur_lvl.awd) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_lvl.cost.itm.OnAfterDeserialize();
			}
		}
		this.worship.ws.OnAfterDeserialize();
		// mount_states is hooked before lvl and qual are walked, and it gets no walk of its
		// values.
		this.mount.mount_states.OnAfterDeserialize();
		foreach (var _cur_lvl in this.mount.lvl.ValueList) {
			foreach (var _cur_awd in _cur_lvl.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
			_cur_lvl.cost.itm.OnAfterDeserialize();
		}
		this.mount.lvl.OnAfterDeserialize();
		// qual nests one level deeper than lvl: each quality's lvl dictionary is hooked after its
		// levels, and mount.qual comes last. With 2 qualities of 5 levels each, that is 10
		// cost.itm calls, 2 inner lvl hooks and 1 qual hook, plus one itm call per award.
		foreach (var _cur_qual in this.mount.qual.ValueList) {
			foreach (var _cur_lvl in _cur_qual.lvl.ValueList) {
				foreach (var _cur_awd in _cur_lvl.awd) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_lvl.cost.itm.OnAfterDeserialize();
			}
			_cur_qual.lvl.OnAfterDeserialize();
		}
		this.mount.qual.OnAfterDeserialize();
		foreach (var _cur_clan_tech in this.clan_tech.ValueList) {
			_cur_clan_tech.clan_tech_lvl.OnAfterDeserialize();
		}
		this.clan_tech.OnAfterDeserialize();
		foreach (var _cur_shoppingact in this.shoppingact.ValueList) {
			_cur_shoppingact.item.OnAfterDeserialize();
		}
		this.shoppingact.OnAfterDeserialize();
		// randstore has a single itm member, hooked directly with no loop.
		this.randstore.itm.OnAfterDeserialize();
		foreach (var _cur_once_awd in this.once_awd.ValueList) {
			foreach (var _cur_awd in _cur_once_awd.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		this.once_awd.OnAfterDeserialize();
		foreach (var _cur_clan_pl_lvl in this.clan_pl_lvl.ValueList) {
			foreach (var _cur_awd in _cur_clan_pl_lvl.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		this.clan_pl_lvl.OnAfterDeserialize();
		this.lottery.OnAfterDeserialize();
		this.nobility_break_skill.OnAfterDeserialize();
		// marry_tree is a List, so only the itm of each cost is hooked and no container call
		// follows. mcard_dawd, w_hexp_rnk_awd, weekinvest.dayret and w_hexp_rnk_awd_ex follow the
		// same rule.
		foreach (var _cur_marry_tree in this.marry_tree) {
			foreach (var _cur_cost in _cur_marry_tree.cost) {
				_cur_cost.itm.OnAfterDeserialize();
			}
		}
		// Besides award items, each vip value hooks its lvlcnt member; lvlcnt is not revisited in
		// DeserializeAllPublic.
		foreach (var _cur_vip in this.vip.ValueList) {
			foreach (var _cur_awd in _cur_vip.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
			_cur_vip.lvlcnt.OnAfterDeserialize();
		}
		this.vip.OnAfterDeserialize();
		foreach (var _cur_csract in this.csract.ValueList) {
			// csract's finawds is walked directly and never hooked as a whole, unlike rankact's
			// finawds, which is walked via ValueList and then hooked.
			foreach (var _cur_finawds in _cur_csract.finawds) {
				foreach (var _cur_awd in _cur_finawds.awd.ValueList) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_finawds.awd.OnAfterDeserialize();
			}
		}
		this.csract.OnAfterDeserialize();
		this.sweet_total_lvl.OnAfterDeserialize();
		this.need_line_map.OnAfterDeserialize();
		foreach (var _cur_marrylvl in this.marrylvl.ValueList) {
			foreach (var _cur_cost in _cur_marrylvl.cost) {
				_cur_cost.itm.OnAfterDeserialize();
			}
		}
		this.marrylvl.OnAfterDeserialize();
		this.clogawd_ex.OnAfterDeserialize();
		// richman itself is never hooked; its level dictionary is, after every step's award items
		// under it.
		foreach (var _cur_level in this.richman.level.ValueList) {
			foreach (var _cur_step in _cur_level.step) {
				foreach (var _cur_awd in _cur_step.awd) {
					_cur_awd.itm.OnAfterDeserialize();
				}
			}
		}
		this.richman.level.OnAfterDeserialize();
		foreach (var _cur_signin_awd_everyday in this.signin_awd_everyday.ValueList) {
			foreach (var _cur_awd in _cur_signin_awd_everyday.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		this.signin_awd_everyday.OnAfterDeserialize();
		foreach (var _cur_pvip_dayawd in this.pvip_dayawd.ValueList) {
			foreach (var _cur_awd in _cur_pvip_dayawd.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		this.pvip_dayawd.OnAfterDeserialize();
		// In wing, guard and magic the leaf call is on the add_exp_magic member of each cost_item,
		// not on an itm. Each line_lvl dictionary is hooked after its items and before the line's
		// own cost list is walked, and line_ex is hooked last.
		foreach (var _cur_line_ex in this.wing.line_ex.ValueList) {
			foreach (var _cur_line_lvl in _cur_line_ex.line_lvl.ValueList) {
				foreach (var _cur_cost_item in _cur_line_lvl.cost_item) {
					_cur_cost_item.add_exp_magic.OnAfterDeserialize();
				}
			}
			_cur_line_ex.line_lvl.OnAfterDeserialize();
			foreach (var _cur_cost in _cur_line_ex.cost) {
				_cur_cost.itm.OnAfterDeserialize();
			}
		}
		this.wing.line_ex.OnAfterDeserialize();
		this.room.OnAfterDeserialize();
		this.yb_change_item.OnAfterDeserialize();
		foreach (var _cur_nobility_break in this.nobility_break.ValueList) {
			foreach (var _cur_cost in _cur_nobility_break.cost) {
				_cur_cost.itm.OnAfterDeserialize();
			}
		}
		this.nobility_break.OnAfterDeserialize();
		foreach (var _cur_ybract in this.ybract.ValueList) {
			foreach (var _cur_encourage_awd in _cur_ybract.encourage_awd) {
				foreach (var _cur_awd in _cur_encourage_awd.awd.ValueList) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_encourage_awd.awd.OnAfterDeserialize();
			}
			foreach (var _cur_finawds in _cur_ybract.finawds) {
				foreach (var _cur_awd in _cur_finawds.awd.ValueList) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_finawds.awd.OnAfterDeserialize();
			}
		}
		this.ybract.OnAfterDeserialize();
		this.yb_give_yb.OnAfterDeserialize();
		foreach (var _cur_mcard_dawd in this.mcard_dawd) {
			foreach (var _cur_awd in _cur_mcard_dawd.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		this.sweetlvl.OnAfterDeserialize();
		foreach (var _cur_w_hexp_rnk_awd in this.w_hexp_rnk_awd) {
			foreach (var _cur_awd in _cur_w_hexp_rnk_awd.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		// Each resetlvl value carries one cost, whose itm is hooked before the dictionary.
		foreach (var _cur_resetlvl in this.resetlvl.ValueList) {
			_cur_resetlvl.cost.itm.OnAfterDeserialize();
		}
		this.resetlvl.OnAfterDeserialize();
		foreach (var _cur_chess_game in this.chess_game.ValueList) {
			foreach (var _cur_awd in _cur_chess_game.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		this.chess_game.OnAfterDeserialize();
		foreach (var _cur_wboss_dmg_sort in this.wboss_dmg_sort.ValueList) {
			foreach (var _cur_awd in _cur_wboss_dmg_sort.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		this.wboss_dmg_sort.OnAfterDeserialize();
		this.nobility_skill.OnAfterDeserialize();
		this.grow_hole.OnAfterDeserialize();
		// new_flvl follows the same two-level shape as mount.qual: the levels' award and cost
		// items, then each lvl dictionary, then new_flvl_conf.
		foreach (var _cur_new_flvl_conf in this.new_flvl.new_flvl_conf.ValueList) {
			foreach (var _cur_lvl in _cur_new_flvl_conf.lvl.ValueList) {
				foreach (var _cur_awd in _cur_lvl.awd) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_lvl.cost.itm.OnAfterDeserialize();
			}
			_cur_new_flvl_conf.lvl.OnAfterDeserialize();
		}
		this.new_flvl.new_flvl_conf.OnAfterDeserialize();
		foreach (var _cur_line_ex in this.guard.line_ex.ValueList) {
			foreach (var _cur_line_lvl in _cur_line_ex.line_lvl.ValueList) {
				foreach (var _cur_cost_item in _cur_line_lvl.cost_item) {
					_cur_cost_item.add_exp_magic.OnAfterDeserialize();
				}
			}
			_cur_line_ex.line_lvl.OnAfterDeserialize();
			foreach (var _cur_cost in _cur_line_ex.cost) {
				_cur_cost.itm.OnAfterDeserialize();
			}
		}
		this.guard.line_ex.OnAfterDeserialize();
		this.mission_tar.OnAfterDeserialize();
		foreach (var _cur_line_ex in this.magic.line_ex.ValueList) {
			foreach (var _cur_line_lvl in _cur_line_ex.line_lvl.ValueList) {
				foreach (var _cur_cost_item in _cur_line_lvl.cost_item) {
					_cur_cost_item.add_exp_magic.OnAfterDeserialize();
				}
			}
			_cur_line_ex.line_lvl.OnAfterDeserialize();
			foreach (var _cur_cost in _cur_line_ex.cost) {
				_cur_cost.itm.OnAfterDeserialize();
			}
		}
		this.magic.line_ex.OnAfterDeserialize();
		this.buy_lvlsh_fast_cnt.OnAfterDeserialize();
		// pro_shield and iron_shield combine the mount.qual shape with a per-line cost list: a
		// line's lvl dictionary is hooked after its levels and before that line's cost items.
		foreach (var _cur_line in this.pro_shield.line.ValueList) {
			foreach (var _cur_lvl in _cur_line.lvl.ValueList) {
				foreach (var _cur_awd in _cur_lvl.awd) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_lvl.cost.itm.OnAfterDeserialize();
			}
			_cur_line.lvl.OnAfterDeserialize();
			foreach (var _cur_cost in _cur_line.cost) {
				_cur_cost.itm.OnAfterDeserialize();
			}
		}
		this.pro_shield.line.OnAfterDeserialize();
		this.ofl_exp.OnAfterDeserialize();
		// auc_add_price has four dictionary members, each hooked once with no walk of its values,
		// in the order add_lvl, fh_lvl, slot, flvl.
		this.auc_add_price.add_lvl.OnAfterDeserialize();
		this.auc_add_price.fh_lvl.OnAfterDeserialize();
		this.auc_add_price.slot.OnAfterDeserialize();
		this.auc_add_price.flvl.OnAfterDeserialize();
		this.level_share.OnAfterDeserialize();
		this.hlvl.OnAfterDeserialize();
		// This is the deepest walk in the pass: exp_tp values, then level, then step, then awd.
		// Only exp_tp is hooked as a container, after all the itm calls under it.
		foreach (var _cur_exp_tp in this.get_undo_exp.exp_tp.ValueList) {
			foreach (var _cur_level in _cur_exp_tp.level) {
				foreach (var _cur_step in _cur_level.step) {
					foreach (var _cur_awd in _cur_step.awd) {
						_cur_awd.itm.OnAfterDeserialize();
					}
				}
			}
		}
		this.get_undo_exp.exp_tp.OnAfterDeserialize();
		// Each zoom value's cost.itm is hooked, then that roll's zoom dictionary, then attpt_roll
		// itself.
		foreach (var _cur_attpt_roll in this.attpt_roll.ValueList) {
			foreach (var _cur_zoom in _cur_attpt_roll.zoom.ValueList) {
				_cur_zoom.cost.itm.OnAfterDeserialize();
			}
			_cur_attpt_roll.zoom.OnAfterDeserialize();
		}
		this.attpt_roll.OnAfterDeserialize();
		this.cross_collision.OnAfterDeserialize();
		this.achive.OnAfterDeserialize();
		this.pet_breeder.OnAfterDeserialize();
		foreach (var _cur_line in this.iron_shield.line.ValueList) {
			foreach (var _cur_lvl in _cur_line.lvl.ValueList) {
				foreach (var _cur_awd in _cur_lvl.awd) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_lvl.cost.itm.OnAfterDeserialize();
			}
			_cur_line.lvl.OnAfterDeserialize();
			foreach (var _cur_cost in _cur_line.cost) {
				_cur_cost.itm.OnAfterDeserialize();
			}
		}
		this.iron_shield.line.OnAfterDeserialize();
		// Only the office member of clter_office_awd is hooked.
		this.clter_office_awd.office.OnAfterDeserialize();
		this.pmkt_yb.OnAfterDeserialize();
		foreach (var _cur_ol_award in this.ol_award.ValueList) {
			_cur_ol_award.group.OnAfterDeserialize();
		}
		this.ol_award.OnAfterDeserialize();
		this.camp.OnAfterDeserialize();
		this.buy_exchange_presrige.OnAfterDeserialize();
		this.marrydlg.OnAfterDeserialize();
		this.level_sell_plan.OnAfterDeserialize();
		foreach (var _cur_weekinvest in this.weekinvest.dayret) {
			foreach (var _cur_awd in _cur_weekinvest.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		foreach (var _cur_education in this.education.ValueList) {
			_cur_education.edu_line.OnAfterDeserialize();
		}
		this.education.OnAfterDeserialize();
		this.ware_eqp_act.OnAfterDeserialize();
		this.vip_fb_awd.OnAfterDeserialize();
		this.arena_grade_awd.OnAfterDeserialize();
		this.auc.OnAfterDeserialize();
		this.respawn_cost.OnAfterDeserialize();
		foreach (var _cur_pvip_lmawd in this.pvip_lmawd.ValueList) {
			foreach (var _cur_awd in _cur_pvip_lmawd.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		this.pvip_lmawd.OnAfterDeserialize();
		this.game.OnAfterDeserialize();
		foreach (var _cur_platawd in this.platawd.ValueList) {
			foreach (var _cur_awd in _cur_platawd.awd.ValueList) {
				_cur_awd.itm.OnAfterDeserialize();
			}
			_cur_platawd.awd.OnAfterDeserialize();
		}
		this.platawd.OnAfterDeserialize();
		this.clan_tech_lvl.OnAfterDeserialize();
		this.lvlprize.OnAfterDeserialize();
		this.clan.OnAfterDeserialize();
		// awdact has three dictionary levels, each hooked after its children: the itm calls, then
		// each target's awd, then each value's target, then awdact.
		foreach (var _cur_awdact in this.awdact.ValueList) {
			foreach (var _cur_target in _cur_awdact.target.ValueList) {
				foreach (var _cur_awd in _cur_target.awd.ValueList) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				_cur_target.awd.OnAfterDeserialize();
			}
			_cur_awdact.target.OnAfterDeserialize();
		}
		this.awdact.OnAfterDeserialize();
		this.uplvlinvest.lvlret.OnAfterDeserialize();
		// festact hooks both the awd and the cost items of every target. A target's awd is walked
		// directly here, so unlike in awdact it gets no container hook.
		foreach (var _cur_festact in this.festact.ValueList) {
			foreach (var _cur_target in _cur_festact.target.ValueList) {
				foreach (var _cur_awd in _cur_target.awd) {
					_cur_awd.itm.OnAfterDeserialize();
				}
				foreach (var _cur_cost in _cur_target.cost) {
					_cur_cost.itm.OnAfterDeserialize();
				}
			}
			_cur_festact.target.OnAfterDeserialize();
		}
		this.festact.OnAfterDeserialize();
		this.map_need_lvl.OnAfterDeserialize();
		foreach (var _cur_day_awd_vip in this.day_awd_vip.ValueList) {
			foreach (var _cur_awd in _cur_day_awd_vip.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		this.day_awd_vip.OnAfterDeserialize();
		this.nobility.OnAfterDeserialize();
		foreach (var _cur_gmis in this.gmis.ValueList) {
			foreach (var _cur_awd in _cur_gmis.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
		this.gmis.OnAfterDeserialize();
		// fingerguess.role is hooked before fg is walked; each fg value hooks its grp, and then fg
		// itself is hooked.
		this.fingerguess.role.OnAfterDeserialize();
		foreach (var _cur_fg in this.fingerguess.fg.ValueList) {
			_cur_fg.grp.OnAfterDeserialize();
		}
		this.fingerguess.fg.OnAfterDeserialize();
		// The pass ends with the w_hexp_rnk_awd_ex items; because this is a List, no container
		// hook follows.
		foreach (var _cur_w_hexp_rnk_awd_ex in this.w_hexp_rnk_awd_ex) {
			foreach (var _cur_awd in _cur_w_hexp_rnk_awd_ex.awd) {
				_cur_awd.itm.OnAfterDeserialize();
			}
		}
	}
	
	/// <summary>
	/// Second pass: calls OnAfterDeserialize(this) on award and cost entries, giving each one the
	/// whole root. It visits only those entries, reached along the same paths as the first pass,
	/// and never the containers or flat dictionaries hooked there. When called through
	/// DeserializeAll, the first pass has already finished.
	/// </summary>
	public void DeserializeAllPublic() {
		// The hotfix delegate replaces this whole pass.
		if (__Hotfix0_DeserializeAllPublic != null) { __Hotfix0_DeserializeAllPublic(this);  return; }
		// For rankact, both the encourage_awd and the finawds award entries receive the root, but
		// the awd and finawds dictionaries hooked earlier are not called again.
		foreach (var _cur_rankact in this.rankact.ValueList) {
			foreach (var _cur_encourage_awd in _cur_rankact.encourage_awd) {
				foreach (var _cur_awd in _cur_encourage_awd.awd.ValueList) {
					_cur_awd.OnAfterDeserialize(this);
				}
			}
			foreach (var _cur_finawds in _cur_rankact.finawds.ValueList) {
				foreach (var _cur_awd in _cur_finawds.awd.ValueList) {
					_cur_awd.OnAfterDeserialize(this);
				}
			}
		}
		// Where a level has a single cost, as in worship, mount, new_flvl, pro_shield and
		// iron_shield, that cost receives the root after the level's awards.
		foreach (var _cur_ws in this.worship.ws.ValueList) {
			foreach (var _cur_lvl in _cur_ws.lvl) {
				foreach (var _cur_awd in _cur_lvl.awd) {
					_cur_awd.OnAfterDeserialize(this);
				}
				_cur_lvl.cost.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_lvl in this.mount.lvl.ValueList) {
			foreach (var _cur_awd in _cur_lvl.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
			_cur_lvl.cost.OnAfterDeserialize(this);
		}
		foreach (var _cur_qual in this.mount.qual.ValueList) {
			foreach (var _cur_lvl in _cur_qual.lvl.ValueList) {
				foreach (var _cur_awd in _cur_lvl.awd) {
					_cur_awd.OnAfterDeserialize(this);
				}
				_cur_lvl.cost.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_once_awd in this.once_awd.ValueList) {
			foreach (var _cur_awd in _cur_once_awd.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_clan_pl_lvl in this.clan_pl_lvl.ValueList) {
			foreach (var _cur_awd in _cur_clan_pl_lvl.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		// Cost entries receive the root in the same way as awards; marry_tree, marrylvl and
		// nobility_break carry only costs on these paths.
		foreach (var _cur_marry_tree in this.marry_tree) {
			foreach (var _cur_cost in _cur_marry_tree.cost) {
				_cur_cost.OnAfterDeserialize(this);
			}
		}
		// Only vip award entries are called here; lvlcnt was handled in the first pass.
		foreach (var _cur_vip in this.vip.ValueList) {
			foreach (var _cur_awd in _cur_vip.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_csract in this.csract.ValueList) {
			foreach (var _cur_finawds in _cur_csract.finawds) {
				foreach (var _cur_awd in _cur_finawds.awd.ValueList) {
					_cur_awd.OnAfterDeserialize(this);
				}
			}
		}
		foreach (var _cur_marrylvl in this.marrylvl.ValueList) {
			foreach (var _cur_cost in _cur_marrylvl.cost) {
				_cur_cost.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_level in this.richman.level.ValueList) {
			foreach (var _cur_step in _cur_level.step) {
				foreach (var _cur_awd in _cur_step.awd) {
					_cur_awd.OnAfterDeserialize(this);
				}
			}
		}
		foreach (var _cur_signin_awd_everyday in this.signin_awd_everyday.ValueList) {
			foreach (var _cur_awd in _cur_signin_awd_everyday.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_pvip_dayawd in this.pvip_dayawd.ValueList) {
			foreach (var _cur_awd in _cur_pvip_dayawd.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		// In wing, guard and magic, each cost_item receives the root, whereas the first pass
		// hooked its add_exp_magic member. The line's cost entries follow.
		foreach (var _cur_line_ex in this.wing.line_ex.ValueList) {
			foreach (var _cur_line_lvl in _cur_line_ex.line_lvl.ValueList) {
				foreach (var _cur_cost_item in _cur_line_lvl.cost_item) {
					_cur_cost_item.OnAfterDeserialize(this);
				}
			}
			foreach (var _cur_cost in _cur_line_ex.cost) {
				_cur_cost.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_nobility_break in this.nobility_break.ValueList) {
			foreach (var _cur_cost in _cur_nobility_break.cost) {
				_cur_cost.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_ybract in this.ybract.ValueList) {
			foreach (var _cur_encourage_awd in _cur_ybract.encourage_awd) {
				foreach (var _cur_awd in _cur_encourage_awd.awd.ValueList) {
					_cur_awd.OnAfterDeserialize(this);
				}
			}
			foreach (var _cur_finawds in _cur_ybract.finawds) {
				foreach (var _cur_awd in _cur_finawds.awd.ValueList) {
					_cur_awd.OnAfterDeserialize(this);
				}
			}
		}
		foreach (var _cur_mcard_dawd in this.mcard_dawd) {
			foreach (var _cur_awd in _cur_mcard_dawd.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_w_hexp_rnk_awd in this.w_hexp_rnk_awd) {
			foreach (var _cur_awd in _cur_w_hexp_rnk_awd.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		// resetlvl, and attpt_roll further down, pass the root to a single cost per value or per
		// zoom.
		foreach (var _cur_resetlvl in this.resetlvl.ValueList) {
			_cur_resetlvl.cost.OnAfterDeserialize(this);
		}
		foreach (var _cur_chess_game in this.chess_game.ValueList) {
			foreach (var _cur_awd in _cur_chess_game.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_wboss_dmg_sort in this.wboss_dmg_sort.ValueList) {
			foreach (var _cur_awd in _cur_wboss_dmg_sort.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_new_flvl_conf in this.new_flvl.new_flvl_conf.ValueList) {
			foreach (var _cur_lvl in _cur_new_flvl_conf.lvl.ValueList) {
				foreach (var _cur_awd in _cur_lvl.awd) {
					_cur_awd.OnAfterDeserialize(this);
				}
				_cur_lvl.cost.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_line_ex in this.guard.line_ex.ValueList) {
			foreach (var _cur_line_lvl in _cur_line_ex.line_lvl.ValueList) {
				foreach (var _cur_cost_item in _cur_line_lvl.cost_item) {
					_cur_cost_item.OnAfterDeserialize(this);
				}
			}
			foreach (var _cur_cost in _cur_line_ex.cost) {
				_cur_cost.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_line_ex in this.magic.line_ex.ValueList) {
			foreach (var _cur_line_lvl in _cur_line_ex.line_lvl.ValueList) {
				foreach (var _cur_cost_item in _cur_line_lvl.cost_item) {
					_cur_cost_item.OnAfterDeserialize(this);
				}
			}
			foreach (var _cur_cost in _cur_line_ex.cost) {
				_cur_cost.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_line in this.pro_shield.line.ValueList) {
			foreach (var _cur_lvl in _cur_line.lvl.ValueList) {
				foreach (var _cur_awd in _cur_lvl.awd) {
					_cur_awd.OnAfterDeserialize(this);
				}
				_cur_lvl.cost.OnAfterDeserialize(this);
			}
			foreach (var _cur_cost in _cur_line.cost) {
				_cur_cost.OnAfterDeserialize(this);
			}
		}
		// This uses the same four-level path as the first pass, and only the innermost awards
		// receive the root.
		foreach (var _cur_exp_tp in this.get_undo_exp.exp_tp.ValueList) {
			foreach (var _cur_level in _cur_exp_tp.level) {
				foreach (var _cur_step in _cur_level.step) {
					foreach (var _cur_awd in _cur_step.awd) {
						_cur_awd.OnAfterDeserialize(this);
					}
				}
			}
		}
		foreach (var _cur_attpt_roll in this.attpt_roll.ValueList) {
			foreach (var _cur_zoom in _cur_attpt_roll.zoom.ValueList) {
				_cur_zoom.cost.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_line in this.iron_shield.line.ValueList) {
			foreach (var _cur_lvl in _cur_line.lvl.ValueList) {
				foreach (var _cur_awd in _cur_lvl.awd) {
					_cur_awd.OnAfterDeserialize(this);
				}
				_cur_lvl.cost.OnAfterDeserialize(this);
			}
			foreach (var _cur_cost in _cur_line.cost) {
				_cur_cost.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_weekinvest in this.weekinvest.dayret) {
			foreach (var _cur_awd in _cur_weekinvest.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_pvip_lmawd in this.pvip_lmawd.ValueList) {
			foreach (var _cur_awd in _cur_pvip_lmawd.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_platawd in this.platawd.ValueList) {
			foreach (var _cur_awd in _cur_platawd.awd.ValueList) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_awdact in this.awdact.ValueList) {
			foreach (var _cur_target in _cur_awdact.target.ValueList) {
				foreach (var _cur_awd in _cur_target.awd.ValueList) {
					_cur_awd.OnAfterDeserialize(this);
				}
			}
		}
		// As in the first pass, festact handles each target's awards before its costs.
		foreach (var _cur_festact in this.festact.ValueList) {
			foreach (var _cur_target in _cur_festact.target.ValueList) {
				foreach (var _cur_awd in _cur_target.awd) {
					_cur_awd.OnAfterDeserialize(this);
				}
				foreach (var _cur_cost in _cur_target.cost) {
					_cur_cost.OnAfterDeserialize(this);
				}
			}
		}
		foreach (var _cur_day_awd_vip in this.day_awd_vip.ValueList) {
			foreach (var _cur_awd in _cur_day_awd_vip.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		foreach (var _cur_gmis in this.gmis.ValueList) {
			foreach (var _cur_awd in _cur_gmis.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
		// This is the last walk. A new award or cost path added to DeserializeAllDict needs its
		// own loop in this method too before its entries receive the root.
		foreach (var _cur_w_hexp_rnk_awd_ex in this.w_hexp_rnk_awd_ex) {
			foreach (var _cur_awd in _cur_w_hexp_rnk_awd_ex.awd) {
				_cur_awd.OnAfterDeserialize(this);
			}
		}
	}
}
