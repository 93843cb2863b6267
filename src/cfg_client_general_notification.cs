/*
 * Serializable holder of a tp value and a list of items, each pairing a type string with a path
 * string. The strings start as string.Empty and the list starts empty.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_notification {
	public int tp;
	public List< cfg_client_general_notification_item > item;
	public cfg_client_general_notification() {
		item = new List< cfg_client_general_notification_item >();
	}
}
[System.Serializable]
public class cfg_client_general_notification_item {
	public string type;
	public string path;
	public cfg_client_general_notification_item() {
		type = string.Empty;
		path = string.Empty;
	}
}
