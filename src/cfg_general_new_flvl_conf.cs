/*
 * One entry with id and pos ints and a lvl dictionary; the constructor creates the dictionary
 * empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_new_flvl_conf{
	public int id;//下方ID
	public cfg_general_lvl_dict lvl;
	public int pos;//位置

	public cfg_general_new_flvl_conf(){
		lvl = new cfg_general_lvl_dict();
	}
}
