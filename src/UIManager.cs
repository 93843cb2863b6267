/// <summary>
/// The new-server screen's way to other screens and to a quick message.
/// </summary>
public static class UIManager
{
	/// <summary>
	/// Opens a screen of that name under "UI Root/Camera", without the opening effect.
	/// </summary>
	public static void CreatPadNoEft(PadName pad)
	{
		UnityEngine.GameObject go = GUIManager.Instance.GetPanelObj(pad.ToString());
		PadBase padBase = (go != null) ? go.GetComponent<PadBase>() : null;
		if (padBase != null)
		{
			padBase.ShowPad(true);
		}
	}

	/// <summary>
	/// A message popped up in the middle of the screen, or at its side.
	/// </summary>
	public static void PopChat(string msg, bool middle)
	{
		UIToolTipManager.Instance.ShowPopTipMessage(msg, middle ? PopTipMsgType.SYSMSG_TYPE_MIDMSG : PopTipMsgType.SYSMSG_TYPE_RB1);
	}
}
