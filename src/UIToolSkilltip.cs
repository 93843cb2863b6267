/*
 * Fills a skill tooltip with icon, name and description. SetPanel returns early unless _isShow is
 * already true, so Show(o, true) activates the object but only refreshes its content when that
 * flag was set beforehand.
 */
using UnityEngine;

public class UIToolSkilltip : MonoBehaviour
{
    public bool _isShow;
    public UISprite uispriteIcon;
    public UILabel uilabelTitle;
    public UILabel uiexplain;

    public void SetPanel(skillsInfo o)
    {
        string skillName = SystemManager.database.GetLanguagePark("skillName", o.skid.ToString());
        if (!_isShow) return;

        if (uispriteIcon.atlas == null)
        {
            // The icon atlas is only set when none is assigned, using the preloaded shared atlas.
            uispriteIcon.atlas = GUIManager.Instance.GetPreloadedAtlas("AllIcon_Atlas");
        }
        uispriteIcon.spriteName = CfgDatabase.svrSkillConfig.GetSkillIconName((int)o.skid);
        uilabelTitle.text = skillName;
        // A learned skill is described at its current sklvl, and an unlearned one at level 1 under
        // the next-skill heading.
        if (o.islearn)
        {
            uiexplain.text = SystemManager.database.GetLanguagePark("newpanel", "curSkill") + UIUtility.GetContentSkill(o, (int)o.sklvl, null, false);
        }
        else
        {
            uiexplain.text = SystemManager.database.GetLanguagePark("newpanel", "nextSkill") + UIUtility.GetContentSkill(o, 1, null, false);
        }
    }

    public void Show(skillsInfo o, bool isShow)
    {
        if (isShow)
        {
            SetPanel(o);
            this.gameObject.SetActive(true);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }
}
