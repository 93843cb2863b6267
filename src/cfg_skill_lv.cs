/*
 * Serializable level record, stored as values of cfg_skill_lv_dict, with many integer fields, two
 * attribute lists and three nested objects. The constructor builds all six reference members up
 * front, so a freshly constructed level has no null references and readers can walk tres, att or
 * mateatt without null checks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_lv
{
	public cfg_skill_lv()
	{
		this.tres = new List<cfg_skill_lv_tres>();
		this.sres = new cfg_skill_lv_sres();
		this.trang = new cfg_skill_trang();
		this.jump = new cfg_skill_lv_jump();
		this.mateatt = new List<cfg_skill_mateatt>();
		this.att = new List<cfg_skill_att>();
	}

	public int hp_c;

	public int gld_cost;

	public int mp_c;

	public List<cfg_skill_lv_tres> tres;

	public int cd_spec;

	public int plv;

	public int act_c;

	public int cd;

	public int agry_c;

	public int lv;

	public int lvexp;

	public cfg_skill_lv_sres sres;

	public cfg_skill_trang trang;

	public int clear_gen_cd;

	public cfg_skill_lv_jump jump;

	public int upitmcnt;

	public int marry_tree_lvl;

	public int upmatept;

	public List<cfg_skill_mateatt> mateatt;

	public List<cfg_skill_att> att;

	public int upitm;

	public int qexp;

	public int need_skill;

	public int need_skill_lvl;
}
