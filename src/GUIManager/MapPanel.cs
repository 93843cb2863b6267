public partial class GUIManager
{
	/// <summary>
	/// Keyed "mapPanel", OpenWindow's MapPanel screen; null until the load is done.
	/// </summary>
	public static mapPanel MapPanel
	{
		get { return Screen<mapPanel>("mapPanel"); }
	}
}
