/*
 * Controls the entry point to the skill panel's fourth slot. Awake stores this object in a static
 * field, so Instance returns the most recently awakened object. Once LockImgSystem(true) has set
 * IsReadyToset, a click opens the skill panel's show pad at index 4. Before that, a click shows
 * the tip panel with a fixed icon, but only while the fourth skill button is locked.
 */
using UnityEngine;

public class skillPiFengStr : MonoBehaviour {
    public GameObject lockImg;
    public UILabel lockLab;
	public GameObject TipPanel;
	public UISprite uispriteIcon;
    private bool _isReadyToSet;
    public bool IsReadyToset
    {
        get { return _isReadyToSet; }
        set { _isReadyToSet = value; }
    }

    public static skillPiFengStr _instance;

    void Awake()
    {
        _instance = this;
    }

    public static skillPiFengStr Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// 打开技能框
    /// </summary>
    public void OnClickPanel()
    {
        // Clicks are ignored while lockLab is unassigned, whatever the ready state.
        if (lockLab != null)
        {
            if (IsReadyToset)
            {
                if (GUIManager.SkillPanel != null && GUIManager.SkillPanel != null)
                {
                    GUIManager.SkillPanel.OpenShowPad(true, 4);
                }
            }
            else
            {
				if(GUIManager.MainGUIPanel.playerskillusec.skillbutton4.skillbtnState == SKillBtnState.Locked)
				{
					TipPanel.SetActive(true);
					// The atlas is fetched from the preloaded atlases only the first time the tip
					// opens and is reused afterwards.
					if(uispriteIcon.atlas == null)
					{
						uispriteIcon.atlas = GUIManager.Instance.GetPreloadedAtlas("AllIcon_Atlas");
					}
					uispriteIcon.spriteName = "sk_19";	
				}
            }
        }
    }
	public void OnClosePanel()
	{
		TipPanel.SetActive(false);
	}

	/// <summary>
	/// 属于哪个系统
	/// </summary>
	/// <param name="bol">是否锁住</param>
	public void LockImgSystem(bool bol)
	{
		if (bol)
		{
            if (lockImg != null && lockLab != null)
            {
                lockImg.SetActive(true);
                // True keeps lockImg active but disables its UISprite, writes the localized label
                // and marks the entry ready. False only hides lockImg and leaves IsReadyToset as
                // it was. Both branches do nothing unless lockImg and lockLab are assigned.
                lockImg.GetComponent<UISprite>().enabled = false;
                lockLab.text = SystemManager.database.GetLanguagePark("newpanel", "skill0");
                IsReadyToset = true;
            }
		}
		else
		{
            if (lockImg != null && lockLab != null)
            {
                lockImg.SetActive(false);
            }
		}
	}
}
