public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_CutScene" with typed script Pad_cutscene; null while loading.
	/// </summary>
	public static Pad_cutscene CutscenePad
	{
		get { return Screen<Pad_cutscene>("Pad_CutScene"); }
	}
}
