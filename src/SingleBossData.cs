/*
 * Keeps a per-boss list of ids and respawn times, loaded lazily from the server. The first call to
 * SingleBossdata creates an empty list and sends the load request. The server reply is handled by
 * bossdata_list, which fills the list and refreshes the treasure panel. bossdata_bymid replaces or
 * adds a single boss entry.
 */
using System.Collections.Generic;
using NetSocket.Request;
using XLua;
[Hotfix]
public class SingleBossData
{
	private List<singleBoss_spawn> _singleBossdata;

	public List<singleBoss_spawn> SingleBossdata()
	{
		List<singleBoss_spawn> result;
		// The list exists before the request is sent, so callers get it empty until the reply
		// arrives.
		if (_singleBossdata == null)
		{
			_singleBossdata = new List<singleBoss_spawn>();
			GetAllBossInfo();
			result = _singleBossdata;
		}
		else
		{
			result = _singleBossdata;
		}
		return result;
	}

	public void bossdata_list(List<msg_selfboss> data)
	{
		// This needs SingleBossdata to have run first, or _singleBossdata is null. Each call
		// appends, so a repeated reply duplicates entries.
		for (int i = 0; i < data.Count; i++)
		{
			singleBoss_spawn spawn = new singleBoss_spawn();
			spawn.mid = data[i].mid;
			spawn.respawntm = (int)data[i].cd;
			_singleBossdata.Add(spawn);
		}
		GUIManager.GetTreasure.RefurbishSingleBossData();
		GUIManager.GetTreasure.RefreshSingleData();
	}

	public void bossdata_bymid(msg_selfboss data)
	{
		bool found = false;
		// When the list is null, nothing is stored, but the panel is still refreshed.
		if (_singleBossdata != null)
		{
			for (int i = 0; i < _singleBossdata.Count; i++)
			{
				// There is no break, so every entry with a matching mid is replaced.
				if (data.mid == _singleBossdata[i].mid)
				{
					found = true;
					singleBoss_spawn spawn = new singleBoss_spawn();
					spawn.mid = data.mid;
					spawn.respawntm = (int)data.cd;
					_singleBossdata[i] = spawn;
				}
			}
			if (!found)
			{
				singleBoss_spawn spawn = new singleBoss_spawn();
				spawn.mid = data.mid;
				spawn.respawntm = (int)data.cd;
				_singleBossdata.Add(spawn);
			}
		}
		GUIManager.GetTreasure.RefurbishSingleBossData();
	}

	public void RefreshSingleCnt(uint cntleft)
	{
		GUIManager.GetTreasure.RefreshSingleCnt(cntleft);
	}

	public singleBoss_spawn GetBossData(uint mid)
	{
		if (_singleBossdata != null)
		{
			foreach (singleBoss_spawn current in _singleBossdata)
			{
				if (mid == current.mid)
				{
					return current;
				}
			}
		}
		return null;
	}

	public void GetAllBossInfo()
	{
		c2s_ply_msg msg = new c2s_ply_msg();
		msg.tp = 76;
		msg.subtp = 1u;
		NetworkManager.ClientHandle.Send(msg);
	}
}
