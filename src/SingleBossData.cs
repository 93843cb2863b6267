using System.Collections.Generic;
using NetSocket.Request;
using XLua;
[Hotfix]
public class SingleBossData
{
	private List<singleBoss_spawn> _singleBossdata;

	/// <summary>
	/// The first call creates the empty list and sends the request, then returns that list while it
	/// is still empty. bossdata_list fills it in later.
	/// </summary>
	public List<singleBoss_spawn> SingleBossdata()
	{
		bool flag = _singleBossdata == null;
		List<singleBoss_spawn> result;
		if (flag)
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

	/// <summary>
	/// Entries are appended without clearing or checking mids, so a repeated full list duplicates
	/// bosses. A null list, meaning no prior call to SingleBossdata, throws.
	/// </summary>
	public void bossdata_list(List<msg_selfboss> data)
	{
		for (int i = 0; i < data.Count; i++)
		{
			singleBoss_spawn singleBoss_spawn = new singleBoss_spawn();
			singleBoss_spawn.mid = data[i].mid;
			singleBoss_spawn.respawntm = (int)data[i].cd;
			_singleBossdata.Add(singleBoss_spawn);
		}
		GUIManager.GetTreasure.RefurbishSingleBossData();
		GUIManager.GetTreasure.RefreshSingleData();
	}

	/// <summary>
	/// Replaces every entry with a matching mid, or appends a new one if none matches. When the
	/// list was never created, nothing is stored but the panel still refreshes.
	/// </summary>
	public void bossdata_bymid(msg_selfboss data)
	{
		bool flag = false;
		bool flag2 = _singleBossdata != null;
		if (flag2)
		{
			for (int i = 0; i < _singleBossdata.Count; i++)
			{
				bool flag3 = data.mid == _singleBossdata[i].mid;
				if (flag3)
				{
					flag = true;
					singleBoss_spawn singleBoss_spawn = new singleBoss_spawn();
					singleBoss_spawn.mid = data.mid;
					singleBoss_spawn.respawntm = (int)data.cd;
					_singleBossdata[i] = singleBoss_spawn;
				}
			}
			bool flag4 = !flag;
			if (flag4)
			{
				singleBoss_spawn singleBoss_spawn = new singleBoss_spawn();
				singleBoss_spawn.mid = data.mid;
				singleBoss_spawn.respawntm = (int)data.cd;
				_singleBossdata.Add(singleBoss_spawn);
			}
		}
		GUIManager.GetTreasure.RefurbishSingleBossData();
	}

	public void RefreshSingleCnt(uint cntleft)
	{
		GUIManager.GetTreasure.RefreshSingleCnt(cntleft);
	}

	/// <summary>
	/// Returns the first entry with this mid, or null if none matches or the list was never
	/// requested.
	/// </summary>
	public singleBoss_spawn GetBossData(uint mid)
	{
		bool flag = _singleBossdata != null;
		if (flag)
		{
			foreach (singleBoss_spawn current in _singleBossdata)
			{
				bool flag2 = mid == current.mid;
				if (flag2)
				{
					return current;
				}
			}
		}
		return null;
	}

	public void GetAllBossInfo()
	{
		c2s_ply_msg c2s_ply_msg = new c2s_ply_msg();
		// The player message tp 76 with subtp 1 requests the full personal boss list.
		c2s_ply_msg.tp = 76;
		c2s_ply_msg.subtp = 1u;
		NetworkManager.ClientHandle.Send(c2s_ply_msg);
	}
}
