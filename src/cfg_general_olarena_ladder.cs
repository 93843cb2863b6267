/*
 * Wraps one cfg_tmchk, which the constructor creates so that tmchk is non-null on a new instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_olarena_ladder{
	public cfg_tmchk tmchk;//CD时间

	public cfg_general_olarena_ladder(){
		tmchk = new cfg_tmchk();
	}
}
