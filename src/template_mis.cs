/*
 * Rebuilds the task list for one mission type from a list of mission Variants. Rows are filtered,
 * and existing template_mis_line rows are reused by position when possible, with new ones cloned
 * from template_line otherwise. Each shown row fills its own title. Depending on whether any row
 * remains active, the task panel then shows either its right-hand section or its info section.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cross;
using NetSocket.Request;

public class template_mis : MonoBehaviour {
	public GameObject template_line;
	public GameObject lineParent;

	public UILabel name;
	
	public template_mis()
	{
	}
	
	//类型过滤
	public void UpdateMis(List<Variant> data, int type, int rmmistype = 0)
	{
		NGUITools.DestroyChildren(lineParent.transform);
		
		template_mis_line[] tempMisLine = lineParent.GetComponentsInChildren<template_mis_line>(true);
		for(int j = 0; j < tempMisLine.Length; j++){
			tempMisLine[j].gameObject.SetActive(false);
		} 


		for(int i = 0; i < data.Count; i++)
		{
			Variant one = data[i];

			// Guide-type lists only take entries that carry an "rmistype" key.
			if(!one.ContainsKey("rmistype") && type == (int)MissionTypeT.MTT_GUIDE_R)
			{
				continue;
			}
			//无type信息
			if(!one.ContainsKey("type"))
			{
				continue;
			}

			//筛选类中类
			if(type == (int)one["type"])
			{
				template_mis_line tml = null;
				var conf = CfgDatabase.svrMissionConfig.get_mission_conf((uint)one["tp"],PlayerManager.characterInfo.camp);
				// An entry whose configured rmis name is empty once the "(%s/%s)" placeholder is
				// removed gets no row.
				if(conf.ContainsKey("rmis")){
					if(SystemManager.database.GetLanguagePark("rmisName",conf.GetInt("rmis").ToString()).Replace("(%s/%s)","") == "")
						continue;
				}

				// Rows are reused by their index in the data, not by the count of rows already
				// shown, so a skipped entry leaves its row hidden.
				if (i < tempMisLine.Length) {

					tml = tempMisLine[i];
					tml.gameObject.SetActive(true);
					tml.misData = one;
					tml.UpdateMis();

				} else {

					GameObject gameobjTemp = GameObject.Instantiate(template_line);
					gameobjTemp.transform.parent = lineParent.transform;
					gameobjTemp.transform.localScale = Vector3.one;
					
					tml = gameobjTemp.GetComponent<template_mis_line>();

					gameobjTemp.SetActive(true);
					tml.misData = one;
					tml.UpdateMis();
					
				}

				// When a target rmistype is given, the matching row is switched on after a 500 ms
				// delay, and every other row is switched off at once.
				if(rmmistype > 0){
					if(tml.misData.ContainsKey("rmistype") && (int)tml.misData["rmistype"] == rmmistype)
					APP.Instance.timer.doOnce(500, () =>  
					                          {
						tml.GetComponent<UIToggle>().value = true;
					} , true); 
					else
						tml.GetComponent<UIToggle>().value = false;
				}
				
			}
			
		}

		// GetComponentInChildren skips inactive objects by default, so this checks whether any row
		// is still visible.
		if (lineParent.GetComponentInChildren<template_mis_line>() == null) {
			GUIManager.TaskPanel.right.SetActive(false);
			GUIManager.TaskPanel.info.SetActive(true);
		} else {
			GUIManager.TaskPanel.right.SetActive(true);
			GUIManager.TaskPanel.info.SetActive(false);
		}

	}

}
