/*
 * Serializable holder for a list of chat entries, each with three int fields tp, lvl and carrlvl;
 * the list starts empty.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_chatLvl {
	public List< cfg_client_general_chat > chat;
	public cfg_client_general_chatLvl() {
		chat = new List< cfg_client_general_chat >();
	}
}
[System.Serializable]
public class cfg_client_general_chat {
	public int tp;
	public int lvl;
	public int carrlvl;
	public cfg_client_general_chat() {
	}
}
