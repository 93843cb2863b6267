/// <summary>
/// The main screen as the forge screen's hand-offs reach it: after a compose they refresh the
/// activity icons and take down the equipment-compose hint (the compose badge, which the red-point
/// check recomputes).
/// </summary>
public class MainUI
{
	public static readonly MainUI Instance = new MainUI();

	public void RefreshActivities()
	{
		Pad_MainGUI main = GUIManager.MainGUIPanel;
		main.SetActChargeIcon();
		main.SetFesIconStatus();
		main.SetCbIconStatus();
	}

	public void HideEquipHC()
	{
		GUIManager.MainGUIPanel.CheckSelfRedPoint();
	}
}
