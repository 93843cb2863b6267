/*
 * Serializable lookup of material entries keyed by int, stored in a SerializableDictionary
 * subclass that the root creates in its constructor. Each entry holds tpid, two strings that start
 * empty, and a bool isBuy that starts false.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_client_general_composeMaterial {
	public cfg_client_general_composeMaterial_itm_dict itm;
	public cfg_client_general_composeMaterial() {
		this.itm = new cfg_client_general_composeMaterial_itm_dict();
	}
}
[System.Serializable]
public class cfg_client_general_composeMaterial_itm_dict : SerializableDictionary< int, cfg_client_general_composeMaterial_itm > {
}
[System.Serializable]
public class cfg_client_general_composeMaterial_itm {
	public int tpid;
	public string fun;
	public string fastget;
	public bool isBuy;
	public cfg_client_general_composeMaterial_itm() {
		fun = string.Empty;
		fastget = string.Empty;
	}
}
