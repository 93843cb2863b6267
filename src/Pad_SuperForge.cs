/*
 * Runs a two-page equipment upgrade window, with a strengthen page and an awaken page chosen by
 * toggles in group 204. Opening a page resets its detail panel, hides every list cell, then fills
 * list 1 from equipped items and list 2 from carried bag items that pass that page's filters.
 * Clicking a cell redraws the detail panel from the item's config tables and the player's gold,
 * soul points and material counts. The send handlers check the same costs again before building
 * c2s_eqp_forge requests. Bag notifications patch the cells only while the window is active.
 * currentPage, needMaterials, CheckNum and the two check flags are the state the handlers share.
 */
using XLua;
using System.Collections.Generic;
using UnityEngine;
using Cross;
using System;
using System.Linq;

/// <summary>
/// The XLua attributes expose this class to Lua and allow its methods to be hotfixed from Lua
/// scripts.
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class Pad_SuperForge : PadBase
{

    /// <summary>
    /// Prefab cloned by CreateGuiBagItems for every list cell; each clone runs Maincreat and gets
    /// an empty icon before it is stored in the returned array.
    /// </summary>
    public  GuiBagItem templateBg;



    /// <summary>
    /// Shown or hidden by CheckToggleShow. Entry i is tested against open-system page (13, i + 1),
    /// so the array order must follow those page numbers.
    /// </summary>
    public GameObject[] TogglesObj;
    /// <summary>
    /// Enabled again by CheckToggleShow once the toggles' visibility has been set.
    /// </summary>
    public UIGrid ToggleGrid;


    /// <summary>
    /// Page toggles; ShowPad selects one by id and OnDisable turns both off. SwitchToggle compares
    /// the active toggle's name with BtnStrengthen and BtnAwaken, so these objects must keep those
    /// names.
    /// </summary>
    public UIToggle toggleBtnAwaken;
    public UIToggle toggleBtnStrengthen;

    /// <summary>
    /// SwitchToggle hides both panels before showing the chosen page's panel, so at most one of
    /// them is active after a switch.
    /// </summary>
    public GameObject PanelStrengthen;
    public GameObject PanelAwaken;


    /// <summary>
    /// Parents of the two cell lists. Awake gathers their existing GuiBagItem children, and
    /// creatBag destroys and rebuilds them.
    /// </summary>
    public Transform tfList1BagItems;
    public Transform tfList2BagItems;

    /// <summary>
    /// List 1 holds equipped items and list 2 carried bag items. Each cell needs UILabels at
    /// children 9, 10 and 11, which the fill methods write with the colored item name, the exptip2
    /// text and the GetCombpt value.
    /// </summary>
    public GuiBagItem[] gbisBagItem1;
    public GuiBagItem[] gbisBagItem2;

    /// <summary>
    /// List headers; both pages set them from the same newpanel keys, forge6 and forge8.
    /// </summary>
    public UILabel labList1Name;
    public UILabel labList2Name;
    public UITexture bg;

    /// <summary>
    /// Alternate views. OnClick1Show activates TweenGo1 and hides TweenGo2, and OnClick2Show does
    /// the reverse. Every page switch returns to the first view and resets title1 and title2 to
    /// match.
    /// </summary>
    public GameObject TweenGo1;
    public GameObject TweenGo2;
    public UIToggle title1;
    public UIToggle title2;

    //==============================基础=================================
    GuiBagItem topItem;
  /// <summary>
  /// Detail cell on the awaken page. Its bagItem stays null until a list cell is clicked.
  /// AwakenLevelChange and UpdatePanelShow test it for null, and OnClickSendAwMsg reads it
  /// directly.
  /// </summary>
  public  GuiBagItem awakenItem;
  public  UILabel awakenName;
  public  UISprite awakenNameBg;
  public  GameObject goAwakenLevelUp;
  public  GameObject goAwakenAttChange;
  /// <summary>
  /// The tz row is hidden when the item has no positive add_att_grp. SetAwakenText fills the fh row
  /// for every item that has an awaken_id.
  /// </summary>
  public  GameObject tzgoAwakenAttChange;
  public  GameObject fhgoAwakenAttChange;
  /// <summary>
  /// Four material slots. In each slot, child 0 is a GuiBagItem, children 1 and 2 carry the get and
  /// buy labels, and child 3 is a further button. SetAwakenText switches children 1 to 3 on or off
  /// from the compose material table.
  /// </summary>
  public  GameObject goAwakenNeed;
  public  GameObject Awakenismax;
  public  GameObject Awakennotmax;
  /// <summary>
  /// At the end of each SetAwakenText call, labSoulCost holds the required point count as plain
  /// digits. UpdateSoluValue parses it with int.Parse to pick a color, so it must not carry color
  /// codes. labSoulOwn shows the player's current fhpt.
  /// </summary>
  public  UILabel labSoulCost;
  public  UILabel labSoulOwn;
    /// <summary>
    /// Label caches filled on first use. The list caches take children 0 to 3 of their change
    /// container in the order current, next, current, next, which gives two rows of two labels.
    /// </summary>
    UILabel labAwakenCurrLevel;
    List<UILabel> labAwakenCurrAtt;
    List<UILabel> labAwakenNextAtt;
    List<UILabel> tzlabAwakenCurrAtt;
    List<UILabel> tzlabAwakenNextAtt;
    UILabel fhlabAwakenCurrAtt;
    UILabel fhlabAwakenNextAtt;
    public UISprite AwakenIcon;

    /// <summary>
    /// SetAwakenPanelDefault shows this prompt and SetAwakenPanelByBageItem hides it.
    /// </summary>
    public UILabel AwakeChooseEqp;//未选择装备
    public UILabel goAwakeAttLab;//基础
    public UILabel tzAwakeAttLab;//体质
    public UILabel fhAwakeAttLab;//附魂
    public UILabel costSoulLab;//消耗
    public UILabel ownSoulLab;//拥有
    public UILabel AwakenMaxLab;//最大


    //==============================强化=================================
    public GuiBagItem strengItem;
    public UILabel strengName;
    public UISprite strengNameBg;
    public GameObject goStrenLevelUp;
    public GameObject goStrenStars;
    /// <summary>
    /// StarEffect is moved under each star that newly lights, and ForgeEffect plays on every send.
    /// Each is hidden one second later by an Invoke that is cancelled and rescheduled on every
    /// play, so repeated plays leave a single pending hide.
    /// </summary>
    public UISpriteAnimation StarEffect;
    public UISpriteAnimation ForgeEffect;
    public GameObject goStrenAttChange;
    public GameObject goStrenNeed;
    /// <summary>
    /// Gold for the next level, prefixed with a red color code when the player holds less than
    /// that.
    /// </summary>
    public UILabel labStrenCoinNum;
    public UISprite StrengIcon;

    /// <summary>
    /// SetStrengthenText shows ismax when the item's forge level is at or above the table's level
    /// count, and notmax otherwise. SetStrengthenPanelDefault shows notmax.
    /// </summary>
    public GameObject ismax;
    public GameObject notmax;
    List<UILabel> labStrenCurrAtt;
    List<UILabel> labStrenNextAtt;

    /// <summary>
    /// Level label, child 0 of goStrenLevelUp. It is cached by whichever of
    /// SetStrengthenPanelDefault or SetStrengthenText runs first.
    /// </summary>
    UILabel labStrenCurrLevel;

    public GameObject goToTips;


    public Transform panlPos;
    public TitleShow _titleShow;

    /// <summary>
    /// Show the item's flvl_exp against the next level's flvl_exp. refurbishData resets them to 0/0
    /// with an empty bar.
    /// </summary>
    public UISlider progress;
    public UILabel progressNum;

    /// <summary>
    /// Owned counts of items 437 and 438, shown against 1. SetStrengthenPanelByBageItem adds a
    /// green or red prefix, and refurbishData writes the same text without a color.
    /// </summary>
    public UILabel CheckLeftLab;//左边强化ToggLab
    public UILabel CheckRightLab;//右边强化ToggLab


    /// <summary>
    /// CheckSelectFive and CheckSelectTen each call Set on their own toggle so it shows their flag.
    /// </summary>
    public UIToggle fiveToggle;
    public UIToggle tenToggle;

    /// <summary>
    /// SetStrengthenPanelDefault shows noEqpLab, and clicking a strengthen cell hides it.
    /// </summary>
    public UILabel noEqpLab;
    public UILabel MaxLab;

   [Header("读表")]
    [SerializeField]
  public  UILabel[] strengLab;



    /// <summary>
    /// Both arrays get the same title_N texts. The loop runs over leftTitleLab1's length and
    /// indexes leftTitleLab2 with the same index, so leftTitleLab2 needs at least as many entries.
    /// </summary>
    public UILabel[] leftTitleLab1;
    public UILabel[] leftTitleLab2;

    /// <summary>
    /// Confirmation dialog raised by OnClickStrengthen when no box is ticked and isNoTips is off.
    /// Its left button sends anyway, its right button opens the shop for item 437, and TipsClose
    /// only hides it.
    /// </summary>
    public GameObject CheckBoxTips;
    public UILabel tipsMsg;
    public UILabel leftBtnName;
    public UILabel rightBtnName;


    /// <summary>
    /// InitLabel writes to this array only when it has exactly five entries, and then only to the
    /// first three.
    /// </summary>
    public UILabel[] lab_labels;

    //x适配
    [Header("X适配")]
    public UIAnchor anchorFit;

    /// <summary>
    /// After either handler runs, at most one flag is true, because ticking one clears the other.
    /// Unticking leaves the other flag unchanged.
    /// </summary>
    private bool fiveCheck;//勾选5个
    private bool tenCheck;//勾选10个

    /// <summary>
    /// 0 when no box is ticked, otherwise 437 or 438 to match the ticked box. _sendMsg passes it to
    /// eqp_super_forge, which sets double_item only when it is above zero.
    /// </summary>
    int CheckNum;
    /// <summary>
    /// Name of the last page toggle turned on, or empty before the first switch. Notifications and
    /// the help button branch on it, and they ignore pages whose names do not match.
    /// </summary>
    string currentPage = string.Empty;

    /// <summary>
    /// Item ids of the materials in the current detail panel. Both pages share it; it is cleared on
    /// each redraw or reset and then refilled from the slots in use.
    /// </summary>
    List<int> needMaterials = new List<int>();


    bool firstOpen = true;

    Cross.Variant composeMaterialConf;

    /// <summary>
    /// NGUI color prefixes for the two check labels, reset to green on each draw and turned red
    /// when none of the matching item is owned.
    /// </summary>
    private string colorfiv="[00ff00]";
    private string colorten="[00ff00]"; 



    /// <summary>
    /// Receives one forLvl value from initForgEffPanel and from each arrow click.
    /// </summary>
    public  forgTempPanel forgTemps;

    public GameObject effGo;
    /// <summary>
    /// The arrow buttons move EffIndex through forLvl, clamped to 0 through forLvl.Length - 1,
    /// which is 0 to 2 for these three values.
    /// </summary>
    int[] forLvl=new int[]{17,21,26};
    int EffIndex;



    /// <summary>
    /// Flipped by ClickCheckBox. While it is true, OnClickStrengthen skips the confirmation dialog
    /// and sends straight away.
    /// </summary>
    bool isNoTips;


    /// <summary>
    /// Requests the bg1 texture through LuaHelper; _setBGTexeutre applies it when it arrives, and
    /// OnDisable unloads bg1.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        LuaHelper.LoadTexture("bg1", _setBGTexeutre);
    }

   
 

    /// <summary>
    /// The cell arrays are gathered before refurbishData and InitLabel write their labels. The
    /// anchor fit comes last.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        gbisBagItem1 = tfList1BagItems.GetComponentsInChildren<GuiBagItem>();
        gbisBagItem2 = tfList2BagItems.GetComponentsInChildren<GuiBagItem>();
        refurbishData();
            InitLabel();
            AdjustForIpx(anchorFit, null);
    }



    /// <summary>
    /// A null texture leaves the current background in place.
    /// </summary>
    void _setBGTexeutre(Texture2D txt)
    {
        if (txt != null)
        {
            bg.mainTexture = txt;
        }
    }



    public void TipsClose()
    {
        CheckBoxTips.SetActive(false);
    }

    /// <summary>
    /// Writes the localized static texts once, from Awake. The awaken material loop needs at least
    /// four children under goAwakenNeed, each with UILabels at children 1 and 2.
    /// </summary>
    void InitLabel()
    {

        leftBtnName.text = SystemManager.database.GetLanguagePark("superforge", "tipsdesbtn1name");
        rightBtnName.text = SystemManager.database.GetLanguagePark("superforge", "tipsdesbtn2name");

        tipsMsg.text = SystemManager.database.GetLanguagePark("superforge", "tipsdes");


        #region 觉醒装备
        noEqpLab.text = "[00CD00]" + SystemManager.database.GetLanguagePark("smithy", "cantforge2") + "[-]";
        AwakeChooseEqp.text = "[00CD00]" + SystemManager.database.GetLanguagePark("smithy", "cantforge2") + "[-]";
        AwakenMaxLab.text=SystemManager.database.GetLanguagePark("smithy", "cantforge1");

        MaxLab.text = SystemManager.database.GetLanguagePark("smithy", "cantforge1");

        // The first of these labels gets a fixed string rather than a database lookup.
        if (lab_labels.Length == 5)
        {
            lab_labels[0].text = "强化消耗：";
            lab_labels[1].text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab15");
            lab_labels[2].text = SystemManager.database.GetLanguagePark("tool_tip", "tool_tip_level");
        }

        goAwakeAttLab.text = SystemManager.database.GetLanguagePark("tips_attr_name", "normal_attr");
        tzAwakeAttLab.text = SystemManager.database.GetLanguagePark("tips_attr_name", "eqp_tizhen_attr");
        fhAwakeAttLab.text = SystemManager.database.GetLanguagePark("tips_attr_name", "fuhun_attr");

        costSoulLab.text = "[00CD00]" + SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab3") + "[-]";
        ownSoulLab.text = "[FE9B00]" + SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab4") + "[-]";

        // SetAwakenText writes these same get and buy texts again for the slots it uses.
        for (int i = 0; i < 4; i++)
        {
            Transform tf = goAwakenNeed.transform.GetChild(i).GetChild(0);
            string getString = SystemManager.database.GetLanguagePark("composepanel", "composeget");
            goAwakenNeed.transform.GetChild(i).GetChild(1).GetComponent<UILabel>().text = getString;

            string buyString = SystemManager.database.GetLanguagePark("composepanel", "composebuy");
            goAwakenNeed.transform.GetChild(i).GetChild(2).GetComponent<UILabel>().text = buyString;
        }
        #endregion



        for (int i = 0; i < strengLab.Length; i++)
        {
            strengLab[i].text = SystemManager.database.GetLanguagePark("superforge", ("ui_text" + (i + 1)));
        }

        for (int i = 0; i < leftTitleLab1.Length; i++)
        {
            leftTitleLab1[i].text = SystemManager.database.GetLanguagePark("superforge", ("title_" + (i + 1)));
            leftTitleLab2[i].text = SystemManager.database.GetLanguagePark("superforge", ("title_" + (i + 1)));
        }



    }









    #region 背包

    /// <summary>
    /// Editor context-menu action. It destroys both lists' children and builds 30 one-column cells
    /// for each, spaced 75 units apart.
    /// </summary>
    [ContextMenu("creatBag")]
    public void creatBag()
    {
        gbisBagItem1 = null;
        NGUITools.DestroyChildren(tfList1BagItems);
        if (gbisBagItem1 == null || gbisBagItem1.Length == 0)
        {
            gbisBagItem1 = CreateGuiBagItems(tfList1BagItems, 1, 75f, 30, 75f);
        }

        gbisBagItem2 = null;
        NGUITools.DestroyChildren(tfList2BagItems);
        if (gbisBagItem2 == null || gbisBagItem2.Length == 0)
        {
            gbisBagItem2 = CreateGuiBagItems(tfList2BagItems, 1, 75f, 30, 75f);
        }
    }

    /// <summary>
    /// Cells are laid out row-major, with the cell at row i and column j stored at i * column + j
    /// and placed at (width * j, -height * i). With one column and a height of 75, cell 3 sits at
    /// (0, -225). The array length is row * column.
    /// </summary>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width, int row, float height)
    {
        GuiBagItem[] gbis = new GuiBagItem[row * column];
        Vector3 pos = Vector3.zero;

        for (int i = 0; i < row; i++)
        {
            for (int j = 0; j < column; j++)
            {
                GameObject bagItem = GameObject.Instantiate(templateBg.gameObject);
                bagItem.transform.parent = tf;
                pos.x = width * j;
                pos.y = -height * i;
                bagItem.transform.localPosition = pos;
                bagItem.transform.localScale = Vector3.one;
                bagItem.transform.GetComponent<GuiBagItem>().Maincreat();
                bagItem.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
                gbis[i * column + j] = bagItem.transform.GetComponent<GuiBagItem>();

            }
        }

        return gbis;
    }

    /// <summary>
    /// ShowPad
    /// </summary>
    /// <param name="isShow"></param>
    public override void ShowPad(bool isShow, int id = 0)
    {
        // The base call gets only isShow. When showing, the bag panel's chain system and the
        // toggle visibility are set first. Then id 0 selects the strengthen toggle and id 1 the
        // awaken toggle; any other id leaves the toggles as they are.
        base.ShowPad(isShow);
        if (isShow)
        {
            GUIManager.BagPanel.SetChainSystem();

            CheckToggleShow();

            if (id == 0)
            {
                toggleBtnStrengthen.Set(true);
            }
            else if (id == 1)
            {
                toggleBtnAwaken.Set(true);
            }

        }

    }





    //勾选五次强化
    public void CheckSelectFive()
    {

        // Trace from both unticked: fiveCheck is false, so tenCheck is cleared, fiveCheck becomes
        // true and CheckNum becomes 437. A second click finds fiveCheck true, so it becomes false
        // and CheckNum stays at the 0 set here.
        CheckNum = 0;

        if (!fiveCheck)
        {
            tenCheck = false;
        }

        fiveCheck = !fiveCheck;

        if (fiveCheck)
        {
            CheckNum = 437;
        }
        fiveToggle.Set(fiveCheck);
    }

    //十次
    public void CheckSelectTen()
    {

        // Mirror of CheckSelectFive. Ticking clears fiveCheck and sets CheckNum to 438, and
        // unticking leaves CheckNum at 0.
        CheckNum = 0;

        if (!tenCheck)
        {
            fiveCheck = false;
        }

        tenCheck = !tenCheck;

        if (tenCheck)
        {
            CheckNum = 438;
        }
        tenToggle.Set(tenCheck);
    }



    /// <summary>
    /// Each toggle's visibility comes from the player's level and carrlvl, checked against the open
    /// level and carrlvl of its open-system page.
    /// </summary>
    void CheckToggleShow()
    {
        OpenSystemPageData osfdb = SystemManager.database.getOpenSystemPageDataById(13, 1);
        for (int i = 0; i < TogglesObj.Length; i++)
        {
            osfdb = SystemManager.database.getOpenSystemPageDataById(13, i + 1);
            TogglesObj[i].SetActive(UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level,
                osfdb.OpenLevel, PlayerManager.characterInfo.carrlvl, osfdb.OpenCarrlvl));
        }
        ToggleGrid.enabled = true;

    }



    /// <summary>
    /// Reacts only when a toggle in group 204 turns on. Turn-off events are ignored, so one click
    /// does not reset the panels twice. The chosen page is reset and refilled, and the first view
    /// is forced through OnClick1Show(true).
    /// </summary>
    public void SwitchToggle()
    {
        if (UIToggle.current.value && UIToggle.current.group == 204)
        {
            PanelStrengthen.SetActive(false);
            PanelAwaken.SetActive(false);

            currentPage = UIToggle.current.name;

            if (UIToggle.current.name == "BtnStrengthen") { PanelStrengthen.SetActive(true); InitPanelStrengthen(); OnClick1Show(true); title1.value = true; title1.Set(true); title2.Set(false); }
            else if (UIToggle.current.name == "BtnAwaken") { PanelAwaken.SetActive(true); InitPanelAwaken(); OnClick1Show(true); title1.value = true; title1.Set(true); title2.Set(false); }

            firstOpen = false;
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    /// <summary>
    /// Clears the selection mark on every cell in both lists, so a click leaves a single cell
    /// selected.
    /// </summary>
    void clerSelect()
    {
        for (int i = 0; i < gbisBagItem1.Length; i++)
        {
            gbisBagItem1[i].SetSelected(false);
        }

        for (int i = 0; i < gbisBagItem2.Length; i++)
        {
            gbisBagItem2[i].SetSelected(false);
        }
    }

    /// <summary>
    /// A click on a toggle in group 22 that is turning on switches views, and isShow forces the
    /// switch. UIToggle.current is read in both cases, so it must be set when this is called.
    /// </summary>
    public void OnClick1Show(bool isShow = false)
    {
        bool value = UIToggle.current.value && UIToggle.current.group == 22;
        if (value || isShow)
        {

            TweenGo1.gameObject.SetActive(true);
            TweenGo2.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Same test as OnClick1Show, but shows TweenGo2 and hides TweenGo1.
    /// </summary>
    public void OnClick2Show(bool isShow = false)
    {
        bool value = UIToggle.current.value && UIToggle.current.group == 22;
        if (value || isShow)
        {
            TweenGo2.gameObject.SetActive(true);
            TweenGo1.gameObject.SetActive(false);
        }
    }


    ///// <summary>
    ///// 关闭按钮不能取消页签状态不然会导致新手引导页签定位失效
    ///// </summary>
    public void OnClickClose()
    {
        // ShowPad(false) runs only the base hide, because every step in the show branch is
        // skipped.
        ShowPad(false);
    }

    /// <summary>
    /// 单击说明按钮
    /// </summary>
    public void OnClickBtnRemark()
    {
        // The help text is chosen by currentPage. On any page other than the two known ones, an
        // empty remark is passed to ShowHelpTip.
        string title = string.Empty;
        string remark = string.Empty;
        if (currentPage == "BtnStrengthen") { title = "强化"; remark = SystemManager.database.GetLanguagePark("smithytips", "tips_7"); }
        else if (currentPage == "BtnAwaken") { title = "觉醒"; remark = SystemManager.database.GetLanguagePark("smithytips", "tips_8"); }

        UIToolTipManager.Instance.ShowHelpTip(remark);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 点击直接进入觉醒按钮
    /// </summary>
    public void OnClickChainAwaken()
    {
        // The four chain buttons forward to the bag panel's BagLinkTips.
        GUIManager.BagPanel.BagLinkTips.OnClickChainAwaken();
    }


    /// <summary>
    /// 点击直接进入强化按钮
    /// </summary>
    public void OnClickChainStrengthen()
    {
        GUIManager.BagPanel.BagLinkTips.OnClickChainStrengthen();
    }



    /// <summary>
    /// 点击直接进入镶嵌按钮
    /// </summary>
    public void OnClickChainInlay()
    {
        GUIManager.BagPanel.BagLinkTips.OnClickChainInlay();
    }


    /// <summary>
    /// 点击直接进入附魂按钮
    /// </summary>
    public void OnClickChainSoul()
    {
        GUIManager.BagPanel.BagLinkTips.OnClickChainSoul();
    }

    #endregion

    #region 强化

    /// <summary>
    /// Hides every cell in both lists. The fill methods activate only the cells they fill, so cells
    /// left over from the previous page or bag state stay hidden.
    /// </summary>
    void InitBagItem()
    {
        for (int i = 0; i < gbisBagItem1.Length; i++)
        {
            gbisBagItem1[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < gbisBagItem2.Length; i++)
        {
            gbisBagItem2[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// InitPanelStrengthen
    /// </summary>
    void InitPanelStrengthen()
    {
        // The detail panel is reset before the lists are cleared and refilled, so nothing selected
        // earlier stays on show.
        SetStrengthenPanelDefault();
        labList1Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge6");
        labList2Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge8");
        InitBagItem();
        PutStrengthenEquipmentInBag();
    }

    /// <summary>
    /// Empty cells are ignored. Otherwise the placeholder is hidden, the selection moves to this
    /// cell and the detail panel is drawn from its item.
    /// </summary>
    public void OnClickStrengthenBagItems1(GuiBagItem gbi)
    {
        if (gbi.bagItem == null)
        {
            return;
        }

        noEqpLab.gameObject.SetActive(false);

        clerSelect();
        gbi.SetSelected(true);
        SetStrengthenPanelByBageItem(gbi.bagItem);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// Acts only when currentPage equals BtnEquipmentAttSoul.
    /// </summary>
    public void OnClickStrengthenBagItems2(GuiBagItem gbi)
    {
        if (currentPage == "BtnEquipmentAttSoul")
        {
            PlayerManager.bagPacks.sister_helper_notice(gbi.bagItem.info, false);
        }
    }

    /// <summary>
    /// With no item chosen, a tip is shown. With neither box ticked and isNoTips off, the
    /// confirmation dialog opens instead of sending; in every other case _sendMsg runs its own
    /// checks.
    /// </summary>
    public void OnClickStrengthen()
    {
        if (strengItem.bagItem == null)
        {//提示此时没有装备可强化
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge9"), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
        }
        else
        {

            if (fiveCheck == false && tenCheck == false && isNoTips == false)
            {
                CheckBoxTips.SetActive(true);
            }
            else
            {
                _sendMsg();
            }
        }
    }

    /// <summary>
    /// Checks run in order: forge level 26 shows forge10, a missing eqp_forge_grp ends silently,
    /// too little gold shows forge11, and the first short material is named before forge12. Only
    /// when all pass is the request sent with CheckNum and the effect and sound played.
    /// </summary>
    void _sendMsg()
    {
        uint tempLevel = strengItem.bagItem.info.flvl;
        if (tempLevel == 26)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge10"), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
            return;
        }

        if (!strengItem.bagItem.ContainsBaseItemTempValue("eqp_forge_grp"))
            return;
        cfg_item_eqp_forge_grp grpConf = CfgDatabase.svrItemConfig.GetForgeLvlByGrp(strengItem.bagItem.GetBaseItemTempValueInt("eqp_forge_grp"));
        cfg_item_forge_lvl_dict confDict = grpConf.forge_lvl;
        // A level equal to the table's level count is stepped back one, so the tempLevel + 1
        // lookup stays at the Count key. For example, with Count 20 and flvl 20 the cost is read
        // from entry 20.
        if (tempLevel == confDict.Count)
        {
            tempLevel -= 1;
        }
        int needMoney = confDict[(int)tempLevel + 1].gold;
        if (needMoney > PlayerManager.characterInfo.gold)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge11"), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
            return;
        }
        List<cfg_item_frgitm> goodsList = confDict[(int)tempLevel + 1].frgitm;
        for (int i = 0; i < goodsList.Count; i++)
        {
            // Each material needs cost_cnt at or below the owned count, and the first one short
            // stops the send.
            if (goodsList[i].cost_cnt > PlayerManager.bagPacks.GetItemCount(goodsList[i].itm))
            {
                string materialName = SystemManager.database.GetLanguagePark("itemname", goodsList[i].itm.ToString());
                UIToolTipManager.Instance.ShowPopTipMessage(materialName + SystemManager.database.GetLanguagePark("newpanel", "forge12"), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
                return;
            }
        }


        eqp_super_forge(strengItem.bagItem.info.id,CheckNum);
        ForgeEffect.gameObject.SetActive(true);
        ForgeEffect.ResetToBeginning();
        ForgeEffect.Play();
        CancelInvoke("SetForgeEffectFalse");
        Invoke("SetForgeEffectFalse", 1f);

        GameManager.audioManager.PlayAndCacheSoundWithName("jm_dzqh_1");
    }

    /// <summary>
    /// Builds a shop request for tpid. Market type is 7 when IsMultiType returns 16 and 1
    /// otherwise; no NPC and a gift_cid of -1 are set.
    /// </summary>
    public void OnClickBuy(int tpid)
    {
        TempShop shop = new TempShop();
        shop.buyType = "shop";
        shop.tpid = (uint)tpid;
        shop.npcid = 0;
        if (CfgDatabase.svrMarketConfig.IsMultiType(tpid) == 16)
        {
            shop.mktp = 7;
        }
        else
        {
            shop.mktp = 1;
        }
        shop.gift_cid = -1;
        UIToolTipManager.Instance.ShowShopSecondPad(true, shop);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    void SetForgeEffectFalse()
    {
        ForgeEffect.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the item tooltip for template 437, built by Decode_show_item with no real instance
    /// behind it.
    /// </summary>
    public void ClickfiveLab()
    {
        BagItem bi = Decode_show_item(437);
        UIToolTipManager.Instance.ShowPad(true, bi, false);

    }

    /// <summary>
    /// Same as ClickfiveLab for template 438.
    /// </summary>
    public void ClickTenLab()
    {
        BagItem bi = Decode_show_item(438);
        UIToolTipManager.Instance.ShowPad(true, bi, false);
    }



    /// <summary>
    /// Builds a display-only BagItem from a template id alone. Templates whose config tp is 3
    /// become equipment items, and all others generic items; only tpid is set on the ItemInfo.
    /// </summary>
    public BagItem Decode_show_item(uint tpid)
    {

        ItemInfo itmInfo = new ItemInfo();
        itmInfo.tpid = tpid;

        cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(itmInfo.tpid);
        BagItem bi;

        if (conf.GetInt("tp") == 3)
        {
            bi = BagItem.Create(BagItemType.Equement);
        }
        else
        {
            bi = BagItem.Create(BagItemType.Generic);
        }
        bi.Init(itmInfo);
        return bi;
    }


    /// <summary>
    /// Shows the item and its quality-colored name, sizes the name background to the label width,
    /// refreshes the two check labels from current counts, then draws levels and costs with the
    /// item's flvl.
    /// </summary>
    public void SetStrengthenPanelByBageItem(BagItem bi)
    {

        strengItem.SetValue(bi);
        strengItem.posType = PositionType.None;
        strengName.text = UIUtility.GetItemColorbyQual((int)bi.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString());
        strengNameBg.width = strengName.width;

        int materialCount_left = PlayerManager.bagPacks.GetItemCount(437);
        int materialCount_right = PlayerManager.bagPacks.GetItemCount(438);

        colorfiv = "[00ff00]";
        colorten = "[00ff00]"; 
         // A count of zero or less turns the matching label red. For example, owning 0 of item 438
         // gives a red right label that reads 0/1.
         if (materialCount_left <= 0) { colorfiv = "[ff0000]"; }
         if (materialCount_right <= 0) { colorten = "[ff0000]"; }

     

        CheckLeftLab.text = colorfiv + SystemManager.database.GetLanguagePark("superforge", "checkboxleft") + materialCount_left + "/" + 1 + "[-]";
        CheckRightLab.text = colorten + SystemManager.database.GetLanguagePark("superforge", "checkboxright") + materialCount_right + "/"+1+"[-]";



        SetStrengthenText(bi.info.tpid, bi.info.flvl, bi);
    }

    /// <summary>
    /// A tpid of 0 resets the panel. Otherwise the sections are shown, and the method returns
    /// silently if the item has no eqp_forge_grp. The next-level config entry drives the progress
    /// bar, attribute rows, stars, materials and gold.
    /// </summary>
    public void SetStrengthenText(uint tpid, uint tempLevel, BagItem bi)
    {
        if (tpid == 0)
        {
            SetStrengthenPanelDefault();
            return;
        }

        goStrenLevelUp.SetActive(true);
        goStrenStars.SetActive(true);
        goStrenAttChange.SetActive(true);
        goStrenNeed.SetActive(true);

        if (!bi.ContainsBaseItemTempValue("eqp_forge_grp"))
            return;
        cfg_item_eqp_forge_grp grpConf = CfgDatabase.svrItemConfig.GetForgeLvlByGrp(bi.GetBaseItemTempValueInt("eqp_forge_grp"));
        cfg_item_forge_lvl_dict confDict = grpConf.forge_lvl;
        bool isHigh = false;
        // isHigh marks a level at or above the table's Count. Exactly Count is stepped back one:
        // with Count 20 and flvl 20, the label shows 20 and lookups use entry 20. With flvl 15,
        // the label shows 15 and lookups use entry 16.
        if (tempLevel >= confDict.Count) isHigh = true;

        if (tempLevel == confDict.Count)
        {
            tempLevel -= 1;
        }

        int needMoney = confDict[(int)tempLevel + 1].gold;
        int needSacle = confDict[(int)tempLevel + 1].flvl_exp;
        // Zero or negative exp shows as 0. The bar is exp / needSacle as a float, so 30 of 120
        // fills a quarter.
        progressNum.text = (bi.info.flvl_exp <= 0 ? "0" : bi.info.flvl_exp.ToString()) + "/" + needSacle;
        progress.value = (bi.info.flvl_exp <= 0 ? 0 : bi.info.flvl_exp) / ((float)needSacle);

        List<cfg_item_frgitm> goodsList = confDict[(int)tempLevel + 1].frgitm;
        List<int> currValue = new List<int>();
        List<int> nextValue = new List<int>();
        List<string> tpstrList = new List<string>();

        // Only the first forge_sp_att entry is used. Each of its attribute names gets a current
        // value and a next value from GetSpForgeAttLvlAdd at tempLevel and tempLevel + 1.
        if (bi.ContainsBaseItemTempValue("forge_sp_att"))
        {
            cfg_item_forge_sp_att spAtt =
                ((List<cfg_item_forge_sp_att>)(bi.GetBaseItemTempValueObj("forge_sp_att")))[0];
            for (int i = 0; i < spAtt.datas.Count; i++)
            {
                string k = spAtt.datas[i].tpStr;
                tpstrList.Add(k);
                currValue.Add(UIUtility.GetSpForgeAttLvlAdd(k, (int)tempLevel));
                nextValue.Add(UIUtility.GetSpForgeAttLvlAdd(k, (int)tempLevel + 1));
            }
        }

        if (labStrenCurrLevel == null)
        {
            labStrenCurrLevel = goStrenLevelUp.transform.GetChild(0).GetComponent<UILabel>();
        }

        if (isHigh)
        {
            ismax.SetActive(true);
            notmax.SetActive(false);

            labStrenCurrLevel.text = (tempLevel + 1).ToString();
        }
        else
        {
            notmax.SetActive(true);
            ismax.SetActive(false);
            labStrenCurrLevel.text = tempLevel.ToString();
        }


        // Below the cap, flvl minus 13 stars are lit, so flvl 16 lights 3 of the 13. At the cap,
        // tempLevel + 1 stars are lit, which covers all 13 whenever Count is at least 13.
        // goStrenStars needs 13 children.
        int starLevel = 0;
        if (isHigh)
        {
            starLevel = (int)tempLevel + 1;
        }
        else
        {
            starLevel = (int)tempLevel - 13;
        }
        for (int i = 0; i < 13; i++)
        {
            if (i < starLevel)
            {
                UISprite us = goStrenStars.transform.GetChild(i).GetComponent<UISprite>();
                // The effect plays only when a star changes from empty to lit. Because it is
                // reparented each time, it ends up on the last star that lit in this pass.
                if (us.spriteName != "星星1")
                {
                    //星星特效
                    StarEffect.gameObject.SetActive(true);
                    StarEffect.transform.parent = us.cachedTransform;
                    StarEffect.transform.localPosition = Vector3.zero;
                    StarEffect.ResetToBeginning();
                    StarEffect.Play();
                    CancelInvoke("SetStarEffectFalse");
                    Invoke("SetStarEffectFalse", 1f);
                }
                us.spriteName = "星星1";

            }
            else
            {
                goStrenStars.transform.GetChild(i).GetComponent<UISprite>().spriteName = "星星1空";
            }
        }

        // Up to two attribute rows are shown. Stored values are multiplied by 0.1 for display, so
        // 25 shows as 2.5. Rows beyond the item's attribute count are blanked.
        if (labStrenCurrAtt == null || labStrenNextAtt == null)
        {
            labStrenCurrAtt = new List<UILabel>();
            labStrenNextAtt = new List<UILabel>();
            labStrenCurrAtt.Add(goStrenAttChange.transform.GetChild(0).GetComponent<UILabel>());
            labStrenNextAtt.Add(goStrenAttChange.transform.GetChild(1).GetComponent<UILabel>());
            labStrenCurrAtt.Add(goStrenAttChange.transform.GetChild(2).GetComponent<UILabel>());
            labStrenNextAtt.Add(goStrenAttChange.transform.GetChild(3).GetComponent<UILabel>());
        }
        for (int i = 0; i < 2; i++)
        {
            if (currValue.Count > i)
            {
                if (!isHigh)
                {
                    labStrenCurrAtt[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name",
                        tpstrList[i]), ": [7afa69]" + ((currValue[i]) * 0.1f));
                    labStrenNextAtt[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name",
                        tpstrList[i]), ": [7afa69]" + ((nextValue[i]) * 0.1f));
                }
                else
                {
                    labStrenCurrAtt[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name",
                        tpstrList[i]), ": [7afa69]" + ((currValue[i]) * 0.1f));
                    labStrenNextAtt[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name",
                        tpstrList[i]), ": [7afa69]" + ((nextValue[i]) * 0.1f));
                }
            }
            else
            {
                labStrenCurrAtt[i].text = string.Empty;
                labStrenNextAtt[i].text = string.Empty;
            }
        }

        // The first goodsList.Count of the four slots show a required material with owned/needed
        // counts and add its id to needMaterials. Later slots have their children 0 to 3 hidden.
        needMaterials.Clear();
        for (int i = 0; i < 4; i++)
        {
            if (i < goodsList.Count)
            {
                Transform tf = goStrenNeed.transform.GetChild(i);
                tf.gameObject.SetActive(true);
                tf.GetComponent<GuiBagItem>().SetValue(goodsList[i].itm, BagItemType.NONE_BAG_TYPE);
                int count = PlayerManager.bagPacks.GetItemCount(goodsList[i].itm);
                tf.GetComponent<GuiBagItem>().SetItemNum(count, goodsList[i].cost_cnt);
                needMaterials.Add(goodsList[i].itm);
            }
            else
            {
                goStrenNeed.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
                goStrenNeed.transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
                goStrenNeed.transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
                goStrenNeed.transform.GetChild(i).GetChild(3).gameObject.SetActive(false);
            }
        }

        if (needMoney > PlayerManager.characterInfo.gold)
        {
            labStrenCoinNum.text = "[f90808]" + needMoney;
        }
        else
        {
            labStrenCoinNum.text = needMoney.ToString();
        }
    }

    /// <summary>
    /// Writes the check labels without color codes and resets the progress to 0/0. Awake calls it,
    /// and so does SetStrengthenPanelDefault.
    /// </summary>
    void refurbishData()
    {

        int materialCount_left = PlayerManager.bagPacks.GetItemCount(437);
        int materialCount_right = PlayerManager.bagPacks.GetItemCount(438);


        CheckLeftLab.text = SystemManager.database.GetLanguagePark("superforge", "checkboxleft") + materialCount_left + "/" + 1;
        CheckRightLab.text = SystemManager.database.GetLanguagePark("superforge", "checkboxright") + materialCount_right + "/" + 1;

        progressNum.text = 0 +"/"+ 0;
        progress.value = 0;
       
    }


    void SetStarEffectFalse()
    {
        StarEffect.gameObject.SetActive(false);
    }

    /// <summary>
    /// PutStrengthenEquipmentInBag
    /// </summary>
	public void PutStrengthenEquipmentInBag()
    {
        // Fills the two lists. An item is skipped when its pos is above 15, when it is the
        // SpiritStatue slot, or when its flvl is below 13. It also needs a pos in the
        // chuanqiqianghua config list or a carrlvl of 8 or more. Each list stops at 30, so each
        // array needs that many cells.
        int count = 0;
        List<int> arr = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("chuanqiqianghua");
        foreach (EquipmentItem item in PlayerManager.bagPacks.EquipmentPackIndexs.Values)
        {
            if (item == null)
                continue;

            if (item.GetBaseItemTempValueInt("pos") > 15)
                continue;

            if (item.GetBaseItemTempValueInt("pos") == (int)SetItemType.SpiritStatue)//雕像不能强化，隐藏掉
                continue;

            if (!arr.Contains(item.GetBaseItemTempValueInt("pos")) && item.GetBaseItemCarrlvl() < 8) //只能传奇阶射击法师法杖
                continue;

            if (item.info.flvl < 13)//不是背包最高强化装备不显示
                continue;

            gbisBagItem1[count].gameObject.SetActive(true);
            gbisBagItem1[count].SetValue(item);
            gbisBagItem1[count].ActionOnClick = OnClickStrengthenBagItems1;
            gbisBagItem1[count].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[count].bagItem.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[count].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem1[count].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem1[count].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[count].bagItem.info) + "";
            count++;
            if (count >= 30)
                break;
        }
        count = 0;
        // The bag pass also requires type 1 and restarts the count at 0. Cells in both lists use
        // OnClickStrengthenBagItems1.
        foreach (BagItem item in PlayerManager.bagPacks.BagItemPackIndexs.Values)
        {
            if (item == null)
                continue;
            if (item.GetBaseItemTempValueInt("type") != 1)//只显示装备,排除副装
                continue;

            if (item.GetBaseItemTempValueInt("pos") > 15)
                continue;

            if (item.GetBaseItemTempValueInt("pos") == (int)SetItemType.SpiritStatue)//雕像不能强化，隐藏掉
                continue;
            if (!arr.Contains(item.GetBaseItemTempValueInt("pos")) && item.GetBaseItemCarrlvl() < 8) //只能传奇阶射击法师法杖
                continue;

            if (item.info.flvl < 13)//不是背包最高强化装备不显示
                continue;

            gbisBagItem2[count].gameObject.SetActive(true);
            gbisBagItem2[count].SetValue(item);
            gbisBagItem2[count].ActionOnClick = OnClickStrengthenBagItems1;
            gbisBagItem2[count].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem2[count].bagItem.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem2[count].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem2[count].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem2[count].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem2[count].bagItem.info) + "";
            count++;
            if (count >= 30)
                break;
        }
    }

    /// <summary>
    /// Empties the strengthen detail: the placeholder is shown, notmax is on, the level is 0, all
    /// 13 stars are empty, the attribute and material sections are hidden and the gold is 0.
    /// </summary>
    void SetStrengthenPanelDefault()
    {
        noEqpLab.gameObject.SetActive(true);

        ismax.SetActive(false);
        notmax.SetActive(true);
        strengItem.SetValue(null);
        strengName.text = string.Empty;
        strengNameBg.width = 70;


        if (labStrenCurrLevel == null)
        {
            labStrenCurrLevel = goStrenLevelUp.transform.GetChild(0).GetComponent<UILabel>();
        }
        labStrenCurrLevel.text = "0";



        for (int i = 0; i < 13; i++)
        {
            goStrenStars.transform.GetChild(i).GetComponent<UISprite>().spriteName = "星星1空";
        }

        goStrenAttChange.SetActive(false);
        goStrenNeed.SetActive(false);
        refurbishData();//切换装备收取后，左右选择材料可选数量刷新

        labStrenCoinNum.text = "0";
        needMaterials.Clear();
    }


    /// <summary>
    /// Clears cachePb and callback and sets needCallBack before showing where the clicked slot's
    /// item can be obtained.
    /// </summary>
    public void OnClickStrengPlusToM(GameObject obj)
    {
        cachePb = null;
        callback = null;
        needCallBack = true;
        UIToolTipManager.Instance.ShowItemOrigian(true, obj.GetComponent<GuiBagItem>().bagItem);
    }

    /// <summary>
    /// Same shop request as OnClickBuy, built from the clicked cell's item template.
    /// </summary>
    public void OnClickBuyb(GuiBagItem gbi)
    {

        TempShop shop = new TempShop();
        shop.buyType = "shop";
        shop.tpid = gbi.bagItem.info.tpid;
        shop.npcid = 0;
        if (CfgDatabase.svrMarketConfig.IsMultiType((int)gbi.bagItem.info.tpid) == 16)
        {
            shop.mktp = 7;
        }
        else
        {
            shop.mktp = 1;
        }
        shop.gift_cid = -1;
        UIToolTipManager.Instance.ShowShopSecondPad(true, shop);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// Acts only for templates in the compose material table. It stores fav, which reopens this pad
    /// on the strengthen page, as the callback and follows the entry's fastget link.
    /// </summary>
    public void OnClickFastGet(GuiBagItem gbi)
    {
        cfg_client_general_composeMaterial_itm_dict ccm = CfgDatabase.clientGeneralConfig.GetComposeMaterialConf();
        if (ccm.ContainsKey((int)gbi.bagItem.info.tpid))
        {
            needCallBack = true;
            cachePb = null;
            callback = null;
            callback = fav;
            UrlTrigger.Linkfun((ccm[(int)gbi.bagItem.info.tpid].fastget));
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    /// <summary>
    /// Acts only when the template's compose entry has a non-empty fun. The value showOri opens the
    /// item-origin tooltip; any other value is followed as a link. faw is stored as the callback.
    /// </summary>
    public void OnClickFun(GuiBagItem gbi)
    {
        cfg_client_general_composeMaterial_itm_dict ccm = CfgDatabase.clientGeneralConfig.GetComposeMaterialConf();
        if (ccm.ContainsKey((int)gbi.bagItem.info.tpid) && !string.IsNullOrEmpty(ccm[(int)gbi.bagItem.info.tpid].fun))
        {
            string funstr = ccm[(int)gbi.bagItem.info.tpid].fun;
            needCallBack = true;
            cachePb = null;
            callback = faw;
            if (funstr == "showOri")
            {
                UIToolTipManager.Instance.ShowItemOrigian(true, gbi.bagItem);
            }
            else
            {
                UrlTrigger.Linkfun(funstr);
            }

            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }


    #endregion

    #region 觉醒



    /// <summary>
    /// Resets the awaken detail, hides the material slots, relabels the lists and refills them with
    /// awaken candidates.
    /// </summary>
    void InitPanelAwaken()
    {
        SetAwakenPanelDefault();
        goAwakenNeed.gameObject.SetActive(false);
        labList1Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge6");
        labList2Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge8");
        InitBagItem();
        PutAwakenEquipmentInBag();
    }

    /// <summary>
    /// Unlike the strengthen default, both max-state objects are hidden here. Level 0 is shown and
    /// the attribute and material sections are hidden.
    /// </summary>
    void SetAwakenPanelDefault()
    {
        Awakenismax.SetActive(false);
        Awakennotmax.SetActive(false);
        awakenItem.SetValue(null);
        awakenName.text = string.Empty;
        awakenNameBg.width = 70;

        AwakeChooseEqp.gameObject.SetActive(true);



        if (labAwakenCurrLevel == null)
        {
            labAwakenCurrLevel = goAwakenLevelUp.transform.GetChild(0).GetComponent<UILabel>();
        }
        labAwakenCurrLevel.text = "0";

        goAwakenAttChange.SetActive(false);
        goAwakenNeed.SetActive(false);
        needMaterials.Clear();
    }

    /// <summary>
    /// PutAwakenEquipmentInBag
    /// </summary>
	public void PutAwakenEquipmentInBag()
    {
        // Both passes keep items of base level 100 or more with fh at 12 or above. No type or pos
        // filter applies. Each list stops at 30, and the cells use OnClickAwakenBagItems1.
        int count = 0;
        foreach (EquipmentItem item in PlayerManager.bagPacks.EquipmentPackIndexs.Values)
        {
            if (item == null)
                continue;
            if (item.GetBaseItemLevel() < 100)//100级以下的不能觉醒
                continue;
            if (item.info.fh < 12)//不是背包最高附魂装备不显示
                continue;

            gbisBagItem1[count].gameObject.SetActive(true);
            gbisBagItem1[count].SetValue(item);
            gbisBagItem1[count].ActionOnClick = OnClickAwakenBagItems1;
            gbisBagItem1[count].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[count].bagItem.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[count].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem1[count].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem1[count].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[count].bagItem.info) + "";
            count++;
            if (count >= 30)
                break;
        }
        count = 0;
        foreach (BagItem item in PlayerManager.bagPacks.BagItemPackIndexs.Values)
        {
            if (item == null)
                continue;

            if (item.GetBaseItemLevel() < 100)//100级以下的不能觉醒
                continue;

            if (item.info.fh < 12)//不是背包最高附魂装备不显示
                continue;

            gbisBagItem2[count].gameObject.SetActive(true);
            gbisBagItem2[count].SetValue(item);
            gbisBagItem2[count].ActionOnClick = OnClickAwakenBagItems1;
            gbisBagItem2[count].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem2[count].bagItem.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem2[count].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem2[count].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem2[count].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem2[count].bagItem.info) + "";
            count++;
            if (count >= 30)
                break;
        }
    }

    /// <summary>
    /// Empty cells are ignored. Otherwise the selection moves to this cell and the awaken detail is
    /// drawn.
    /// </summary>
    public void OnClickAwakenBagItems1(GuiBagItem gbi)
    {
        if (gbi.bagItem == null)
        {
            return;
        }
        clerSelect();
        gbi.SetSelected(true);
        SetAwakenPanelByBageItem(gbi.bagItem);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }



    /// <summary>
    /// Reveals the material slots, hides the placeholder, shows the item and its colored name, and
    /// draws the stats for the item's aw level.
    /// </summary>
    public void SetAwakenPanelByBageItem(BagItem bi)
    {
        goAwakenNeed.gameObject.SetActive(true);
        AwakeChooseEqp.gameObject.SetActive(false);

        awakenItem.SetValue(bi);
        awakenItem.posType = PositionType.None;
        awakenName.text = UIUtility.GetItemColorbyQual((int)bi.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString());
        awakenNameBg.width = awakenName.width;

        SetAwakenText(bi.info.tpid, bi.info.aw, bi);

    }

    /// <summary>
    /// A tpid of 0 resets the panel, and a missing awaken_id ends silently after the sections are
    /// shown. The level config gives three attribute groups, current against next, plus material
    /// and soul-point costs.
    /// </summary>
    public void SetAwakenText(uint tpid, int tempLevel, BagItem bi)
    {
        if (tpid == 0)
        {
            SetAwakenPanelDefault();
            return;
        }

        goAwakenLevelUp.SetActive(true);
        goAwakenAttChange.SetActive(true);
        goAwakenNeed.SetActive(true);

        if (!bi.ContainsBaseItemTempValue("awaken_id"))
            return;
        int awakenGrpId = bi.GetBaseItemTempValueInt("awaken_id");
        cfg_item_awaken grpConf = CfgDatabase.svrItemConfig.GetAwakenLvlByGrp(awakenGrpId);
        cfg_item_lvl_dict confDict = grpConf.lvl;
        bool isMax = false;
        // Negative aw counts as 0. With Count 12 and aw 12, isMax is set, tempLevel becomes 11,
        // the label shows 12, and lookups use entry 12 for next and entry 11 for previous.
        if (tempLevel < 0) tempLevel = 0;
        if (tempLevel >= confDict.Count) isMax = true;

        if (tempLevel == confDict.Count)
        {
            tempLevel -= 1;
        }

        if (labAwakenCurrLevel == null)
        {
            labAwakenCurrLevel = goAwakenLevelUp.transform.GetChild(0).GetComponent<UILabel>();
        }

        if (isMax)
        {
            Awakenismax.SetActive(true);
            Awakennotmax.SetActive(false);
            labAwakenCurrLevel.text = (tempLevel + 1).ToString();
        }
        else
        {
            Awakennotmax.SetActive(true);
            Awakenismax.SetActive(false);
            labAwakenCurrLevel.text = tempLevel.ToString();
        }

        // Costs come from the first cost entry of the next level.
        List<cfg_item_itm> goodsList = confDict[tempLevel + 1].cost[0].itm;

        cfg_item_nor_att_mul ulastlvlspatt = null;
        cfg_item_fh_att_mul lastlvlspattFh = null;
        List<cfg_item_add_att_mul_att> lastAddAtt = null;
        // At level 0 there is no previous entry, so the previous multipliers stay null and every
        // current value below is 0.
        if (tempLevel > 0)
        {
            ulastlvlspatt = confDict[tempLevel].nor_att_mul[0];
            lastlvlspattFh = confDict[tempLevel].fh_att_mul[0];
            lastAddAtt = confDict[tempLevel].add_att_mul[0].att;
        }
        cfg_item_nor_att_mul nextlvlspatt = confDict[tempLevel + 1].nor_att_mul[0];
        cfg_item_fh_att_mul nextlvlspattFh = confDict[tempLevel + 1].fh_att_mul[0];
        List<cfg_item_add_att_mul_att> nextAddAtt = confDict[tempLevel + 1].add_att_mul[0].att;
        int needFuHunPoint = confDict[tempLevel + 1].cost[0].fhpt;
        List<int> currValue = new List<int>();
        List<int> nextValue = new List<int>();
        List<string> tpstrList = new List<string>();

        if (bi.ContainsBaseItemTempValue("normal_att"))
        {
            cfg_item_normal_att spAtt =
                ((List<cfg_item_normal_att>)(bi.GetBaseItemTempValueObj("normal_att")))[0];
            for (int i = 0; i < spAtt.datas.Count; i++)
            {
                string k = spAtt.datas[i].tpStr;
                tpstrList.Add(k);
                if (ulastlvlspatt == null)
                {
                    currValue.Add(0);
                }
                else
                {
                    // A value is the base attribute × 0.001 × the level's per, truncated. A base
                    // of 500 with per 1200 gives 600.
                    currValue.Add((int)(spAtt[k] * 0.001f * ulastlvlspatt.per));
                }

                nextValue.Add((int)(spAtt[k] * 0.001f * nextlvlspatt.per));
            }
        }


        if (labAwakenCurrAtt == null)
        {
            labAwakenCurrAtt = new List<UILabel>();
            labAwakenNextAtt = new List<UILabel>();
            labAwakenCurrAtt.Add(goAwakenAttChange.transform.GetChild(0).GetComponent<UILabel>());
            labAwakenNextAtt.Add(goAwakenAttChange.transform.GetChild(1).GetComponent<UILabel>());
            labAwakenCurrAtt.Add(goAwakenAttChange.transform.GetChild(2).GetComponent<UILabel>());
            labAwakenNextAtt.Add(goAwakenAttChange.transform.GetChild(3).GetComponent<UILabel>());
        }
        // Up to two base-attribute rows, shown as current value then an arrow and the next value.
        // Missing rows are blanked.
        for (int i = 0; i < 2; i++)
        {
            if (currValue.Count > i)
            {
                labAwakenCurrAtt[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name",
                    tpstrList[i]), "[7afa69]" + currValue[i]);
                labAwakenNextAtt[i].text = "  [7afa69] →" + nextValue[i];
            }
            else
            {
                labAwakenCurrAtt[i].text = string.Empty;
                labAwakenNextAtt[i].text = string.Empty;
            }
        }

        List<float> tzCurrAtt = new List<float>();
        List<float> tzNextAtt = new List<float>();

        List<string> tiZhiStr = new List<string>();

        // The tz row appears only for a positive add_att_grp. Each value is add × 0.001 × tiZhiLvl
        // × per, where add is first rescaled by ChangeThousandToHundred for attributes that
        // IsThousand flags. Add 40 at level 10 with per 1500 gives 600.00.
        if (bi.ContainsBaseItemTempValue("add_att_grp") && bi.GetBaseItemTempValueInt("add_att_grp") > 0)
        {
            tzgoAwakenAttChange.SetActive(true);

            List<cfg_item_add_att> tiZhiAtt =
                CfgDatabase.svrItemConfig.get_add_attArray(bi.baseItemTemp);

            int tiZhiLvl = CfgDatabase.svrItemConfig.get_add_att_minlvl(bi.baseItemTemp);

            for (int i = 0; i < tiZhiAtt.Count; i++)
            {

                string k = tiZhiAtt[i].att[0].name;
                tiZhiStr.Add(k);
                if (lastAddAtt == null)
                {
                    tzCurrAtt.Add(0);
                }
                else
                {
                    // Add values are matched to level multipliers by attribute name, and a value
                    // is added only where a name matches.
                    for (int j = 0; j < lastAddAtt.Count; j++)
                    {
                        if (lastAddAtt[j].name == k)
                        {
                            int _addValue = tiZhiAtt[i].att[0].add;
                            if (CfgDatabase.clientGeneralConfig.IsThousand(k))
                                _addValue = (int)CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(k, tiZhiAtt[i].att[0].add);
                            tzCurrAtt.Add(_addValue * 0.001f * tiZhiLvl * lastAddAtt[j].per);
                        }
                    }
                }
                for (int j = 0; j < nextAddAtt.Count; j++)
                {
                    if (nextAddAtt[j].name == k)
                    {
                        int _addValue = tiZhiAtt[i].att[0].add;
                        if (CfgDatabase.clientGeneralConfig.IsThousand(k))
                            _addValue = (int)CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(k,tiZhiAtt[i].att[0].add);
                        tzNextAtt.Add(_addValue * 0.001f * tiZhiLvl * nextAddAtt[j].per);
                    }
                }
            }

            if (tzlabAwakenCurrAtt == null || tzlabAwakenNextAtt == null)
            {
                tzlabAwakenCurrAtt = new List<UILabel>();
                tzlabAwakenNextAtt = new List<UILabel>();
                tzlabAwakenCurrAtt.Add(tzgoAwakenAttChange.transform.GetChild(0).GetComponent<UILabel>());
                tzlabAwakenNextAtt.Add(tzgoAwakenAttChange.transform.GetChild(1).GetComponent<UILabel>());
                tzlabAwakenCurrAtt.Add(tzgoAwakenAttChange.transform.GetChild(2).GetComponent<UILabel>());
                tzlabAwakenNextAtt.Add(tzgoAwakenAttChange.transform.GetChild(3).GetComponent<UILabel>());
            }
            // A row shows while tzCurrAtt has an entry at that index, and tzNextAtt is read at the
            // same index. Both values are formatted to two decimals.
            for (int i = 0; i < 2; i++)
            {
                if (tzCurrAtt.Count > i)
                {
                    tzlabAwakenCurrAtt[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name",
                        tiZhiStr[i]), " [7afa69]" + tzCurrAtt[i].ToString("0.00"));
                    tzlabAwakenNextAtt[i].text = "   [7afa69] →" + tzNextAtt[i].ToString("0.00");

                }
                else
                {
                    tzlabAwakenCurrAtt[i].text = string.Empty;
                    tzlabAwakenNextAtt[i].text = string.Empty;
                }
            }

        }
        else
        {
            tzgoAwakenAttChange.SetActive(false);
        }


        int fhCurAtt = 0;
        int fhNextAtt = 0;

        // The soul row uses the first entry returned for the item's pos and fh level. Its value ×
        // 0.001 × per gives the current and next figures, and the current figure is 0 at level 0.
        List<Variant> arry = CfgDatabase.svrItemConfig.GetfhSoulAttInfo((bi.GetBaseItemTempValueInt("pos")), (int)bi.info.fh);

        if (lastlvlspattFh == null)
        {
            fhCurAtt = 0;
        }
        else
        {
            fhCurAtt = (int)(arry[0]["value"]._int32 * 0.001f * lastlvlspattFh.per);
        }

        fhNextAtt = (int)(arry[0]["value"]._int32 * 0.001f * nextlvlspattFh.per);

        if (fhlabAwakenCurrAtt == null || fhlabAwakenNextAtt == null)
        {
            fhlabAwakenCurrAtt = fhgoAwakenAttChange.transform.GetChild(0).GetComponent<UILabel>();
            fhlabAwakenNextAtt = fhgoAwakenAttChange.transform.GetChild(1).GetComponent<UILabel>();
        }
        fhlabAwakenCurrAtt.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name",
    arry[0]["name"]._str), " [7afa69]" + fhCurAtt);
        fhlabAwakenNextAtt.text = "   [7afa69] →" + fhNextAtt;



        cfg_client_general_composeMaterial_itm_dict daic =
          CfgDatabase.clientGeneralConfig.GetComposeMaterialConf();

        needMaterials.Clear();
        // For each slot in use, all three buttons are hidden first. The template's compose entry
        // then shows child 3 when fun is set, child 2 per isBuy, and child 1 when fastget is set.
        // A template with no entry keeps all three hidden.
        for (int i = 0; i < 4; i++)
        {
            if (i < goodsList.Count)
            {
                Transform tf = goAwakenNeed.transform.GetChild(i).GetChild(0);


                string getString = SystemManager.database.GetLanguagePark("composepanel", "composeget");
                goAwakenNeed.transform.GetChild(i).GetChild(1).GetComponent<UILabel>().text = getString;

                string buyString = SystemManager.database.GetLanguagePark("composepanel", "composebuy");
                goAwakenNeed.transform.GetChild(i).GetChild(2).GetComponent<UILabel>().text = buyString;


                tf.gameObject.SetActive(true);
                tf.GetComponent<GuiBagItem>().SetValue(goodsList[i].id, BagItemType.NONE_BAG_TYPE);
                int count = PlayerManager.bagPacks.GetItemCount(goodsList[i].id);
                tf.GetComponent<GuiBagItem>().SetItemNum(count, goodsList[i].cnt);
                needMaterials.Add(goodsList[i].id);

                goAwakenNeed.transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
                goAwakenNeed.transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
                goAwakenNeed.transform.GetChild(i).GetChild(3).gameObject.SetActive(false);

                int id = (int)tf.GetComponent<GuiBagItem>().bagItem.info.tpid;
                if (daic.ContainsKey(id))
                {
                    cfg_client_general_composeMaterial_itm tfa = daic[id];
                    if (!string.IsNullOrEmpty(tfa.fun))
                    {
                        goAwakenNeed.transform.GetChild(i).GetChild(3).gameObject.SetActive(true);
                    }
                    goAwakenNeed.transform.GetChild(i).GetChild(2).gameObject.SetActive(tfa.isBuy);

                    if (!string.IsNullOrEmpty(tfa.fastget))
                    {
                        goAwakenNeed.transform.GetChild(i).GetChild(1).gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                goAwakenNeed.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
                goAwakenNeed.transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
                goAwakenNeed.transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
                goAwakenNeed.transform.GetChild(i).GetChild(3).gameObject.SetActive(false);
            }
        }
        // The cost turns red when the player's fhpt is below the requirement. The final text is
        // the bare requirement, which UpdateSoluValue parses later.
        labSoulCost.color = Color.green;
        labSoulCost.text = "0";
        if (PlayerManager.characterInfo.fhpt < needFuHunPoint)
        {
            labSoulCost.color = Color.red;
        }
        labSoulCost.text = needFuHunPoint.ToString();

        labSoulOwn.text = PlayerManager.characterInfo.fhpt.ToString();

    }

    /// <summary>
    /// Redraws the awaken panel only when the awaken page is open and shows the item with this id.
    /// </summary>
    public void AwakenLevelChange(uint id, bool isEquiped = true)
    {
        if (currentPage == "BtnAwaken" && awakenItem.bagItem != null && awakenItem.bagItem.info.id == id)
        {
            SetAwakenPanelByBageItem(awakenItem.bagItem);
        }
    }

    /// <summary>
    /// Opens the shop once, on the final pass of the loop, for the first item in the fh_buyitem
    /// list. An empty list opens nothing.
    /// </summary>
    public void OnClickFHItem()
    {
        int index = 0;
        List<cfg_client_general_item> cggs = CfgDatabase.clientGeneralConfig.Getfh_buyitem();
        for (int i = 0; i < cggs.Count; i++)
        {
            cfg_client_general_item cgg = cggs[i];

            uint count = PlayerManager.bagPacks.pkg_get_item_count_bytpid((uint)cgg.tpid);
            if (index == cggs.Count - 1)
            {
                TempShop shop = new TempShop();
                shop.tpid = (uint)cggs[0].tpid;
                shop.mktp = 1;
                shop.gift_cid = -1;
                shop.buyType = "shop";
                UIToolTipManager.Instance.ShowShopSecondPad(true, shop);
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            }
            index++;
        }
    }

    /// <summary>
    /// Checks run in order: aw 12 shows awaken1, a missing awaken_id ends silently, too few soul
    /// points shows awaken2, and the first short material is named before awaken3. Only then is
    /// eqp_aw sent and the effect played. awakenItem must hold an item before this is called.
    /// </summary>
    public void OnClickSendAwMsg()
    {
        int tempLevel = awakenItem.bagItem.info.aw;
        if (tempLevel < 0) tempLevel = 0;

        if (tempLevel == 12)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "awaken1"), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
            return;
        }
        if (!awakenItem.bagItem.ContainsBaseItemTempValue("awaken_id"))
            return;
        cfg_item_awaken grpConf = CfgDatabase.svrItemConfig.GetAwakenLvlByGrp(
            awakenItem.bagItem.GetBaseItemTempValueInt("awaken_id"));
        cfg_item_lvl_dict confDict = grpConf.lvl;
        // As in SetAwakenText, a level equal to Count is stepped back one so the lookup key stays
        // at Count.
        if (tempLevel == confDict.Count)
        {
            tempLevel -= 1;
        }

        int needFuHunPoint = confDict[tempLevel + 1].cost[0].fhpt;
        if (needFuHunPoint > PlayerManager.characterInfo.fhpt)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "awaken2"), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
            return;
        }
        List<cfg_item_itm> goodsList = confDict[tempLevel + 1].cost[0].itm;
        for (int i = 0; i < goodsList.Count; i++)
        {
            if (goodsList[i].cnt > PlayerManager.bagPacks.GetItemCount(goodsList[i].id))
            {
                string materialName = SystemManager.database.GetLanguagePark("itemname", goodsList[i].id.ToString());
                UIToolTipManager.Instance.ShowPopTipMessage(materialName + SystemManager.database.GetLanguagePark("newpanel", "awaken3"), PopTipMsgType.SYSMSG_TYPE_RB1, 0);
                return;
            }
        }

        eqp_aw(awakenItem.bagItem.info.id);
        ForgeEffect.gameObject.SetActive(true);
        ForgeEffect.ResetToBeginning();
        ForgeEffect.Play();
        CancelInvoke("SetForgeEffectFalse");
        Invoke("SetForgeEffectFalse", 1f);
        GameManager.audioManager.PlayAndCacheSoundWithName("jm_dzqh_1");
    }

    #endregion

    #region 物品通知

    /// <summary>
    /// Does nothing while the window is inactive. If every cell in list 2 already holds an item,
    /// the new item is not shown.
    /// </summary>
    public void AddBagItemForBagItemPack(BagItem bi)
    {
        if (!gameObject.activeInHierarchy)
            return;
        // A new carried item goes into the first empty cell in list 2. Type, slot, tier and forge
        // level are checked, and the filled cell is shown.
        if (currentPage == "BtnStrengthen" && bi.GetBaseItemTempValueInt("type") == 1 && bi.GetBaseItemTempValueInt("pos") <= 15
            && bi.info.flvl >= 13
            && (bi.GetBaseItemCarrlvl() >= 8 || CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("chuanqiqianghua").Contains(bi.GetBaseItemTempValueInt("pos"))))
        {
            for (int i = 0; i < gbisBagItem2.Length; i++)
            {
                if (gbisBagItem2[i].bagItem == null)
                {
                    gbisBagItem2[i].gameObject.SetActive(true);
                    gbisBagItem2[i].SetValue(bi);
                    gbisBagItem2[i].posType = PositionType.None;
                    gbisBagItem2[i].ActionOnClick = OnClickStrengthenBagItems1;
                    gbisBagItem2[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem2[i].bagItem.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem2[i].bagItem.info.tpid.ToString()) + "[-]";
                    gbisBagItem2[i].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
                    gbisBagItem2[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem2[i].bagItem.info) + "";
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Finds the first list-2 cell holding this id. If the item is still in the bag, the cell's
    /// count is refreshed; otherwise the cell is emptied.
    /// </summary>
    public void UpdateBagItems(uint id)//装备数量发生改变时
    {
        if (!gameObject.activeInHierarchy)
            return;
        for (int i = 0; i < gbisBagItem2.Length; i++)
        {
            if (gbisBagItem2[i].bagItem != null && gbisBagItem2[i].bagItem.info.id == id)
            {
                if (PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(id))
                {
                    gbisBagItem2[i].SetItemNum((int)gbisBagItem2[i].bagItem.info.cnt);
                }
                else
                {
                    gbisBagItem2[i].SetValue(null);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Works only while active and on the strengthen page. bagType "bag" reads the bag index and
    /// "eqp" the equipment index. The detail panel is redrawn when it shows this id, and then the
    /// matching cell in list 2 or list 1 is refreshed or emptied.
    /// </summary>
    public void UpdateEquipItemLevel(uint id, string bagType)//装备等级发生改变时
    {
        if (!gameObject.activeInHierarchy)
            return;
        if (currentPage != "BtnStrengthen")//强化页面
            return;

        // strengItem.bagItem is null until an item is picked, so it is checked before its id is read.
        if (strengItem.bagItem != null && strengItem.bagItem.info.id == id)
        {
            if (bagType == "bag")
            {
                SetStrengthenPanelByBageItem(PlayerManager.bagPacks.BagItemPackIndexs[id]);
            }
            else if (bagType == "eqp")
            {
                SetStrengthenPanelByBageItem(PlayerManager.bagPacks.EquipmentPackIndexs[id]);
            }
        }



        // A refreshed cell is rebuilt in full: value, position type, click handler and the three
        // labels. An item that has left its index empties the cell instead.
        if (bagType == "bag")
        {
            for (int i = 0; i < gbisBagItem2.Length; i++)
            {
                if (gbisBagItem2[i].bagItem != null && gbisBagItem2[i].bagItem.info.id == id)
                {
                    if (PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(id))
                    {
                        gbisBagItem2[i].SetValue(PlayerManager.bagPacks.BagItemPackIndexs[id]);
                        gbisBagItem2[i].posType = PositionType.None;
                        gbisBagItem2[i].ActionOnClick = OnClickStrengthenBagItems1;
                        gbisBagItem2[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem2[i].bagItem.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem2[i].bagItem.info.tpid.ToString()) + "[-]";
                        gbisBagItem2[i].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
                        gbisBagItem2[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem2[i].bagItem.info) + "";
                    }
                    else
                    {
                        gbisBagItem2[i].SetValue(null);
                    }
                    break;
                }
            }
        }
        else if (bagType == "eqp")
        {
            for (int i = 0; i < gbisBagItem1.Length; i++)
            {
                if (gbisBagItem1[i].bagItem != null && gbisBagItem1[i].bagItem.info.id == id)
                {
                    if (PlayerManager.bagPacks.EquipmentPackIndexs.ContainsKey(id))
                    {
                        gbisBagItem1[i].SetValue(PlayerManager.bagPacks.EquipmentPackIndexs[id]);
                        gbisBagItem1[i].posType = PositionType.None;
                        gbisBagItem1[i].ActionOnClick = OnClickStrengthenBagItems1;
                        gbisBagItem1[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[i].bagItem.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[i].bagItem.info.tpid.ToString()) + "[-]";
                        gbisBagItem1[i].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
                        gbisBagItem1[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[i].bagItem.info) + "";
                    }
                    else
                    {
                        gbisBagItem1[i].SetValue(null);
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Empties the first list-2 cell holding this id; list 1 is not searched.
    /// </summary>
    public void RemoveBagItem(uint id)
    {
        if (!gameObject.activeInHierarchy)
            return;
        for (int i = 0; i < gbisBagItem2.Length; i++)
        {
            if (gbisBagItem2[i].bagItem != null && gbisBagItem2[i].bagItem.info.id == id)
            {
                gbisBagItem2[i].SetValue(null);
                break;
            }
        }
    }

    /// <summary>
    /// Works only while active and on the awaken page. It updates the owned count and recolors the
    /// cost by comparing fhpt with the number parsed from labSoulCost.
    /// </summary>
    public void UpdateSoluValue()
    {
        if (!gameObject.activeInHierarchy)
            return;
        if (currentPage != "BtnAwaken")
            return;

        labSoulOwn.text = PlayerManager.characterInfo.fhpt.ToString();
        if (PlayerManager.characterInfo.fhpt >= int.Parse(labSoulCost.text))
        {
            labSoulCost.color = Color.green;
        }
        else
        {
            labSoulCost.color = Color.red;
        }
    }

    /// <summary>
    /// The page shown decides which panel redraws: the awaken panel on the awaken page, the forge
    /// panel on any other page, each only when its item is shown.
    /// </summary>
    public void UpdatePanelShow()
    {
        if (currentPage == "BtnAwaken")
        {
            if (awakenItem.bagItem != null)
                SetAwakenPanelByBageItem(awakenItem.bagItem);
        }
        else if (strengItem.bagItem != null)
        {
            SetStrengthenPanelByBageItem(strengItem.bagItem);
        }
    }
    #endregion

    #region proto
    /// <summary>
    /// c2s_cs_forge    强化
    /// type 1强化
    /// id   装备id
    /// useprt 是否使用上周保护符
    /// </summary>
    public void eqp_forge(uint id, uint tar_lvl,int rateitem=0)
    {

        // tar_lvl and rateitem are set only when rateitem is non-zero; otherwise tar_lvl is sent
        // as 0.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.ARMY_FORGE_NORMAL;
        tc2s_cs_forge.useprt = false;
        if(rateitem!=0)
        {
            tc2s_cs_forge.tar_lvl = tar_lvl;
            tc2s_cs_forge.rateitem = rateitem;
        }
        else
        {
            tc2s_cs_forge.tar_lvl = 0;
        }
        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// c2s_cs_forge    换位置
    /// type 型8 交换
    /// id   装备ID
    /// targetId  要交换的物品ID
    /// </summary>
    public void eqp_shift(uint id, uint targetid, int rateitem = 0)
    {
        // rateitem is set only when it is non-zero, and targetid is always sent.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.ARMY_FORGE_SHIFT;
        tc2s_cs_forge.targetid = targetid;
        if (rateitem != 0)
        { 
        tc2s_cs_forge.rateitem = rateitem;
        }
        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// c2s_cs_forge    装备粘附
    /// type 9//粘附
    /// id   装备id
    /// </summary>
    public void eqp_adhere(uint id, int rateitem = 0)
    {
        // rateitem is set only when it is non-zero.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.ARMY_FORGE_ADHERE;
        if (rateitem != 0)
        {
            tc2s_cs_forge.rateitem = rateitem;
        }

        NetworkManager.ClientHandle.Send(tc2s_cs_forge);

    }

    /// <summary>
    /// c2s_cs_forge    装备删除
    /// type 10//delete
    /// id ID
    /// </summary>
    public void eqp_adhere_del(uint id)
    {
        // Sends only the equipment id and the forge type.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.ARMY_FORGE_ADHERE_DEL;
        NetworkManager.ClientHandle.Send(tc2s_cs_forge);

    }

    /// <summary>
    /// c2s_cs_forge    装备粘附
    /// type 7//粘附
    /// id   装备id
    /// </summary>
    public void FlagexEquip(uint itmid)
    {
        // This request carries itmid rather than id.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.itmid = itmid;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.ARMY_FORGE_FLAG_EXEQUIP;

        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    ///改變额外属性
    /// </summary>
    public void eqp_modify_add_att(uint id)
    {
        // Sends only the equipment id with the add-attribute forge type.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.ARMY_FORGE_EQP_ADD_ATT;

        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// c2s_cs_forge    装备再造
    /// type 23
    /// id装备id
    /// </summary>
    public void eqp_super_forge(uint id, int tpid = 0)
    {
        // double_item is set only for a positive tpid, so a CheckNum of 0 leaves it out.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.FORGE_EQP_SUPER_FORGE;
        if (tpid > 0)
        {
            tc2s_cs_forge.double_item = tpid;
        }
        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// c2s_cs_forge   清除再造额外属性
    /// type 4//清除再造额外属性
    /// id装备id
    /// grpid 3 4
    /// </summary>
    public void clear_eqp_super_forge_att(uint id, uint grpid)
    {
        // Sends grpid along with the equipment id.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.CLEAR_EQP_SUPER_FORGE_ATT;
        tc2s_cs_forge.grpid = grpid;
        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// ActiveAtt380 激活再造属性
    /// </summary>
    /// <param name="id"></param>
    public void eqp_active_att380(uint id)
    {
        // Sends only the equipment id with the ACTIVE_ATT380 type.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.ACTIVE_ATT380;
        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// eqp_veri_exatt  极品置换
    /// </summary>
    /// <param name="id"></param>
    public void eqp_veri_exatt(uint id)
    {
        // Sends only the equipment id with the VERIFY_EXATT type.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.VERIFY_EXATT;
        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// c2s_cs_forge    装备转化
    /// type 12
    /// </summary>
    /// <param name="id"></param>
    public void eqp_transfar(uint id, List<msg_cost_itms> items)
    {
        // The cost item list is attached as passed in.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.TRANSFAR;
        tc2s_cs_forge.cost_itms = items;
        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// c2s_cs_forge    附魂
    /// type 14
    /// id 装备id
    /// </summary>
    /// <param name="id"></param>
    public void eqp_fh(uint id)
    {
        // useprt is fixed at false.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.ARMY_FORGE_FUHUN;
        tc2s_cs_forge.useprt = false;
        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// Awaken request sent by OnClickSendAwMsg once its checks pass.
    /// </summary>
    public void eqp_aw(uint id)
    {
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.FORGE_EQP_AW;

        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// c2s_cs_forge    附魂重置
    /// type 15
    /// id 装备id
    /// </summary>
    /// <param name="id"></param>
    public void eqp_fh_recover(uint id)
    {
        // Sends only the equipment id with the soul-reset type.
        NetSocket.Request.c2s_eqp_forge tc2s_cs_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_cs_forge.id = id;
        tc2s_cs_forge.tp = (uint)NetSocket.Request.Army_ForgeType.ARMY_FORGE_FUHUN_RECOVER;
        NetworkManager.ClientHandle.Send(tc2s_cs_forge);
    }

    /// <summary>
    /// c2s_cs_embed_stone    镶嵌
    /// eqpid 装备id
    /// stnids 符石id数组
    /// </summary>
    /// <param name="eqpid"></param>
    public void embed_stone(uint eqpid, List<uint> stnids, List<uint> stn_idxs = null)
    {
        // stn_idxs defaults to null and is passed through as given.
        NetSocket.Request.c2s_embed_stone tc2s_embed_stone = new NetSocket.Request.c2s_embed_stone();
        tc2s_embed_stone.eqpid = eqpid;
        tc2s_embed_stone.stnids = stnids;
        tc2s_embed_stone.stn_idxs = stn_idxs;
        NetworkManager.ClientHandle.Send(tc2s_embed_stone);
    }

    /// <summary>
    /// c2s_cs_remove_stone   拆卸镶嵌 
    /// eqpid 装备id1
    /// stnid 符石id
    /// </summary>
    /// <param name="eqpid"></param>
    public void remove_stone(uint eqpid, uint stnid)
    {
        // A separate request type that carries the equipment and stone ids.
        NetSocket.Request.c2s_remove_stone tc2s_remove_stone = new NetSocket.Request.c2s_remove_stone();
        tc2s_remove_stone.eqpid = eqpid;
        tc2s_remove_stone.stnid = stnid;
        NetworkManager.ClientHandle.Send(tc2s_remove_stone);
    }

    /// <summary>
    /// open_slot   开槽
    /// type 11
    /// key 装备id
    /// index 开槽索引
    /// </summary>
    /// <param name="eqpid"></param>
    public void open_slot(uint eqpid, uint index)
    {
        // The slot index is sent as an int in stn_idx.
        NetSocket.Request.c2s_eqp_forge tc2s_eqp_forge = new NetSocket.Request.c2s_eqp_forge();
        tc2s_eqp_forge.id = eqpid;
        tc2s_eqp_forge.tp = (uint)NetSocket.Request.Army_ForgeType.OPEN_SLOT;
        tc2s_eqp_forge.stn_idx = (int)index;
        NetworkManager.ClientHandle.Send(tc2s_eqp_forge);
    }

    //c2s_eqp_decomp
    /// <summary>
    /// eqp_decomp 分解
    /// </summary>
    /// <param name="eqpid"></param>
    /// <param name="restore"></param>
    public void eqp_decomp(uint eqpid, bool restore = false)
    {
        // restore defaults to false.
        NetSocket.Request.c2s_eqp_decomp tc2s_eqp_decomp = new NetSocket.Request.c2s_eqp_decomp();
        tc2s_eqp_decomp.eqpid = eqpid;
        tc2s_eqp_decomp.restore = restore;
        NetworkManager.ClientHandle.Send(tc2s_eqp_decomp);
    }


    /// <summary>
    /// 穿着装备
    /// </summary>
    /// <param name="eqpid"></param>
    public void eqp_up(uint eqpid)
    {
        // Equip request using the ARMY_EQ_UPDATE modify type.
        NetSocket.Request.c2s_eqp_modify tc2s_eqp_up = new NetSocket.Request.c2s_eqp_modify();
        tc2s_eqp_up.tp = (uint)NetSocket.Request.Army_Eqp_Modify.ARMY_EQ_UPDATE;
        tc2s_eqp_up.eqpid = eqpid;
        NetworkManager.ClientHandle.Send(tc2s_eqp_up);
    }

    #endregion



    public  void initForgEffPanel()
    {
        // Starts the preview at the first forLvl value.
        EffIndex = 0;
            forgTemps.SetValue(forLvl[EffIndex]);
    }

    public void CloseEffPanle()
    {
        effGo.SetActive(false);
    }

    /// <summary>
    /// The index and preview are reset before the panel becomes visible.
    /// </summary>
    public void ShowEffPanle()
    {
       
        initForgEffPanel();
        effGo.SetActive(true);
    }



    /// <summary>
    /// Clamped at 0, so a click at the first entry shows it again.
    /// </summary>
    public void ClickLeftjt()
    {
        EffIndex--;

        if (EffIndex < 0) { EffIndex = 0; }
        forgTemps.SetValue(forLvl[EffIndex]);

    }

    /// <summary>
    /// Clamped at the last index, so a click at 2 keeps showing the third value.
    /// </summary>
    public void ClickRightjt()
    {
        EffIndex++;

        if (EffIndex >= forLvl.Length) { EffIndex = forLvl.Length-1; }
        forgTemps.SetValue(forLvl[EffIndex]);
    }



    /// <summary>
    /// The dialog's send button calls _sendMsg directly, so CheckNum is 0 and no double_item is
    /// sent. All of _sendMsg's own checks still apply.
    /// </summary>
    public void ClickLeftBtn()
    {
        if (CheckBoxTips.activeSelf) { CheckBoxTips.SetActive(false); }
        _sendMsg();
    }


    /// <summary>
    /// Closes the dialog and opens the shop for item 437.
    /// </summary>
    public void ClickRightBtn()
    {
        if (CheckBoxTips.activeSelf) { CheckBoxTips.SetActive(false); }
        OnClickBuy(437);

    }

    /// <summary>
    /// Flips isNoTips, which controls whether OnClickStrengthen shows the confirmation dialog.
    /// </summary>
    public void ClickCheckBox()
    {
        isNoTips = !isNoTips;
    }



    /// <summary>
    /// Turns both page toggles off and unloads the uibg3 and bg1 assets.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        toggleBtnAwaken.Set(false);
        toggleBtnStrengthen.Set(false);
        LuaHelper.UnloadObject("uibg3", false);
        LuaHelper.UnloadObject("bg1", false);
    }


    /// <summary>
    /// fav and faw are the callbacks stored by OnClickFastGet and OnClickFun. Each calls
    /// ShowPad(true) with the default id 0, which selects the strengthen toggle.
    /// </summary>
    void fav()
    {
        ShowPad(true);
    }

    void faw()
    {
        ShowPad(true);
    }
}
