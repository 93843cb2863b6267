/*
 * Per-day entry: a day number with an awd list and an extra_awd list of cfg_general_extra_awd,
 * both initialized empty at declaration.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_mcard_dawd
{
	public int day;
	public List<cfg_general_awd> awd = new List<cfg_general_awd>();
	public List<cfg_general_extra_awd> extra_awd = new List<cfg_general_extra_awd>();
}
