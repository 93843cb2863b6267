public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Lottery", also OpenWindow's LotteryPanel screen; null while it loads.
	/// </summary>
	public static LotteryPanel LotteryPanel
	{
		get { return Screen<LotteryPanel>("Pad_Lottery"); }
	}
}
