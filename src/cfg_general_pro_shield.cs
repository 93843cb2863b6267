/*
 * Wraps a cfg_general_line_dict named line, which the constructor creates empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_pro_shield{
	public cfg_general_line_dict line;

	public cfg_general_pro_shield(){
		line = new cfg_general_line_dict();
	}
}
