public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Compose", which OpenWindow's ComposePanel type also shows; null while loading.
	/// </summary>
	public static ComposePanel ComposePanel
	{
		get { return Screen<ComposePanel>("Pad_Compose"); }
	}
}
