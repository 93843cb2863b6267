public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_QA"; null while the screen's bundle is still loading.
	/// </summary>
	public static Pad_QA QAPad
	{
		get { return Screen<Pad_QA>("Pad_QA"); }
	}
}
