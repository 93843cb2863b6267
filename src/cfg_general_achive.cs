/*
 * Serializable record of int fields plus cfg_general_att and cfg_attchk_base lists, both starting
 * empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_achive
{
	public int id;
	public List<cfg_general_att> att = new List<cfg_general_att>();
	public int tp;
	public int bcast;
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
	public int achpt;
}
