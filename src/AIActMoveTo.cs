/*
 * Moves the player to the point given by the x and y parameters, ending early when a stop.monid
 * monster is found near the player. active halts any current motion, process returns true once the
 * move is done and otherwise re-issues the move while the player stands, and onReachPos sets the
 * flag that process checks first.
 */
using UnityEngine;


public class AIActMoveTo : BaseAI
{
    protected bool _reachPos;

	public AIActMoveTo(Cross.Variant par)
    {
        _par = par;
    }

    public override void active()
    {
        PlayController.Instance.components.locomotor.Stop();
    }

    public override bool process()
    {
        // Set only by onReachPos once the player's point matches the target.
        if (_reachPos) return true;

        if (_par.ContainsKey("stop"))
        {
            Cross.Variant stop = _par["stop"];
            if (stop.ContainsKey("monid"))
            {
                Point objPt = new Point(PlayController.Instance.GetReadyBc().CacheTrans.position.x, PlayController.Instance.GetReadyBc().CacheTrans.position.z);
                // A nonzero id means a matching monster was found, so the player halts and the
                // move counts as done.
                uint monId = PlayController.Instance.components.aiMgr.getTargetMonster((uint)stop["monid"], objPt, 2, false,false);
                if (monId > 0)
                {
                    PlayController.Instance.components.locomotor.Stop();
                    return true;
                }
            }
        }

        // Orders go out only while standing, so a move already under way is not re-sent each tick.
        if (PlayController.Instance.ObState == ObjectState.Common_Stand)
        {
            Point pt = new Point(PlayController.Instance.GetReadyBc().CacheTrans.position.x, PlayController.Instance.GetReadyBc().CacheTrans.position.z);
            if (pt.x == (int)_par["x"] && pt.y == (int)_par["y"])
            {
                return true;
            }

            PlayerManager.Instance.HideClickSign();
            PlayController.Instance.components.aiMgr.MoveToPt((uint)_par["x"], (uint)_par["y"]);

            if (_par.ContainsKey("showmount") && PlayController.Instance.readyState == eReadyState.HideMount
                && PlayController.Instance.ObState != ObjectState.Jump)
            {
                PlayController.Instance.ShowMount();
            }
        }

        return false;
    }

    public override void onReachPos()
    {
        Point pt = new Point(PlayController.Instance.GetReadyBc().CacheTrans.position.x, PlayController.Instance.GetReadyBc().CacheTrans.position.z);
        if (pt.x == (int)_par["x"] && pt.y == (int)_par["y"])
        {
            // Turns the player to the setangleY yaw on arrival, keeping the other two angles.
            if (_par.ContainsKey("setangleY"))
            {
                BaseController bc = PlayController.Instance.GetReadyBc();
                if (bc != null && bc.IsCompInitialed_get)
                {
                    Vector3 curAngle = bc.CacheTrans.localEulerAngles;
                    bc.CacheTrans.localEulerAngles = new Vector3(curAngle.x, (float)_par["setangleY"], curAngle.z);
                }
            }

            _reachPos = true;
        }
    }
}
