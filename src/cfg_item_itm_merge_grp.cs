/*
 * Serializable record heading a nested tree. It holds int settings and a name, plus lists of
 * cfg_item_gen_itm, cfg_item_cost_eqp, cfg_item_rate_adjust and three other entry types, several
 * of which hold further lists of their own.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class cfg_item_itm_merge_grp{
  
  public int gold;
  public int rate;
  public string name;
  public int id;
  public List<cfg_item_gen_itm> gen_itm;
  public List<cfg_item_cost_itm> cost_itm;
  public List<cfg_item_rate_yb> rate_yb;
  public List<cfg_item_attchk> attchk;
  public List<cfg_item_cost_eqp> cost_eqp;
  public int need_bnd;
  public int fail_addrate;
  public List<cfg_item_rate_adjust> rate_adjust;
  public int succ_subrate;
  public int rate_tp;
  public int combsvr; 
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_itm_merge_grp() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    // Every reference field is reset after the delegate call, so a new instance has an empty name
    // and six empty lists, while every int stays 0.
    this.name = string.Empty;
    this.gen_itm = new List<cfg_item_gen_itm>();
    this.cost_itm = new List<cfg_item_cost_itm>();
    this.rate_yb = new List<cfg_item_rate_yb>();
    this.attchk = new List<cfg_item_attchk>();
    this.cost_eqp = new List<cfg_item_cost_eqp>();
    this.rate_adjust = new List<cfg_item_rate_adjust>();
  }
}
