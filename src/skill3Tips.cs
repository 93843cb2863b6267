/*
 * Opens the tip panel for the third skill button only while preImg is active, labInCome is
 * assigned, the player is below level 30 and that button is locked. Awake caches tipPanel's
 * tipsSkill component, so tipPanel must be assigned.
 */
using UnityEngine;

public class skill3Tips : MonoBehaviour {
	public GameObject preImg;
	public UILabel labInCome;
	public GameObject tipPanel;
	tipsSkill tipskill;
	void Awake()
	{
		tipskill = tipPanel.GetComponent<tipsSkill>();
	}
	public void OnClickTip()
	{
		if (preImg != null && preImg.activeSelf && labInCome != null && PlayerManager.characterInfo.level < 30 && GUIManager.MainGUIPanel.playerskillusec.skillbutton3.skillbtnState == SKillBtnState.Locked)
		{
			tipskill.Show(GUIManager.MainGUIPanel.playerskillusec.getSkillInfo(GUIManager.MainGUIPanel.playerskillusec.skillbutton3), true);
			tipPanel.SetActive(true);
		}
	}
	public void OnCloseTipPanel()
	{
		tipPanel.SetActive(false);
	}
}
