/// <summary>
/// A bone of a character model that effects bind to.
/// </summary>
public enum BindPointType
{
    Default,
    RightHand,
    LeftHand,
    Chest,
    Head,
    Root,
    LeftFoot,
    RightFoot,
    Whole,
    Weapon,
}
