/// <summary>
/// Item template adding no fields, whose isEquipent is always false.
/// </summary>
[System.Serializable]
public class SpecialItemTemplate : BaseItemTemplate
{
    public override bool isEquipent
    {
        get { return false; }
    }
}
