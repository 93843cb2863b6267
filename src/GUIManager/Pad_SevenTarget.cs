public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_SevenTarget"; null until loaded, and the first read may start the load.
	/// </summary>
	public static Pad_SevenTarget Pad_SevenTarget
	{
		get { return Screen<Pad_SevenTarget>("Pad_SevenTarget"); }
	}
}
