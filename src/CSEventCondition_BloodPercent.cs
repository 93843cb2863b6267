/// <summary>
/// Passes once the player's life is down to this percent (50 if not given).
/// </summary>
public class CSEventCondition_BloodPercent : CSEventCondition
{
    private float _percent;

    public override void OnEnter(object[] param)
    {
        _percent = Num(param, 0, 50f);
    }

    public override bool OnCheck()
    {
        RoleInfo role = PlayerManager.characterInfo;
        return role.max_hp > 0 && role.hp * 100f / role.max_hp <= _percent;
    }
}
