/*
 * Base NGUI panel that shows a wing's upgrade state and checks whether an upgrade can go ahead.
 * Show activates the panel, then SetPad asks the virtual hooks GetMsgWingInfo and GetAllWingData
 * for data, which the base returns as null for subclasses to supply. SetPad wraps that data in a
 * GodFeatherShowData, caches flags in protected fields, and fills the experience bar, power
 * digits, attribute rows, cost slots and buttons. Later calls such as checkUpCondition, SetTakeBtn
 * and the arrow setters read those cached fields, so they give correct results only after a Show
 * has filled them. CheckRedPoint builds its own show data to decide whether to flag the wing
 * system.
 */
#region

using System;
using System.Collections.Generic;
using UnityEngine;

#endregion

public class GodWingBase : MonoBehaviour
{
    #region Inspector

    public GuiModelBag ModelParent;
    public UILabel TitleLabel;
    public UILabel TakeOnBtnLabel;
    public UILabel TakeOffBtnLabel;

    /// <summary>
    /// 升级星星
    /// </summary>
    public UISprite StarSprite;

    public UISprite GreyStarSprite;

    /// <summary>
    /// 升级经验条
    /// </summary>
    public UISlider ExpSlider;

    public UILabel ExeLabel;
    public UILabel CombptLabel;
    public Transform AttParent;
    public Transform CostItemParent;
    public UILabel CostGoldLabel;
    public UIToggle InsteadOfYbTog;
    public UILabel InsteadOfYbLabel;
    public GameObject InsteadOfYb;

    public UILabel[] ButonLabels;
    public UILabel[] RigthPanelSecondTitleLabels;
    public UILabel[] RightPanelCosLabels;
    public GameObject MaxButton;
    public UIButton TakeOnButton;
    public UIButton TakeOffButton;
    public UIButton UplvlButton;
    public UIButton AutoUpButton;
    public UIButton UpGradeButton;
    public UIButton LeftArrButton;
    public UIButton RightArrButton;

    /// <summary>
    /// 以下分星星和幸运经验各自展示的Gobject
    /// </summary>
    public GameObject StartGameObject;

    public GameObject SliderBg;
    public GameObject LuckySp;
    public GameObject ExpSp;

    /// <summary>
    /// Pixel width of one star: sets the star sprite widths in SetStarts and the row offset in
    /// SetStarPos.
    /// </summary>
    protected int EachStartWitdh = 34;
    private int MaxPosX = -183;

    #endregion

    #region VData

    /// <summary>
    /// Format applied to each digit of the combat power in SetCombpt, so 305 becomes
    /// "[z3][z0][z5]".
    /// </summary>
    protected string Numb = "[z{0}]";

    protected bool IsLevelCanUp;
    protected bool IsItemCanUp;
    protected uint CurWearId;
    protected bool CurWearFlag;
    protected bool IsLearn;
    /// <summary>
    /// Avatar ids in browsing order. GetAvaIndex and GetAvaIdIndex find CurAvaid in it, and the
    /// arrow buttons move along it.
    /// </summary>
    protected List<int> AllAvaid;
    protected int CurAvaid;
    protected bool InsteadYb;
    protected bool IsMax;
    /// <summary>
    /// Highest index in AllAvaid whose avatar may be put on. SetTakeBtn hides both wear buttons for
    /// avatars past it.
    /// </summary>
    protected int AvaidlimitIndex;
    /// <summary>
    /// Id of the last spawned model, so SetModel skips respawning the same avatar. It starts at 0,
    /// so avatar id 0 is never spawned by the first call.
    /// </summary>
    protected int LastModelId;
    protected bool IsGoldCanUp;

    #endregion

    #region Show

    /// <summary>
    /// When shown, the panel is cleared before it is filled again. Hiding only deactivates the
    /// object and keeps all cached fields.
    /// </summary>
    public virtual void Show(bool isshow, msg_wing_info info = null)
    {
        ShowGameObject(isshow);
        if (isshow)
        {
            ResetPad();
            SetPad(info);
        }
    }

    protected virtual void ShowGameObject(bool isshow)
    {
        gameObject.SetActive(isshow);
    }

    private void ResetPad()
    {
        ResetLabel();
        ResetGameObject();
    }


    private void SetPad(msg_wing_info info)
    {
        // A caller-supplied message takes priority over the subclass hook.
        var wingInfo = info != null ? info : GetMsgWingInfo();
        var showData = new GodFeatherShowData(GetAllWingData(), wingInfo);
        // This must run before SetMyWingPanel, which passes the IsMax field (not showData.IsMax)
        // to SetUpButton.
        SetProtectVariable(showData);
        SetMyWingPanel(showData);
    }

    protected virtual void SetProtectVariable(GodFeatherShowData showData)
    {
        IsLearn = showData.IsLearn;
        IsMax = showData.IsMax;
        AvaidlimitIndex = showData.AvaidlimitIndex;
        // Gold and level checks are cached here for checkUpCondition to read.
        IsGoldCanUp = GetGoldCanUp(showData.Gold);
        IsLevelCanUp = GetLevelCanUp(showData.Attchk);
    }

    protected virtual bool IsShow()
    {
        return gameObject.activeSelf; 
    }

    #endregion

    #region Init/Reset
    public virtual void InitLabel()
    {
        TakeOnBtnLabel.text = SystemManager.database.GetLanguagePark("wing", "hint_1");
        TakeOffBtnLabel.text = SystemManager.database.GetLanguagePark("wing", "hint_2");
        RigthPanelSecondTitleLabels[0].text = SystemManager.database.GetLanguagePark("wing", "hint_6");
        RigthPanelSecondTitleLabels[1].text = SystemManager.database.GetLanguagePark("wing", "hint_7");
        RightPanelCosLabels[0].text = SystemManager.database.GetLanguagePark("wing", "hint_8") + " :  ";
        RightPanelCosLabels[1].text = SystemManager.database.GetLanguagePark("lan_panel", "xunshou4");
    }

    public virtual void ResetLabel()
    {    
    }

    public virtual void InitGameObject()
    {
        UIEventListener.Get(ModelParent.gameObject).onDrag += OnDragObject;
    }

    private UIDragRotation dragRotate;
    /// <summary>
    /// On the first drag, a rotation component is added to the first child of ModelParent, which
    /// needs a model spawned there already. Every later drag reuses that cached component.
    /// </summary>
    private void OnDragObject(GameObject go, Vector2 deltaPos)
    {
        if (dragRotate == null)
        {
            dragRotate = ModelParent.transform.GetChild(0).gameObject.AddComponent<UIDragRotation>();
        }

        if (dragRotate != null)
        {
            dragRotate.OnDragObject(deltaPos);
        }
    }

    public virtual void ResetGameObject()
    {
    }
    #endregion

    #region VFunc
    public virtual msg_wing_info GetMsgWingInfo()
    {
        return null;
    }

    public virtual cfg_general_line_ex_dict GetAllWingData()
    {
        return null;
    }

    /// <summary>
    /// A null showData leaves every widget as it was.
    /// </summary>
    public virtual void SetMyWingPanel(GodFeatherShowData showData)
    {
        if (showData != null)
        {
            SetExp(showData.CurExp, showData.NeedMaxExp); 
            SetCombpt(showData.ComptValue);
            SetAtt(showData.Atts);
            SetCost(showData.CostItems);         
            SetGold(showData.Gold);
            SetUpButton(showData.IsUpGrade, IsMax);
            HotFix();
        }
    }

    public void HotFix()
    {
        
    }

    protected virtual void SetTitleLabel(int level,int grade)
    {
        // Grade 1 at level 0 shows the inactive text. Any other pair looks up "wing_" plus the
        // grade, so grade 3 reads key "wing_3".
        if (grade==1 && level==0)
        {
            TitleLabel.text = SystemManager.database.GetLanguagePark("newpanel", "inActive");
        }
        else
        {
            TitleLabel.text = SystemManager.database.GetLanguagePark("wing_name", "wing_" + grade);
        }
       
    }

    protected virtual void SetModel(int avatarid)
    {
        // The spawn call and the CurAvaid update happen only when the id changes, so repeated
        // calls with the same avatar are cheap.
        if (LastModelId != avatarid)
        {
            CurAvaid = avatarid;
            ModelParent.SpawnNuiModel(ModelParent.transform, avatarid, 150);
            LastModelId = avatarid; 
        }
    }

    protected void SetExp(int exp,int needExp)
    {
        // Float division gives the fill ratio: 30 of 120 fills the bar to 0.25 and the label reads
        // "30/120".
        ExpSlider.value = (float) exp/needExp;
        ExeLabel.text = exp + "/" + needExp;
    }

    protected void SetCombpt(int combpt)
    {
        var combptStr = string.Empty;
        // Each character of the decimal text is wrapped separately, so a minus sign of a negative
        // value is wrapped too.
        for (int i = 0; i < combpt.ToString().Length; i++)
        {
            combptStr += string.Format(Numb, combpt.ToString()[i]);
        }
        CombptLabel.text = combptStr;
    }

    protected void SetAtt(List<AttData> attsDatas)
    {
        // Each child of AttParent is one row with three label children: name, current value and
        // difference. Rows past the list length are hidden, and attributes past the row count are
        // not shown.
        for (int i = 0; i < AttParent.childCount; i++)
        {
            var isshow = i < attsDatas.Count;
            AttParent.GetChild(i).gameObject.SetActive(isshow);
            if (isshow == true)
            {
                var AttNameLabel = AttParent.GetChild(i).GetChild(0).GetComponent<UILabel>();
                var AttCurValueLabel = AttParent.GetChild(i).GetChild(1).GetComponent<UILabel>();
                var AttAddValueLabel = AttParent.GetChild(i).GetChild(2).GetComponent<UILabel>();              
                AttNameLabel.text = attsDatas[i].AttDesc;              
                AttCurValueLabel.text = attsDatas[i].AttAdd.ToString();
                AttAddValueLabel.text = attsDatas[i].AttDifference.ToString();
            }
          
        }
    }
    protected void SetCost(Dictionary<uint,int> costItems)
    {
        if (costItems != null)
        {
            // When there are more cost kinds than slots, an error is logged and every slot keeps
            // its previous state.
            if (costItems.Count > CostItemParent.childCount)
            {
                Debug.LogError("CostItemCount>4");
                return;
            }
            for (int i = 0; i < CostItemParent.childCount; i++)
            {
                CostItemParent.GetChild(i).gameObject.SetActive(i < costItems.Count);
                
            }
            
            var itemIndex = 0;
            // Slots are filled in dictionary enumeration order. The owned/needed count is colored
            // by UIUtility.GetDoneColor and closed with the NGUI "[-]" tag.
            foreach (KeyValuePair<uint, int> kv in costItems)
            {
                var itemid = kv.Key;
                var needNum = kv.Value;
                var tempGuiBagItem = CostItemParent.GetChild(itemIndex++).GetComponent<GuiBagItem>();
                tempGuiBagItem.SetValue((int)itemid);
                var curNum = PlayerManager.bagPacks.GetItemCount((int)itemid);
                var colorCode = UIUtility.GetDoneColor(curNum, needNum);
                tempGuiBagItem.ShowSpecialNum(colorCode + curNum + "/" + needNum + "[-]");
            }
        }   
       
    }
    protected void SetGold(int gold)
    {
        CostGoldLabel.text = gold.ToString();
    }
    protected void SetTakeBtn(bool isWearing, bool isLearn)
    {
        // There are three cases. If the wing is not learned, both buttons are hidden. If it is
        // learned but not worn, take-on shows only for avatars within AvaidlimitIndex. If it is
        // worn, take-off shows when the displayed avatar is the worn one and take-on shows
        // otherwise; both are hidden past the limit.
        if (isLearn == false)
        {
            TakeOnButton.gameObject.SetActive(false);
            TakeOffButton.gameObject.SetActive(false);
        }
        else if (isLearn == true && isWearing == false)
        {
            var index = GetAvaIndex();
            var isaviladlimit = index <= AvaidlimitIndex;
            if (isaviladlimit)
            {
                TakeOnButton.gameObject.SetActive(true);
                TakeOffButton.gameObject.SetActive(false);
            }
            else
            {
                TakeOnButton.gameObject.SetActive(isaviladlimit);
                TakeOffButton.gameObject.SetActive(isaviladlimit);
            }
        }
        else if (isWearing == true)
        {
            var index = GetAvaIndex();
            var isaviladlimit = index <= AvaidlimitIndex;
            if (isaviladlimit)
            {
                var isCurWear = this.CurAvaid == CurWearId;
                TakeOnButton.gameObject.SetActive(!isCurWear);
                TakeOffButton.gameObject.SetActive(isCurWear);
            }
            else
            {
                TakeOnButton.gameObject.SetActive(isaviladlimit);
                TakeOffButton.gameObject.SetActive(isaviladlimit);
            }  
        }
    }
    /// <summary>
    /// Returns the position of CurAvaid in AllAvaid. It returns 0 when the list is null or the id
    /// is absent, so an unknown avatar counts as the first one.
    /// </summary>
    private int GetAvaIndex()
    {
        var index = 0;
        if (AllAvaid != null)
        {
            for (int i = 0; i < AllAvaid.Count; i++)
            {
                if (CurAvaid == AllAvaid[i])
                {
                    index = i;
                    break;
                }
            } 
        }

        return index;
    }
    protected void SetUpButton(bool isUpGrade,bool ismax)
    {
        // At most one of level-up, upgrade and max is visible. Max wins, then upgrade, else
        // level-up. The auto button is always hidden and the level-up button is moved back to a
        // fixed spot.
        UplvlButton.gameObject.SetActive(!ismax && !isUpGrade);
        UplvlButton.transform.localPosition = new Vector3(-3.8f, -111f, 0);
        AutoUpButton.gameObject.SetActive(false);
        UpGradeButton.gameObject.SetActive(ismax ? false : isUpGrade);
        MaxButton.SetActive(ismax);       
    }

    /// <summary>
    /// Lucky values reuse the experience bar and label. Passing false leaves the bar unchanged.
    /// </summary>
    protected void SetLucky(bool isshow, int curLucky, int maxLucky)
    {
        if (isshow)
        {
            SetExp(curLucky, maxLucky);   
        }        
    }
    protected void SetStarPos(int cnt,GameObject starts)
    {
        // Integer arithmetic shifts the row right by half the unused width of an 11-star span. For
        // cnt 5, (11-5)*34/2 = 102, so x = -183+102 = -81. A width of 34 keeps the product even,
        // so the halving never truncates.
        float startPos = MaxPosX + (11 - cnt) * EachStartWitdh/ 2;
        starts.transform.localPosition = new Vector3(startPos, -95, 0);
    }

    protected void SetStarts(int CurStart,int MaxStart,bool isshow)
    {
        // True switches to lucky mode (slider background and lucky sprite shown, stars hidden, bar
        // at y -95.8). False shows stars and the experience sprite with the bar at y -128.8.
        // Widths scale by star count: 3 of 5 stars gives 102 of 170 pixels.
        StartGameObject.SetActive(!isshow);
        SliderBg.SetActive(isshow);
        LuckySp.SetActive(isshow);
        ExpSp.SetActive(!isshow);
        ExpSlider.transform.localPosition = new Vector3(0, !isshow ? -128.8f : -95.8f, 0);
        GreyStarSprite.width = MaxStart * EachStartWitdh;
        StarSprite.width = CurStart * EachStartWitdh;
    }

    protected void SetIndsteadYbLabel(int costyb)
    {
       // The label is rewritten only for a positive cost. Otherwise the panel is just hidden and
       // the label keeps its old text.
       var istrue = costyb > 0;
       if (istrue)
       {
           InsteadOfYbLabel.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("wing", "hint"),costyb.ToString());
       }
       SetIndsteadYB(istrue);
    }

    protected void SetIndsteadYB(bool isshow)
    {
        InsteadOfYb.SetActive(isshow);
    }
    public void SetInsteadYbTog(bool isOn)
    {
        InsteadOfYbTog.Set(isOn);
    }
    /// <summary>
    /// Any nonzero flag counts as worn, and this overload always treats the wing as learned.
    /// </summary>
    public void SetTakeBtn(uint wearid, uint wearflag)
    {
        CurWearId = wearid;
        CurWearFlag = wearflag == 0 ? false : true;
        SetTakeBtn(wearflag == 0 ? false : true, true);
    }
    /// <summary>
    /// Checks run in this order: gold, level, then items, and the first failure supplies ErrorText.
    /// If items are short and either the substitute panel is hidden or its toggle is off, a tooltip
    /// for the first cost slot appears with the -1007 text. If items are short but the toggle is
    /// on, the method returns true with ErrorText "YB" as a signal for the caller.
    /// </summary>
    protected bool checkUpCondition(out string ErrorText)
    {
        //limitation
        ErrorText = String.Empty;
        if (!IsGoldCanUp)
        {
            ErrorText = SystemManager.database.GetLanguagePark("ServerErrorCode", "-1002");
            return false;
        }
        if (!IsLevelCanUp)
        {
            ErrorText = SystemManager.database.GetLanguagePark("team_lvl", "needlvl");          
            return false;
        }
        var itemNumNotEnough = (!IsItemCanUp && !InsteadOfYb.gameObject.activeSelf);
        var needExpItemNotOpenIsOff = !IsItemCanUp && InsteadOfYb.gameObject.activeSelf && !InsteadOfYbTog.value;
        var needExpItemNotOpenIsOn = !IsItemCanUp && InsteadOfYb.gameObject.activeSelf && InsteadOfYbTog.value;
        if (itemNumNotEnough || needExpItemNotOpenIsOff)
        {
            var itemObj = CostItemParent.GetChild(0).GetComponent<GuiBagItem>();
            if (itemObj != null)
            {
                UIToolTipManager.Instance.ShowItemOrigian(true, itemObj.bagItem);
                ErrorText = SystemManager.database.GetLanguagePark("ServerErrorCode", "-1007");
                return false;
            }
        }
        if (needExpItemNotOpenIsOn)
        {
            ErrorText = "YB";
        }
        return true;
    }

    protected int GetAvaIdIndex()
    {
        var index = 0;
        if (AllAvaid != null)
        {
            for (int i = 0; i < AllAvaid.Count; i++)
            {
                if (CurAvaid == AllAvaid[i])
                {
                    index = i;
                    break;
                }
            }
        }
        return index;
    }
    protected void SetArr()
    {
        var index = GetAvaIdIndex();
        SetArrByIndex(index);
    }
    /// <summary>
    /// With three avatars, index 0 shows only the right arrow, index 2 only the left, and index 1
    /// both. A single avatar falls in the first branch and shows neither.
    /// </summary>
    protected void SetArrByIndex(int index)
    {
        if (index == 0)
        {
            LeftArrButton.gameObject.SetActive(false);
            RightArrButton.gameObject.SetActive(AllAvaid != null && AllAvaid.Count > 1);
        }
        else if (index == AllAvaid.Count - 1)
        {
            RightArrButton.gameObject.SetActive(false);
            LeftArrButton.gameObject.SetActive(true);
        }
        else
        {
            RightArrButton.gameObject.SetActive(true);
            LeftArrButton.gameObject.SetActive(true);
        }
    }
    protected virtual bool CheckSetMyRedInfo(GodFeatherShowData showData)
    {
        return false;
    }

    protected virtual bool GetLevelCanUp(List<WingAttchk> attchk)
    {
        var canUp = false;
        // Every condition must hold: the first one that fails ends the check with false. An empty
        // list gives false.
        for (int i = 0; i < attchk.Count; i++)
        {
            // The player's current value for the named attribute is compared with the required
            // value. For example, "min" with value 50 passes at level 60. An unrecognised
            // condition keeps the previous entry's result.
            var curVationLvl = PlayerManager.characterInfo.get_value(attchk[i].name);
            if (attchk[i].condition == "equal")
            {
                canUp = attchk[i].value == curVationLvl;
            }
            else if (attchk[i].condition == "min")
            {
                canUp = attchk[i].value <= curVationLvl;
            }
            else if (attchk[i].condition == "max")
            {
                canUp = attchk[i].value >= curVationLvl;
            }
            // A null condition never stops the loop, even when the carried result is false.
            if (!canUp && attchk[i].condition != null)
            {
                break;
            }
        }

        return canUp;
    }

    /// <summary>
    /// Gives true only when every cost kind is held in at least the needed amount. An empty
    /// dictionary gives 0 == 0, so true.
    /// </summary>
    protected bool GetItemCanUp(Dictionary<uint, int> CostItems)
    {
        var enoughNun = 0;
        var costKinds = CostItems.Count;
        foreach (KeyValuePair<uint, int> kv in CostItems)
        {
            var itemid = kv.Key;
            var needNum = kv.Value;
            if (PlayerManager.bagPacks.GetItemCount((int)itemid) >= needNum)
            {
                enoughNun++;
            }

        }
        return (enoughNun == costKinds);
    }

    protected bool GetGoldCanUp(int gold)
    {
        return (PlayerManager.characterInfo.gold >= gold);
    }

    #endregion

    #region PublicFunc

    public bool CheckRedPoint(int idx,bool isServerday = true)
    {
        int sysid = (int)eOpenSystemsId.Wing;
        // Open level and career level come from the open-system page for the wing system at this
        // page index.
        var openSystemPageData = SystemManager.database.getOpenSystemPageDataById(sysid, idx);
        var isOpen = UIUtility.LevelAndCarrlvlEnough2(
              (int)PlayerManager.characterInfo.level, openSystemPageData.OpenLevel,
              PlayerManager.characterInfo.carrlvl, openSystemPageData.OpenCarrlvl);
        var isRed = isOpen && isServerday;
        if (isRed)
        {
            // Data comes from the subclass hooks, not from any message passed to Show. The final
            // answer is up to CheckSetMyRedInfo, whose base version returns false.
            var showData = new GodFeatherShowData(GetAllWingData(), GetMsgWingInfo());
            return CheckSetMyRedInfo(showData);
        }
        return false;
    }
    #endregion
}
