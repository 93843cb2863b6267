public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_CbActive" but typed Pad_CbAcitve, as screenScripts pairs them.
	/// </summary>
	public static Pad_CbAcitve CbActPanel
	{
		get { return Screen<Pad_CbAcitve>("Pad_CbActive"); }
	}
}
