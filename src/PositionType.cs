/// <summary>
/// Where an item is: a store (bag, warehouse, the body, a shop...) or, for the equipment slot
/// values, the item config's "pos" (Head 6, Module 12; slots above Sub_C 15 are pet gear).
/// </summary>
public enum PositionType
{
    None = 0,
    Head = 6,
    Module = 12,
    Sub_C = 15,
    Bag = 100,
    Body,
    WareHouse,
    TempWare,
    Consume,
    Shop,
    Sale,
}
