public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_BossInfo"; a null result means the screen has not loaded yet.
	/// </summary>
	public static Pad_BossInfo Bossinfo
	{
		get { return Screen<Pad_BossInfo>("Pad_BossInfo"); }
	}
}
