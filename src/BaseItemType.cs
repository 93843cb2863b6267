/// <summary>
/// An item template's "type": 1 is equipment (the bag and forge screens test type 1 for it).
/// </summary>
public enum BaseItemType
{
	Equipment = 1
}
