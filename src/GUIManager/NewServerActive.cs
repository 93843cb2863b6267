public partial class GUIManager
{
	/// <summary>
	/// The same kept screen that WeekGiftPanel returns; null while it loads.
	/// </summary>
	public static Pad_NewServerActive NewServerActive
	{
		get { return Screen<Pad_NewServerActive>("Pad_NewServerActive"); }
	}
}
