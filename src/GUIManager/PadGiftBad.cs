public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_GiftPad", typed Pad_GiftBag, also OpenWindow's GiftPanel screen; null while
	/// loading.
	/// </summary>
	public static Pad_GiftBag PadGiftBad
	{
		get { return Screen<Pad_GiftBag>("Pad_GiftPad"); }
	}
}
