public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Trade" and typed Pad_Trade; null until that screen is kept.
	/// </summary>
	public static Pad_Trade TradPanel
	{
		get { return Screen<Pad_Trade>("Pad_Trade"); }
	}
}
