/*
 * Flat row of five ints: itmid, need_days, id, bnd and dmispt.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_dmispt_itm_conf
{
	public int itmid;
	public int need_days;
	public int id;
	public int bnd;
	public int dmispt;
}
