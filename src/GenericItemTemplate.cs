/// <summary>
/// Item template with no fields of its own; isEquipent always returns false.
/// </summary>
[System.Serializable]
public class GenericItemTemplate : BaseItemTemplate
{
    public override bool isEquipent
    {
        get { return false; }
    }
}
