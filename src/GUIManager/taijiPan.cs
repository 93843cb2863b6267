public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_TaijiPan"; when it is null, PadPlayCraps returns null as well.
	/// </summary>
	public static Pad_TaijiPan taijiPan
	{
		get { return Screen<Pad_TaijiPan>("Pad_TaijiPan"); }
	}
}
