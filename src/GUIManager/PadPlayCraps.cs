public partial class GUIManager
{
	/// <summary>
	/// The dice board of the pet outing: no screen of its own, but the Taiji board's pet-outing page (its mcGo, which
	/// that tab shows: Pad_TaijiPan.ToggleValueChanged); null while the Taiji board loads.
	/// </summary>
	public static PlayCrapsPanel PadPlayCraps
	{
		get
		{
			Pad_TaijiPan taiji = taijiPan;
			return taiji != null ? taiji.mcGo.GetComponent<PlayCrapsPanel>() : null;
		}
	}
}
