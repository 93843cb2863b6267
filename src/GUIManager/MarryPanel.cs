public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Marry", also OpenWindow's MarryPanel screen; null while it loads.
	/// </summary>
	public static Pad_Marry MarryPanel
	{
		get { return Screen<Pad_Marry>("Pad_Marry"); }
	}
}
