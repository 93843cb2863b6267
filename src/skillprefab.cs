/*
 * Shows one upgradable skill slot with its icon, level and a plus button. SetData builds a
 * NeedShowInfo from the skill config and the skill panel's upgrade and tip data. It then chooses
 * between showing the plus button, a grey slot or a plain coloured slot. ShowSkillInfo hands that
 * info to the panel. A click on the plus sends one upgrade. Holding it runs a coroutine on
 * GUIManager that requests one level every 0.2 seconds until the button is released or the planned
 * count is reached.
 */
using UnityEngine;
using System.Collections;

public class skillprefab : MonoBehaviour
{
	public UISprite SkillSpite;
	public UISprite Effect;
	public UISprite Skillframe;
	public GameObject LevelObj;
	public UILabel SkillLevel;
	public UILabel SkillName;
	bool _firstset;
	NeedShowInfo info;
	skillsInfo _skillinfo;
	public GameObject eff;
	public GameObject Mlus;
	public skillprefab()
	{
		_firstset = true;
	}
	/// <summary>
	/// Press handling is wired once here. If no listener is returned for Mlus, an error is logged
	/// and hold-to-upgrade stays off.
	/// </summary>
	public void Awake()
	{
		AddOnPress();
	}

	public void SetData(skillsInfo data, int addlvl)
	{
		if (data != null)
		{
			_skillinfo = data;
			// The icon is loaded only by the first call that finds an icon name and GUIManager.
			// Later calls keep that icon.
			if(_firstset)
			{
				string iconName = CfgDatabase.svrSkillConfig.GetSkillIconName((int)data.skid);
				if (!string.IsNullOrEmpty(iconName) && GUIManager.Instance != null)
				{
					GUIManager.Instance._LoadTexture(iconName, SkillSpite);
					_firstset = false;
				}
			}
			
			cfg_skill_skill skill = CfgDatabase.svrSkillConfig.get_skill_conf((int)data.skid);
			_setSkillName(data.skid);
			PlayerSkills.MultiNeed mulneed = GUIManager.SkillPanel.getSkillUpData(skill, data.sklvl);
			TipDatas tipdata = GUIManager.SkillPanel.getQiSkillTipData(data);
			info = new NeedShowInfo();
			info.skillID = data.skid;
			info.skillname = SystemManager.database.GetLanguagePark("skillName", data.skid.ToString());
			info.skillevel = data.sklvl;
			// The limit is the number of lv entries minus one, so 21 entries give a limit of 20.
			// Without lv, the limit keeps the NeedShowInfo default.
			if (skill.lv != null)
				info.skilllevellimit = (uint)(skill.lv.Count - 1);
			info.curskilllevel = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { data.sklvl.ToString() });
			// This reads skill.lv with a null check, like the line above.
			if (skill.lv != null && skill.lv.ContainsKey((int)data.sklvl + 1))
			{
				// Set only when the config has an entry for the next level, so at the top level
				// nextskilllevel keeps its default.
				info.nextskilllevel = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { (data.sklvl + 1).ToString() });
			}
			info.curskilldcr = tipdata.curSkillTips;
			info.nextskilldcr = tipdata.nextSkillTips;

			// Without upgrade data, needlevel and exepoint keep their defaults. Otherwise, values
			// that are not above zero are stored as 0.
			if(mulneed != null)
			{
				if (mulneed.plv > 0)
				{
					info.needlevel = mulneed.plv;
				}
				else
				{
					info.needlevel = 0;
				}
				
				if (mulneed.qexp > 0)
				{
					info.exepoint = mulneed.qexp;
				}
				else
				{
					info.exepoint = 0;
				}
			}

			info.needcarrlvl = (uint)skill.need_carrlvl;
			// Prerequisite requirements are shown only for an unlearned skill at level 0. Once the
			// skill is learned, they are cleared to 0.
			if (data.sklvl == 0)
			{
				info.need_skill = (uint)skill.need_skill;
				info.need_skill_lvl = (uint)skill.need_skill_lvl;
			}
			else
			{
				info.need_skill = 0;
				info.need_skill_lvl = 0;
			}
			_setSKlevle(info.skillevel, info.skilllevellimit);
			if (mulneed != null)
			{
				// At the displayed cap the slot stays coloured with no plus, even if resources
				// allow more; with limitAddNum 5 this happens at level 25. Below the cap, the
				// player's qexp and level must meet the upgrade needs. Then carr_lvl must be 0 or
				// reached, and any prerequisite must pass. If all pass, _setMlus decides the
				// display. A failed career or prerequisite check greys the slot.
				if (data.sklvl == (20 + GUIManager.SkillPanel.limitAddNum))
				{
					_setlearnEff(false, false);
				}
				else
				{
					if (PlayerManager.characterInfo.qexp >= mulneed.qexp && PlayerManager.characterInfo.level >= mulneed.plv)
					{
						if (skill.carr_lvl > 0)
						{
							if (PlayerManager.characterInfo.carrlvl >= skill.carr_lvl)
							{
								System.Collections.Generic.Dictionary<uint, skillsInfo> dic = GameDataManager.skillData.get_all_skill_list();
								if (skill.need_skill == 0)
								{
									_setMlus(info.skillevel, info.skilllevellimit);
								}
								else
								{
									if (dic.ContainsKey((uint)skill.need_skill))
									{
										// addlvl is subtracted from the prerequisite's level
										// before comparing. With a prerequisite at level 8, addlvl
										// 3 and need_skill_lvl 5, 8 − 3 = 5 passes.
										if (dic[(uint)skill.need_skill].sklvl - addlvl >= skill.need_skill_lvl)
										{
											_setMlus(info.skillevel, info.skilllevellimit);
										}
										else
										{
											_setlearnEff(false, true);
										}
									}
									else
									{
										_setlearnEff(false, true);
									}
								}
							}
							else
							{
								_setlearnEff(false, true);
							}
						}
						else
						{
							_setMlus(info.skillevel, info.skilllevellimit);
						}
					}
					else
					{
						// When qexp or player level fall short, a learned skill stays coloured
						// without the plus and an unlearned one is greyed.
						if(info.skillevel > 0)
						{
							_setlearnEff(false, false);
						}
						else
						{
							_setlearnEff(false, true);
						}
					}
				}
			}
			else
			{
				_setlearnEff(false, false);
			}
			if (mulneed == null && info.skillevel == info.skilllevellimit)
			{
				IsGrey(false);
			}
		}
	}

	void _setSKlevle(uint level, uint limit)
	{
		if (SkillLevel != null)
		{
			// The shown cap comes from the panel as 20 + limitAddNum, so level 7 with limitAddNum
			// 3 reads 7/23.
			SkillLevel.text = level.ToString() + "/" + (20 + GUIManager.SkillPanel.limitAddNum);
		}
	}

	void _setSkillName(uint id)
	{
		if(SkillName != null)
		{
			string sName = SystemManager.database.GetLanguagePark("skillName", id.ToString());
			SkillName.text = sName;
		}
	}

	void _setMlus(uint sklvl, uint limit)
	{
		// The plus appears only below the config limit and with qexp above 0. At the limit the
		// slot greys. Above the limit, or below it with no qexp, the display is left unchanged.
		if (sklvl < limit && PlayerManager.characterInfo.qexp > 0)
		{
			_setlearnEff(true, true);
		}
		else if(sklvl == limit)
		{
			_setlearnEff(false, true);
		}
	}

	void _setlearnEff(bool isshow,bool isGray = true)
	{
		if (isshow)
		{
			IsGrey(false);
			Mlus.SetActive(true);
			Effect.gameObject.SetActive(false);
		}
		else
		{
			Mlus.SetActive(false);
			// Clearing isRuning ends a running hold loop on its next frame.
			isRuning = false;
			GUIManager.Instance.StopCoroutine(SendLevelUpMessage());
			IsGrey(isGray);
			Effect.gameObject.SetActive(false);
		}
	}

	public void IsGrey(bool flag)
	{
		if (flag)
		{
			SkillSpite.SetGray(true);
			Skillframe.SetGray(true);
			LevelObj.SetActive(false);
		}
		else
		{
			SkillSpite.SetGray(false);
			Skillframe.SetGray(false);
			LevelObj.SetActive(true);
		}
	}

	public void ShowSkillInfo()
	{
		GUIManager.SkillPanel._skillprefabpanel.SetSkillDate(info);
    }

    public void OnClickMlus()
    {
		GUIManager.SkillPanel.setIsCanSendSkillUpMsg();
		GUIManager.SkillPanel.upLvlQiGong(_skillinfo);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1",false,true);
    }

	public void OnClickMlus2(uint cnt)
	{
		// A new skillsInfo carrying only skid and the target level cnt is sent, so _skillinfo
		// itself is not changed here.
		skillsInfo temp = new skillsInfo();
		temp.skid = _skillinfo.skid;
		temp.sklvl = cnt;
		GUIManager.SkillPanel.setIsCanSendSkillUpMsg();
		GUIManager.SkillPanel.upLvlQiGong(temp);
	}

	void AddOnPress()
	{
		UIEventListener listener = UIEventListener.Get(Mlus);
		if (listener == null)
		{
			Debug.LogError("there is no UIEventListener on " + Mlus.name);
			return;
		}

		listener.onPress = _OnPress;
	}

	void _OnPress(GameObject go, bool isPressed)
	{
		if (isPressed)
		{
			// The hold plans the remaining levels, capped by current qexp. With limit 20, level 15
			// and qexp 3, uplvlcnt is min(5, 3) = 3.
			_canUplvlcnt = (int)(info.skilllevellimit - info.skillevel);
			isRuning = true;
			if (PlayerManager.characterInfo.qexp <= _canUplvlcnt)
			{
				uplvlcnt = PlayerManager.characterInfo.qexp;
			}
			else
			{
				uplvlcnt = _canUplvlcnt;
			}
			GUIManager.Instance.StartCoroutine(SendLevelUpMessage());
		}
		else
		{
			isRuning = false;
		}
	}

	/// <summary>
	/// These fields are shared between _OnPress and the coroutine. isRuning keeps the loop alive,
	/// uplvlcnt caps the sends, and index counts the sends made.
	/// </summary>
	bool isRuning = false;
	int _canUplvlcnt;
	int uplvlcnt;
	int index = 0;
	IEnumerator SendLevelUpMessage()
	{
		index = 0;
		float t = Time.time;
		// The start level is captured once, so requests count up from it without rereading
		// _skillinfo. With sklvl 15 and uplvlcnt 3, the loop sends 15, 16 and 17 at intervals of
		// just over 0.2 seconds, then stops on the fourth tick.
		uint sklvl = _skillinfo.sklvl;
		while (isRuning)
		{
			if (Time.time - t > 0.2f)
			{
				t = Time.time;
				if ((++index) <= uplvlcnt)
				{
					OnClickMlus2((uint)(index - 1 + sklvl));
				}
				else
				{
					isRuning = false;
				}
			}
			// Yielding every frame lets the loop poll Time.time and isRuning without blocking.
			yield return null;
		}
	}
}
