public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Tutorial", OpenWindow's TutorialPanel screen; null until it has loaded.
	/// </summary>
	public static Pad_Tutorial TutorialPad
	{
		get { return Screen<Pad_Tutorial>("Pad_Tutorial"); }
	}
}
