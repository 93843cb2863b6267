/*
 * Handles one row of the task list. UpdateMis sets the title from the mission config and hides
 * clan task rows. OnClickLine routes a selected row to the task panel's guide views or award view
 * and records the selected mission id.
 */
using System;
using UnityEngine;
using Cross;
using NetSocket.Request;

public class template_mis_line : MonoBehaviour {
	
	public Variant misData;
	
	public UILabel title;

	public template_mis_line ()
	{
	}
	
	public void OnClickLine()
	{
		// UIToggle.current is the toggle raising this event; the work is done only when the toggle
		// turns on, while the sound plays on every click.
		if (UIToggle.current.value) {
			if (misData != null) {
				if ((int)misData["type"] == (int)MissionTypeT.MTT_GUIDE_R) {
					var conf = CfgDatabase.svrMissionConfig.get_mission_conf ((uint)misData ["tp"], PlayerManager.characterInfo.camp);
					if (conf.ContainsKey ("rmis")) {
						int type = GameDataManager.rmissionData.GetRmisType (conf.GetInt ("rmis"));
						// The rmission refresh group picks which of the two task panel views
						// opens.
						if (type == (int)RmissionRefreshGroupT.HT_TASK) {
							GUIManager.TaskPanel.onOpenRjRmis ();
						} else {
							GUIManager.TaskPanel.onOpenRmis ();
						}
					}
				} else {
					GUIManager.TaskPanel.SetAwardData ((uint)misData ["tp"]);
				}
				GUIManager.TaskPanel.misId = (uint)misData ["tp"];
			}else{
				GUIManager.TaskPanel.ClearAward();
			}
			if (misData != null) {
				UpdateMis ();
			}
		}
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1", "jm_ty_1");
	}

	public void UpdateStar()
	{

	}
	
	public void UpdateMis()
	{

		var conf = CfgDatabase.svrMissionConfig.get_mission_conf ((uint)misData ["tp"], PlayerManager.characterInfo.camp);
		if (conf != null) {
			//rmis用于任务小页签显示
			if (conf.ContainsKey ("rmis")) {
				// Rows with an rmis key show the rmis name instead of the mission name, and either
				// way the "(%s/%s)" counter placeholder is removed.
				title.text = SystemManager.database.GetLanguagePark ("rmisName", conf.GetInt ("rmis").ToString()).Replace ("(%s/%s)", "");
			} else {
				title.text = CfgDatabase.svrMissionConfig.getMisName ((uint)misData ["tp"]).Replace ("(%s/%s)", ""); 
			}
		} 

		// Rows whose title contains the localized clan task text are hidden.
		if (title.text.Contains (SystemManager.database.GetLanguagePark ("newpanel", "clantask"))) {
			gameObject.SetActive (false);
		}

	}
}
