/*
 * Drives the guard upgrade panel on top of GodWingBase. Setup reads the per-grade star count from
 * client config and binds the upgrade, auto-upgrade and substitute-currency buttons. Each refresh
 * hands a GodFeatherShowData to the overridden hooks, which fill the need-level label, the
 * player-appearance model with its guard effect, the title and the star row. The button handlers
 * check upgrade conditions and then send guard requests through playerFunData. NeedWingParam is a
 * plain holder for one wing's level, grade, wear and luck values.
 */
using UnityEngine;

public class NeedWingParam
{
    public int curLvl;                  //翅膀当前级别
    public int curGrade;                //翅膀当前阶
    public int nextLvl;                 //翅膀下一级别
    public int nextGrade;               //翅膀下一阶
    public int exp;                     //需要经验值
    public uint wearId;                 //当前佩戴模型ID
    public uint wearFlag;               //当前佩戴标志
    public uint auto;                   //是否介入自动升级
    public uint curLucky;               //当前幸运值
    public cfg_general_line_ex_dict wingData; //翅膀数据
}

/// <summary>
/// 魔羽上升面板
/// </summary>
public class Guard : GodWingBase
{
    public UILabel NeedLeveLabel;
    public UILabel NeedLevel;
    /// <summary>
    /// Stars per grade: it starts at 5 and InitLabel replaces it with the "guard_star" config
    /// value. GetShowLevel takes a modulo by it, so a config value of 0 would throw
    /// DivideByZeroException there.
    /// </summary>
    int eachGradeStarts = 5;
    
    #region 读表

    [Header("读表")]
    public UILabel[] infoLabel;

    #endregion

    #region 面板设置

    public override void InitLabel()
    {
        NeedLeveLabel.text = SystemManager.database.GetLanguagePark("newpanel", "level2") + " : ";
        // The config value replaces the default of 5 before any refresh uses it for star counts.
        eachGradeStarts = CfgDatabase.clientGeneralConfig.GetCommonConf("guard_star").ToInt();
        infoLabel[0].text = SystemManager.database.GetLanguagePark("wing", "hint_8");
    }

    public override void ResetLabel()
    {
        ButonLabels[0].text = SystemManager.database.GetLanguagePark("start", "Upgrade");
        ButonLabels[1].text = SystemManager.database.GetLanguagePark("start", "Upgrade_1");
    }

    public override void InitGameObject()
    {
        base.InitGameObject();
        EventDelegate.Add(UplvlButton.onClick, UpLvl);
        EventDelegate.Add(AutoUpButton.onClick, AutoUpLvl);
        EventDelegate.Add(InsteadOfYbTog.GetComponent<UIButton>().onClick, OnClickInsteadYb);
    }

    /// <summary>
    /// The guard has no browsable models and no wear toggle, so only the cost-item area stays
    /// visible.
    /// </summary>
    public override void ResetGameObject()
    {
        LeftArrButton.gameObject.SetActive(false);
        RightArrButton.gameObject.SetActive(false);
        TakeOnButton.gameObject.SetActive(false);
        TakeOffButton.gameObject.SetActive(false);
        CostItemParent.gameObject.SetActive(true);
    }


    public override cfg_general_line_ex_dict GetAllWingData()
    {
        return CfgDatabase.svrGeneralConfig.Get_GuardData();
    }

    public override msg_wing_info GetMsgWingInfo()
    {
        return PlayerManager.characterInfo.guard_info;
    }

    protected override void SetProtectVariable(GodFeatherShowData showData)
    {
        base.SetProtectVariable(showData);
        // InsteadYb is copied from the server data so that SetInsteadYbTog in SetMyWingPanel shows
        // the stored choice.
        IsItemCanUp = GetItemCanUp(showData.CostItems);

        InsteadYb = showData.InsteadOfYb;
    }

    public override void SetMyWingPanel(GodFeatherShowData showData)
    {
        if (showData != null)
        {
            base.SetMyWingPanel(showData);
            SetNeedLevel(showData.GetCanUpLevel());
            SetModel(showData.CurGrade, showData.CurLvl);

            // This is the number of lit stars within the current grade, not the total star count.
            int curMaxStarts = GetShowLevel(showData.CurStartsCount);
            SetTitleLabel(showData.CurLvl, showData.CurGrade);
            // Both the lit count and the row length come from eachGradeStarts, so the row always
            // spans one full grade.
            SetStarts(curMaxStarts, eachGradeStarts, showData.IsUpGrade);
            SetStarPos(eachGradeStarts, GreyStarSprite.gameObject);

            SetIndsteadYbLabel(showData.InsteadYbNum);
            SetInsteadYbTog(InsteadYb);
        }
     
    }

    protected override bool CheckSetMyRedInfo(GodFeatherShowData showData)
    {
        if (showData != null)
        {
            IsGoldCanUp = GetGoldCanUp(showData.Gold);
            IsLevelCanUp = GetLevelCanUp(showData.Attchk);
            IsItemCanUp = GetItemCanUp(showData.CostItems);
            // The red hint needs gold, level and items all to be sufficient and the panel not to
            // be at max. Null data gives false.
            return IsGoldCanUp && IsLevelCanUp && IsItemCanUp && !IsMax;
        }
        return false;
    }

    protected override void SetTitleLabel(int level, int grade)
    {
        string showText = string.Empty;
        // Grade 1 with level 0 counts as not yet activated.
        if (grade == 1 && level == 0)
        {
            showText = SystemManager.database.GetLanguagePark("newpanel", "inActive");
        }
        else
        {
            // level / 5 is integer division, so CeilToInt gets a whole number. Level 7 gives 7 / 5
            // = 1, which makes "GradeName_1". The divisor is the literal 5, not eachGradeStarts.
            showText = SystemManager.database.GetLanguagePark("wing_name", "GradeName_" + Mathf.CeilToInt(level / 5));
        }
        TitleLabel.text = showText;
    }

    /// <summary>
    /// 获取在一阶下实际上设置的星级
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    int GetShowLevel(int level)
    {
        int curMaxshow = 0;

        // Not learned shows 0 stars and max shows a full row. Otherwise the remainder is used:
        // with 5 stars per grade, level 7 lights 2 stars and level 10 lights 0.
        if (!IsLearn)
        {
            curMaxshow = 0;
        }
        else if (IsMax)
        {
            curMaxshow = eachGradeStarts;
        }
        else
        {
            curMaxshow = level % eachGradeStarts;
        }

        return curMaxshow;
    }

    /// <summary>
    /// The last grade and level given to SetModel, starting at -1 so the first call always spawns a
    /// model.
    /// </summary>
    int lastGrade = -1;
    int lastLevel = -1;

    protected void SetModel(int grade, int lvl)
    {
        // The model is respawned only when grade or level changes, so repeated refreshes with the
        // same data leave it alone.
        if (lastGrade != grade || lastLevel != lvl)
        {
            ModelParent.SpawnGuiCharModel(ModelParent.transform, PlayerManager.characterInfo.carr,
                (int)PlayerManager.characterInfo.sex, PlayerManager.characterInfo.clothing,
                PlayerManager.characterInfo.weapon_right_, 150,
                PlayerManager.characterInfo.isEduCloth, PlayerManager.characterInfo.isEduWeapon);

            lastLevel = lvl;
            lastGrade = grade;

            // The guard effect is added after the spawn, so it goes on the model that was just
            // created.
            ModelParent.AddGuardEffectToModel(grade, lvl);
        }
    }

    void SetNeedLevel(int needlvl)
    {
        // GetDoneColor compares the player's level with the required level, and the resulting
        // colour prefix comes before the number.
        NeedLevel.text = UIUtility.GetDoneColor((int)PlayerManager.characterInfo.level, needlvl) + needlvl;
    }
    #endregion

    #region 操作

    void UpLvl()
    {
        if (IsShow())
        {
            string helpWord = null;
            bool isCan = checkUpCondition(out helpWord);
            bool isYb = helpWord == "YB";
            // Traced case by case, the left clause is always true: an empty word makes isYb false,
            // and a "YB" word is not empty. So the tip shows exactly when isCan is false, and
            // otherwise a single upgrade (1, 1) is sent.
            if ((!string.IsNullOrEmpty(helpWord) || !isYb) && !isCan)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(helpWord, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
            else
            {
                GameDataManager.playerFunData.UpGuard(1, 1);
            }
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    void AutoUpLvl()
    {
        if (IsShow())
        {
            string helpWord = null;
            bool isCan = checkUpCondition(out helpWord);
            bool isYb = helpWord == "YB";
            if ((!string.IsNullOrEmpty(helpWord) || !isYb) && !isCan)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(helpWord, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
            else
            {
                // This uses the same gate as UpLvl and differs only in sending (1, 2).
                GameDataManager.playerFunData.UpGuard(1, 2);
            }
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    private void OnClickInsteadYb()
    {
        if (IsShow())
        {
            // The local flag flips first, and the new state is sent as 1 or 0 with request type 4.
            InsteadYb = !InsteadYb;
            GameDataManager.playerFunData.UpGuard(4, 0, (uint)(InsteadYb ? 1:0));
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    #endregion
}
