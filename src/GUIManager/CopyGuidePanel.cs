public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_CopyGuide", OpenWindow's CopyGuide screen; null until it has loaded.
	/// </summary>
	public static CopyGuidePanel CopyGuidePanel
	{
		get { return Screen<CopyGuidePanel>("Pad_CopyGuide"); }
	}
}
