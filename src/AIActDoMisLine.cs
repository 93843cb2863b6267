/*
 * 调度完成主线任务
 * 
 * 
 * eg, 只窗口执行的主线任务 ，通知相关GM调度该任务的执行
 */

using Cross;
using System.Collections.Generic;

public class AIActDoMisLine : BaseMultiActAI
{

	/// <summary>
	/// Wait, in timer units, between a finished mission act and choosing the next one.
	/// </summary>
	protected float _delay = 1000;

	/// <summary>
	/// Timer value of the last pruning of AImgr._lineMiss.
	/// </summary>
	protected int _updateLineTm;

	/// <summary>
	/// Earliest timer value at which _onProcess may start the next mission.
	/// </summary>
	protected int _nextMisTm;
	protected uint _nextMisId = 0;

	public AIActDoMisLine(Variant par)
	{
		_par = par;
	}

	public override void active()
	{
		// The shared AImgr._lineMiss is rebuilt with this line's missions above the current
		// progress, e.g. progress 105 keeps 106 and later.
		AImgr._lineMiss.Clear ();
		int last_proc = GameDataManager.missionData.get_line_proc ((int)_par ["misline"]);
		var misLine = CfgDatabase.svrMissionConfig.get_mis_by_line ((uint)_par ["misline"]);
		using (var e = misLine.GetEnumerator())
		{
			while (e.MoveNext())
			{
				var pair = e.Current;
				cfg_mission_mission m = pair.Value;
				if (m.id > last_proc)
				{
					AImgr._lineMiss.Add (m.id, m);
				}
			}
		}
		_updateLineTm = APP.Instance.timer.getTimer ();
	}


	protected void updateLineMiss()
	{
		// Ids are gathered first and removed afterwards, because removing from the dictionary
		// while enumerating it would break the enumerator.
		rmvMiss.Clear ();
		int last_proc = GameDataManager.missionData.get_line_proc ((int)_par ["misline"]);
		var misLine = AImgr._lineMiss;
		using (var e = misLine.GetEnumerator())
		{
			while (e.MoveNext())
			{
				var pair = e.Current;
				cfg_mission_mission m = pair.Value;
				if (m.id <= last_proc)
				{
					rmvMiss.Add (m.id);
				}
			}
		}
		//执行删除
		for (int i = 0; i < rmvMiss.Count; i++)
		{
			AImgr._lineMiss.Remove (rmvMiss [i]);
		}
	}

	/// <summary>
	/// Buffer reused between calls to updateLineMiss.
	/// </summary>
	private List<int> rmvMiss = new List<int>();


	protected Variant getNextLineMis()
	{
		int last_proc = GameDataManager.missionData.get_line_proc ((int)_par ["misline"]);
		var misLine = AImgr._lineMiss;
		using (var e = misLine.GetEnumerator())
		{
			while (e.MoveNext())
			{
				var pair = e.Current;
				cfg_mission_mission m = pair.Value;

				cfg_mission_accept acpt = null;
				int misid = 0;
				// Missions with camp entries use the player's camp entry and its id; if the
				// player's camp has no entry the mission is skipped.
				if (m.camp.Count > 0)
				{
					if (m.camp.ContainsKey ((int)PlayerManager.characterInfo.camp))
                    {
						acpt = m.camp [(int)PlayerManager.characterInfo.camp].accept;
                        misid = m.camp[(int)PlayerManager.characterInfo.camp].id;
                    }
					else
					{
						acpt = null;
					}
				} else
				{
					acpt = m.accept;
                    misid = m.id;
                }
				//当前mis 没有accept付前置任务
				if (acpt == null)
				{
					continue;
				}
				//只执行当前主线完成了之后的可执行任务
				if (acpt.premis == last_proc)
				{
                    e.Dispose();
                    return APP.createGroup ("id", misid);
				}
			}
		}
		return null;
	}

	public override bool _onProcess()
	{
		// Nothing new starts while a mission act runs or before the delay has passed.
		if (_curSubAct != null)
		{
			return false;
		}

		int now = APP.Instance.timer.getTimer ();
		if (_nextMisTm > now)
		{
			return false;
		}

		Variant nextTask = getNextLineMis ();

		if (nextTask != null)
		{
			BaseAI act = AIActDoMission.createMisAct (APP.createGroup ("misid", (int)nextTask ["id"]));
			pushSubAct (act);
		}

		// The act ends once no mission qualifies.
		return nextTask == null;
	}

	public override void _onSubActFinish()
	{
		int now = APP.Instance.timer.getTimer ();
		// Pruning happens at most once every 60000 timer units, and only when a sub-act finishes.
		if (now - _updateLineTm >= 60000)
		{
			updateLineMiss ();
			_updateLineTm = APP.Instance.timer.getTimer ();
		}
		_nextMisTm = APP.Instance.timer.getTimer () + (int)_delay;
	}

}
