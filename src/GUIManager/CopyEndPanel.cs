public partial class GUIManager
{
	/// <summary>
	/// Keyed "pad_CopyEnd" with a lower-case p, matching screenScripts exactly.
	/// </summary>
	public static CopyEndPanel CopyEndPanel
	{
		get { return Screen<CopyEndPanel>("pad_CopyEnd"); }
	}
}
