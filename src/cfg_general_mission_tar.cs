/*
 * Gathers six lists of condition rows under one id: finlvl, forge, market, miscnt, clan and
 * contrast. The constructor creates every list empty, so code reading a new instance sees empty
 * lists rather than null and can loop over each one directly.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_mission_tar{
	public int id;//id
	public List<cfg_general_finlvl> finlvl;//通关关卡
	public List<cfg_general_forge> forge;//锻造
	public List<cfg_general_market> market;//市场
	public List<cfg_general_miscnt> miscnt;//系统开启次数
	public List<cfg_general_clan> clan;//公会
	public List<cfg_general_contrast> contrast;

	public cfg_general_mission_tar(){
		finlvl = new List<cfg_general_finlvl>();
		forge = new List<cfg_general_forge>();
		market = new List<cfg_general_market>();
		miscnt = new List<cfg_general_miscnt>();
		clan = new List<cfg_general_clan>();
		contrast = new List<cfg_general_contrast>();
	} 
}
