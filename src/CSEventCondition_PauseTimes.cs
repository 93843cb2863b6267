using UnityEngine;

/// <summary>
/// Passes after a pause (seconds; 0.2 if not given).
/// </summary>
public class CSEventCondition_PauseTimes : CSEventCondition
{
    private float _end;

    public override void OnEnter(object[] param)
    {
        _end = Time.time + Num(param, 0, 0.2f);
    }

    public override bool OnCheck()
    {
        return Time.time >= _end;
    }
}
