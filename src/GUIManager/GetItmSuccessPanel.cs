public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_GetItmSuccess", OpenWindow's GetItemSuessPanel screen; null while loading.
	/// </summary>
	public static GetItmSuccess GetItmSuccessPanel
	{
		get { return Screen<GetItmSuccess>("Pad_GetItmSuccess"); }
	}
}
