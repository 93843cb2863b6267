/*
 * Item entry of id, cnt and bnd ints, all left at zero by the empty constructor.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_signin_awd_itm
{
	public int bnd; 	//绑定
	public int id; 	//道具ID
	public int cnt; 	//数量

	public cfg_general_signin_awd_itm()
	{
	}
}
