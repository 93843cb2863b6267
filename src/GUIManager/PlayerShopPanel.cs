public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_PlayerShop", OpenWindow's PlayerShopPanel screen; null while loading.
	/// </summary>
	public static PlayerShopPanel PlayerShopPanel
	{
		get { return Screen<PlayerShopPanel>("Pad_PlayerShop"); }
	}
}
