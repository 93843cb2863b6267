/*
 * A Unity NGUI panel shows one of two shield tracks: the basic shield when Togid is 1 and the iron
 * shield when Togid is 2. Togid is the shared state that picks the player record in
 * GetMyShieldInfo, the config key in GetMyShieldStrID, the effect sprite and its atlas, and the ld
 * argument sent by the click handlers. The panel asks GameDataManager.sheildData to refresh
 * through OnShieldRes when it is enabled, shown or switched to another tab. Public setters then
 * fill the labels, buttons, progress bar and cost items. CheckRedPoint uses the same next-level
 * config lookup as SetSheildInfo to decide whether an upgrade is both allowed and affordable.
 */
using System;
using System.Collections.Generic;
using Cross;
using UnityEngine;

/// <summary>
/// 铁布衫界面类型
/// </summary>
public class Pad_Sheild:PadBase
{
    #region UI组件

    /// <summary>
    /// CheckToggleShow reads open-system page 18 with entry index plus one, and it always sets
    /// entries 0 and 1, so this array needs at least two toggles.
    /// </summary>
    public UIToggle[] LeftTogs; //左边的Toggle
    public UISlider shield_pt_progress;//slider
    public UILabel shieldlvl_text; //等级限制
    public UILabel lvlNeedType;//升级需要消耗的物品
    public UILabel shield_t_cost;//刷新需要消耗的钻石
    public UILabel shield_slider_name; //进度条名字
    public UILabel shield_pt;
    public UILabel shield_cur;
    /// <summary>
    /// lvlUpCostItem fills only slots 0 and 1.
    /// </summary>
    public GuiBagItem[] bagTemple;    //读取铁布衫消耗
    /// <summary>
    /// Slots 0 and 1 get the item's yb value and slots 2 and 3 get the colored item names, so this
    /// array needs at least four labels.
    /// </summary>
    public UILabel[] costLabel;

    /// <summary>
    /// This is the track 1 effect sprite. Its UISpriteAnimation is restarted after every atlas load
    /// in LoadAtlas, whichever sprite received the atlas.
    /// </summary>
    public UISprite eff;               //气泡特效//最底部的全局气泡效果
    /// <summary>
    /// Each label gets language key "sheildlab" plus its index. Index 5 is then overwritten with
    /// text that depends on the current tab.
    /// </summary>
    public UILabel[] alllabs; // 所有文字标签 
    public UITexture Bg;
    public UILabel[] lab_labels;
    #endregion
    [Header("X适配")]
    [SerializeField]
    public UIAnchor anchorFit;

    #region 铁布衫
    [Header("铁布衫")]
    public UISprite ShieldUiSpriteEff;
    public UISprite IronUiSprite;
    public UISprite IronUiSpriteEff;
    /// <summary>
    /// OnEnable shows this tab only when the player level reaches the OpenLevel of page (18, 1).
    /// </summary>
    public GameObject IronTog;
    private string _str_level;
    private string _str_line;
    private string _str_nonactivated;
    private string curLineLvl;
    private string shield_help; 

    /// <summary>
    /// Value 1 selects the basic shield and 2 the iron shield. OnEnable resets it to 1, and
    /// LeftTogValueChange changes it.
    /// </summary>
    private int Togid = 1;
    /// <summary>
    /// This holds the name of the last atlas loaded by LoadAtlas, which skips the load when the
    /// name matches. OnDisable clears it so the atlas is loaded again on the next opening.
    /// </summary>
    private string oldAtlasname = string.Empty;

    /// <summary>
    /// A value of -1 means no earlier line is known, so setPtBartext plays no advancement effect
    /// the first time.
    /// </summary>
    private int _curline = -1;
    private int _curline_lvl = 0;
    #endregion
    #region 护盾
    public GameObject shield_upgrade;       //升级按钮 
    public GameObject shield_auto_upgrade;   //自动升级按钮 
    public GameObject shield_up_upgrade;     //升级成功按钮 
    #endregion
    #region 力量加成
    //我的力量加成数组
    public UILabel[] _MyshieldArr;
    public UILabel[] _MyNextshieldArr;
    public UILabel[] MyAttDescArr;
    #endregion

    /// <summary>
    /// These are the only states SetShieldBtnState reacts to; any other string leaves the buttons
    /// as they are.
    /// </summary>
    private const string _T_ACTIVATE = "activate";
    private const string _T_UPGRADE = "upgrade";
    private const string _T_NORMAL = "normal";
    private const string _T_MAX = "max";
    /// <summary>
    /// 通用按钮状态标记
    /// </summary>
    /// <param name="btnState"></param>
    public void SetShieldBtnState(string btnState)
    {
        // Activate and max both hide all three buttons. Upgrade shows the greyed upgrade button
        // with the upgrade-success button. Normal shows the active upgrade and auto-upgrade
        // buttons.
        switch (btnState)
        {
            case _T_ACTIVATE:   //激活状态            
                {
                    shield_upgrade.gameObject.SetActive(false);
                    shield_auto_upgrade.gameObject.SetActive(false);
                    shield_up_upgrade.gameObject.SetActive(false);
                }
                break;
            case _T_UPGRADE:   //升级状态
                {
                    shield_upgrade.gameObject.SetActive(true);
                    SetBtnGray(true, shield_upgrade);
                    shield_auto_upgrade.gameObject.SetActive(false);
                    shield_up_upgrade.gameObject.SetActive(true);
                }
                break;
            case _T_NORMAL: //默认状态
                {
                    shield_upgrade.gameObject.SetActive(true);
                    SetBtnGray(false,shield_upgrade);
                    shield_auto_upgrade.gameObject.SetActive(true);
                    shield_up_upgrade.gameObject.SetActive(false);
                }
                break;
            case _T_MAX: //最大等级
                {
                    shield_upgrade.gameObject.SetActive(false);
                    shield_auto_upgrade.gameObject.SetActive(false);
                    shield_up_upgrade.gameObject.SetActive(false);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Greying sets the NGUI button to Disabled and also turns off its BoxCollider so it gets no
    /// clicks. A missing component is simply skipped.
    /// </summary>
    private void SetBtnGray(bool isGray, GameObject Btn)
    {
        if (Btn.GetComponent<UIButton>() != null)
        {
            Btn.GetComponent<UIButton>().state = isGray ? UIButtonColor.State.Disabled : UIButtonColor.State.Normal;
        }

        if (Btn.GetComponent<BoxCollider>() != null)
        {
            Btn.GetComponent<BoxCollider>().enabled = !isGray;
        }
    }

  


    /// <summary>
    /// 通用提供消耗提示
    /// </summary>
    /// <param name="str"></param>
    public void setNeedItm(string str)
    {
        lvlNeedType.text = str;
    }

    /// <summary>
    /// First hides every effect sprite, then shows and returns the one for the tab. For an id other
    /// than 1 or 2 it returns ShieldUiSpriteEff without changing whether it is active.
    /// </summary>
    private UISprite GetAtlasByID(int Id)
    {
        IronUiSprite.gameObject.SetActive(false);
        eff.gameObject.SetActive(false);
        IronUiSpriteEff.gameObject.SetActive(false);
        if (Id == 1)
        {
            eff.gameObject.SetActive(true);
            return eff;
        }
        else if (Id == 2)
        {
            IronUiSprite.gameObject.SetActive(true);
            IronUiSpriteEff.gameObject.SetActive(true);
            return IronUiSpriteEff;
        }
        return ShieldUiSpriteEff;
    }

    /// <summary>
    /// 设置属性描述
    /// </summary>
    /// <param name="Atts"></param>
    public void SetCurAttDesc(List<string> Atts)
    {
        if (Atts != null && Atts.Count > 0)
        {
            for (int i = 0; i < Atts.Count; i++)
            {
                // The "%" character is removed from each description. Atts must not have more
                // entries than MyAttDescArr.
                MyAttDescArr[i].text = Atts[i].Replace("%", string.Empty);
            }
        }
    }

    /// <summary>
    /// 显示力量信息
    /// </summary>
    /// <param name="lvlinfo"></param>
    public void setcurNowlvlPropertyInfo(List<Variant> lvlinfo)
    {
        // Clears current, next and description labels first, so slots beyond the new list stay
        // blank. Because of this clearing, call this method before setNextlvlPropertyInfo and
        // SetCurAttDesc.
        clearShieldText();
        if (lvlinfo != null && lvlinfo.Count > 0)
        {
            for (int i = 0; i < lvlinfo.Count; i++)
            {
                // An entry without "desc" leaves its slot empty, and the indices of the later
                // entries do not shift.
                if (lvlinfo[i]["desc"] == null)
                    continue;
                _MyshieldArr[i].text = (string)lvlinfo[i]["desc"];
            }
        }
    }

    void clearShieldText()
    {
        int j = 0;
        for (j = 0; j < _MyshieldArr.Length; j++)
        {
            _MyshieldArr[j].text = string.Empty;
            _MyNextshieldArr[j].text = string.Empty;
            MyAttDescArr[j].text = string.Empty;
        }
    }

    public void setNextlvlPropertyInfo(List<Variant> lvlinfo)
    {
        if (lvlinfo!=null && lvlinfo.Count > 0)
        {
            for (int i = 0; i < lvlinfo.Count; i++)
            {
                if (lvlinfo[i]["desc"] == null)
                    continue;
                // Next-level values are prefixed with an up arrow. These slots are not cleared
                // here; that relies on setcurNowlvlPropertyInfo having run first.
                _MyNextshieldArr[i].text = "↑" + (string)lvlinfo[i]["desc"];
            }
        }
    }


    /// <summary>
    /// 设置铁布衫升级消耗部分
    /// </summary>
    /// <param name="itemlist"></param>
    public void lvlUpCostItem(List<int> itemlist)
    {
        // A null list keeps the cached list, which is how ShowPad re-renders the last known costs.
        if (itemlist != null)
        {
            CurrentItemlist = itemlist;
        }
        // At least two item ids are needed, and only the first two are shown.
        if (CurrentItemlist == null || CurrentItemlist.Count < 2)
        {
            return;
        }
        for (int i = 0; i < 2; i++)
        {
            bagTemple[i].SetValue(CurrentItemlist[i]);
            cfg_var_base itemInfo = CfgDatabase.svrItemConfig.get_item_conf((uint)CurrentItemlist[i]);
            costLabel[i].text = "" + itemInfo.GetInt("yb");
            // The name and quality come from the bag item that SetValue just filled, so SetValue
            // must run first.
            costLabel[i + 2].text =
                UIUtility.GetItemColorbyQual((int) bagTemple[i].bagItem.info.qual, false) +
                bagTemple[i].bagItem.itemName;
        }
    }

    /// <summary>
    /// 设置铁布衫升级的等级限制
    /// </summary>
    public void SetSheildInfo()
    {
        DatabaseGeneral dg = CfgDatabase.svrGeneralConfig;
        var info = GetMyShieldInfo();
        int line = (int)info.line;
        int line_lvl = (int)info.line_lvl;

        line_lvl = line_lvl + 1;
        string info1 = GetMyShieldStrID();
        cfg_general_lvl my_line = dg.get_pro_shield_line_lvl(line, line_lvl, info1);
        if (my_line == null)
        {
            my_line = dg.get_pro_shield_line_lvl(line + 1, 1, info1);
        }

        if (line == 10 && (Togid == 1 || Togid == 2))
        {
            my_line = dg.get_pro_shield_line_lvl(line, 1, info1);
        }

        RoleInfo role = PlayerManager.characterInfo;
        string color = string.Empty;
        // Only the first attchk rule is shown. For "level" it compares min with the role level;
        // for "carrlvl" it compares equal with carrlvl and shows the language text for that value.
        // The first color tag marks an unmet requirement and the second a met one. Any other rule
        // leaves the label unchanged.
        if (my_line != null && my_line.attchk.Count > 0 && my_line.attchk[0].name == "level")
        {
            color = my_line.attchk[0].min > role.level ? "[e64c2e]" : "[47e517]";
            shieldlvl_text.text = color + my_line.attchk[0].min;
        }
        else if (my_line != null && my_line.attchk.Count > 0 && my_line.attchk[0].name == "carrlvl")
        {
            int needCarrlvl = my_line.attchk[0].equal;
            color = my_line.attchk[0].equal > role.carrlvl ? "[e64c2e]" : "[47e517]";
            shieldlvl_text.text = color + SystemManager.database.GetLanguagePark("skill_carrlvl", "carrlvl_" + needCarrlvl);
        }
    }

    #region 更新界面内容

    /// <summary>
    /// This loads the cached language strings, including shield_help used by OnClickTips. The tab
    /// id for label 5 is read through GUIManager.padSheild.
    /// </summary>
    public void InitShieldPanel()
    {

        _str_level = SystemManager.database.GetLanguagePark("shield", "level");
        _str_line = SystemManager.database.GetLanguagePark("shield", "line");
        _str_nonactivated = SystemManager.database.GetLanguagePark("shield", "nonactivated");
        shield_help = SystemManager.database.GetLanguagePark("shield", "shieldhelp");
        //labs 标签
        int i = 0;
        for (i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("sheildpaenl", "sheildlab" + i);
            if (i == 5)
            {
                if (GUIManager.padSheild.GetMySheildTogID() == 1)
                {
                    alllabs[i].text = SystemManager.database.GetLanguagePark("sheildpaenl", "sheildlab5");
                }
                else
                {
                    alllabs[i].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_chainfo_199");
                }
            }
        }
        //lab_labels
        lab_labels[0].text = lab_labels[2].text = SystemManager.database.GetLanguagePark("sheildpaenl", "sheildlab5");
        // NGUI [u] tags underline the quick-get text.
        lab_labels[1].text = "[u]" + SystemManager.database.GetLanguagePark("shield", "quickget") + "[/u]";
        lab_labels[3].text = lab_labels[4].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_chainfo_199");

    }

    /// <summary>
    /// 设置铁布衫当前属性
    /// </summary>
    public void SetShieldInfo(Variant info)
    {
        // Without a "line" key nothing is updated. The rank key joins the line and level strings
        // directly, so line "3" with line_lvl "5" gives "shieldRank_35".
        if (info.ContainsKey("line"))
        {
            shield_cur.text = SystemManager.database.GetLanguagePark("shield",
                "shieldRank_" + (string)info["line"] + (string)info["line_lvl"]);

            // If the track and line give no atlas name, the effect sprite stays hidden, as for
            // iron lines below 2.
            var sd = GetAtlasByID(Togid);
            if (sd != null)
            {
                string strAtlasname = GetAtlasNameByID(Togid, info["line"]._int);
                bool bCondition = !(string.IsNullOrEmpty(strAtlasname));
                sd.gameObject.SetActive(bCondition);
                if (bCondition)
                    LoadAtlas(GetAtlasNameByID(Togid, info["line"]._int), sd);

            }
        }
    }

    /// <summary>
    /// Skips the load when the name equals the last loaded atlas. Only the callback updates
    /// oldAtlasname, so repeat requests made before a load finishes are not skipped. Exceptions
    /// thrown by the load call are swallowed.
    /// </summary>
    private void LoadAtlas(string atlasname, UISprite sprite)
    {
        if (oldAtlasname == atlasname)
            return;

        try
        {
            LuaHelper.LoadUIAtlas(atlasname.ToLower(), obj =>
            {
                if (obj == null)
                {
                    Debug.LogError("LoadAtlas err name : " + atlasname);
                    return;
                }

                // The sprite starts at frame "jz_00000" of the new atlas, and the eff animation is
                // rebuilt and restarted from its first frame.
                sprite.atlas = obj;
                sprite.spriteName = "jz_00000";
                UISpriteAnimation ef = eff.gameObject.GetComponent<UISpriteAnimation>();
                ef.RebuildSpriteList();
                ef.ResetToBeginning();
                ef.Play();

                if (sprite.atlas != null)
                {
                    // The previous atlas is unloaded only after the new one is assigned, and then
                    // the new name is recorded.
                    LuaHelper.UnloadObject(oldAtlasname.ToLower());
                }
                oldAtlasname = atlasname;
            });
        }
        catch
        {
            // ignored
        }
    }
    private string GetAtlasNameByID(int ld, int line)
    {
        string assetItem = string.Empty;
        if (ld == 1)
        {
            if (line > 8)
            {
               assetItem = "pad_Sheild_Atlas5";
            }
            else if (line > 6)
            {
                 assetItem = "pad_Sheild_Atlas4";
            }
            else if (line > 4)
            {
                 assetItem = "pad_Sheild_Atlas3";
            }
            else if (line > 2)
            {
                 assetItem = "pad_Sheild_Atlas2";
            }
            else
            {
                assetItem = "pad_Sheild_Atlas1";
            }
        }
        else if (ld == 2)
        {
            if (line > 8)
            {
                assetItem = "pad_Iron_Atlas4";
            }
            else if (line > 6)
            {
                assetItem = "pad_Iron_Atlas3";
            }
            else if (line > 4)
            {
                assetItem = "pad_Iron_Atlas2";
            }
            else if (line >= 2)
            {
                assetItem = "pad_Iron_Atlas1";
            }
        }
        return assetItem;
    }

    public void setPtBartext(Variant info)
    {
        var curSheildInfo = GetMyShieldInfo();

        if (curSheildInfo != null)
        {
            _curline = (int)GetMyShieldInfo().line;
        }

        if (_curline < (int)info["line"])
        {
            if (_curline != -1)
            {
                GUIManager.effectManager.ShowEffect("进阶成功", true);
            }
        }

        _curline = (int)info["line"];
        _curline_lvl = (int)info["line_lvl"];

        // At level 10 the label shows the "full" text. Otherwise it shows "pt/need_pt", or "0"
        // when need_pt is absent.
        if ((int)info["line_lvl"] != 10)
        {
            shield_pt.text = !info.ContainsKey("need_pt") ? "0" : (string) info["pt"] + "/" + (string) info["need_pt"];
            shield_pt.gameObject.SetActive(true);
        }
        else
        {
            shield_pt.text = SystemManager.database.GetLanguagePark("newpanel", "full");
        }
        
        // The bar is pt divided by need_pt, and this is set at level 10 as well.
        shield_pt_progress.value = info["pt"]._float / info["need_pt"]._float;
    }

    #endregion

    /// <summary>
    /// These are the last cost item ids given to lvlUpCostItem, reused when it is called with null.
    /// </summary>
    List<int> CurrentItemlist;

    #region 点击事件

    /// <summary>
    /// 点击提示框
    /// </summary>
    public void OnClickTips()
    {

       
        UIToolTipManager.Instance.ShowHelpTip(shield_help);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + this.name + "_OnClickTips", 1);


    }

    /// <summary>
    /// 进入升级护盾
    /// </summary>
    public void OnClickLvlUp()
    {

       
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);

        // The tab maps to ld 1 for Togid 1 and 2 otherwise. The first argument is 1 here and 2 in
        // OnClickAutoLvlUp; otherwise the two requests are the same.
        uint ld = (uint)(Togid == 1 ? 1 : 2); 
        GameDataManager.sheildData.use_item_get_pro_shield_pt(1, ld);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + this.name + "_OnClickLvlUp", 1);

    }

    /// <summary>
    /// 护盾自动升级
    /// </summary>
    public void OnClickAutoLvlUp()
    {
        uint ld = (uint)(Togid == 1 ? 1 : 2); 
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);

        GameDataManager.sheildData.use_item_get_pro_shield_pt(2, ld);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + this.name + "_OnClickAutoLvlUp", 1);
    }

    /// <summary>
    /// 护盾升级
    /// </summary>
    public void OnClickUpgradeShield()
    {

       
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);

        uint ld = (uint)(Togid == 1 ? 1 : 2); 
        // Sends the line upgrade request for the selected track.
        GameDataManager.sheildData.upgrade_pro_shield_line(ld);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + this.name + "_OnClickUpgradeShield", 1);

    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    public void OnClickClose()
    {

       
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        ShowPad(false);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + this.name + "_OnClickClose", 1);

    }

    /// <summary>
    /// 通用界面购买按钮
    /// </summary>
    /// <param name="gbi"></param>
    public void OnClickBuy(GuiBagItem gbi)
    {

       
        // A bag slot without a bag item takes its template id from its GameObject name, which must
        // parse as a uint or uint.Parse throws.
        TempShop tempS = new TempShop();
        tempS.buyType = "shop";
        if (gbi.bagItem == null)
        {
            tempS.tpid = uint.Parse(gbi.gameObject.name);
        }
        else
        {
            tempS.tpid = gbi.bagItem.info.tpid;
        }
        tempS.npcid = 0;
        // Market type 7 is used when IsMultiType returns 16, and 1 otherwise.
        if (CfgDatabase.svrMarketConfig.IsMultiType((int)tempS.tpid) == 16)
        {
            tempS.mktp = 7;
        }
        else
        {
            tempS.mktp = 1;
        }
        tempS.gift_cid = -1;
        UIToolTipManager.Instance.ShowShopSecondPad(true, tempS);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + this.name + "_OnClickBuy", 1);


    }

    public void OnClickGO()
    {
        // Clears the PadBase cached pad and callback and sets needCallBack before following the
        // link text from the "shield" language table.
        PadBase.cachePb = null;
        PadBase.callback = null;
        PadBase.needCallBack = true;
        UrlTrigger.Linkfun(SystemManager.database.GetLanguagePark("shield", "shield_addlinkfun"));
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + this.name + "_OnClickGO", 1);
    }
    #endregion

    #region 页面显示值相关
    /// <summary>
    /// On show it requests fresh data and redraws the cached costs. Tab visibility is checked on
    /// both show and hide.
    /// </summary>
    public  override  void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            GameDataManager.sheildData.OnShieldRes();
            lvlUpCostItem(null);
        }
        CheckToggleShow();

    }
    #endregion

    public void ShowSheild()
    {
        ShowPad(true);
    }
    #region oc 方法

    protected override void Awake()
    {
        base.Awake();
        AdjustForIpx(anchorFit);
    }
    protected override  void OnEnable ()
    {


        base.OnEnable();
        // Unlike CheckToggleShow, this does not check the page data for null.
        OpenSystemPageData opd = SystemManager.database.getOpenSystemPageDataById(18, 1);
        // The iron tab needs a level of at least OpenLevel, the same >= rule that CheckToggleShow
        // uses.
        IronTog.SetActive(opd.OpenLevel <= PlayerManager.characterInfo.level);


        // The background texture is unloaded again in OnDisable.
        LuaHelper.LoadTexture("bg1", tex =>
        {
            if (tex != null)
            {
                Bg.mainTexture = tex;
            }
        });
        // Each enable returns to track 1 before asking for data.
        Togid = 1;

        GameDataManager.sheildData.OnShieldRes();
    }

    /// <summary>
    /// Unloads the background and the atlases currently on both effect sprites, clears
    /// oldAtlasname, and refreshes the shield value on the main panel.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        LuaHelper.UnloadObject("bg1");
        oldAtlasname = string.Empty;
        if (eff.atlas != null)
        {
            LuaHelper.UnloadObject(eff.atlas.name.ToLower());
        }
        if (IronUiSpriteEff.atlas != null)
        {
            LuaHelper.UnloadObject(IronUiSpriteEff.atlas.name.ToLower());
        }
        GUIManager.MainGUIPanel.UpdateSheildValue();
    }
    #endregion

    #region 通用页面显示约定功能
    /// <summary>
    /// Follows the same next-level lookup as SetSheildInfo. It returns false when there is no
    /// shield data, when no config entry is found, or when the level requirement is unmet. A
    /// carrlvl requirement is not checked. If everything passes, the result is ItemIsEnough.
    /// </summary>
    public override  bool CheckRedPoint()
    {
        bool isShow = true;
        DatabaseGeneral dg = CfgDatabase.svrGeneralConfig;
        var info = GetMyShieldInfo();
        // The shield data and the config key from GetMyShieldStrID both follow Togid.
        if (info == null) return false;
        int line = (int)info.line;
        int line_lvl = (int)info.line_lvl;

        line_lvl = line_lvl + 1;
        string info1 = GetMyShieldStrID();
        cfg_general_lvl my_line = dg.get_pro_shield_line_lvl(line, line_lvl, info1);
        
        if (my_line == null)
        {
            my_line = dg.get_pro_shield_line_lvl(line + 1, 1, info1);
            if (my_line == null)
            {
                isShow = false;
            }
        }

        if (line == 10 && Togid == 1)
        {
            my_line = dg.get_pro_shield_line_lvl(line, 1, info1);
        }
        else if (line == 10 && Togid == 2)
        {
            my_line = dg.get_pro_shield_line_lvl(line, 1, info1);
        }

        RoleInfo role = PlayerManager.characterInfo;
        if (my_line == null)
        {
            return false;
        }
        if ((my_line.attchk.Count > 0) && my_line.attchk[0].name == "level" && my_line.attchk[0].min > role.level)
        {
            isShow = false;
        }

        if (isShow)
        {
            isShow = GameDataManager.sheildData.ItemIsEnough();
        }
        return isShow;
    }
    #endregion

    //左边标签切换事件
    public void LeftTogValueChange()
    {
        // Reacts only to a toggle in group 201 turning on. A toggle with another name keeps Togid
        // but still requests a refresh.
        if (UIToggle.current.value&& UIToggle.current.group==201)
        {
            if (UIToggle.current.name == "BtnAttribut")
            {
                Togid = 1;
            }
            else if (UIToggle.current.name == "IronTog")
            {
                Togid = 2;
            }
            GameDataManager.sheildData.OnShieldRes();
        }
    }

    /// <summary>
    /// Returns null for any Togid other than 1 or 2. SetSheildInfo uses the result without a null
    /// check.
    /// </summary>
    public msg_pro_shield GetMyShieldInfo()
    {
        if (Togid == 1)
        {
            return PlayerManager.characterInfo.pro_shield;
        }
        else if (Togid == 2)
        {
            return PlayerManager.characterInfo.iron_shield;
        }
        return null;
    }

    /// <summary>
    /// Falls back to "pro_shield" for any Togid other than 2.
    /// </summary>
    public string GetMyShieldStrID()
    {
        var strinfo = "pro_shield";
        if (Togid == 1)
        {
            strinfo = "pro_shield";
        }
        if (Togid == 2)
        {
            strinfo = "iron_shield";
        }

        return strinfo;
    }

    /// <summary>
    /// 检查ToggleShow
    /// </summary>
    public void CheckToggleShow()
    {
        if (LeftTogs != null&&LeftTogs.Length>0)
        {
            for (int i=0;i<LeftTogs.Length;i++)
            {
                // A toggle whose page data is null keeps its current active state.
                var opd = SystemManager.database.getOpenSystemPageDataById(18, i + 1);
                if (opd!=null)
                {
                    LeftTogs[i].gameObject.SetActive(PlayerManager.characterInfo.level >= opd.OpenLevel);
                }
            }
            // After the visibility check, the first tab is selected and the second is cleared.
            LeftTogs[0].Set(true);
            LeftTogs[1].Set(false);
        }
    }

    /// <summary>
    /// InitShieldPanel reads this through GUIManager.padSheild to pick the text for label 5.
    /// </summary>
    public int GetMySheildTogID()
    {
        return Togid;
    }
}
