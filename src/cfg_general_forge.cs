/*
 * Holds the acpmis, embed, merge, addition and dropatt ints plus a stntp list that the constructor
 * creates empty; it is the element type of cfg_general_mission_tar.forge.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_forge{
	public int acpmis;//已完成的任务
	public int embed;//镶嵌宝石
	public List<cfg_general_stntp> stntp;//装备类型
	public int merge;//宝石融合
	public int addition;//强化成功
	public int dropatt;//吸附成功

	public cfg_general_forge(){
		stntp = new List<cfg_general_stntp>();
	}
}
