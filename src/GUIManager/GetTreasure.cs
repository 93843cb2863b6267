public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_GetTreasure", which OpenWindow shows for Treasure; null while loading.
	/// </summary>
	public static Pad_GetTreasure GetTreasure
	{
		get { return Screen<Pad_GetTreasure>("Pad_GetTreasure"); }
	}
}
