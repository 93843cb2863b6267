/*
 * Holds one cfg_general_chess_game entry: awd and roll_rate lists, both created empty in the
 * constructor, plus max_time, steps and id ints.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_chess_game
{
	public List<cfg_general_awd> awd ; //奖励
	public int max_time; 	//最大时间
	public int steps; 	//前进步数
	public int id; 	//id
	public List<cfg_general_roll_rate> roll_rate; 	//roll点概率

	public cfg_general_chess_game()
	{
		this.awd = new List<cfg_general_awd>();
		roll_rate = new List<cfg_general_roll_rate>();
	}
}
