/*
 * Shows one skill slot backed by a skill BagItem. Both SetData overloads record the skill id,
 * initialize the bag item with it, load the icon and write the localized name. _setMlus stores the
 * activation flag: true shows the slot in colour with the lock hidden, and false greys it and
 * shows the lock. A click passes the bag item and that flag to the skill panel's tips.
 */
using UnityEngine;
public class skillCloakprefab : MonoBehaviour {

	public UISprite SkillSpite;
	public GameObject Skilllock;
	public GameObject skillselect;
	public UILabel activateLab;
	public UISprite Skillframe;
	public UILabel SkillName;
	skillsInfo _skillinfo;
	public uint id;
	private bool isActiva;
	BagItem bagitem;
    /// <summary>
    /// Awake must run before either SetData overload, because both call Init on the bag item
    /// created here.
    /// </summary>
    public void Awake()
    {
        bagitem = BagItem.Create(BagItemType.Skill);
    }

    public void SetData(uint id)
    {
        this.id = id;
        bagitem.Init(id);
        string iconName = CfgDatabase.svrSkillConfig.GetSkillIconName((int)id);
        if (!string.IsNullOrEmpty(iconName) && GUIManager.Instance != null)
        {
            GUIManager.Instance._LoadTexture(iconName, SkillSpite);
        }

        _setSkillName(id);
    }

	public void SetData(skillsInfo data)
	{
		// A null skillsInfo leaves the previous id, bag item and display unchanged.
		if (data != null)
		{
			_skillinfo = data;
			id = data.skid;
            bagitem.Init(id);
			string iconName = CfgDatabase.svrSkillConfig.GetSkillIconName((int)data.skid);
			if (!string.IsNullOrEmpty(iconName) && GUIManager.Instance != null)
			{
				GUIManager.Instance._LoadTexture(iconName, SkillSpite);
			}
			_setSkillName(data.skid);
		}
	}

	/// <summary>
	/// 技能框 Name
	/// </summary>
	void _setSkillName(uint id)
	{
		if(SkillName != null)
		{
			string sName = SystemManager.database.GetLanguagePark("skillName", id.ToString());
			SkillName.text = sName;
		}
	}

	/// <summary>
	/// 激活状态
	/// </summary>
	/// <param name="grey">If set to <c>true</c> grey.</param>
	public void _setMlus(bool grey)
	{
		// False goes through _setlearnEff with its default isGray of true, which greys the icon
		// and frame and shows the lock.
		isActiva = grey;
		if (grey)
		{
			_setlearnEff(true);
		}
		else
		{
			_setlearnEff(false);
		}
	}

	void _setlearnEff(bool isshow, bool isGray = true)
	{
		if (isshow)
		{
			IsGrey(false);
		}
		else
		{
			IsGrey(isGray);
		}
	}

	public void IsGrey(bool flag)
	{
		if (flag)
		{
			SkillSpite.SetGray(true);
			Skilllock.gameObject.SetActive(true);
			Skillframe.SetGray(true);
		}
		else
		{
			SkillSpite.SetGray(false);
			Skilllock.gameObject.SetActive(false);
			Skillframe.SetGray(false);
		}
	}

	public void OnClickSkill()
	{
		GUIManager.SkillPanel.tips.Show(bagitem, true, isActiva);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1",false,true);
	}
}
