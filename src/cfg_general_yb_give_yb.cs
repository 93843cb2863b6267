/*
 * Plain row of two ints, give and yb, with no constructor and no set defaults.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_yb_give_yb
{
	public int give;
	public int yb;
}
