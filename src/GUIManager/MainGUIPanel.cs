public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_MainGUI", OpenWindow's MainGUIPanel screen; null while it loads.
	/// </summary>
	public static Pad_MainGUI MainGUIPanel
	{
		get { return Screen<Pad_MainGUI>("Pad_MainGUI"); }
	}
}
