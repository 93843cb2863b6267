/*
 * Wraps a single list of cfg_general_dmispt_itm_conf rows, created empty at declaration.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_dmispt_itm
{
	public List<cfg_general_dmispt_itm_conf> dmispt_itm_conf = new List<cfg_general_dmispt_itm_conf>();
}
