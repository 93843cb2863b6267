public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_OnlineShop", OpenWindow's ShopPanel screen; null until it has loaded.
	/// </summary>
	public static OnlineShop PadShop
	{
		get { return Screen<OnlineShop>("Pad_OnlineShop"); }
	}
}
