//-------------------------
//	自动战斗 - 打原地怪
//-------------------------

using Cross;
using System;
using System.Collections.Generic;


public class AIActAutoGame : BaseMultiActAI
{
	/// <summary>
	/// Patrol points, each a Variant with "x" and "y"; after the constructor the list always holds
	/// at least one point.
	/// </summary>
	protected List<Variant> _multiPos;
	/// <summary>
	/// Index into _multiPos of the point being worked; active() sets it and _onSubActFinish()
	/// advances it with wrap-around.
	/// </summary>
	protected int _curPosIdx;


	public AIActAutoGame(Variant par)
	{
		_par = par;
        if (_par.ContainsKey("nodes"))
        {
            _multiPos = _par["nodes"]._arr;
        }
        // Without usable "nodes", the player's current x and z become the only point, so the AI
        // fights where it stands.
        if (_multiPos == null || _multiPos.Count == 0)
		{
            if (_multiPos == null)
            {
                _multiPos = new List<Variant>();
            }
            var multiPos = APP.createGroup("x", PlayController.Instance.GetReadyBc().CacheTrans.position.x, "y", PlayController.Instance.GetReadyBc().CacheTrans.position.z);
			_multiPos.Add (multiPos);
		}
	}


	public override void active ()
	{
		_curPosIdx = 0;
		// With one point the search is skipped and the index stays 0.
		if (_multiPos.Count > 1)
		{
			Variant homePos = null;
			uint homeDist = uint.MaxValue;
			Point curPos = new Point (PlayController.Instance.GetReadyBc().CacheTrans.position.x, PlayController.Instance.GetReadyBc().CacheTrans.position.z);
			for (int i = 0; i < _multiPos.Count; i++)
			{
				homePos = _multiPos [i];
				// Manhattan distance on the ground plane, e.g. player (10,10) to node (12,13)
				// gives 2+3=5.
				uint dist = (uint)(Math.Abs (homePos["x"]._int - curPos.x) + Math.Abs (homePos["y"]._int - curPos.y));
				// Because of <=, a tie goes to the later index.
				if (dist <= homeDist)
				{
					homeDist = dist;
					_curPosIdx = i;
				}
			}
		}
		updateSubAct ();
	}



	public override void _onSubActFinish ()
	{
		//确保打怪循环
		if (_curSubAct is AIActKillMon && _multiPos.Count > 1)
		{
			_curPosIdx++;
			if (_curPosIdx >= _multiPos.Count)
			{
				_curPosIdx = 0;
			}
			updateSubAct ();
		}
	}


	protected void updateSubAct()
	{
		Variant pos = _multiPos [_curPosIdx];
		AIActKillMon act;
		// One point uses keep true and find range 8, several points use keep false and range 6;
		// "mid" is passed on only when present.
		if (_multiPos.Count == 1)
		{
			if (_par.ContainsKey("mid"))
			{
				act = new AIActKillMon (APP.createGroup("keep", true, "filtercollect", true, "mid", _par["mid"]));
			}
			else
			{
				act = new AIActKillMon (APP.createGroup("keep", true, "filtercollect", true));
			}
			act.SetFindRange (new Point(pos["x"]._int, pos["y"]._int), 8, true);
			pushSubAct (act);
		}
		else
		{
            if (_par.ContainsKey("mid"))
			{
				act = new AIActKillMon (APP.createGroup("keep", false, "filtercollect", true, "mid", _par["mid"]));
			}
			else
			{
				act = new AIActKillMon (APP.createGroup("keep", false, "filtercollect", true));
			}
			act.SetFindRange (new Point(pos["x"]._int, pos["y"]._int), 6, true);
			pushSubAct (act);
		}
		BaseAI moveAct = new AIActMoveTo (pos);
		pushSubAct (moveAct);
	}
    public override bool _onProcess()
    {
        // The act counts as done only once no sub-act remains.
        return _curSubAct == null;
    }
	public override void ChangeTarget(int iid=0)
	{
		// Target changes go to the current sub-act and are ignored when there is none.
		if (_curSubAct != null)
		{
			_curSubAct.ChangeTarget (iid);
		}
	}

}
