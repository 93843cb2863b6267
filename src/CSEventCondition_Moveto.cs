using UnityEngine;

/// <summary>
/// Passes once the player is at a point of the map (x, y, and how near: 1 grid if not given).
/// </summary>
public class CSEventCondition_Moveto : CSEventCondition
{
    private Vector2 _target;
    private float _dis;

    public override void OnEnter(object[] param)
    {
        _target = new Vector2(Num(param, 0, 0f), Num(param, 1, 0f));
        _dis = Num(param, 2, 1f);
    }

    public override bool OnCheck()
    {
        if (PlayController.Instance == null || PlayController.Instance.CacheTrans == null)
        {
            return false;
        }
        Vector3 p = PlayController.Instance.CacheTrans.position;
        return Vector2.Distance(new Vector2(p.x, p.z), _target) <= _dis;
    }
}
