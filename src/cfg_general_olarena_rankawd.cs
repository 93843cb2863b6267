/*
 * Holds a rnk_awd list of cfg_general_rnk_awd rows, each spanning minrank to maxrank; the
 * constructor creates the list empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_olarena_rankawd{
	public List<cfg_general_rnk_awd> rnk_awd;//排名奖励

	public cfg_general_olarena_rankawd(){
		rnk_awd = new List<cfg_general_rnk_awd>();
	}
}
