using UnityEngine;

/// <summary>
/// Passes once the screen of this name is shown.
/// </summary>
public class CSEventCondition_ShowUI : CSEventCondition
{
    private string _name;

    public override void OnEnter(object[] param)
    {
        _name = Str(param, 0);
    }

    public override bool OnCheck()
    {
        GameObject ui = GameObject.Find(_name);
        return ui != null && ui.activeInHierarchy;
    }
}
