public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Transfer", OpenWindow's TransferPanel screen; null while it still loads.
	/// </summary>
	public static Pad_Transfer TranferPad
	{
		get { return Screen<Pad_Transfer>("Pad_Transfer"); }
	}
}
