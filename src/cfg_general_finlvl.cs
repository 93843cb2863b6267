/*
 * Flat row of five ints, acpmis, level_share, ltpid, cnt and besttm, and the element type of
 * cfg_general_mission_tar.finlvl.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_finlvl{
	public int acpmis;//已完成的任务
	public int level_share;//通关共享
	public int ltpid;//类型ID
	public int cnt;//通关场次
	public int besttm;//限制时间

	public cfg_general_finlvl(){
	
	}
}
