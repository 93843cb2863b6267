/*
 * Holds the marrycd, div_yb and lose_tm ints plus attchk and needitm lists; the constructor
 * creates both lists empty, so a new instance can be iterated without null checks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_marryseek
{
	public int marrycd; 	//cd秒
	public int div_yb; 	//离婚钻石
	public int lose_tm; 	//失恋cd
	public List<cfg_attchk_base> attchk; 	//失恋保护检测
	public List<cfg_general_needitm> needitm; 	//激情点

	public cfg_general_marryseek()
	{
		attchk = new List<cfg_attchk_base>();
		needitm = new List<cfg_general_needitm>();
	}
}
