public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Rank", typed pad_rank, also OpenWindow's RankPanel; null while it loads.
	/// </summary>
	public static pad_rank PadRank
	{
		get { return Screen<pad_rank>("Pad_Rank"); }
	}
}
