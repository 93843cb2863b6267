/// <summary>
/// The bind points things are put in: each is the bone's name, as EquipModelMgr.HideOrShowEquip
/// and PartBindTransform take it.
/// </summary>
public static class AttachPartType
{
    public const string addon_righthand = "addon_righthand";
    public const string addon_lefthand = "addon_lefthand";
}
