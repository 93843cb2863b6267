public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_GetStronger"; null while the screen is still loading.
	/// </summary>
	public static Pad_GetStronger pad_GetStronger
	{
		get { return Screen<Pad_GetStronger>("Pad_GetStronger"); }
	}
}
