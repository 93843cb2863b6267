using UnityEngine;

/// <summary>
/// Passes once the camera's effect has played (its length in seconds; 1 if not given).
/// </summary>
public class CSEventCondition_CameraEffect : CSEventCondition
{
    private float _end;

    public override void OnEnter(object[] param)
    {
        _end = Time.time + Num(param, 0, 1f);
    }

    public override bool OnCheck()
    {
        return Time.time >= _end;
    }
}
