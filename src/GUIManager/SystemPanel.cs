public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_System", typed pad_system, also OpenWindow's SystemPanel; null while loading.
	/// </summary>
	public static pad_system SystemPanel
	{
		get { return Screen<pad_system>("Pad_System"); }
	}
}
