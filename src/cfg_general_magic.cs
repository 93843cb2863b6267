/*
 * Same shape as cfg_general_guard: one line_ex dictionary that the constructor creates empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_magic{
	public cfg_general_line_ex_dict line_ex;

	public cfg_general_magic(){
		line_ex = new cfg_general_line_ex_dict();
	}
}
