public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_ActiveConvert"; null before the screen has loaded or GUIManager woke.
	/// </summary>
	public static Pad_ActiveConvert Pad_ActiveConvert
	{
		get { return Screen<Pad_ActiveConvert>("Pad_ActiveConvert"); }
	}
}
