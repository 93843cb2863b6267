public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_BlackTalk"; null before GUIManager wakes or while the screen loads.
	/// </summary>
	public static Pad_BlackTalk BlackTalkPad
	{
		get { return Screen<Pad_BlackTalk>("Pad_BlackTalk"); }
	}
}
