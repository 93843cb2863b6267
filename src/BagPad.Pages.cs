/// <summary>
/// Opening the bag on a page, for other screens.
/// </summary>
public partial class BagPad
{
	/// <summary>
	/// The bag lists only equipment (the equipment category tab).
	/// </summary>
	public void SetEquipFilter()
	{
		currentType = "BtnEquipment";
	}

	/// <summary>
	/// Shows the bag on a page: the attributes, the items, the sale, or the rebirth.
	/// </summary>
	public void PadToggle(BagPanel.BAG_PAGE_INDEX page)
	{
		ShowPad(true);
		switch (page)
		{
			case BagPanel.BAG_PAGE_INDEX.attribute:
				toggleAttribut.Set(true);
				break;
			case BagPanel.BAG_PAGE_INDEX.equip:
				toggleBag.Set(true);
				break;
			case BagPanel.BAG_PAGE_INDEX.sale:
				toggleSale.Set(true);
				break;
			case BagPanel.BAG_PAGE_INDEX.trans:
				toggleTrans.Set(true);
				break;
		}
	}
}
