/*
 * Level row with pt and lvl ints plus att and attchk lists; the constructor creates both lists
 * empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_sweetlvl
{
	public int pt;
	public List<cfg_general_att> att;
	public int lvl;
	public List<cfg_attchk_base> attchk;

	public cfg_general_sweetlvl()
	{
		att = new List<cfg_general_att>();
		attchk = new List<cfg_attchk_base>();
	}
}
