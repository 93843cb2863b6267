/*
 * Serves NPC config lookups by id and resolves names and dialog text through the language table.
 */
using System;
using UnityEngine;

[Serializable]
public class DatabaseNpc : MonoBehaviour
{
	public cfg_npc_root data;
	public DatabaseNpc()
	{
		data = new cfg_npc_root ();
	}

	public cfg_npc_npc get_npc_data (uint npcid)
	{
		cfg_npc_npc _npc;
		if (!data.npc.TryGetValue ((int)npcid, out _npc))
		{
			return null;
		}

		// The looked-up name is stored in the cached entry, so later calls skip the lookup.
		if (string.IsNullOrEmpty (_npc.name))
		{
			_npc.name = SystemManager.database.GetLanguagePark ("npcName", npcid.ToString ());
		}
		return _npc;
	}

	//获取入口中带npc的羊毛入口ID
	public uint getLevelEntryNpc(uint lvlid)
	{
		// The first NPC in ValueList whose lentry holds the level wins; 0 means none.
		for (int i = 0; i < data.npc.ValueList.Count; ++i)
		{
			cfg_npc_npc item = data.npc.ValueList[i];
			if (item.lentry.Count <= 0) continue;
			
			if (item.lentry.Contains((int)lvlid))
			{
				return (uint)item.id;
			}
		}

		return 0;
	}

	public string get_dialog (uint did)
	{
		if ((did == 0 || !data.dialog.ContainsKey ((int)did)))
		{
			return string.Empty;
		}
		return SystemManager.database.GetLanguagePark ("npcDialog", did.ToString ());
	}
}
