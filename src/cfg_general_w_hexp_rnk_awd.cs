/*
 * Index band from minidx to maxidx with a need_w_hexpt int and an awd list that the constructor
 * creates empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_w_hexp_rnk_awd
{
	public List<cfg_general_awd> awd;
	public int need_w_hexpt;
	public int minidx;
	public int maxidx;

	public cfg_general_w_hexp_rnk_awd()
	{
		this.awd = new List<cfg_general_awd>();
	}
}
