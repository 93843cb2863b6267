using System.Collections.Generic;

/// <summary>
/// A show waiting in PlayerManager.DelayActList for its time (Time.time): what to do (type) to
/// which character (iid) with what (data). Taken from and given back to a pool.
/// </summary>
public class DelayActPerformInfo
{
    private static readonly Stack<DelayActPerformInfo> _pool = new Stack<DelayActPerformInfo>();

    public uint iid;
    public float time;
    public DelayActionType type;
    public object data;

    public static DelayActPerformInfo Allocate(uint iid, float time, DelayActionType type, object data)
    {
        DelayActPerformInfo info = _pool.Count > 0 ? _pool.Pop() : new DelayActPerformInfo();
        info.iid = iid;
        info.time = time;
        info.type = type;
        info.data = data;
        return info;
    }

    /// <summary>
    /// Back to the pool once performed; a DelayDamageInfo part goes back to its own pool.
    /// </summary>
    public void Release()
    {
        DelayDamageInfo.Release(data as msg_hpchange);
        data = null;
        _pool.Push(this);
    }
}
