public partial class GUIManager
{
	public static HeadsDisplay headsDisplay
	{
		get { return Screen<HeadsDisplay>("Panel_HeadsDisplay"); }
	}

	/// <summary>
	/// Shows or hides the names over the heads (the head display's panel).
	/// </summary>
	public void HideShowHeadName(bool isShow)
	{
		if (headsDisplay != null)
		{
			headsDisplay.panel.gameObject.SetActive(isShow);
		}
	}
}
