/*
 * Wraps a new_flvl_conf dictionary of cfg_general_new_flvl_conf entries, which the constructor
 * creates empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_new_flvl{
	public cfg_general_new_flvl_conf_dict new_flvl_conf;

	public cfg_general_new_flvl(){
		new_flvl_conf = new cfg_general_new_flvl_conf_dict();
	}
}
