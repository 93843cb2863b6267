/*
 * Serializable CfgList of cfg_general_add_exp_magic entries that adds no members of its own.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_add_exp_magic_clist : CfgList<cfg_general_add_exp_magic>{
}
