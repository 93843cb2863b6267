public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Xunshou", typed XunshouScript, also OpenWindow's XunshouPanel screen; null while
	/// loading.
	/// </summary>
	public static XunshouScript padXunshou
	{
		get { return Screen<XunshouScript>("Pad_Xunshou"); }
	}
}
