/*
 * Holds the name, level and camp labels, the head icon and the yes and no buttons of an applicant
 * entry. It exposes public entry points for filling the entry and for each button click.
 */
using UnityEngine;

public class ToolApplyTip : MonoBehaviour {

    public UILabel PlayerName;
    public UILabel PlayerLvl;
    public UILabel PlayerCamp;
    public UISprite HeadIcon;
    public GameObject YesBtn;
    public GameObject NoBtn;
    #region 申请成员 UI

    public void SetValue()
    {
    }

    public void OnYesClick()
    {
    }

    public void OnNoClick()
    {
    }

    #endregion
}
