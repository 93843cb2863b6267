/*
 * Keys a hole list of cfg_general_hole cost rows by id; the constructor creates the list empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_grow_hole{
	public int id;//珠子类型
	public List<cfg_general_hole> hole;//打孔花费

	public cfg_general_grow_hole(){
		hole = new List<cfg_general_hole>();
	}
}
