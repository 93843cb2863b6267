/// <summary>
/// Worn positions of set items that the forge screens leave out: the spirit statue cannot be
/// strengthened.
/// </summary>
public enum SetItemType
{
	SpiritStatue = 16
}
