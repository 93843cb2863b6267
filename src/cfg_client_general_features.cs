/*
 * Serializable entry holding a type string, an int mktp and an int list tpid, with the string and
 * list starting empty.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_features {
	public string type;
	public int mktp;
	public List< int > tpid;
	public cfg_client_general_features() {
		type = string.Empty;
		tpid = new List< int >();
	}
}
