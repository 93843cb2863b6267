public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Team", typed TeamScript, also OpenWindow's Teampanel screen; null while loading.
	/// </summary>
	public static TeamScript Teampanel
	{
		get { return Screen<TeamScript>("Pad_Team"); }
	}
}
