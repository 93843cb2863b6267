/*
 * Wraps one cfg_general_line_ex_dict, which the constructor creates so that line_ex is non-null on
 * a new instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_guard{
	public cfg_general_line_ex_dict line_ex;

	public cfg_general_guard(){
		line_ex = new cfg_general_line_ex_dict();
	}
}
