public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Forge"; OpenWindow reaches this same screen for both forge window types.
	/// </summary>
	public static ForgePanel ForgePanel
	{
		get { return Screen<ForgePanel>("Pad_Forge"); }
	}
}
