/*
 * Holds the data shapes for a tree of general configuration tables. Each is a class marked
 * Serializable whose public fields carry the values, and int-keyed dictionary subclasses index the
 * records. Records nest into one another through dictionary fields, list fields and single
 * embedded objects such as cfg_tmchk. Only cfg_general_line_ex_lvl_cost_item has behavior: before
 * serialization it moves its add_exp_magic object out to a list on a cfg_general_root, and
 * afterwards it pulls it back by position. That exchange needs the same root on both sides, and
 * the root's list must be restored before OnAfterDeserialize reads it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Groups an int id with an int-keyed dictionary of cfg_general_item entries and one cfg_tmchk.
/// Both objects start as new empty instances, so a freshly constructed record can be read without
/// null checks.
/// </summary>
[System.Serializable]
public class cfg_general_shoppingact
{
	public int id = 0;
	public cfg_general_item_dict item = new cfg_general_item_dict();
	public cfg_tmchk tmchk = new cfg_tmchk();
}


/// <summary>
/// Closes SerializableDictionary over int keys and cfg_general_item values as a named, non-generic
/// type carrying the Serializable attribute. The other empty dictionary subclasses in this file
/// follow the same pattern for their own value types.
/// </summary>
[System.Serializable]
public class cfg_general_item_dict : SerializableDictionary<int, cfg_general_item>
{

}


[System.Serializable]
public class cfg_general_item
{
	public int  tpid = 0;
	public int buycnt =0;
	/// <summary>
	/// idx starts at -22222 while tpid and buycnt start at 0, so code reading an unfilled entry
	/// sees -22222 here rather than zero.
	/// </summary>
	public int    idx = -22222;
}




/// <summary>
/// Reaches cfg_general_itm records two ways: directly through the int-keyed itm dictionary, and
/// through rs, a list of cfg_general_rs entries that each pair a minlvl/maxlvl value with their own
/// itm list.
/// </summary>
[System.Serializable]
public class cfg_general_randstore
{
	public int  refyb = 0;
	public cfg_general_itm_dict itm = new cfg_general_itm_dict();
	public int    cnt = 0;
	public int maxbatch_cnt = 0;
	public int  refitm = 0;
	public int refresh_tm =0;
	public int maxbuyrec = 0;
	public List<cfg_general_rs>  rs = new List<cfg_general_rs>();
}

[System.Serializable]
public class cfg_general_itm_dict : SerializableDictionary<int, cfg_general_itm>
{

}


[System.Serializable]
public class cfg_general_itm_cost
{
	public int  type = 0;
	public int   yb = 0;
	public int bndyb = 0;
	public int gold = 0;
}


[System.Serializable]
public class cfg_general_rs
{
	public int  minlvl = 0;
	public int maxlvl = 0;
	public List<cfg_general_itm>  itm= new List<cfg_general_itm>();
}




[System.Serializable]
public class cfg_general_once_awd_dict : SerializableDictionary<int, cfg_general_once_awd>
{

}


/// <summary>
/// The id field is stored alongside whatever int key the owning dictionary uses, and nothing here
/// keeps the two equal.
/// </summary>
[System.Serializable]
public class cfg_general_once_awd
{
	public int    uidbind = 0;
	public int auto_has = 0;
	public int  id = 0;
	public List<cfg_general_awd>  awd= new List<cfg_general_awd>();
}


[System.Serializable]
public class cfg_general_clan_pl_lvl_dict : SerializableDictionary<int, cfg_general_clan_pl_lvl>
{

}


[System.Serializable]
public class cfg_general_clan_pl_lvl
{
	public List<cfg_general_awd>  awd= new List<cfg_general_awd>();
	public int    clana = 0;
	public int    lvl = 0;
}




[System.Serializable]
public class cfg_general_lottery_dict : SerializableDictionary<int, cfg_general_lottery>
{

}

/// <summary>
/// Each lottery entry keeps its own lot_cnt and mul_awd lists. able_change_awd is the only bool
/// among its fields and defaults to false.
/// </summary>
[System.Serializable]
public class cfg_general_lottery
{
	public int    lotpt_lvl = 0;
	public int lvl = 0;
	public List<cfg_general_itm>  itm= new List<cfg_general_itm>();
	public List<cfg_general_lot_cnt>  lot_cnt= new List<cfg_general_lot_cnt>();
	public int  rate_min_cnt = 0;
	public int rate_per_add = 0;
	public int max_cnt = 0;
	public int freecnt = 0;
	public bool able_change_awd = false;
	public List<cfg_general_mul_awd>  mul_awd = new List<cfg_general_mul_awd>();
}


/// <summary>
/// All ten int fields default to zero. change_cost is the only nested object and starts as a new
/// instance.
/// </summary>
[System.Serializable]
public class cfg_general_lot_cnt
{
	public int    ybcost = 0;
	public int  lotexptadd = 0;
	public int    lotpt = 0;
	public int      cnt = 0;
	public int  pow_cnt = 0;
	public int vip_awd_cnt = 0;
	public cfg_general_change_cost change_cost = new cfg_general_change_cost();
	public int  drawlotterypt = 0;
	public int    costitm = 0;
	public int    costcnt = 0;
	public int    itm2yb = 0;
}


[System.Serializable]
public class cfg_general_change_cost
{
	public int  total_ybcost = 0;
	public int ybcost = 0;
}


[System.Serializable]
public class cfg_general_mul_awd
{
	public int  same_cnt = 0;
	public int    broadcast = 0;
	public int    times = 0;
}


[System.Serializable]
public class cfg_general_nobility_skill_dict : SerializableDictionary<int, cfg_general_nobility_skill>{}

/// <summary>
/// icon starts as string.Empty rather than null and skill_id as an empty list, so both can be read
/// on a freshly constructed entry.
/// </summary>
[System.Serializable]
public class cfg_general_nobility_skill
{
	public int    id = 0;
	public int rage_skill_id = 0;
	public int  taitanname = 0;
	public int rage_buff_id = 0;
	public int  avatarid = 0;
	public int  carr = 0;
	public int nobbreaklvl = 0;
	public int noblvl = 0;
	public string  icon = string.Empty;
	public List<int>  skill_id = new List<int>();
}

/// <summary>
/// Keeps per-level entries in a plain list rather than a keyed dictionary, so locating a given lvl
/// value means scanning lvlconf.
/// </summary>
[System.Serializable]
public class cfg_general_marry_tree
{
	public List<cfg_general_lvlconf>  lvlconf = new List<cfg_general_lvlconf>();
	public List<cfg_general_cost>  cost  = new List<cfg_general_cost>();
}


[System.Serializable]
public class cfg_general_lvlconf
{
	/// <summary>
	/// Starts at -22222, the same starting value as cfg_general_item.idx, while lvl starts at 0.
	/// </summary>
	public int    costpt = -22222;
	public List<cfg_attchk_base>  attchk = new List<cfg_attchk_base>();
	public int   lvl = 0;
	public List<cfg_general_att>  att = new List<cfg_general_att>();
	public List<cfg_general_line_cost>  line_cost = new List<cfg_general_line_cost>();
}


[System.Serializable]
public class cfg_general_line_cost
{
	public List<cfg_general_itm>  itm= new List<cfg_general_itm>();
}



[System.Serializable]
public class cfg_general_vip_dict : SerializableDictionary<int, cfg_general_vip>
{}

/// <summary>
/// Mixes many flat int fields with four lists (awd, item_grp, att, attpt) and one int-keyed
/// dictionary, lvlcnt. Every collection starts empty.
/// </summary>
[System.Serializable]
public  class cfg_general_vip 
{
	public int   tcyb = 0;
	public int resetlvl = 0;
	public int frgrate = 0;
	public int today_ladder_buy_cnt = 0;
	public int stnlvl = 0;
	public int oflawd = 0;
	public int lvlmiscnt = 0;
	public List<cfg_general_awd>  awd   = new List<cfg_general_awd>();
	public List<cfg_general_item_grp>  item_grp  = new List<cfg_general_item_grp>();
	public int frglvl = 0;
	public int meriacc = 0;
	public int cong_bexp_mul = 0;
	public List<cfg_general_att>  att  = new List<cfg_general_att>();
	public int respawn = 0;
	public int cgame_getawd_cnt = 0;
	public int fast_fin_ladder_lvl = 0;
	public int auc_tex = 0;
	public int viptrans = 0;
	public int  lose_exp = 0;
	public int  petra = 0;
	public int  expmul = 0;
	public int hexpmul = 0;
	public int reset_attpt = 0;
	public int grow_val = 0;
	public int lvl = 0;
	public int lotlvl = 0;
	public int can_buy_lvlsh_fast_cnt = 0;
	public List<cfg_general_attpt>  attpt  = new List<cfg_general_attpt>();
	public int  buy_enter_lvl = 0;
	public cfg_general_lvlcnt_dict  lvlcnt  = new cfg_general_lvlcnt_dict();
}


/// <summary>
/// One discnt value sits beside the whole ids list rather than one per id.
/// </summary>
[System.Serializable]
public class cfg_general_item_grp
{
	public List<int>  ids = new List<int>();
	public int discnt = 0;
}


[System.Serializable]
public class cfg_general_attpt
{
	public int  add = 0;
	public int    mul = 0;
}


[System.Serializable]
public class cfg_general_lvlcnt_dict : SerializableDictionary<int, cfg_general_lvlcnt>{}

[System.Serializable]
public class cfg_general_lvlcnt
{
	public int   tpid = 0;
	public int cnt = 0;
	public int     yb = 0;
}


[System.Serializable]
public class cfg_general_csract_dict : SerializableDictionary<int, cfg_general_csract>{}

/// <summary>
/// Pairs an id with a cfg_tmchk, as cfg_general_shoppingact does, and holds finawds as a list.
/// </summary>
[System.Serializable]
public class cfg_general_csract
{
	public List<cfg_general_finawds>  finawds = new List<cfg_general_finawds>();
	public int  maxrec = 0;
	public int    id = 0;
	public int  minyb = 0;
	public cfg_tmchk tmchk = new cfg_tmchk();
}


[System.Serializable]
public class cfg_general_sweet_total_lvl_dict : SerializableDictionary<int, cfg_general_sweet_total_lvl>{}

[System.Serializable]
public class cfg_general_sweet_total_lvl
{
	public int      per = 0;
	public int    lvl = 0;
}


[System.Serializable]
public class cfg_general_need_line_map_dict : SerializableDictionary<int, cfg_general_need_line_map>{}

[System.Serializable]
public class cfg_general_need_line_map
{
	public int   line = 0;
	public int   mpid = 0;
}


[System.Serializable]
public class cfg_general_offline_robot_check
{
	public List<cfg_attchk_base>  attchk = new List<cfg_attchk_base>();
}


[System.Serializable]
public class cfg_general_rename_cost
{
	public List<cfg_general_itm>  itm= new List<cfg_general_itm>();
	public int yb = 0;
}


/// <summary>
/// Unlike cfg_general_marry_tree, which keeps its levels in a list, these entries sit in an
/// int-keyed dictionary. Each also carries an lvl field that nothing here keeps equal to its key.
/// </summary>
[System.Serializable]
public class cfg_general_marrylvl_dict : SerializableDictionary<int, cfg_general_marrylvl>
{}

[System.Serializable]
public class cfg_general_marrylvl
{
	public int pt = 0;
	public List<cfg_attchk_base>  attchk = new List<cfg_attchk_base>();
	public List<cfg_general_att>  att = new List<cfg_general_att>();
	public int exp_mul = 0;
	public int  lvl = 0;
	public int broadcast = 0;
	public List<cfg_general_cost>  cost = new List<cfg_general_cost>();
}


[System.Serializable]
public class cfg_general_clogawd_ex_dict : SerializableDictionary<int, cfg_general_clogawd_ex>
{

}


[System.Serializable]
public class cfg_general_clogawd_ex 
{
	public int tccnt = 0;
	public int bndyb = 0;
}


/// <summary>
/// Three levels deep: each army entry names a mapid and lists its cfg_general_m records. Here tmchk
/// is a list, unlike the single cfg_tmchk in cfg_general_shoppingact.
/// </summary>
[System.Serializable]
public class cfg_general_world_army
{
	public int    id = 0;
	public List<cfg_general_army>  army= new List<cfg_general_army>();
	public List<cfg_tmchk>  tmchk = new List<cfg_tmchk>();
	public List<cfg_general_confchk>  confchk= new List<cfg_general_confchk>();
}


[System.Serializable]
public class cfg_general_army
{
	public List<cfg_general_m>  m = new List<cfg_general_m>();
	public int  mapid = 0;
}


[System.Serializable]
public class cfg_general_m
{
	public int      y = 0;
	public int  x = 0;
	public int    mid = 0;
	public int   r_y = 0;
	public int spwan_time = 0;
	public int worldlvl = 0;
	public int r_x = 0;
}


[System.Serializable]
public class cfg_general_confchk
{
	public string name = string.Empty;
	public int    equal = 0;
}


/// <summary>
/// The level dictionary holds cfg_general_level entries, each with its own step list, so a richman
/// record reaches every step through level and then step.
/// </summary>
[System.Serializable]
public class cfg_general_richman
{
	public int need_bndyb = 0;
	public int need_yb = 0;
	public int bnd_yb_cnt = 0;
	public int free_cnt = 0;
	public int max_tm = 0;
	public cfg_general_level_dict level = new cfg_general_level_dict();
	public int   tm_clear_cost = 0;
	public int add_tm = 0;
}



[System.Serializable]
public class cfg_general_level_dict : SerializableDictionary<int, cfg_general_level>
{

}

[System.Serializable]
public class cfg_general_level
{
	public List<cfg_general_step>  step= new List<cfg_general_step>();
	public int   id = 0;
	public int  min = 0;
	public int      gld = 0;
	public int  max = 0;
	public List<cfg_general_itm>  itm= new List<cfg_general_itm>();
	public int     exp = 0;
	public int  nobpt = 0;
}


[System.Serializable]
public class cfg_general_step
{
	public int  id = 0;
	public List<cfg_general_awd>  awd= new List<cfg_general_awd>();
	public int    tp = 0;
	public int cnt = 0;
	public List<cfg_general_state>  state = new List<cfg_general_state>();
	public int  turn_to = 0;
	public int next_end = 0;
	public int is_end = 0;
}




[System.Serializable]
public class cfg_general_signin_awd_everyday_dict : SerializableDictionary<int, cfg_general_signin_awd_everyday>
{

}

[System.Serializable]
public class cfg_general_signin_awd_everyday
{ 
	public List<cfg_general_awd> awd = new List<cfg_general_awd>();
	public int  mon = 0;
}


[System.Serializable]
public class cfg_general_pvip_dayawd_dict : SerializableDictionary<int, cfg_general_pvip_dayawd>
{

}


[System.Serializable]
public class cfg_general_pvip_dayawd
{
	public List<cfg_general_awd>  awd= new List<cfg_general_awd>();
	public int  pvip = 0;
}



/// <summary>
/// Reaches levels through two dictionaries: line_ex maps to cfg_general_line_ex, whose line_lvl
/// maps to cfg_general_line_ex_lvl, whose cost_item list holds the class with serialization hooks.
/// </summary>
[System.Serializable]
public class cfg_general_wing
{
	public cfg_general_line_ex_dict line_ex = new cfg_general_line_ex_dict();
}


[System.Serializable]
public class cfg_general_line_ex_dict : SerializableDictionary<int, cfg_general_line_ex>
{

}

[System.Serializable]
public class cfg_general_line_ex
{
	public List<cfg_attchk_base>  attchk = new List<cfg_attchk_base>();
	public cfg_general_line_ex_lvl_dict line_lvl = new cfg_general_line_ex_lvl_dict();
	public int avatarid = 0;
	public int    line = 0;
	public List<cfg_general_cost>  cost = new List<cfg_general_cost>();
}


[System.Serializable]
public class cfg_general_line_ex_lvl_dict : SerializableDictionary<int, cfg_general_line_ex_lvl>{}

[System.Serializable]
public class cfg_general_line_ex_lvl
{
	public int need_exp = 0;
	public List<cfg_attchk_base>  attchk = new List<cfg_attchk_base>();
	public List<cfg_general_line_ex_lvl_cost_item>  cost_item = new List<cfg_general_line_ex_lvl_cost_item>();
	public List<cfg_general_att>  att= new List<cfg_general_att>();
	public int    lvl = 0;
	public int avatarid = 0;
}

/// <summary>
/// Both hook methods receive the root as a plain object and act only when it is a cfg_general_root.
/// </summary>
[System.Serializable]
public class cfg_general_line_ex_lvl_cost_item : ICfgPublicBase
{
	public List<cfg_general_line_ex_lvl_cost_item_itm>  itm= new List<cfg_general_line_ex_lvl_cost_item_itm>();
	public int gold = 0;
	public int add_exp = 0;
	public int tran_yb = 0;
	/// <summary>
	/// This is the serialized 1-based position of add_exp_magic in the root's public_add_exp_magic
	/// list. A value of 0 fails the bounds check in OnAfterDeserialize, which then leaves
	/// add_exp_magic as it is.
	/// </summary>
	public int add_exp_magic_pid = 0;
	/// <summary>
	/// NonSerialized keeps add_exp_magic out of this object's own serialized form, so it travels
	/// only through the root list and add_exp_magic_pid.
	/// </summary>
	[System.NonSerialized]
	public cfg_general_add_exp_magic_clist 	add_exp_magic = new cfg_general_add_exp_magic_clist();
	public int     magicbpt = 0;
	
#region Common
	/// <summary>
	/// 序列化前回调
	/// </summary>
	public void OnBeforeSerialize(object rootObj)
	{
		// A null root or a root of any other type makes the method return without touching
		// add_exp_magic_pid.
		cfg_general_root root = rootObj as cfg_general_root;
		if (root == null) return;

		// cfg_general_add_exp_magic_clist add_exp_magic
		if(null != add_exp_magic)
		{
			// Appending first and then reading Count yields a 1-based position. If the list held 3
			// entries, the add makes 4 and pid becomes 4, which OnAfterDeserialize turns back into
			// index 3. Every call with a non-null add_exp_magic appends again, so the list grows
			// by one per such call.
			root.public_add_exp_magic.Add(add_exp_magic);
			add_exp_magic_pid = root.public_add_exp_magic.Count;
		}
	}

	/// <summary>
	/// 反序列化后回调
	/// </summary>
	public void OnAfterDeserialize(object rootObj)
	{
		// Without a cfg_general_root there is no list to read from, so add_exp_magic keeps
		// whatever object it already holds.
		cfg_general_root root = rootObj as cfg_general_root;
		if (root == null) return;

		// cfg_general_add_exp_magic_clist add_exp_magic
		if(null != root.public_add_exp_magic)
		{
			// Undoes the 1-based shift from OnBeforeSerialize. A pid of 0 gives -1, and a pid
			// larger than the list's Count fails the upper bound, so either way the field is not
			// reassigned.
			int idx = add_exp_magic_pid - 1;
			if(idx >= 0 && idx < root.public_add_exp_magic.Count)
			{
				add_exp_magic = root.public_add_exp_magic[idx];
			}
		}
	}
#endregion
}


[System.Serializable]
public class cfg_general_line_ex_lvl_cost_item_itm
{
	public int  id = 0;
	public int cnt = 0;
}

[System.Serializable]
public class cfg_general_room_dict : SerializableDictionary<int, cfg_general_room>{}
[System.Serializable]
public class cfg_general_room
{
	public int  drop_exit = 0;
	public int    bpt = 0;
	public int    cnt = 0;
	public int     id = 0;
}

[System.Serializable]
public class cfg_general_yb_change_item_dict : SerializableDictionary<int, cfg_general_yb_change_item>{}

[System.Serializable]
public class cfg_general_yb_change_item
{
	public int   dcbuy_smcard = 0;
	public int  yb = 0;
	public int    cnt = 0;
	public int    itemid = 0;
}


/// <summary>
/// scnt sits beside an itm list of cfg_general_signin_awd_itm entries, which starts empty.
/// </summary>
[System.Serializable]
public class cfg_general_signin_awd
{
	public List<cfg_general_signin_awd_itm>  itm= new List<cfg_general_signin_awd_itm>();
	public int scnt = 0;
}
