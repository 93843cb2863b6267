/*
 * Fills and toggles a skill tooltip. Show records the visibility flag and, when showing, fills the
 * panel before activating the object. SetPanel always sets the two fixed labels, but fills the
 * icon, title and description only while the flag is true.
 */
using UnityEngine;

public class tipsSkill : MonoBehaviour
{
	public bool _isShow;
    public UISprite uispriteIcon;
    public UILabel uilabelTitle;
    public UILabel uiexplain;
    public UILabel uilab0;
    public UILabel uilab1;

    public tipsSkill()
    { }

	public void SetPanel(skillsInfo o)
    {
        uilab0.text = SystemManager.database.GetLanguagePark("tipsskill", "tipsskilllab0");
        uilab1.text = SystemManager.database.GetLanguagePark("tipsskill", "tipsskilllab1");
        string _explainTxt = SystemManager.database.GetLanguagePark("skill", "skill_lvl_name");
        // The title key is the skill id as text, so skid 1001 looks up "1001".
        string _titleTxt = SystemManager.database.GetLanguagePark("skillName", o.skid.ToString());

        if (_isShow != true)
		{
			return;
		}
		
		if (_isShow == true)
		{
			if(uispriteIcon.atlas == null)
				uispriteIcon.atlas = GUIManager.Instance.GetPreloadedAtlas("AllIcon_Atlas");
            // A learned skill is described at its current level with the curSkill prefix; an
            // unlearned one is described at level 1 with the nextSkill prefix.
            if (o.islearn) {
                uispriteIcon.spriteName = CfgDatabase.svrSkillConfig.GetSkillIconName((int)o.skid);
                uilabelTitle.text = _titleTxt;
                uiexplain.text = SystemManager.database.GetLanguagePark("newpanel", "curSkill") + UIUtility.GetContentSkill(o, (int)o.sklvl, null, true);
            } else {
                uispriteIcon.spriteName = CfgDatabase.svrSkillConfig.GetSkillIconName((int)o.skid);
                uilabelTitle.text = _titleTxt;
                uiexplain.text = SystemManager.database.GetLanguagePark("newpanel", "nextSkill") + UIUtility.GetContentSkill(o, 1, null, true);
            }
			
		}
	}
	public void Show(skillsInfo o, bool isShow)
	{
		_isShow = isShow;

		if(isShow)
		{
		    SetPanel(o);
            gameObject.SetActive(true);
		}
		else
		{
            gameObject.SetActive(false);
		}
	}
}
