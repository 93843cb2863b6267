public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_ChoseCamp"; a first read may only start the screen's load.
	/// </summary>
	public static Pad_ChoseCamp ChoseCampPanel
	{
		get { return Screen<Pad_ChoseCamp>("Pad_ChoseCamp"); }
	}
}
