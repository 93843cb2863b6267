/*
 * Drives the magic weapon upgrade panel on top of GodWingBase. It binds buttons for browsing
 * models left and right, wearing, removing, upgrading, auto-upgrading, grade-up and item lookup. A
 * refresh takes a GodFeatherShowData and records the list of avatar ids and the worn id. It then
 * shows the title, the model, the required magic points, the wear buttons, the stars, the browse
 * arrows and the luck bar. The upgrade handlers check conditions and then send weapon requests
 * through playerFunData. The browse handlers step through AllAvaid without wrapping and update
 * CurAvaid, which the wear buttons then send.
 */
using UnityEngine;

/// <summary>
/// 神兵上升面板
/// </summary>
public class MagicWeapon : GodWingBase
{
    public UIButton AddItemBtn;

    public UILabel MagicBbt;               //神兵真气
    /// <summary>
    /// _curMaxBpt is the required amount shown after the slash in the MagicBbt label.
    /// </summary>
    private int _curMaxBpt  = 0;           //当前需要最大的修为
    /// <summary>
    /// _currbtp is the amount UpLvl compares the player's magic points against before sending a
    /// request.
    /// </summary>
    private int _currbtp = 0;              //当前需要的btypoint
    public GuiBagItem HideItem;

    /// <summary>
    /// Unlike the guard panel, this one shows the arrows and wear buttons, because the weapon has
    /// several models to pick from.
    /// </summary>
    public override void ResetGameObject()
    {
        LeftArrButton.gameObject.SetActive(true);
        RightArrButton.gameObject.SetActive(true);
        TakeOnButton.gameObject.SetActive(true);
        TakeOffButton.gameObject.SetActive(true);
        CostItemParent.gameObject.SetActive(true);
    }

    public override void ResetLabel()
    {
        RightPanelCosLabels[0].text = SystemManager.database.GetLanguagePark("wing", "hint_8") + " :  ";
        RightPanelCosLabels[2].text = SystemManager.database.GetLanguagePark("start", "Upgrade_5") + " :  ";
        ButonLabels[0].text = SystemManager.database.GetLanguagePark("start", "Upgrade_2");
        ButonLabels[1].text = SystemManager.database.GetLanguagePark("start", "Upgrade_3");
        ButonLabels[2].text = SystemManager.database.GetLanguagePark("start", "Upgrade_4");
    }

    public override void InitGameObject()
    {
        base.InitGameObject();
        EventDelegate.Add(LeftArrButton.onClick, OnClicklastModel);
        EventDelegate.Add(RightArrButton.onClick, OnClickNextModel);
        EventDelegate.Add(TakeOnButton.onClick, TakeOn);
        EventDelegate.Add(TakeOffButton.onClick, TakeOff);
        EventDelegate.Add(UplvlButton.onClick, UpLvl);
        EventDelegate.Add(AutoUpButton.onClick, AutoUpLvl);
        EventDelegate.Add(UpGradeButton.onClick, UpGrade);
        EventDelegate.Add(AddItemBtn.onClick, OnClickAddItem);
    }

    public override cfg_general_line_ex_dict GetAllWingData()
    {
        return CfgDatabase.svrGeneralConfig.Get_MagicData();
    }

    public override msg_wing_info GetMsgWingInfo()
    {
        return PlayerManager.characterInfo.magic_info;
    }

    protected override void SetProtectVariable(GodFeatherShowData showData)
    {
        base.SetProtectVariable(showData);
        if (showData != null)
        {
            AllAvaid = showData.AllAvaid;
            // A Wearid of 0, the only uint that is <= 0, falls back to the current avatar id.
            CurWearId = showData.Wearid <= 0 ? (uint)showData.Avatarid : showData.Wearid;
            // Items are assumed sufficient here. CheckSetMyRedInfo recomputes IsItemCanUp from the
            // cost items.
            IsItemCanUp = true;
        }
    }

    public override void SetMyWingPanel(GodFeatherShowData showData)
    {
        if (showData != null)
        {
            base.SetMyWingPanel(showData);
            // The star count is passed as the level, so the inactive title appears only at grade 1
            // with 0 stars.
            SetTitleLabel(showData.CurStartsCount, showData.CurGrade);
            SetModel(showData.Avatarid);
            SetMaigcBpt(showData.MagicBpt);
            SetTakeBtn(showData.IsWearing, IsLearn);
            // The magic-point label is hidden only in the upgrade-grade state below max.
            SetMagicBbtObg(!showData.IsUpGrade || IsMax);
            SetStarts(showData.CurStartsCount, showData.MaxStarts, showData.IsUpGrade);
            SetStarPos(showData.MaxStarts, GreyStarSprite.gameObject);
            SetIndsteadYbLabel(0);
            SetArr();
            // This passes the current luck against a fixed cap of 100.
            SetLucky(showData.IsUpGrade, (int)showData.Curlucky, 100);
        }
    }

    protected override void SetTitleLabel(int level, int grade)
    {
        if (grade == 1 && level == 0)
        {
            TitleLabel.text = SystemManager.database.GetLanguagePark("newpanel", "inActive");
        }
        else
        {
            // The title key is built from the grade alone, for example grade 3 gives "magic_3".
            TitleLabel.text = SystemManager.database.GetLanguagePark("wing_name", "magic_" + grade);
        }
    }

    protected override void SetModel(int avatarid)
    {
        // This only respawns on a new avatar id. CurAvaid is also updated only here, so the id
        // sent by TakeOn and TakeOff follows whichever model is displayed.
        if (LastModelId != avatarid)
        {
            CurAvaid = avatarid;
            ModelParent.SpawnNuiModel(ModelParent.transform, avatarid, 250);
            LastModelId = avatarid;
        }
    }

    private void SetMagicBbtObg(bool show)
    {
        MagicBbt.gameObject.SetActive(show);
    }

    private void SetMaigcBpt(int btp)
    {
        // Both fields get the same value: UpLvl checks against one and the label shows the other.
        _currbtp = btp;        
        _curMaxBpt = btp;  
        SetMaigcBpt();
    }

    public void SetMaigcBpt()
    {
        if (MagicBbt != null)
        {
            string doneColor = UIUtility.GetDoneColor(PlayerManager.characterInfo.magicbpt, _curMaxBpt);
            // The label shows have/need. For example, 80 owned against 120 needed gives the colour
            // prefix followed by "80/120".
            this.MagicBbt.text = doneColor + PlayerManager.characterInfo.magicbpt + "/" + _curMaxBpt;
        }
    }

    protected override bool CheckSetMyRedInfo(GodFeatherShowData showData)
    {
        if (showData != null)
        {
            IsGoldCanUp = GetGoldCanUp(showData.Gold);
            IsLevelCanUp = GetLevelCanUp(showData.Attchk);
            IsItemCanUp = GetItemCanUp(showData.CostItems);
            bool isMagicBptCanUp = GetMagicBptCanUp(showData);
            // Magic points are an extra condition here, compared against showData.MagicBpt rather
            // than the cached fields.
            return IsGoldCanUp && IsLevelCanUp && IsItemCanUp && isMagicBptCanUp && !IsMax;
        }
        return false;
    }

    private bool GetMagicBptCanUp(GodFeatherShowData showData)
    {
        return PlayerManager.characterInfo.magicbpt >= showData.MagicBpt;
    }

    //升级
    void UpLvl()
    {
        if (IsShow())
        {
            // The magic-point check runs before the shared conditions and returns early with its
            // own tip. AutoUpLvl and UpGrade do not make this check.
            if (PlayerManager.characterInfo.magicbpt < _currbtp)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("fabao", "tips1"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return;
            }
            string helpWord = null;
            bool isCan = checkUpCondition(out helpWord);
            bool isYb = helpWord == "YB";
            // The left clause is true for every helpWord, so the tip shows exactly when isCan is
            // false. Otherwise request (1, 1) is sent.
            if ((!string.IsNullOrEmpty(helpWord) || !isYb) && !isCan)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(helpWord, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
            else
            {
                GameDataManager.playerFunData.UpWeapon(1, 1);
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
                GameDataManager.playerFunData.UpWeapon(1, 2);
            }
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }


    //升阶
    void UpGrade()
    {
        if (IsShow())
        {
            string helpWord = null;
            bool isCan = checkUpCondition(out helpWord);
            //升阶无需特殊判定YB数量
            if (!string.IsNullOrEmpty(helpWord) && !isCan)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(helpWord, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
            else
            {
                GameDataManager.playerFunData.UpWeapon(2, 0);
            }
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    private void TakeOn()
    {
        if (IsShow())
        {
            // This wears the model currently displayed, which may be a browsed one rather than the
            // worn one.
            GameDataManager.playerFunData.WearWeapon((uint)CurAvaid, 1);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    private void TakeOff()
    {
        if (IsShow())
        {
            GameDataManager.playerFunData.WearWeapon((uint)CurAvaid, 0);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true); 
        }
    }

    private void OnClickAddItem()
    {
        if (IsShow())
        {
            int bpt = 0;
            // The config key depends on whether the grade-up button is showing. The chosen integer
            // is loaded into the hidden bag item so its source tooltip can be shown.
            if (UpGradeButton.gameObject.activeSelf)
            {
                bpt = CfgDatabase.clientGeneralConfig.GetCommonConfInt("magicbpt_1");
            }
            else
            {
                bpt = CfgDatabase.clientGeneralConfig.GetCommonConfInt("magicbpt");
            }

            HideItem.SetValue(bpt);
            UIToolTipManager.Instance.ShowItemOrigian(true, HideItem.bagItem);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true); 
        }
    }

    private void OnClickNextModel()
    {
        if (IsShow())
        {
            // The index is taken from the base class's current position in AllAvaid, and it does
            // not wrap.
            int curIndex = GetAvaIdIndex();
            curIndex++;
            // At the last model nothing changes, but the click sound still plays.
            if (curIndex < AllAvaid.Count)
            {
                SetArrByIndex(curIndex);
                SetModel(AllAvaid[curIndex]);
                // This passes CurWearFlag from the base, not a flag for the newly shown model.
                SetTakeBtn(CurWearFlag, IsLearn);
            }
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true); 
        }
    }

    private void OnClicklastModel()
    {
        if (IsShow())
        {
            int curIndex = GetAvaIdIndex();
            curIndex--;
            // At index 0 the click only plays the sound, mirroring the bound check in
            // OnClickNextModel.
            if (curIndex >= 0)
            {
                SetArrByIndex(curIndex);
                SetModel(AllAvaid[curIndex]);
                SetTakeBtn(CurWearFlag, IsLearn);
            }
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true); 
        }
    } 
}
