/// <summary>
/// Sets off a copy's trigger (the monster template it counts) and passes.
/// </summary>
public class CSEventCondition_KmTrigger : CSEventCondition
{
    public override void OnEnter(object[] param)
    {
        GameDataManager.levelData.OnKillTrigMon((uint)Num(param, 0, 0f));
    }

    public override bool OnCheck()
    {
        return true;
    }
}
