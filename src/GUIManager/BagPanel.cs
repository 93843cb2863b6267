public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Bag", the same screen OpenWindow shows for BagPanel; null while loading.
	/// </summary>
	public static BagPad BagPanel
	{
		get { return Screen<BagPad>("Pad_Bag"); }
	}
}
