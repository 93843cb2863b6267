/*
 * Three ints, acpmis, type and cnt, and the element type of cfg_general_mission_tar.miscnt.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_miscnt{
	public int acpmis;//已完成的任务
	public int type;//开启类型
	public int cnt;//开启次数

	public cfg_general_miscnt(){
	
	}
}
