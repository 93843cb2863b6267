public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_DestinyExchange", also the window type of the same name; null while loading.
	/// </summary>
	public static Pad_DestinyExchange pad_DestinyExchange
	{
		get { return Screen<Pad_DestinyExchange>("Pad_DestinyExchange"); }
	}
}
