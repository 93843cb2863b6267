public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Destiny", OpenWindow's DestinyPanel screen; null until it has loaded.
	/// </summary>
	public static Pad_Destiny pad_Destiny
	{
		get { return Screen<Pad_Destiny>("Pad_Destiny"); }
	}
}
