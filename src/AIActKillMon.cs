/*
 * Kills a given monster a set number of times, or keeps hunting. Whenever no sub act runs,
 * updateSubAct picks the next step: pick up a nearby drop first, else attack a target found by the
 * AI manager, else walk back to the fixed search point. onKillMon counts kills of the monster id
 * and stops the current sub act when the count is reached, and after each sub act ends the next
 * choice is delayed by 400 timer units.
 */
using UnityEngine;
using System;
using Cross;

public class AIActKillMon : BaseMultiActAI
{
    protected Variant _par;

    protected bool _filterCollect;
    protected bool _keepAct;
    /// <summary>
    /// Kills required; zero or below means no count, so the act ends when idle unless keep is set.
    /// </summary>
    protected int _killCnt;
    protected uint _monId;
    protected uint _iid;
    protected Point _fixedGPos;
    protected uint _maxRange;
    protected int _curCnt;
    protected bool _isRandomTarget;
	private Vector3 targetPos;
    /// <summary>
    /// Timer deadline for the delayed updateSubAct, zero when none is pending.
    /// </summary>
    protected int _updateSubActTm;
    public AIActKillMon(Cross.Variant par) : base()
    {

        _par = par;
        if (_par.ContainsKey("filtercollect"))
        {
            _filterCollect = _par["filtercollect"];
        }

        if (_par.ContainsKey("keep"))
        {
            _keepAct = _par["keep"];
        }
        if (_par.ContainsKey("count"))
        {
            _killCnt = _par["count"];
        }

        if (_par.ContainsKey("mid"))
        {
            _monId = _par["mid"];
        }

        if (_par.ContainsKey("iid"))
        {
            _iid = (uint)_par["iid"];
        }

        if (_par.ContainsKey("Range"))
        {
            _maxRange = (uint)_par["Range"];
        }
		if (_par.ContainsKey ("pos")) {
			targetPos = new Vector3 (_par ["pos"]["x"], PlayController.Instance.GetReadyBc().transform.position.y, _par ["pos"]["y"]);

		}
    }

    public override void active()
    {
        // moveToFixedPos returns true when a walk back to the fixed point was pushed, and then no
        // target is sought this time.
        if (!moveToFixedPos())
        {
            updateSubAct();
        }
    }


    protected bool moveToFixedPos()
    {       
        // Only applies after SetFindRange; within 5 units of the point nothing is pushed.
        if (_fixedGPos != null)
        {
			Vector3 targetPos = new Vector3(_fixedGPos.x, PlayController.Instance.GetReadyBc().transform.position.y, _fixedGPos.y);
			var  menDis = Math.Abs(Vector3.Distance (targetPos, PlayController.Instance.GetReadyBc().transform.position));
			if (menDis >= 5) {
				
				Variant par = APP.createGroup(
					"x", _fixedGPos.x,
					"y", _fixedGPos.y,
					"showmount", true
				);
				pushSubAct(new AIActMoveTo(par));
				return true;
			}
        }
        return false;
    }

    protected void updateSubAct()
    {
        //先检查掉落物

        dropItem dropitem = PlayController.Instance.components.aiMgr.GetNearItemDrop();
        if (dropitem != null)
        {
            // Drops take priority: the AI manager's kill act and the skill target are cleared
            // before picking up.
            PlayController.Instance.components.aiMgr.DeleteAIKILLAct();
            PlayController.Instance.components.skillmgr.target = null;
            AIActDoPickItem act = new AIActDoPickItem(APP.createGroup("dpid", dropitem.dpid, "x", dropitem.x, "y", dropitem.y));
			pushSubAct(act);
			return;
        }
        else
        {
            // A new target is sought only while kills remain or when no count is set.
            if (_killCnt <= 0 || _curCnt < _killCnt)
            {
                uint iid = 0;
                iid = PlayController.Instance.components.aiMgr.getTargetMonster(_monId, _fixedGPos, _maxRange, _filterCollect, _isRandomTarget);
				// The random-target flag from ChangeTarget applies to one search only.
				_isRandomTarget = false;

				if (iid != 0)
                {
					Variant par = APP.createGroup(

						"mid", _monId,

						"iid", iid

					);
					AIActKillTarget act = new AIActKillTarget(par);
					pushSubAct(act);
				}
				else
                {
					// No target found: head back toward the search point, which pushes nothing if
					// already within 5 units.
					moveToFixedPos();
				}
						
            }
        }


    }

    public override bool _onProcess()
    {
        // While a delayed update is pending the act does nothing else, so it cannot end during the
        // delay.
        if (_updateSubActTm > 0)
        {
            if (_updateSubActTm <= APP.Instance.timer.getTimer())
            {
                updateSubAct();
                _updateSubActTm = 0;
            }
            return false;
        }
        if (_curSubAct == null)
        {
            if (_killCnt > 0)
            {
                if (_curCnt >= _killCnt)
                {
                    return true;
                }
            }
            else if (!_keepAct)
            {
                return true;
            }
            updateSubAct();
        }
        return false;
    }

    public override void _onSubActFinish()
    {
        // The next step is scheduled 400 timer units ahead instead of being chosen at once.
        _updateSubActTm = APP.Instance.timer.getTimer() + 400;
    }

    public override void onKillMon(int monid)
    {
		// Only kills of this act's monster id count, and only when a monster id was given.
		if ((_killCnt >= 0) && (_monId > 0) && monid == _monId)
        {
            _curCnt++;

            if(_killCnt>0 && _curCnt >= _killCnt)
            {
				PlayController.Instance.components.skillmgr._target = null;
				_stopCurAct();
            }
        } 

    }



    /// <summary>
    /// Sets the search centre and radius used by target search and moveToFixedPos.
    /// </summary>
    public void SetFindRange(Point pos, uint range, bool gridPos = true)
    {
        if (gridPos)
        {

			_fixedGPos = pos;

        }
        else
        {
            _fixedGPos = pos;
        }
        _maxRange = range;
    }


    /// <summary>
    /// Drops the current sub act and makes the next target search pick at random.
    /// </summary>
    public override void ChangeTarget(int iid = 0)
    {
        _stopCurAct();
        _isRandomTarget = true;


    }



}
