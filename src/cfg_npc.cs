/*
 * Holds the NPC configuration tables as Unity-serializable classes. A root object owns five
 * int-keyed dictionaries: NPC, sell_item, dialog, sell_type and state_grp records. Each record is
 * a plain data class whose constructor fills its reference fields with empty lists, strings or
 * dictionaries. Once the root has been filled by deserialization, call DeserializeAll so every
 * dictionary gets its OnAfterDeserialize call, including the trans dictionary nested in each NPC
 * record; the nested ones are processed first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#region Serializable Class

[Serializable]
public class cfg_npc_root : cfg_root_base
{
	public cfg_npc_npc_dict npc;
	public cfg_npc_sell_item_dict sell_item;
	public cfg_npc_dialog_dict dialog;
	public cfg_npc_sell_type_dict sell_type;
	public cfg_npc_state_grp_dict state_grp;
	/// <summary>
	/// Creates every table up front so a freshly built root has empty dictionaries rather than null
	/// fields.
	/// </summary>
	public cfg_npc_root()
	{
		npc = new cfg_npc_npc_dict();
		sell_item = new cfg_npc_sell_item_dict();
		dialog = new cfg_npc_dialog_dict();
		sell_type = new cfg_npc_sell_type_dict();
		state_grp = new cfg_npc_state_grp_dict();
	}

	/// <summary>
	/// Call this once the root has been filled by deserialization; dictionary finalization runs
	/// before DeserializeAllPublic.
	/// </summary>
	public void DeserializeAll()
	{
		DeserializeAllDict();
		DeserializeAllPublic();
	}
	public void DeserializeAllDict()
	{
		// Walks npc.ValueList rather than the dictionary itself, so each NPC's nested trans
		// dictionary is finalized before npc.OnAfterDeserialize runs.
		foreach(cfg_npc_npc var in npc.ValueList)
		{
			var.trans.OnAfterDeserialize();
		}
		npc.OnAfterDeserialize();
		// None of the remaining four tables holds a nested dictionary in its values, so each needs
		// only its own call.
		sell_item.OnAfterDeserialize();
		dialog.OnAfterDeserialize();
		sell_type.OnAfterDeserialize();
		state_grp.OnAfterDeserialize();
	}
	public void DeserializeAllPublic()
	{
	}
}

[Serializable]
public class cfg_npc_npc_dict : SerializableDictionary<int, cfg_npc_npc>
{
	public cfg_npc_npc_dict()
	{
	}
}

[Serializable]
public class cfg_npc_npc
{
	public int defdid;
	public int obj;
	public int id;
	public List<int> lentry;
	public string name;
	public List<cfg_npc_level> level;
	public string act;
	public string alias;
	/// <summary>
	/// Sell entries stored inline on each NPC, separate from the root's sell_item table.
	/// </summary>
	public List<cfg_npc_sell_item> sell_item;
	/// <summary>
	/// This is the only nested dictionary in the NPC data, which is why
	/// cfg_npc_root.DeserializeAllDict gives it an extra pass.
	/// </summary>
	public cfg_npc_trans_dict trans;
	public int camp;
	public int repo;
	/// <summary>
	/// Every list, string and dictionary is created here so a record built in code has no null
	/// reference fields; the int fields stay at zero.
	/// </summary>
	public cfg_npc_npc()
	{
		lentry = new List<int>();
		name = string.Empty;
		level = new List<cfg_npc_level>();
		act = string.Empty;
		alias = string.Empty;
		sell_item = new List<cfg_npc_sell_item>();
		trans = new cfg_npc_trans_dict();
	}
}

[Serializable]
public class cfg_npc_level
{
	public int id;
	public cfg_npc_level()
	{
	}
}

[Serializable]
public class cfg_npc_sell_item
{
	public int siid;
	public List<cfg_npc_item_grp> item_grp;
	public int stid;
	public cfg_npc_sell_item()
	{
		item_grp = new List<cfg_npc_item_grp>();
	}
}

[Serializable]
public class cfg_npc_trans_dict : SerializableDictionary<int, cfg_npc_trans>
{
	public cfg_npc_trans_dict()
	{
	}
}

[Serializable]
public class cfg_npc_trans
{
	public int width;
	public int cost_yb;
	public int mpid;
	public int y;
	public int x;
	public int trid;
	public int fin_misid;
	public string desc;
	public int height;
	public cfg_npc_trans()
	{
		desc = string.Empty;
	}
}

[Serializable]
public class cfg_npc_sell_item_dict : SerializableDictionary<int, cfg_npc_sell_item>
{
	public cfg_npc_sell_item_dict()
	{
	}
}

[Serializable]
public class cfg_npc_item_grp
{
	public List<int> ids;
	public int discnt;
	public cfg_npc_item_grp()
	{
		ids = new List<int>();
	}
}

[Serializable]
public class cfg_npc_dialog_dict : SerializableDictionary<int, cfg_npc_dialog>
{
	public cfg_npc_dialog_dict()
	{
	}
}

[Serializable]
public class cfg_npc_dialog
{
	public string content;
	public int did;
	public cfg_npc_dialog()
	{
		content = string.Empty;
	}
}

[Serializable]
public class cfg_npc_sell_type_dict : SerializableDictionary<int, cfg_npc_sell_type>
{
	public cfg_npc_sell_type_dict()
	{
	}
}

[Serializable]
public class cfg_npc_sell_type
{
	public string name;
	public int stid;
	public cfg_npc_sell_type()
	{
		name = string.Empty;
	}
}

[Serializable]
public class cfg_npc_state_grp_dict : SerializableDictionary<int, cfg_npc_state_grp>
{
	public cfg_npc_state_grp_dict()
	{
	}
}

[Serializable]
public class cfg_npc_state_grp
{
	public int id;
	public List<cfg_npc_state> state;
	public List<cfg_npc_attchk> attchk;
	public cfg_npc_state_grp()
	{
		state = new List<cfg_npc_state>();
		attchk = new List<cfg_npc_attchk>();
	}
}

[Serializable]
public class cfg_npc_state
{
	public int tar_state;
	public int state_par;
	public int state_tm;
	public cfg_npc_state()
	{
	}
}

[Serializable]
public class cfg_npc_attchk
{
	public string name;
	public int max;
	public cfg_npc_attchk()
	{
		name = string.Empty;
	}
}
#endregion
