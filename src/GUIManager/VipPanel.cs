public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Vip", also OpenWindow's VipPanel screen; null while it still loads.
	/// </summary>
	public static Pad_Vip VipPanel
	{
		get { return Screen<Pad_Vip>("Pad_Vip"); }
	}
}
