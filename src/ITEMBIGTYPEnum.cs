/// <summary>
/// An item template's big type ("tp"): 3 is equipment, as the screens test tp == 3 for it.
/// </summary>
public enum ITEMBIGTYPEnum
{
	ITEM_SMALLTYPE_CONSUMABLE = 1,
	ITEM_SMALLTYPE_MATERIAL = 2,
	ITEM_SMALLTYPE_EQUIP = 3,
	ITEM_SMALLTYPE_PET = 4
}
