/*
 * Rank band from minrank to maxrank, paired with an itm list of cfg_general_itm entries; the
 * constructor creates itm empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_rnk_awd{
	public List<cfg_general_itm> itm;//道具列表
	public int minrank;//最小名次
	public int maxrank;//最大名次

	public cfg_general_rnk_awd(){
		this.itm = new List<cfg_general_itm>();
	}
}
