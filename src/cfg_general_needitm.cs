/*
 * Item row with id, cnt, add_sweetpt and add_interval ints and an att list that the constructor
 * creates empty; it is the element type of cfg_general_marryseek.needitm.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_needitm
{
	public int add_sweetpt;
	public List<cfg_general_att> att;
	public int id;
	public int cnt;
	public int add_interval;

	public cfg_general_needitm()
	{
		att = new List<cfg_general_att>();
	}
}
