/*
 * Pairs a day with a bndyb amount, and is the element type of cfg_general_mcard_dawd.extra_awd.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_extra_awd
{
	public int day;
	public int bndyb;
}
