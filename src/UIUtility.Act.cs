using System;
using System.Collections.Generic;
using Cross;

/// <summary>
/// Whether systems and activities are open, their days, and the way to an NPC.
/// </summary>
public partial class UIUtility
{
	/// <summary>
	/// Whether the system of that name (the open-system table's OpenName) is open to the player:
	/// its level and rebirth tier are reached. A system the table does not name is open.
	/// </summary>
	public static bool GetOpenFlagByName(string name)
	{
		OpenSystemData[] datas = SystemManager.database.OpenSystemDatas;
		for (int i = 0; i < datas.Length; i++)
		{
			if (datas[i].OpenName == name)
			{
				RoleInfo role = PlayerManager.characterInfo;
				return LevelAndCarrlvlEnough((int)role.level, datas[i].OpenLevel, role.carrlvl, datas[i].OpenCarrlvl);
			}
		}
		return true;
	}

	/// <summary>
	/// GetOpenFlagByName, and when the system is still closed, its unlock condition is shown and
	/// onClosed runs.
	/// </summary>
	public static bool IsCanOpenFun(string name, Action onClosed)
	{
		if (GetOpenFlagByName(name))
		{
			return true;
		}
		OpenSystemData[] datas = SystemManager.database.OpenSystemDatas;
		for (int i = 0; i < datas.Length; i++)
		{
			if (datas[i].OpenName == name && !string.IsNullOrEmpty(datas[i].LockCondition))
			{
				UIToolTipManager.Instance.ShowPopTipMessage(datas[i].LockCondition, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			}
		}
		if (onClosed != null)
		{
			onClosed();
		}
		return false;
	}

	/// <summary>
	/// Items may be sold to other players once the market system is open.
	/// </summary>
	public static bool CanTrade()
	{
		return GetOpenFlagByName("market");
	}

	/// <summary>
	/// A level (or activity) is closed when now is in none of its time windows, counted from the
	/// server's first open and its combining.
	/// </summary>
	public static bool IsLvlClosed(List<cfg_tmchk> tmchk)
	{
		return !checks.check_tm(NetSocket.Connection.cur_server_tm, tmchk, GameDataManager.activityData.firstracttmt, GameDataManager.activityData.combracttm);
	}

	/// <summary>
	/// The same for time checks that come as config Variants.
	/// </summary>
	public static bool IsLvlClosed(List<Variant> tmchk)
	{
		Variant arr = new Variant();
		foreach (Variant chk in tmchk)
		{
			arr.pushBack(chk);
		}
		return !ConfigUtility.check_tm(NetSocket.Connection.cur_server_tm, arr, GameDataManager.activityData.firstracttmt, GameDataManager.activityData.combracttm);
	}

	/// <summary>
	/// Whether an NPC serves the player's camp: an NPC of camp 0 serves everyone.
	/// </summary>
	public static bool IsNpcSameCamp(uint npcid)
	{
		cfg_npc_npc npc = CfgDatabase.svrNpcConfig.get_npc_data(npcid);
		return npc == null || npc.camp == 0 || npc.camp == (int)PlayerManager.characterInfo.camp;
	}

	/// <summary>
	/// Sends the player to an NPC: the auto play stops (when asked) and walks, across maps, to
	/// (x, y) beside it on the NPC's map; data carries the map and NPC. A mission that data names
	/// (misid) goes on after the walk, as the mission's own walk does on the NPC's map (its NPC's
	/// dialog opens there). The walk is not given the mission: a walk for a mission to an NPC of
	/// another map follows the transnpc link, which calls this again, without end.
	/// </summary>
	public static void TrantoNPC(uint npcid, uint x, uint y, bool stopAI, Variant data)
	{
		Variant par = APP.createGroup("npcid", npcid, "mpid", data["map"], "x", x, "y", y);
		if (stopAI)
		{
			PlayController.Instance.components.aiMgr.stop();
		}
		if (data.ContainsKey("misid"))
		{
			PlayController.Instance.components.aiMgr.doAct(AIActDoMission.createMisAct(APP.createGroup("misid", (uint)data["misid"])));
		}
		PlayController.Instance.components.aiMgr.doAct(new AIActCrossMapMove(par));
	}

	/// <summary>
	/// The day of an activity tier: the days from the activity's start to the tier's begin, the
	/// first day being 1 (both in seconds).
	/// </summary>
	public static int GetActDay(uint begin, uint start)
	{
		return GetCurDay(begin, start) + 1;
	}

	/// <summary>
	/// The day (from 0) on which a time falls, counted from a day's zero hour (seconds); -1 before it.
	/// </summary>
	public static int GetCurDay(uint time, uint zeroTime)
	{
		if (time < zeroTime)
		{
			return -1;
		}
		return (int)((time - zeroTime) / 86400);
	}

	/// <summary>
	/// The open day of an activity that opens a number of days after the registration (days from
	/// 1): the registration's day plus those days.
	/// </summary>
	public static int GetActOpenDayByDays(uint days, uint opregtm)
	{
		return (int)(opregtm / 86400 + days);
	}

	/// <summary>
	/// The day of the landing activities on which an entry shows: its begin counted from the
	/// activities' start, the first day being 1.
	/// </summary>
	public static int GetShowActDay(long tb, uint start_tm)
	{
		return GetCurDay((uint)tb, start_tm) + 1;
	}

	/// <summary>
	/// What entering a level costs once its free entries are spent, as the entry's question
	/// (GUIScriptEnter.costtp_to_lvl) names it: {cost_tp} 2, paid in bound yb, {str} the level's
	/// costbndyb as the tips show it, and {cnt} the buys left; null when the level sells no
	/// entries. A level's costyb prices the sweeps past the free entries (Pad_CopyMap._setConYb).
	/// </summary>
	public static Variant GetLevelCostTp(uint tpid, uint diff)
	{
		cfg_level_lvl lvl = CfgDatabase.svrLevelConfig.get_level_data(tpid);
		if (lvl == null || lvl.canbuy_enter_lvl_conf == null || lvl.canbuy_enter_lvl_conf.Count == 0)
		{
			return null;
		}
		cfg_level_canbuy_enter_lvl_conf conf = lvl.canbuy_enter_lvl_conf[0];
		Variant cntInfo = GameDataManager.playerEnterData.GetLevelCntInfo(tpid, (int)diff);
		string str = DebugTrace.Printf(SystemManager.database.GetLanguagePark("common", "batpt"), new string[] { conf.costbndyb.ToString() });
		return APP.createGroup("cost_tp", 2, "str", str, "cnt", (cntInfo != null) ? cntInfo["buy_cnt"]._int : 0);
	}
}
