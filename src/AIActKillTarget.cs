using UnityEngine;


/// <summary>
/// Keeps the player's skill target locked on one character by IID until that character is gone or
/// the player dies.
/// </summary>
public class AIActKillTarget : BaseAI
{
	protected bool _killed;
    protected uint _iid;

    public AIActKillTarget(Cross.Variant par)
    {
        _par = par;
        _iid = (uint)par["iid"];
    }

    public override bool process()
    {
        // An IID of zero means no target, so the action counts as finished.
        if (_iid == 0) return true;

        if (PlayController.Instance.ObState == ObjectState.Death)
        {
            _iid = 0;
            return true;
        }

        // The target is only looked up again when the current one is missing, differs or has died,
        // so a living unchanged target costs nothing per tick.
        if (PlayController.Instance.components.skillmgr.target == null || PlayController.Instance.components.skillmgr.target.IID != _iid || !PlayController.Instance.components.skillmgr.target.IsValid())
        {
            BaseController mon = PlayerManager.Instance.get_Character_by_iid(_iid);
            if (mon == null || !mon.IsValid())
            {
                _iid = 0;
                return true;
            }

            PlayController.Instance.components.skillmgr.target = mon;
        }

        return false;
    }

    public void ChangeTarget(uint iid = 0) { _iid = iid; }
}
