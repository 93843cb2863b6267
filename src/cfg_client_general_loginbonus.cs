/*
 * Serializable login configuration: the root holds a list of login entries, each with several int
 * fields and three strings. The constructor sets those strings to string.Empty, so they are not
 * null on a new object.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_loginbonus {
	public List< cfg_client_general_login > login;
	public cfg_client_general_loginbonus() {
		login = new List< cfg_client_general_login >();
	}
}
[System.Serializable]
public class cfg_client_general_login {
	public int id;
	public string icon;
	public string desc;
	public int level;
	public int image;
	public int y;
	public int scale;
	public int rot;
	public string rightedesc;
	public int cloak;
	public cfg_client_general_login() {
		icon = string.Empty;
		desc = string.Empty;
		rightedesc = string.Empty;
	}
}
