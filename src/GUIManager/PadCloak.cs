public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Cloak", OpenWindow's CloakPanel screen; null until that screen is kept.
	/// </summary>
	public static Pad_Cloak PadCloak
	{
		get { return Screen<Pad_Cloak>("Pad_Cloak"); }
	}
}
