/*
 * One exp value with its rate, the element type of the excritical list in
 * cfg_general_add_exp_magic.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_excritical{
	public int exp;
	public int rate;//几率

	public cfg_general_excritical(){
	
	}	
}
