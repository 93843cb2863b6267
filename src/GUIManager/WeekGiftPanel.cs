public partial class GUIManager
{
	/// <summary>
	/// The weekly gift is the new-server screen's week investment.
	/// </summary>
	public static Pad_NewServerActive WeekGiftPanel
	{
		get { return Screen<Pad_NewServerActive>("Pad_NewServerActive"); }
	}
}
