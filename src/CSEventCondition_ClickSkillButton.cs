/// <summary>
/// Passes once the player attacks (the attack button).
/// </summary>
public class CSEventCondition_ClickSkillButton : CSEventCondition
{
    public override bool OnCheck()
    {
        return PlayController.Instance != null && PlayController.Instance.ObState == ObjectState.Attack;
    }
}
