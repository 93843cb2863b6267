/*
 * Serializable record pairing a cfg_general_hexp list, starting empty, with the int ccnt.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_arena_cwin_awd
{
	public List<cfg_general_hexp> hexp = new List<cfg_general_hexp>();
	public int ccnt;
}
