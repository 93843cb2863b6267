/*
 * Groups three lists of exp and rate entries, named excritical, normal and critical; the
 * constructor creates each one empty, so a new instance holds no null list.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_add_exp_magic{
	public List<cfg_general_excritical> excritical;
	public List<cfg_general_normal> normal;
	public List<cfg_general_critical> critical;

	public cfg_general_add_exp_magic(){
		excritical = new List<cfg_general_excritical>();
		normal = new List<cfg_general_normal>();
		critical = new List<cfg_general_critical>();
	}	
}
