/// <summary>
/// The kind of a bag item; the item config's "type" uses the same numbers (1 is equipment).
/// </summary>
public enum BagItemType
{
    Equement = 1,
    Generic = 2,
    Material = 3,
    SoulStone = 4,
    Diamond = 5,
    CopySaodang = 6,
    Skill = 7,
    Book = 8,
    NONE_BAG_TYPE = 9,
}
