/*
 * Single tp int, and the element type of cfg_general_forge.stntp.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_stntp{
	public int tp;//装备类型

	public cfg_general_stntp(){
	
	}
}
