/*
 * Serializable holder for a list of skillbuff entries, each pairing an int sid with an int
 * stateid; the list starts empty.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_auto_buff {
	public List< cfg_client_general_skillbuff > skillbuff;
	public cfg_client_general_auto_buff() {
		skillbuff = new List< cfg_client_general_skillbuff >();
	}
}
[System.Serializable]
public class cfg_client_general_skillbuff {
	public int sid;
	public int stateid;
	public cfg_client_general_skillbuff() {
	}
}
