public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_FestivalActive"; null before the screen's load has finished.
	/// </summary>
	public static Pad_FestivalActive FestivalPanel
	{
		get { return Screen<Pad_FestivalActive>("Pad_FestivalActive"); }
	}
}
