/*
 * Caches rank pages from the server for each rank type and passes them to the rank panel. Replies
 * from the plain rank request, the arena ladder and the cross-hall award message are all turned
 * into s2c_get_rank_info_res. Each reply is merged into the cached entry for its type by writing
 * each row at begin_idx plus its position. A reply holding a single row for the local character
 * skips the cache and goes straight to the panel. get_rank_info_by_cross_war answers from the
 * cache when needLoadAgain allows, and otherwise sends a new request.
 */
using System;
using System.Collections.Generic;
using NetSocket;
using NetSocket.Request;
using XLua;
[Hotfix]
public class RankData
{
	/// <summary>
	/// Keyed by rnk_tp. The first reply for a type is stored as the cache entry itself, and later
	/// replies patch its infos list.
	/// </summary>
	protected Dictionary<uint, s2c_get_rank_info_res> _rankData;

	/// <summary>
	/// Holds the last reply that was not a lone self row, across all three reply paths.
	/// </summary>
	protected s2c_get_rank_info_res _curRankData;

	public s2c_get_rank_info_res curRankData
	{
		get
		{
			return _curRankData;
		}
	}

	public RankData()
	{
		_rankData = new Dictionary<uint, s2c_get_rank_info_res>();
	}

	public void setRankData(s2c_get_rank_info_res msgData)
	{
		// A single row whose cid is the player's own is treated as the player's entry: the panel
		// shows it, and neither the cache nor _curRankData changes.
		if (msgData.infos.Count == 1 && msgData.infos[0].cid == (long)((ulong)PlayerManager.characterInfo.cid))
		{
			GUIManager.PadRank.refreshRank(msgData);
		}
		else
		{
			_curRankData = msgData;
			if (!_rankData.ContainsKey(msgData.rnk_tp))
			{
				_rankData[msgData.rnk_tp] = msgData;
			}
			else
			{
				for (int i = 0; i < msgData.infos.Count; i++)
				{
					// Rows at or past the cached count are appended, and earlier rows are
					// overwritten. With 20 cached rows, begin_idx 20 and 10 new rows are all
					// appended, giving 30, while begin_idx 10 overwrites rows 10 to 19. If
					// begin_idx is past the cached count, rows are appended at the end rather than
					// at begin_idx.
					if (_rankData[msgData.rnk_tp].infos.Count <= i + (long)((ulong)msgData.begin_idx))
					{
						_rankData[msgData.rnk_tp].infos.Add(msgData.infos[i]);
					}
					else
					{
						_rankData[msgData.rnk_tp].infos[i + (int)msgData.begin_idx] = msgData.infos[i];
					}
				}
				s2c_get_rank_info_res cachedData = _rankData[msgData.rnk_tp];
				// A reply with no self index keeps the cached one. It is written into msgData, so
				// the panel below also sees it.
				if (msgData.self_idx <= 0 && cachedData.self_idx > 0)
				{
					msgData.self_idx = cachedData.self_idx;
				}
				// Metadata is copied so the expire_tm read by needLoadAgain comes from the latest
				// reply.
				cachedData.rnk_tp = msgData.rnk_tp;
				cachedData.begin_idx = msgData.begin_idx;
				cachedData.expire_tm = msgData.expire_tm;
				cachedData.sub_tp = msgData.sub_tp;
				cachedData.max_cnt = msgData.max_cnt;
				cachedData.self_idx = msgData.self_idx;
				cachedData.arenaid = msgData.arenaid;
			}
			// Replies of type 27 are cached but not shown.
			if (msgData.rnk_tp != 27u)
			{
				GUIManager.PadRank.refreshRank(msgData);
			}
		}
	}

	/// <summary>
	/// end_idx is begin_idx plus rnk_cnt. needLoadAgain checks presence, cached count and expiry,
	/// and when it reports no reload the cached rows from begin_idx up to end_idx are sent to the
	/// panel.
	/// </summary>
	public void get_rank_info_by_cross_war(c2s_get_rank_info data)
	{
		uint rnk_tp = data.rnk_tp;
		uint begin_idx = data.begin_idx;
		// The end is exclusive: begin 0 and rnk_cnt 10 give end 10. With rnk_cnt 0 the request
		// keeps its default count, and a cached reply holds no rows.
		uint end_idx = begin_idx + data.rnk_cnt;
		c2s_get_rank_info request = new c2s_get_rank_info();
		request.rnk_tp = rnk_tp;
		request.begin_idx = begin_idx;
		if (data.rnk_cnt > 0u)
		{
			request.rnk_cnt = data.rnk_cnt;
		}
		if (needLoadAgain(rnk_tp, begin_idx, end_idx))
		{
			get_rank_info(request);
		}
		else
		{
			// Only rows, self_idx, type and begin_idx are set, and all other fields keep their
			// defaults.
			s2c_get_rank_info_res res = new s2c_get_rank_info_res();
			res.infos = new List<msg_rank_info>();
			for (int i = 0; i < (int)(end_idx - begin_idx); i++)
			{
				// Indexing is within range because needLoadAgain has confirmed the cache holds at
				// least end_idx rows.
				res.infos.Add(_rankData[rnk_tp].infos[(int)begin_idx + i]);
			}
			res.self_idx = 0;
			if (_rankData[rnk_tp].self_idx > 0)
			{
				res.self_idx = _rankData[rnk_tp].self_idx;
			}
			res.rnk_tp = rnk_tp;
			res.begin_idx = begin_idx;
			if (rnk_tp != 27u)
			{
				GUIManager.PadRank.refreshRank(res);
			}
		}
	}

	public void GetOleraneInfo(uint tp, uint begin_index, uint cnt)
	{
		// cnt is lowered by one and sent as end_idx, so begin 0 with cnt 10 sends end_idx 9. cnt 0
		// wraps to uint.MaxValue.
		cnt -= 1u;
		sendGetchallengePlayerMsg(tp, begin_index, cnt);
	}

	public void refreshOleraneInfo(s2c_olarena_ladder tempMsgData)
	{
		s2c_get_rank_info_res res = new s2c_get_rank_info_res();
		res.rnk_tp = tempMsgData.tp;
		res.begin_idx = tempMsgData.begin_idx;
		res.infos = new List<msg_rank_info>();
		for (int i = 0; i < tempMsgData.ldr.Count; i++)
		{
			msg_rank_info info = new msg_rank_info();
			info.cid = (int)tempMsgData.ldr[i].id;
			info.rnkv = (uint)tempMsgData.ldr[i].combpt;
			info.name = tempMsgData.ldr[i].name;
			bool ismon = tempMsgData.ldr[i].ismon;
			if (ismon)
			{
				// Monster entries take their display name from the language table, keyed by the
				// entry id.
				info.name = SystemManager.database.GetLanguagePark("monName", tempMsgData.ldr[i].id.ToString());
			}
			info.carr = tempMsgData.ldr[i].carr;
			info.camp = tempMsgData.ldr[i].camp;
			info.isMon = tempMsgData.ldr[i].ismon;
			info.carrlvl = tempMsgData.ldr[i].carrlv;
			res.infos.Add(info);
		}
		if (res.infos.Count == 1 && res.infos[0].cid == (long)((ulong)PlayerManager.characterInfo.cid))
		{
			GUIManager.PadRank.refreshRank(res);
		}
		else
		{
			_curRankData = res;
			if (!_rankData.ContainsKey(res.rnk_tp))
			{
				_rankData[res.rnk_tp] = res;
			}
			else
			{
				// The merge works as in setRankData, but only rows change, and the cached entry's
				// other fields stay as first stored.
				for (int i = 0; i < res.infos.Count; i++)
				{
					if (_rankData[res.rnk_tp].infos.Count <= i + (long)((ulong)res.begin_idx))
					{
						_rankData[res.rnk_tp].infos.Add(res.infos[i]);
					}
					else
					{
						_rankData[res.rnk_tp].infos[i + (int)res.begin_idx] = res.infos[i];
					}
				}
			}
			// Unlike the other paths, type 27 is shown here as well.
			GUIManager.PadRank.refreshRank(res);
		}
	}

	public void GetOleraneSelfInfo()
	{
		sendSelfChallengeInfoMsg(4);
	}

	public void refreshOleraneSelfInfo(s2c_olarena_ladder msgdata)
	{
		// A null reply is ignored.
		if (msgdata != null)
		{
			GUIManager.PadRank.SetMyPvpRank(msgdata);
		}
	}

	public void sendGetchallengePlayerMsg(uint tp, uint begin_idx, uint end_idx)
	{
		c2s_olarena_ladder request = new c2s_olarena_ladder();
		request.tp = (int)tp;
		request.begin_idx = begin_idx;
		request.end_idx = end_idx;
		NetworkManager.ClientHandle.Send(request);
	}

	public void sendSelfChallengeInfoMsg(int tp)
	{
		c2s_olarena_ladder request = new c2s_olarena_ladder();
		request.tp = tp;
		NetworkManager.ClientHandle.Send(request);
	}

	private bool needLoadAgain(uint type, uint begin_idx, uint end_idx)
	{
		bool result;
		if (!_rankData.ContainsKey(type))
		{
			result = true;
		}
		else
		{
			// Fewer cached rows than end_idx means part of the page is missing.
			if (_rankData[type].infos.Count < end_idx)
			{
				result = true;
			}
			else
			{
				// expire_tm is multiplied by 1000 before it is compared with
				// Connection.cur_server_tm. The uint product wraps once expire_tm is above
				// 4294967.
				uint expireMs = _rankData[type].expire_tm * 1000u;
				uint serverTm = Convert.ToUInt32(Connection.cur_server_tm);
				result = (serverTm > expireMs);
			}
		}
		return result;
	}

	public void get_rank_info(c2s_get_rank_info data)
	{
		c2s_get_rank_info request = new c2s_get_rank_info();
		request.rnk_tp = data.rnk_tp;
		request.begin_idx = data.begin_idx;
		// A zero count leaves the request's default rnk_cnt.
		if (data.rnk_cnt > 0u)
		{
			request.rnk_cnt = data.rnk_cnt;
		}
		NetworkManager.ClientHandle.Send(request);
	}

	public void get_rank_info_by_tp(uint tp, uint begin_index, uint cnt)
	{
		c2s_get_rank_info request = new c2s_get_rank_info();
		request.rnk_tp = tp;
		request.begin_idx = begin_index;
		request.rnk_cnt = cnt;
		NetworkManager.ClientHandle.Send(request);
	}

	public void get_rank_info_with_carr(uint tp, uint begin_idx, uint end_idx, uint rnk_carr)
	{
		c2s_get_rank_info request = new c2s_get_rank_info();
		request.rnk_tp = tp;
		request.begin_idx = begin_idx;
		// end_idx is exclusive here, and an end_idx below begin_idx wraps the count.
		request.rnk_cnt = end_idx - begin_idx;
		request.condition = new msg_condition();
		request.condition.carr = (int)rnk_carr;
		NetworkManager.ClientHandle.Send(request);
	}

	public void refreshCrossHallData(s2c_award_res tempMsgData)
	{
		s2c_get_rank_info_res res = new s2c_get_rank_info_res();
		res.rnk_tp = tempMsgData.tp;
		res.begin_idx = tempMsgData.begin_idx;
		if (tempMsgData.self_idx > 0u)
		{
			res.self_idx = tempMsgData.self_idx;
		}
		// selfidx is checked last, so it wins when both fields are nonzero.
		if (tempMsgData.selfidx > 0u)
		{
			res.self_idx = tempMsgData.selfidx;
		}
		res.infos = new List<msg_rank_info>();
		for (int i = 0; i < tempMsgData.w_hexp_rnks.Count; i++)
		{
			msg_rank_info info = new msg_rank_info();
			info.cid = (int)tempMsgData.w_hexp_rnks[i].cid;
			info.rnkv = tempMsgData.w_hexp_rnks[i].hexpt;
			info.name = tempMsgData.w_hexp_rnks[i].nm;
			info.carr = (int)tempMsgData.w_hexp_rnks[i].carr;
			info.camp = (int)tempMsgData.w_hexp_rnks[i].camp;
			info.isMon = false;
			info.carrlvl = (int)tempMsgData.w_hexp_rnks[i].carr;
			res.infos.Add(info);
		}
		if (res.infos.Count == 1 && res.infos[0].cid == (long)((ulong)PlayerManager.characterInfo.cid))
		{
			GUIManager.PadRank.refreshRank(res);
		}
		else
		{
			_curRankData = res;
			if (!_rankData.ContainsKey(res.rnk_tp))
			{
				_rankData[res.rnk_tp] = res;
			}
			else
			{
				for (int i = 0; i < res.infos.Count; i++)
				{
					if (_rankData[res.rnk_tp].infos.Count <= i + (long)((ulong)res.begin_idx))
					{
						_rankData[res.rnk_tp].infos.Add(res.infos[i]);
					}
					else
					{
						_rankData[res.rnk_tp].infos[i + (int)res.begin_idx] = res.infos[i];
					}
				}
			}
			GUIManager.PadRank.refreshRank(res);
			// The player's own info panel is also refreshed from this reply.
			GUIManager.PadRank.refreshMyInfo(res);
		}
	}
}
