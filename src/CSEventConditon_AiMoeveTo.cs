using UnityEngine;

/// <summary>
/// Walks the player to a point of the map (x, y) and passes once it is there.
/// </summary>
public class CSEventConditon_AiMoeveTo : CSEventCondition
{
    private Vector2 _target;

    public override void OnEnter(object[] param)
    {
        _target = new Vector2(Num(param, 0, 0f), Num(param, 1, 0f));
        if (PlayController.Instance != null && PlayController.Instance.components.aiMgr != null)
        {
            PlayController.Instance.components.aiMgr.MoveToPt((uint)_target.x, (uint)_target.y);
        }
    }

    public override bool OnCheck()
    {
        if (PlayController.Instance == null || PlayController.Instance.CacheTrans == null)
        {
            return false;
        }
        Vector3 p = PlayController.Instance.CacheTrans.position;
        return new Point(p.x, p.z).x == (int)_target.x && new Point(p.x, p.z).y == (int)_target.y;
    }
}
