public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Sheild", OpenWindow's SheildPanel screen; null until it is kept.
	/// </summary>
	public static Pad_Sheild padSheild
	{
		get { return Screen<Pad_Sheild>("Pad_Sheild"); }
	}
}
