/// <summary>
/// Passes once this many monsters (1 if not given) are around the player.
/// </summary>
public class CSEventCondition_SpawnMonster : CSEventCondition
{
    private int _cnt;

    public override void OnEnter(object[] param)
    {
        _cnt = (int)Num(param, 0, 1f);
    }

    public override bool OnCheck()
    {
        return MonsterManager.Instance != null && MonsterManager.Instance.MonsterControllers.Count >= _cnt;
    }
}
