/*
 * Shows one skill book slot. Setbook writes the book's localized name and greys the icon and frame
 * when the book is not learned. _setBookSelectState toggles the selection marker.
 */
using UnityEngine;

public class bookSkill : MonoBehaviour {
	public UISprite SkillSpite;
	public UISprite Skillframe;
	public UILabel SkillName;
	public GameObject SkillSelectObj;
	bool _firstset;
	
	public bookSkill()
	{ 
		_firstset = true;
	}
	
	public void Setbook(skillbooks Book)
	{
		string iconName;
		// The icon is requested only once per instance, because _firstset turns false after the
		// first load starts, so later Setbook calls do not reload it. If the icon name is empty or
		// GUIManager is missing, _firstset stays true and the next call tries again.
		if (_firstset)
		{
			iconName = CfgDatabase.svrSkillConfig.GetbookSkillIconName((int)Book.bkid);
			if (!string.IsNullOrEmpty(iconName) && GUIManager.Instance != null)
			{
				GUIManager.Instance._LoadTexture(iconName, SkillSpite);
				_firstset = false;
			}
		}
		_setbookName(SystemManager.database.GetLanguagePark("bookName", Book.bkid.ToString()));
		if (!Book.islearn)
		{
			_setgrey(true);
		}
		else
		{
			_setgrey(false);
		}
		_setbookSpriteName();
		
		cfg_skill_skill_book skill = CfgDatabase.svrSkillConfig.get_book_conf((int)Book.bkid);
	}
	
	void _setbookName(string name)
	{
		if (SkillName != null)
		{
			SkillName.text = name;
		}
	}
	void _setbookSpriteName()
	{
		
	}
	
	void _setgrey(bool flag)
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
		}
	}
	/// <summary>
	/// 技能框状态
	/// </summary>
	/// <param name="state">选中或者未选中</param>
	public void _setBookSelectState(bool state)
	{
		SkillSelectObj.SetActive(state);
	}
}
