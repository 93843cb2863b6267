public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_wuxun" with a lower-case w, OpenWindow's WuxunPanel screen.
	/// </summary>
	public static pad_Wuxun WuxunPanel
	{
		get { return Screen<pad_Wuxun>("Pad_wuxun"); }
	}
}
