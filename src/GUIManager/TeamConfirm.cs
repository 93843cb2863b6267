public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_TeamConfirm"; a separate screen from the "Pad_Team" one; null while loading.
	/// </summary>
	public static Pad_TeamConfirm TeamConfirm
	{
		get { return Screen<Pad_TeamConfirm>("Pad_TeamConfirm"); }
	}
}
