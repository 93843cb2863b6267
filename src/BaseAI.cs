/*
 * Gives AI classes a set of virtual hooks that do nothing, except process, which returns true. A
 * subclass overrides only the hooks it needs, and the XLua attributes generate bindings in both
 * directions between C# and Lua.
 */
using Cross;
using UnityEngine;
using XLua;

[CSharpCallLua][LuaCallCSharp]
public class BaseAI
{        
    public Variant _par;
    //激活这个AI.
    public virtual void active() { }
    //执行该AI.
    virtual public bool process() { return true; }
    virtual public void onAcceptMis(uint misid, bool suc) { }
    virtual public void onCommitMis(uint misid, bool suc) { }
    virtual public void onLvlErr(int errCode) { }
    virtual public void onReachPos() { }
    virtual public void onKillMon(int misid) { }
    virtual public void ChangeTarget(int iid = 0) { }
    virtual public void _dieProcess() { }
    virtual public void _onSubActFinish() { }

};
