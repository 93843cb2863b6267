/// <summary>
/// Passes once no monster is left alive around the player.
/// </summary>
public class CSEventCondition_KillAllMonster : CSEventCondition
{
    public override bool OnCheck()
    {
        if (MonsterManager.Instance == null)
        {
            return true;
        }
        foreach (MonsterController mc in MonsterManager.Instance.MonsterControllers.Values)
        {
            if (mc != null && mc.IsValid())
            {
                return false;
            }
        }
        return true;
    }
}
