public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Clan", also OpenWindow's ClanPanel screen; null while it loads.
	/// </summary>
	public static ClanPanel ClanPanel
	{
		get { return Screen<ClanPanel>("Pad_Clan"); }
	}
}
