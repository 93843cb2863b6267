/// <summary>
/// The bag screen's pages, as other screens open it on one (BagPad.PadToggle).
/// </summary>
public static class BagPanel
{
	public enum BAG_PAGE_INDEX
	{
		attribute,
		equip,
		sale,
		trans
	}
}
