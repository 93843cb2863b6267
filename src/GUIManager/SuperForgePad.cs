public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_SuperForge", which is a separate screen from "Pad_Forge"; null while loading.
	/// </summary>
	public static Pad_SuperForge SuperForgePad
	{
		get { return Screen<Pad_SuperForge>("Pad_SuperForge"); }
	}
}
