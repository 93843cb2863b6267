using System.Collections.Generic;
using XLua;

/// <summary>
/// An AI act made of sub-acts: pushSubAct puts one on top, the top one runs (it is activated the
/// first time it runs) until its process says done, then the one below runs again. With no sub-act
/// left, the act's own _onProcess decides. Events go to the running sub-act.
/// </summary>
[CSharpCallLua][LuaCallCSharp]
public class BaseMultiActAI : BaseAI
{
    protected BaseAI _curSubAct;

    private List<BaseAI> _subActs = new List<BaseAI>();
    private HashSet<BaseAI> _activated = new HashSet<BaseAI>();

    public override bool process()
    {
        _checkEnviroment();
        if (_curSubAct != null)
        {
            BaseAI act = _curSubAct;
            if (_activated.Add(act))
            {
                act.active();
            }
            if (act.process())
            {
                _popSubAct(act);
                _onSubActFinish();
            }
            return false;
        }
        return _onProcess();
    }

    /// <summary>
    /// The act's own step when no sub-act runs; true when the act is done.
    /// </summary>
    public virtual bool _onProcess()
    {
        return true;
    }

    /// <summary>
    /// Checks run before each step (e.g. the way to another map).
    /// </summary>
    public virtual void _checkEnviroment()
    {
    }

    protected void pushSubAct(BaseAI act)
    {
        _subActs.Add(act);
        _curSubAct = act;
    }

    /// <summary>
    /// Drops the running sub-act without finishing it.
    /// </summary>
    protected void _stopCurAct()
    {
        if (_curSubAct != null)
        {
            _popSubAct(_curSubAct);
        }
    }

    private void _popSubAct(BaseAI act)
    {
        _subActs.Remove(act);
        _activated.Remove(act);
        _curSubAct = _subActs.Count > 0 ? _subActs[_subActs.Count - 1] : null;
    }

    public override void onAcceptMis(uint misid, bool suc)
    {
        if (_curSubAct != null) _curSubAct.onAcceptMis(misid, suc);
    }

    public override void onCommitMis(uint misid, bool suc)
    {
        if (_curSubAct != null) _curSubAct.onCommitMis(misid, suc);
    }

    public override void onLvlErr(int errCode)
    {
        if (_curSubAct != null) _curSubAct.onLvlErr(errCode);
    }

    public override void onReachPos()
    {
        if (_curSubAct != null) _curSubAct.onReachPos();
    }

    public override void onKillMon(int misid)
    {
        if (_curSubAct != null) _curSubAct.onKillMon(misid);
    }

    public override void _dieProcess()
    {
        if (_curSubAct != null) _curSubAct._dieProcess();
    }
}
