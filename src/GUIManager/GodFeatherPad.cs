public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_GodFeather"; null until that screen's prefab has been copied.
	/// </summary>
	public static GodFeatherPanel GodFeatherPad
	{
		get { return Screen<GodFeatherPanel>("Pad_GodFeather"); }
	}
}
