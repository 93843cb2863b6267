public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_CopyMap", OpenWindow's CopyMapPanel screen; null until the load is done.
	/// </summary>
	public static Pad_CopyMap pad_CopyMap
	{
		get { return Screen<Pad_CopyMap>("Pad_CopyMap"); }
	}
}
