/*
 * Drives a tabbed forging panel whose public fields hold scene references for the strengthen,
 * inlay, attached, pet change, soul, recovery and star-transfer sections. Awake resolves two
 * strengthen widgets from child slots and fills most fixed labels from the language database by
 * group and key. creatBag rebuilds two single-column lists of bag slots by cloning a template
 * item. ShowPad first shows or hides each tab toggle by the player's level and carrlvl, then
 * switches on one toggle chosen by an integer id. The red-point state of the whole panel comes
 * from the NewStrengthen component.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class ForgePanel : PadBase
{

    #region  属性和工具

    #region 组

    /// <summary>
    /// Prefab-like source cloned by CreateGuiBagItems for every slot, so it must carry a GuiBagItem
    /// component.
    /// </summary>
    public GuiBagItem templateBg;

    #endregion

    #region toggle组
    /// <summary>
    /// Entry i is governed by open-system page i + 1 of system 5 in CheckToggleShow, so the array
    /// order must follow that table.
    /// </summary>
    public GameObject[] TogglesObj;
    public UIGrid ToggleGrid;
    public UITexture bg;

    /// <summary>
    /// ShowPad maps ids to these toggles: 0 strengthen, 1 inlay, 2 attached, 3 pet change, 4 soul,
    /// 5 stars.
    /// </summary>
    public UIToggle toggleBtnInlay;
    public UIToggle toggleBtnAttached;
    public UIToggle toggleBtnStrengthen;
    public UIToggle toggleBtnStars;
    public UIToggle toggleBtnPetChange;
    public UIToggle toggleBtnEquipmentAttSoul;

    /*面板*/
    public GameObject PanelStrengthen;
    public GameObject PanelStars;

    //星空
    public GameObject PanelStarTrans;

    public GameObject PanelInlay;
    public GameObject PanelAttached;
    public GameObject PanelPetChange;
    public GameObject PanelEquipmentAttSoul;
    public GameObject PanelEecoverySoul;
    public GameObject RightPanel;

    #endregion

    #region bagitem
    public Transform tfList1BagItems;
    public Transform tfList3BagItems;
    /// <summary>
    /// Filled by creatBag with 30 slots each, one per row of the matching list root.
    /// </summary>
    public GuiBagItem[] gbisBagItem1;
    public GuiBagItem[] gbisBagItem3;
    #endregion

    #region 补间动画
    public Transform tfTween1;
    public Transform tfTween2;
    public Transform tfTitleTween1;
    public Transform tfTitleTween2;
    public Transform TF1;
    public Transform TF2;
    public GameObject TweenGo1;
    public GameObject TweenGo2;
    public UIToggle titleTog1;
    public UIToggle titleTog2;
    public UIScrollView usv1;
    public UIScrollView usv3;
    public UILabel labTitle;
    public UILabel labList1Name;
    public UILabel labList3Name;
    public UILabel LabEquipName;
    #endregion

    #region strengthen
    public Transform strengItemTf;
    private GuiBagItem strengItem;
    private UILabel strengItemName;
    public GameObject goStrenLevelUp;
    public GameObject goStrenStars;
    public UISpriteAnimation StarEffect;
    public UISpriteAnimation ForgeEffect;
    public GameObject goStrenAttChange;
    public GameObject goStrenNeed;
    public UILabel labStrenCoinNum;
    public UILabel labStrenRate;
    private List<UILabel> labStrenCurrAtt;
    private List<UILabel> labStrenNextAtt;
    private UILabel labStrenCurrLevel;
    private UILabel labStrenNextLevel;
    #endregion

    #region inlay
    public GuiBagItem inlayItem;
    public UILabel inlayItemName;
    public UILabel inlayNumber;
    public Transform tfStones;
    public GuiBagItem[] guiBagInlay;
    private GuiBagItem[] guiInlayStone;
    public UILabel labOperate;
    public UILabel selegemName;
    BagItem InlayItem;
    public GameObject goToTips;
    int nowItemTpid;
    bool issele;
    bool firSele;
    int stoneGrade;
    #endregion

    #region attached
    public GuiBagItem SkillItem;
    public UILabel SkillItemName;
    public GuiBagItem AttItem;
    public UILabel AttItemName;
    public UILabel levelLab;
    public UILabel labLevelFrom;
    public UILabel labCurAttribute;
    public UILabel labNetAttribute;
    public UILabel labAttDes;
    public UILabel labAttDes1;
    public UILabel labAttFrom;
    public UILabel labAttTo;
    public GameObject goNeed;
    public UILabel labCoinNum;
    public UILabel labRateNum;
    #endregion

    #region petChange
    public GuiBagItem petGuiBagItem;
    public UILabel petLvl;
    public UILabel petName;
    public Transform tfPetAtts;
    public Transform tfPetNeed;
    public UILabel labPetCoinNum;
    public UILabel labPetRateNum;
    UIDragRotation Modelrotation;
    #endregion

    #region equipmnetAttSoul
    public GuiBagItem soulItem;
    public UILabel soulItemName;
    public UILabel labAttSoulLevelFrom;
    public UISlider sliderCurrentSoulValue;
    public UILabel labSoulAttFrom;
    public UILabel labSoulAttTo;
    public UILabel labSoulCost;
    public UILabel labSoulOwn;
    public UILabel labCurSoul;
    public UILabel labNetSoul;
    #endregion

    #region recovery
    public GuiBagItem recoveryItem;
    public UILabel recoveryName;
    public UILabel labReSoulLevelFrom;
    public UILabel labReSoulAttFrom;
    public UILabel labReSoulAttTo;
    public UILabel labReSoulNum;
    public UILabel labReSoulOwn;
    #endregion

    public TitleShow _titleShow;

    #region 新锻造
    public NewStrengthen newStrengthen;
    public GameObject newStrengthenRed;
    #endregion

    #region EquStarTrans

    public GuiBagItem[] transItems;
    public UILabel[] transItemName;
    public UILabel[] transAtt;
    #endregion

    /// <summary>
    /// Starts empty.
    /// </summary>
    string currentPage = string.Empty;
    List<int> needMaterials = new List<int>();
    bool firstOpen = true;
    #endregion

    #region  属性

    /// <summary>
    /// Labels under this header get their text from the language database in Awake and InitInfoLab.
    /// </summary>
    [Header("读表")]
    public UILabel[] bagTitleLabel;
    public UILabel guidelabel;
    public UILabel[] leftTitleLab1;
    public UILabel[] leftTitleLab2;
    public UILabel[] uilabel;
    public UILabel FoLable1;
    public UILabel FoLable2;
    public UILabel FoBtnLable1;
    public UILabel FoLable3;
    public UILabel FoLable4;
    public UILabel FoLable5;
    public UILabel FoLable6;
    public UILabel FoLable7;
    public UILabel FoLable8;
    public UILabel FoLable9;
    public UILabel FoLable10;
    public UILabel[] Attachedlabel;
    public UILabel PopWindowTitle;
    public UILabel PopWindowFromlabel;
    public UILabel PopWindowFromlabel1;
    public UILabel PanelAttachedBtnlab;
    public UILabel PanelPetChangeBtnlab;
    public UILabel PanelEquipmentAttSoulBtnlab;
    public UILabel PanelRecoverySoulBtnlab;
    public UILabel StrengthenLab;
    #endregion

    #region 私有属性

    
    
    int grade;
    uint NeedTpid;
    List<uint> PetNeeditem;
    int curTransIdx;
    uint transSourceId;
    uint transTargetId;
    GuiBagItem transSelect1;
    GuiBagItem transSelect2;

    /// <summary>
    /// 初始化需要更新锻造界面
    /// </summary>
    bool isUpdate;

    #endregion

    #region 组件

    [Header("X适配")]
    public UIAnchor anchorFxt;

    #endregion


    protected override void OnEnable()
    {
        base.OnEnable();
        // The texture arrives through a callback, so bg is reassigned each time the panel is
        // enabled.
        LuaHelper.LoadTexture("bg1", (texture) =>{
            bg.mainTexture = texture;
        });
    }
    protected override void Awake()
    {
        base.Awake();
        //初始化语言包
        guidelabel.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab2");
		
		// Both widgets are found by child index, so the first child of strengItemTf must hold a
		// GuiBagItem and the second a UILabel.
		strengItem = strengItemTf.GetChild(0).GetComponent<GuiBagItem>();
		strengItemName = strengItemTf.GetChild(1).GetComponent<UILabel>();

        //加速提示
        FoLable1.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab1");
        // Uses the same key as FoLable1, so both labels show the same text; FoLable6 and FoLable8
        // likewise share uiforge_lab4.
        FoLable2.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab1");
        FoLable3.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab25");
        FoLable4.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab28");
        FoLable5.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab3");
        FoLable6.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab4");
        FoLable7.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab5");
        FoLable8.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab4");
        //transFoLable
        FoLable9.text = SystemManager.database.GetLanguagePark("forgetrans", "trans_lab10");
        FoLable10.text = SystemManager.database.GetLanguagePark("forgetrans", "trans_lab11");
        FoBtnLable1.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab27");
        levelLab.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab29");
        PopWindowTitle.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab6");
        PopWindowFromlabel.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab7");
        PopWindowFromlabel1.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab8");
        labOperate.text = SystemManager.database.GetLanguagePark("newpanel", "forge24");
        PanelAttachedBtnlab.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab9");
        PanelPetChangeBtnlab.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab10");
        PanelEquipmentAttSoulBtnlab.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab11");
        PanelRecoverySoulBtnlab.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab12");
        // Same key as guidelabel.
        StrengthenLab.text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab2");
        InitInfoLab();
        ResetStarTrans();

        AdjustForIpx(anchorFxt);
    }

    //初始化说明面板的语言包
    private void InitInfoLab()
    {
        //左侧标题
        for (int i = 0; i < leftTitleLab1.Length; i++)
        {
            if (leftTitleLab1 == null) break;
            // Keys run title1, title2 and so on, and both title arrays get the same text per
            // index, so leftTitleLab2 needs at least as many entries as leftTitleLab1.
            leftTitleLab1[i].text = SystemManager.database.GetLanguagePark("strength", "title" + (i + 1));
            leftTitleLab2[i].text = SystemManager.database.GetLanguagePark("strength", "title" + (i + 1));
        }

        // Requires at least two entries in uilabel.
        uilabel[0].text = SystemManager.database.GetLanguagePark("newpanel", "forge54");
        uilabel[1].text = SystemManager.database.GetLanguagePark("newpanel", "forge25");
        //套装属性说明面板
        for (int i = 0; i < Attachedlabel.Length; i++)
        {
            // Index i reads key attachedlab_i, e.g. entry 3 reads attachedlab_3.
            Attachedlabel[i].text = SystemManager.database.GetLanguagePark("uiforge", "attachedlab_" + i);
        }
        // Runs after the loop and overwrites entry 9 with the key of entry 8, so both show the
        // same text; the array needs at least ten entries.
        Attachedlabel[9].text = SystemManager.database.GetLanguagePark("uiforge", "attachedlab_8");
        //右侧标题
        bagTitleLabel[0].text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab30");
        bagTitleLabel[1].text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab31");
    }

    #region 红点检测

    public override bool CheckRedPoint()
    {
        // The panel reports a red point only when newStrengthen does.
        return newStrengthen.CheckRedPoint();
    }

    #endregion

    //创造背包
    #region creatBag
    [ContextMenu("creatBag")]
    public void creatBag()
    {
        // Nulling the array first makes the following check pass, so every call destroys the
        // existing children and builds a fresh set of slots.
        gbisBagItem1 = null;
        NGUITools.DestroyChildren(tfList1BagItems);
        if (gbisBagItem1 == null || gbisBagItem1.Length == 0)
        {
            // One column, 30 rows, 75 units apart: slots sit at y = 0, -75, ... down to -2175.
            gbisBagItem1 = CreateGuiBagItems(tfList1BagItems, 1, 75f, 30, 75f);
        }

        gbisBagItem3 = null;
        NGUITools.DestroyChildren(tfList3BagItems);
        if (gbisBagItem3 == null || gbisBagItem3.Length == 0)
        {
            gbisBagItem3 = CreateGuiBagItems(tfList3BagItems, 1, 75f, 30, 75f);
        }
    }

    /// <summary>
    /// 创建背包
    /// </summary>
    /// <param name="tf">背包根mono节点位置</param>
    /// <param name="column">列数</param>
    /// <param name="width">列宽</param>
    /// <param name="row">行数</param>
    /// <param name="height">行高</param>
    /// <returns></returns>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width, int row, float height)
    {
        // Slots are stored row by row at i * column + j; with one column, slot index equals the
        // row, and a zero row or column count gives an empty array.
        GuiBagItem[] guiItems = new GuiBagItem[row * column];
        Vector3 pos = Vector3.zero;
        for (int i = 0; i < row; i++)
        {
            for (int j = 0; j < column; j++)
            {
                GameObject go = Instantiate(templateBg.gameObject);
                // Setting transform.parent keeps the world transform, so the local position and
                // scale are set afterwards to place each clone on the grid at unit scale.
                go.transform.parent = tf;
                pos.x = width * j;
                // Rows grow downward: row 2 with height 75 lands at y = -150, while columns grow
                // to the right by width.
                pos.y = -height * i;
                go.transform.localPosition = pos;
                go.transform.localScale = Vector3.one;
                // Each clone runs Maincreat and then gets an empty icon before it is stored.
                go.transform.GetComponent<GuiBagItem>().Maincreat();
                go.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
                guiItems[i * column + j] = go.transform.GetComponent<GuiBagItem>();
            }
        }
        return guiItems;
    }
    #endregion

    #region Public Methods

    public override void ShowPad(bool isShow, int id = 0)
    {
        // Only isShow is passed on, so the base method sees its own default id rather than the
        // requested tab.
        base.ShowPad(isShow);
        if (isShow)
        {
            GUIManager.BagPanel.SetChainSystem();
            CheckToggleShow();
            // Tab visibility is refreshed before a toggle is chosen; an id outside 0 to 5 turns on
            // no toggle and leaves the current selection as it was.
            if (id == 0)
            {
                toggleBtnStrengthen.Set(true);
            }
            else if (id == 1)
            {
                toggleBtnInlay.Set(true);
            }
            else if (id == 2)
            {
                toggleBtnAttached.Set(true);
            }
            else if (id == 3)
            {
                toggleBtnPetChange.Set(true);
            }
            else if (id == 4)
            {
                toggleBtnEquipmentAttSoul.Set(true);
            }
            else if (id == 5)
            {
                toggleBtnStars.Set(true);
            }
        }
    }

    /// <summary>
    /// 检查页面tg的显示
    /// </summary>
    void CheckToggleShow()
    {
        OpenSystemPageData OpenData = SystemManager.database.getOpenSystemPageDataById(5, 1);
        for (int i = 0; i < TogglesObj.Length; i++)
        {
            // Toggle i reads page i + 1 of system 5, e.g. TogglesObj[0] reads page 1; a data entry
            // must exist for every toggle, since its OpenLevel and OpenCarrlvl are read directly.
            OpenData = SystemManager.database.getOpenSystemPageDataById(5, i + 1);
            // The character level is cast to int and compared with the page's required level and
            // carrlvl; when the check returns false the toggle is hidden, otherwise it is shown.
            if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, OpenData.OpenLevel, PlayerManager.characterInfo.carrlvl, OpenData.OpenCarrlvl))
            {
                TogglesObj[i].SetActive(false);
            }
            else
            {
                TogglesObj[i].SetActive(true); ;
            }
        }
        // Runs after every toggle's active state is set, so the grid is enabled only once the
        // visible set is final.
        ToggleGrid.enabled = true;
        return;
    }
    #endregion
}
