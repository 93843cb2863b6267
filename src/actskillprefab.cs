/*
 * Shows one skill slot. SetData stores the skill, writes its localized name, loads its icon, and
 * greys the icon and frame when islearn is false. When the slot is shown in colour with isEffect
 * set and its index is the last position in the skill panel's skindex list, the effect animation
 * starts after 0.2 seconds and hides after 1 second. A click opens the tooltip for the stored
 * skill.
 */
using UnityEngine;

public class actskillprefab : MonoBehaviour
{
	public UISprite SkillSpite;
	public UISprite Skillframe;

	public UILabel SkillName;

	skillsInfo curdata;

	public UISpriteAnimation effect;

	public int index;
	public void SetData(skillsInfo data, bool isEffecrt = false)
	{
		curdata = data;
		_setSKspritename();
		_setSkillName(SystemManager.database.GetLanguagePark("skillName", data.skid.ToString()));
		string iconName = CfgDatabase.svrSkillConfig.GetSkillIconName((int)data.skid);
		if (!string.IsNullOrEmpty(iconName) && GUIManager.Instance != null)
		{
			GUIManager.Instance._LoadTexture(iconName, SkillSpite);
		}
		if(data.islearn == false)
		{
			IsGrey(true, isEffecrt);
		}
		else
		{
			IsGrey(false, isEffecrt);
		}
	}

	void _setSkillName(string txt)
	{
		if (SkillName != null)
		{
			SkillName.text = txt;
		}
	}

	void _setSKspritename()
	{
	}

	public void IsGrey(bool flag, bool isEffect)
	{
		if (flag)
		{
			SkillSpite.SetGray(true);
			Skillframe.SetGray(true);
		}
		else
		{
			SkillSpite.SetGray(false);
			Skillframe.SetGray(false);
			if(isEffect == false)
			{
				return;
			}
			// With index 2, the effect plays only when skindex holds exactly 3 entries.
			if(GUIManager.SkillPanel.skindex.Count == index + 1)
			{
				Invoke("Mission1Effect", 0.2f);
				Invoke("Mission1False", 1f);
			}
		}
	}

	void Mission1Effect()
	{
		effect.gameObject.SetActive(true);
		effect.ResetToBeginning();
	}

	void Mission1False()
	{
		effect.gameObject.SetActive(false);
	}

	public void OnClickSkill()
	{
		UIToolTipManager.Instance.ShowPad(true, curdata);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1",false,true);
	}
}
