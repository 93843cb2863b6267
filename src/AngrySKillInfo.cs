/*
 * Shows a tip panel with the rage skill icon chosen by the player's nobility level and carr value,
 * and can switch on a lock display. Awake stores the component in a static field that Instance
 * returns, so callers reach whichever instance woke last.
 */
using UnityEngine;
/// <summary>
/// Pad暴怒技能显示控制类
/// </summary>
public class AngrySKillInfo : MonoBehaviour
{
    public GameObject lockImg;
    public UILabel lockLab;
    public GameObject TipPanel;
    public UISprite uispriteIcon;


    public static AngrySKillInfo _instance;

    void Awake()
    {
        _instance = this;
    }
    public static AngrySKillInfo Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// 显示暴怒技能界面
    /// </summary>
    public void OnClickPanel()
    {
        uint SkillId = 0;
        // When TaitanIsBroken is true, the skill id comes from the broken nobility level;
        // otherwise it comes from the normal nobility level. Both lookups also take the
        // character's carr value.
        if (GameDataManager.playerFunData.TaitanIsBroken())
        {
            SkillId = CfgDatabase.svrGeneralConfig.GetBreakNobilityRageByPinfo(GameDataManager.playerFunData.Nobility_break_lvl, (uint)PlayerManager.characterInfo.carr);
        }
        else
        {
            SkillId = CfgDatabase.svrGeneralConfig.GetNobilityRageByPinfo(PlayerManager.characterInfo.noblv, (uint)PlayerManager.characterInfo.carr);
        }

        string strIconName = CfgDatabase.svrSkillConfig.GetSkillIconName((int)SkillId);
        // With no icon name, the method returns before loading a texture, so the tip panel is not
        // shown.
        if (string.IsNullOrEmpty(strIconName))
        {
            return;
        }
        if (GUIManager.Instance != null)
        {
            GUIManager.Instance._LoadTexture(strIconName, uispriteIcon);
        }

        TipPanel.SetActive(true);
    }
    /// <summary>  
    /// 关闭暴怒技能界面
    /// </summary>  
    public void OnClosePanel()
    {
        TipPanel.SetActive(false);
    }

    public void LockImgSystem(bool bol)
    {
        // Only a true flag with both lock references assigned changes anything; false never hides
        // the lock. The lock object is activated while its own UISprite is disabled, and the label
        // gets its text from the language table.
        if (bol && lockImg != null && lockLab != null)
        {
            lockImg.SetActive(true);
            lockImg.GetComponent<UISprite>().enabled = false;
            lockLab.text = SystemManager.database.GetLanguagePark("newpanel", "skill0");
        }
    }
}
