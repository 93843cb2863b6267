/*
 * Drives an NGUI shop pad whose top tabs switch between the item shop, recharge, VIP and
 * month-card views, with six sub-pages inside the shop tab. Shop data is built once from market
 * config: rows pass career/attribute, reset-level, time-window and hidden-item filters, become
 * ShopItmsInfo records, are split by their page number into lists and sorted by idx; pooled
 * shopItem widgets are then grown to fit and painted. ShowPad(bool) is the throttled entry point:
 * it picks the tab from CurrentToggle, runs the shop and VIP setup and sends server requests.
 * Public setters such as SetFirstRechargeData, SetGiftPackageLimitData and set_dbmkt_items take
 * data handed in from outside. _isfirstOpen decides when loading happens, CurPanelIndex decides
 * which sub-page refreshItems repaints, and shopRedCnt decides whether the limit-bind badges show.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cross;

/// <summary>
/// 在线商城
/// </summary>
public class OnlineShop : PadBase
{
    #region 面板组件
    public UITexture MainBg;
    public GameObject[] TogglesObj;
    public UIGrid ToggleGrid;
    public GameObject JuhuaRotate;
    public GameObject BGObj;
    public GameObject BtnOnline;
    public GameObject Btnschool;
    public GameObject BtnOnVip;
    public GameObject BtnMonthCard;
    public GameObject Hot_panel;
    public GameObject Grow_panel;
    public GameObject consumables_panel;
    public GameObject BndSell_panel;
    public GameObject needBnd_panel;
    public GameObject limitBnd_panel;
    public GameObject ItemPrefab;
    /// <summary>
    /// Shop sub-page number 1..6, matching the six panel branches of ChangeTog (1 hot, 2 grow, 3
    /// consumables, 4 BndSell, 5 needBnd, 6 limitBnd). refreshItems reads this field, not
    /// ChangeTog's argument, to choose which list to repaint.
    /// </summary>
    private int CurPanelIndex = 1;
    /// <summary>
    /// Gates the one-time load in InitShopData. While it is still true, refreshItems paints only
    /// the home page, whatever CurPanelIndex says.
    /// </summary>
    private bool _isfirstOpen = true;
    /// <summary>
    /// Widget pools for the six sub-pages. The Set*Prefab methods only add widgets until a pool is
    /// as long as its data list; nothing in this class removes entries.
    /// </summary>
    public List<shopItem> homeitems;
    public List<shopItem> growitems;
    public List<shopItem> consumablesitems;
    public List<shopItem> bndsellitems;
    public List<shopItem> needBndItems;
    public List<shopItem> limitBndItems;
    public UIToggle hometog;
    [SerializeField]
    [Header("读表字段  start")]
    public UILabel[] titleLeftlab;                   //     左侧标题列表
    public UILabel titleLab;

    public UILabel[] shopTitleLab1;                  //     商城标题
    public UILabel[] shopTitleLab2;
    public UILabel[] rechargeLab;                    //     充值标题
    public UILabel[] vipLab;                         //     超值标题列表
    public UILabel[] vipInfoLab;                     //     超值礼包列表
    public UILabel[] vipTitleLab;                    //     vip标题说明列表
    public UILabel[] monthCardLab;                   //     月卡标签
    public UILabel[] otherLab;                       //     其他标签
    public UILabel viptitle;
    public UILabel buylabel;
    public UILabel getlabel;
    #region vip
    [SerializeField][Header("")]
    public GameObject bg;
    public GameObject toggleParent;
    public GameObject openButton;
    public GameObject openVi;
    public GuiBagItem   templateBgVip;
    public UILabel     lableName;
    public UILabel      day;
    public UILabel btn_get_text;
    public UILabel btn_get_buy;
    public GameObject downObg;
    public UIButton bottom;
    public GameObject onvipBtn;
    public GameObject bottom1;
    public GameObject itemParent;
    public GuiBagItem[] awardItems;
    /// <summary>
    /// Whether the level-2 VIP reward counts as already claimed; written by refreshVipUI and read
    /// by UpdateVip to choose the button layout.
    /// </summary>
    bool hasGetaward = false;
    public UISprite buttonBg;
    public GameObject VipRedsign;
    public UIToggle VipToggle;
    #endregion
    public UIToggle ShopToggle;
    public UIToggle RecToggle;
    public UIToggle MonthToggle;
    /// <summary>
    /// Top tab to select on the next show: 1 shop, 2 recharge, 3 VIP, 4 month card. ShowPad(bool)
    /// turns on the matching toggle, ToggleValueChanged keeps it in step with user clicks, and
    /// OnDisable puts it back to 1.
    /// </summary>
    public int CurrentToggle = 1;
    public UILabel[] cardlab;
    public Transform PrefabList;
    public Transform ItemsList;
    public GameObject WinYBPrefab;
    public Transform WinPrefabList;
    public GameObject VietPrefab;
    public GameObject YBPrefab;
    /// <summary>
    /// Recharge entry widgets, created once by CreatYBprefab; index i corresponds to index i of
    /// rechargeList.
    /// </summary>
    private List<Ybprefab> Ybprefabs;
    public GuiBagItem[] Items;
    private int selected;
    public GuiBagItem  templateBgRec;
    public UITexture _textureBg;
    public GameObject BuyMonthBtn;
    public GameObject GetMonthBtn;
    public GameObject GetMonthRed;
    public UITexture MonthTexuture;
    public GameObject shopRed;
    public GameObject limitBndRed;
    /// <summary>
    /// Number of limit-bind items currently flagged; AddRedPoint raises it, RemoveRedPoint lowers
    /// it but not below zero, and the badges hide when it reaches zero.
    /// </summary>
    private int shopRedCnt = 0;
    //月卡
    public UISlider monthSilder;
    public UISprite monthCost;
    //限时礼包

    public List<yb_change_item> yb_change_items;
    /// <summary>
    /// Lets SetRedPoint scan the limit-bind items only on its first call.
    /// </summary>
    private bool _firstSetShopRed = true;
    #endregion
    private bool cacheShow = false;
    /// <summary>
    /// realtimeSinceStartup of the last ShowPad(bool) call that was let through; calls within 0.5
    /// seconds of it are ignored.
    /// </summary>
    private float cacheTime = 0;
    #region 数据缓存
    /// <summary>
    /// Bind-currency items grouped by their page value; divideBndPage adds exactly the keys 3, 5
    /// and 6.
    /// </summary>
    private Dictionary<int, List<ShopItmsInfo>> _sell_bdyb = new Dictionary<int, List<ShopItmsInfo>>();
    private List<ShopItmsInfo> _hot_sell = new List<ShopItmsInfo>();
    private List<ShopItmsInfo> _bndItemspage = new List<ShopItmsInfo>();
    private List<ShopItmsInfo> _Itemspage = new List<ShopItmsInfo>();
    /// <summary>
    /// Regular sell items grouped by page; _divide_page adds exactly the keys 1 and 4, which back
    /// the grow and consumables sub-pages.
    /// </summary>
    private Dictionary<int, List<ShopItmsInfo>> _pageItems = new Dictionary<int, List<ShopItmsInfo>>();
    /// <summary>
    /// Item-config keys whose presence makes _ispet return true.
    /// </summary>
    private string[] _petarr = new string[] { "pet", "petskil", "pettrexp", "pettatt", "petqual", "petact", "petskslot", "petgrid", "petrattper" };//宠物属性
    /// <summary>
    /// Item-config keys whose presence makes _isequip return true, once the pos 8 and 10 exclusion
    /// has been checked.
    /// </summary>
    private string[] equiparr = new string[] { "pos", "eqp_forge", "eqp_sup_frg_en", "eqp_add_att", "eqp_forge_prt", "eqp_trans", "stn_emb", "stn_rmv", "stn_merge", "eqp_merg" };//装备属性
    #endregion
    private List<ShopItmsInfo> _dbmktItems = new List<ShopItmsInfo>();                          ///服务器回复的dbmkt道具列表
    private int _discnt = 1;                                                                    ///当前服务器折扣
    private int _curRightPage = 1;
    private int _maxRightPage;
    private int _rightPageCount = 3;                                                            ///每右页数量
    private List<ShopItmsInfo> _curShowDbmktItems = new List<ShopItmsInfo>();                   ///被筛选后 当前右页需要显示的道具
    /// <summary>
    /// Set by UpdateVip only in the VIP-but-unclaimed state; GetVipProp sends its claim request
    /// only while this is true.
    /// </summary>
    private bool isGetVip;
    /// <summary>
    /// Recharge entry last passed to SetItems; Recharging builds its payment parameters from it and
    /// does nothing when it is null.
    /// </summary>
    Rechargeinfo currInfo;
    /// <summary>
    /// Makes GetData create the recharge widgets only on the first call that finds at least one
    /// matching recharge entry.
    /// </summary>
    bool first = true;
    List<Rechargeinfo> rechargeList = new List<Rechargeinfo>();
    #region  月卡领取列表
    /// <summary>
    /// Month-card award config captured by RefreshMonthPage; onClkTreTip indexes it by the clicked
    /// object's name.
    /// </summary>
    private List<cfg_general_mcard_awd> cfg_awds;
    public UIButton[] mcard_awdsObj;
    public GameObject[] mcard_awdsObjEffs;
    public UILabel[] mcard_awdsDayCount;
    private int _curIndex = -1;
    #endregion
    public void SetCurrentToggle(int id)
    {
        // Only records the tab; the toggle itself is switched on the next ShowPad(bool).
        CurrentToggle = id;
    }

    protected override void Awake()
    {
        base.Awake();
        // Labels are filled once per component lifetime, so language text is not re-read when the
        // pad is shown again.
        InitLab();
    }
    private void InitLab()
    {
        // vipInfoLab must hold at least three labels, or this throws.
        vipInfoLab[0].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_vip_2");
        vipInfoLab[1].text = SystemManager.database.GetLanguagePark("lan_panel", "vip3");
        vipInfoLab[2].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_vip_5");
        // shopTitleLab1 and shopTitleLab2 share the index and key, so the second array must be at
        // least as long as the first; for example, index 2 reads "onlineshoppanellab2" into both.
        for (int i = 0; i < shopTitleLab1.Length; i++)
        {
            if (shopTitleLab1 != null && shopTitleLab2 != null)
            {
                shopTitleLab1[i].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab" + i);
                shopTitleLab2[i].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab" + i);
            }
        }
        viptitle.text = SystemManager.database.GetLanguagePark("lan_panel", "fistbuy");
        buylabel.text = SystemManager.database.GetLanguagePark("ui_text", "pcharge_buy");
        getlabel.text = SystemManager.database.GetLanguagePark("uisystem", "systemlab7");
        titleLab.text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab30");
        rechargeLab[0].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab8");
        rechargeLab[1].text = SystemManager.database.GetLanguagePark("shangcheng", "chongzhi");
        for (int i = 0; i < vipLab.Length; i++)
        {
            // Keys are offset by ten, so vipLab[0] gets "onlineshoppanellab10" and vipLab[3] gets
            // "onlineshoppanellab13".
            vipLab[i].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab" + (i + 10));
        }
        for (int i = 0; i < vipTitleLab.Length; i++)
        {
            // Keys here are the plain numbers "1", "2", ... for indices 0, 1, ...
            vipTitleLab[i].text = SystemManager.database.GetLanguagePark("VIPuiText", (i + 1).ToString());
        }
        for (int i = 0; i < cardlab.Length; i++)
        {
            cardlab[i].text = SystemManager.database.GetLanguagePark("vip", "attack" + (i + 1));
        }
        // The eight left titles come in pairs that share one key (0 and 1, 2 and 3, and so on);
        // with any other array length none of them is filled.
        if (titleLeftlab.Length == 8)
        {
            titleLeftlab[0].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab30");
            titleLeftlab[1].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab30");
            titleLeftlab[2].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab31");
            titleLeftlab[3].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab31");
            titleLeftlab[4].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab32");
            titleLeftlab[5].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab32");
            titleLeftlab[6].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab33");
            titleLeftlab[7].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab33");
        }
        // Five labels are required, but only the first four get fixed text here; index 4 is
        // written by RefreshMonthPage with the current reward amount.
        if (monthCardLab.Length == 5)
        {
            monthCardLab[0].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "MonthTip1");
            monthCardLab[1].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "MonthTip2");
            monthCardLab[2].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "MonthTip3");
            monthCardLab[3].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "MonthTip4");
        }
        if (otherLab.Length == 4)
        {
            otherLab[0].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab34");
            otherLab[1].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab34");
            otherLab[2].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab35");
            otherLab[3].text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab35");
        }
    }
    private void _setBG(Texture2D txt)
    {
        // A null texture leaves the previous background in place.
        if (txt != null)
        {
            _textureBg.mainTexture = txt;
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // "bg1" is loaded on every enable and unloaded under the same key in OnDisable, so each
        // show pairs with one unload.
        LuaHelper.LoadTexture("bg1",(txt)=>{
			MainBg.mainTexture = txt;
		});
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Resetting the tab and switching every toggle off makes the next open start from the shop
        // tab with nothing preselected; ShowPad(bool) then turns the right toggle back on.
        CurrentToggle = 1;
        ShopToggle.Set(false);
        RecToggle.Set(false);
        VipToggle.Set(false);
        // Only active toggles are returned here, so hidden sub-tabs keep whatever state they had.
        UIToggle[] tgs = toggleParent.GetComponentsInChildren<UIToggle>();
        foreach (var tog in tgs)
        {
            tog.Set(false);
        }

        // Releases the "czyb" and "bg1" resources by key when the pad goes away.
        LuaHelper.UnloadObject("czyb", false);
        LuaHelper.UnloadObject("bg1", false);
    }
    public void ToggleValueChanged()
    {
        // UIToggle.current is the toggle that fired. Acting only when it turns on, and only for
        // group 51, skips the off event of the tab being left and events from the sub-tabs in
        // group 52.
        if (UIToggle.current.value && UIToggle.current.group == 51)
        {
            if (UIToggle.current.name == "BtnOnline")
            {
                BtnOnline.SetActive(true);
                Btnschool.SetActive(false);
                BtnOnVip.SetActive(false);
                BtnMonthCard.SetActive(false);
                BGObj.SetActive(true);
                SetCurrentToggle(1);
            }
            else if (UIToggle.current.name == "Btnschool")
            {
                Btnschool.SetActive(true);
                BtnOnVip.SetActive(false);
                BtnOnline.SetActive(false);
                BtnMonthCard.SetActive(false);
                BGObj.SetActive(true);
                SetCurrentToggle(2);
            }
            else if (UIToggle.current.name == "BtnOnVip")
            {
                BtnOnVip.SetActive(true);
                BtnOnline.SetActive(false);
                Btnschool.SetActive(false);
                BtnMonthCard.SetActive(false);
                BGObj.SetActive(true);
                SetCurrentToggle(3);
                // Opening the VIP tab hides its badge, which CheckRedPoint also reads through
                // VipRedsign.activeSelf.
                CloseVipRedsign();
            }
            else if (UIToggle.current.name == "BtnMonthCard")
            {
                BtnOnVip.SetActive(false);
                BtnOnline.SetActive(false);
                Btnschool.SetActive(false);
                BtnMonthCard.SetActive(true);
                BGObj.SetActive(true);
                SetCurrentToggle(4);
                // The month page is rebuilt from player data each time the tab is chosen, so its
                // buttons and day labels reflect the latest card state.
                RefreshMonthPage();
            }
            // The click sound plays for any group-51 on event, even one whose name matches no
            // branch.
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    public void CloseVipRedsign()
    {
        VipRedsign.SetActive(false);
    }

    public void ShopValueChanged()
    {
        if (UIToggle.current.value && UIToggle.current.group == 52)
        {
            // Maps the sub-tab name to a page number. An unknown name leaves CurPanelIndex
            // unchanged, so ChangeTog repaints the page that was already shown.
            if (UIToggle.current.name == "hot")
            {
                CurPanelIndex = 1;
            }
            else if (UIToggle.current.name == "grow")
            {
                CurPanelIndex = 2;
            }
            else if (UIToggle.current.name == "consumables")
            {
                CurPanelIndex = 3;
            }
            else if (UIToggle.current.name == "BndSell")
            {
                CurPanelIndex = 4;
            }
            else if (UIToggle.current.name == "needBnd")
            {
                CurPanelIndex = 5;
            }
            else if (UIToggle.current.name == "limitBnd")
            {
                CurPanelIndex = 6;
            }
			ChangeTog(CurPanelIndex);

            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    public void SetTog(string name)
    {
        // Passing true includes inactive toggles, so every sub-tab is made visible before one is
        // chosen.
        UIToggle[] tgs = toggleParent.GetComponentsInChildren<UIToggle>(true);
        for (int i = 0; i < tgs.Length; i++)
        {
            tgs[i].gameObject.SetActive(true);
        }
        for (int i = 0; i < tgs.Length; i++)
        {
            UIToggle tog = tgs[i];
            if (tog.name == name)
            {
                // Name to page mapping, as in ShopValueChanged. "hot" has no branch, so for it
                // only the toggle states change here.
                if (name == "grow")
                {
                    ChangeTog(2);
                }
                else if (name == "consumables")
                {
                    ChangeTog(3);
                }
                else if (name == "BndSell")
                {
                    ChangeTog(4);
                }
                else if (name == "needBnd")
                {
                    ChangeTog(5);
                }
                else if (name == "limitBnd")
                {
                    ChangeTog(6);
                }
                // The matching toggle is switched on after its page has been switched, and all
                // others are switched off.
                tog.Set(true);
            }
            else
            {
                tog.Set(false);
            }
        }
    }
    private void ChangeTog(int _CurPanelIndex)
    {
        // Each branch repaints via refreshItems and shows exactly one of the six panels. It also
        // points the background's UIDragScrollView at that panel's UIScrollView, so dragging the
        // background scrolls the visible list. Values outside 1..6 change nothing.
        if (_CurPanelIndex == 1)
        {
            refreshItems();
            Hot_panel.SetActive(true);
            Grow_panel.SetActive(false);
            consumables_panel.SetActive(false);
            BndSell_panel.SetActive(false);
            needBnd_panel.SetActive(false);
            limitBnd_panel.SetActive(false);
            bg.GetComponent<UIDragScrollView>().scrollView = Hot_panel.GetComponent<UIScrollView>();
        }
        else if (_CurPanelIndex == 2)
        {
            refreshItems();
            Hot_panel.SetActive(false);
            Grow_panel.SetActive(true);
            consumables_panel.SetActive(false);
            BndSell_panel.SetActive(false);
            needBnd_panel.SetActive(false);
            limitBnd_panel.SetActive(false);
            bg.GetComponent<UIDragScrollView>().scrollView = Grow_panel.GetComponent<UIScrollView>();
        }
        else if (_CurPanelIndex == 3)
        {
            refreshItems();
            Hot_panel.SetActive(false);
            Grow_panel.SetActive(false);
            consumables_panel.SetActive(true);
            BndSell_panel.SetActive(false);
            needBnd_panel.SetActive(false);
            limitBnd_panel.SetActive(false);
            bg.GetComponent<UIDragScrollView>().scrollView = consumables_panel.GetComponent<UIScrollView>();
        }
        else if (_CurPanelIndex == 4)
        {
            refreshItems();
            Hot_panel.SetActive(false);
            Grow_panel.SetActive(false);
            consumables_panel.SetActive(false);
            BndSell_panel.SetActive(true);
            needBnd_panel.SetActive(false);
            limitBnd_panel.SetActive(false);
            bg.GetComponent<UIDragScrollView>().scrollView = BndSell_panel.GetComponent<UIScrollView>();
        }
        else if (_CurPanelIndex == 5)
        {
            refreshItems();
            Hot_panel.SetActive(false);
            Grow_panel.SetActive(false);
            consumables_panel.SetActive(false);
            BndSell_panel.SetActive(false);
            needBnd_panel.SetActive(true);
            limitBnd_panel.SetActive(false);
            bg.GetComponent<UIDragScrollView>().scrollView = needBnd_panel.GetComponent<UIScrollView>();
        }
        else if (_CurPanelIndex == 6)
        {
            refreshItems();
            Hot_panel.SetActive(false);
            Grow_panel.SetActive(false);
            consumables_panel.SetActive(false);
            BndSell_panel.SetActive(false);
            needBnd_panel.SetActive(false);
            limitBnd_panel.SetActive(true);
            bg.GetComponent<UIDragScrollView>().scrollView = limitBnd_panel.GetComponent<UIScrollView>();
        }
    }

    #region VIP
    public void OpenVip()
    {
        // Fills the player name, then asks vipInfoData for VIP data; refreshVipUI is passed as the
        // callback that receives it.
        playerName();
        UpdateAll();

    }
    #endregion
    #region 商城开启
    public void OpenShop()
    {
        // While the player is on a battle-server level the shop does not open; a mid-screen tip
        // with the ServerErrorCode text is shown instead.
        if (GameDataManager.levelData.IsInBattleSrvLvl())
        {
            string strInfo = SystemManager.database.GetLanguagePark("ServerErrorCode", "-1902");
            UIToolTipManager.Instance.ShowPopTipMessage(strInfo, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        // The daily remaining-count request is sent on every open; on the first open InitShopData
        // sends it again.
        GameDataManager.playerFunData.GetShopDayItemData();//发送协议,请求获取每日道具的剩余数量
        InitShopData();
        ChangeTog(CurPanelIndex);
    }
    private void InitShopData()
    {
        // Order matters: createLoadData fills the data lists, CreatAllPagePrefab grows the widget
        // pools to match, and then ShowLimitBndPage and refreshItems paint them. Because
        // _isfirstOpen is still true during refreshItems, that call paints only the home page.
        // OpenShop, CheckRedPoint and SetRedPoint all call this, so whichever runs first does the
        // loading.
        if (_isfirstOpen)
        {
            GameDataManager.playerFunData.GetShopDayItemData();//发送协议,请求获取每日道具的剩余数量
            createLoadData();
            getHotSellData();
            CreatAllPagePrefab();
            ShowLimitBndPage();
            refreshItems();
            _isfirstOpen = false;
        }

    }
    /// <summary>
    /// 创建shopItem
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    private shopItem CreatShopItems(Transform list)
    {
        // Setting transform.parent keeps the world transform, which can change the local scale;
        // the scale is reset to one so the cell matches the grid.
        GameObject _itemObj = GameObject.Instantiate(ItemPrefab);
        _itemObj.transform.parent = list;
        _itemObj.transform.localScale = Vector3.one;
        _itemObj.SetActive(true);
        return _itemObj.GetComponent<shopItem>();
    }
    /// <summary>
    /// 初始化主页的每一个页签
    /// </summary>
    private void SetHomePebab()
    {
        // Each pass adds at most one widget while the pool is shorter than the data, so the pool
        // ends at least as long as _hot_sell: with 7 items and 4 widgets, three are added.
        if (_hot_sell == null)
        {
            return;
        }
        for (int i = 0; i < _hot_sell.Count; i++)
        {
            if (_hot_sell.Count > homeitems.Count)
            {
                homeitems.Add(CreatShopItems(Hot_panel.transform));
            }
        }
        // Re-enabling the UIGrid makes it lay the new children out again. limitCount is the number
        // of rows of three, for example 7 items give CeilToInt(7 / 3.0) = 3.
        Hot_panel.GetComponent<UIGrid>().enabled = true;
        Hot_panel.GetComponent<ScrollViewLimitControl>().limitCount = Mathf.CeilToInt(_hot_sell.Count / 3.0f);
    }
    private void SetgrowPrefab()
    {
        // Reading _pageItems[1] requires initSell to have run, because the dictionary indexer
        // throws for an absent key; the null check covers only a null list.
        if (_pageItems[1] == null)
        {
            return;
        }
        for (int i = 0; i < _pageItems[1].Count; i++)
        {
            if (_pageItems[1].Count > growitems.Count)
            {
                growitems.Add(CreatShopItems(Grow_panel.transform));
            }
        }
        Grow_panel.GetComponent<UIGrid>().enabled = true;
        Grow_panel.GetComponent<ScrollViewLimitControl>().limitCount = Mathf.CeilToInt(_pageItems[1].Count / 3.0f);
    }
    private void SetconsumablesPrefab()
    {
        // Key 4 of _pageItems feeds the consumables panel; it has the same precondition as key 1.
        if (_pageItems[4] == null)
        {
            return;
        }
        for (int i = 0; i < _pageItems[4].Count; i++)
        {
            if (_pageItems[4].Count > consumablesitems.Count)
            {
                consumablesitems.Add(CreatShopItems(consumables_panel.transform));
            }
        }
        consumables_panel.GetComponent<UIGrid>().enabled = true;
        consumables_panel.GetComponent<ScrollViewLimitControl>().limitCount = Mathf.CeilToInt(_pageItems[4].Count / 3.0f);
    }
    private void SetBndSellPrefab()
    {
        // Key 3 of _sell_bdyb comes from divideBndPage. If initBndSell returned early on null
        // config, the key is absent and this indexer throws.
        if (_sell_bdyb[3] == null)
        {
            return;
        }
        for (int i = 0; i < _sell_bdyb[3].Count; i++)
        {
            if (_sell_bdyb[3].Count > bndsellitems.Count)
            {
                bndsellitems.Add(CreatShopItems(BndSell_panel.transform));
            }
        }
        BndSell_panel.GetComponent<UIGrid>().enabled = true;
        BndSell_panel.GetComponent<ScrollViewLimitControl>().limitCount = Mathf.CeilToInt(_sell_bdyb[3].Count / 3.0f);
    }
    private void SetNeedBndPrefab()
    {
        if (_sell_bdyb[5] == null)
        {
            return;
        }
        for (int i = 0; i < _sell_bdyb[5].Count; i++)
        {
            if (_sell_bdyb[5].Count > needBndItems.Count)
            {
                needBndItems.Add(CreatShopItems(needBnd_panel.transform));
            }
        }
        needBnd_panel.GetComponent<UIGrid>().enabled = true;
        needBnd_panel.GetComponent<ScrollViewLimitControl>().limitCount = Mathf.CeilToInt(_sell_bdyb[5].Count / 3.0f);
    }
    private void SetLimitBndPrefab()
    {
        if (_sell_bdyb[6] == null)
        {
            return;
        }
        for (int i = 0; i < _sell_bdyb[6].Count; i++)
        {
            if (_sell_bdyb[6].Count > limitBndItems.Count)
            {
                limitBndItems.Add(CreatShopItems(limitBnd_panel.transform));
            }
        }
        limitBnd_panel.GetComponent<UIGrid>().enabled = true;
        limitBnd_panel.GetComponent<ScrollViewLimitControl>().limitCount = Mathf.CeilToInt(_sell_bdyb[6].Count / 3.0f);
    }
    private void CreatAllPagePrefab()
    {
        // The six pools are independent of each other, so the order of these calls does not affect
        // the result.
        SetHomePebab();
        SetgrowPrefab();
        SetconsumablesPrefab();
        SetBndSellPrefab();
        SetNeedBndPrefab();
        SetLimitBndPrefab();
    }
    private void refreshItems(List<shopItem> itemArr = null)
    {
        // During the first load only the home page is painted. Afterwards the page comes from
        // CurPanelIndex, and the parameter is not read.
        if (_isfirstOpen)
        {
            showHomePage();
        }
        else
        {
            if (CurPanelIndex == 1)
            {
                showHomePage();
            }
            else if (CurPanelIndex == 2)
            {
                showGrowPage();
            }
            else if (CurPanelIndex == 3)
            {
                showConsumablesPage();
            }
            else if (CurPanelIndex == 4)
            {
                showBndSellPage();
            }
            else if (CurPanelIndex == 5)
            {
                ShowNeedBndPage();
            }
            else if (CurPanelIndex == 6)
            {
                ShowLimitBndPage();
            }
        }
    }
    private void showHomePage()
    {
        if (homeitems == null)
        {
            return;
        }
        // Indexes homeitems by _hot_sell position and relies on SetHomePebab having grown the pool
        // to at least that length.
        for (int i = 0; i < _hot_sell.Count; i++)
        {
            homeitems[i].SetInfo(_hot_sell[i]);
        }
    }
    private void showGrowPage()
    {
        if (growitems == null)
        {
            return;
        }
        // The grow and BndSell pages skip entries past the pool's end; the consumables, needBnd
        // and limitBnd loops index their pools directly.
        for (int i = 0; i < _pageItems[1].Count; i++)
        {
            if (i < growitems.Count)
            {
                growitems[i].SetInfo(_pageItems[1][i]);
            }
        }
    }
    private void showConsumablesPage()
    {
        if (consumablesitems == null)
        {
            return;
        }
        for (int i = 0; i < _pageItems[4].Count; i++)
        {
            consumablesitems[i].SetInfo(_pageItems[4][i]);
        }
    }
    private void showBndSellPage()
    {
        if (bndsellitems == null)
        {
            return;
        }
        for (int i = 0; i < _sell_bdyb[3].Count; i++)
        {
            if (i < bndsellitems.Count)
            {
                bndsellitems[i].SetInfo(_sell_bdyb[3][i]);
            }
        }
    }
    private void ShowNeedBndPage()
    {
        if (needBndItems == null)
        {
            return;
        }
        for (int i = 0; i < _sell_bdyb[5].Count; i++)
        {
            needBndItems[i].SetInfo(_sell_bdyb[5][i]);
        }
    }
    private void ShowLimitBndPage()
    {
        if (limitBndItems == null)
        {
            return;
        }
        for (int i = 0; i < _sell_bdyb[6].Count; i++)
        {
            limitBndItems[i].SetInfo(_sell_bdyb[6][i]);
        }
    }
    public void closePanel()
    {
        // Goes through the throttled ShowPad(bool), so a close within 0.5 seconds of the last
        // accepted call is ignored.
        ShowPad(false);
    }

    #endregion
    public override void ShowPad(bool isShow, int type)
    {
        // The base show runs first, so the default tab is selected before a sub-tab is forced.
        // type chooses a shop sub-tab by name: 2 grow, 3 consumables, 4 BndSell, 5 hot, 6 needBnd,
        // 7 limitBnd; any other value leaves the sub-tab alone.
        ShowPad(isShow);
        if (isShow)
        {
            CheckToggleShow();
            if (type == 2)
            {
                UIToggle[] tgs = toggleParent.GetComponentsInChildren<UIToggle>();
                for (int i = 0; i < tgs.Length; i++)
                {
                    UIToggle tog = tgs[i];
                    if (tog.name == "grow")
                    {
                        // The first toggle is switched off at once. The target is switched on only
                        // through DelayAction with 1 as its first argument; the lambda captures
                        // the local tog, so each closure switches on its own toggle.
                        tgs[0].Set(false);
                        DelayAction(1, () => {
                            tog.Set(true);
                        });
                    }
                }
            }
            else if (type == 3)
            {
                UIToggle[] tgs = toggleParent.GetComponentsInChildren<UIToggle>();
                for (int i = 0; i < tgs.Length; i++)
                {
                    UIToggle tog = tgs[i];
                    if (tog.name == "consumables")
                    {
                        tgs[0].Set(false);
                        DelayAction(1, () => {
                            tog.Set(true);
                        });
                    }
                }
            }
            else if (type == 4)
            {
                UIToggle[] tgs = toggleParent.GetComponentsInChildren<UIToggle>();
                for (int i = 0; i < tgs.Length; i++)
                {
                    UIToggle tog = tgs[i];
                    if (tog.name == "BndSell")
                    {
                        tgs[0].Set(false);
                        DelayAction(1, () => {
                            tog.Set(true);
                        });
                    }
                }
            }
            else if (type == 5)
            {
                UIToggle[] tgs = toggleParent.GetComponentsInChildren<UIToggle>();
                for (int i = 0; i < tgs.Length; i++)
                {
                    UIToggle tog = tgs[i];
                    if (tog.name == "hot")
                    {
                        tgs[0].Set(false);
                        DelayAction(1, () => {
                            tog.Set(true);
                        });
                    }
                }
            }
            else if (type == 6)
            {
                UIToggle[] tgs = toggleParent.GetComponentsInChildren<UIToggle>();
                for (int i = 0; i < tgs.Length; i++)
                {
                    UIToggle tog = tgs[i];
                    if (tog.name == "needBnd")
                    {
                        tgs[0].Set(false);
                        DelayAction(1, () => {
                            tog.Set(true);
                        });
                    }
                }
            }
            else if (type == 7)
            {
                UIToggle[] tgs = toggleParent.GetComponentsInChildren<UIToggle>();
                for (int i = 0; i < tgs.Length; i++)
                {
                    UIToggle tog = tgs[i];
                    if (tog.name == "limitBnd")
                    {
                        tgs[0].Set(false);
                        DelayAction(1, () => {
                            tog.Set(true);
                        });
                    }
                }
            }
        }
    }
    public override void ShowPad(bool isShow)
    {
        // Both show and hide are throttled against realtimeSinceStartup, which ignores timeScale.
        // For example, a show accepted at 10.0 makes a hide at 10.3 do nothing, while one at 10.6
        // goes through.
        if (Time.realtimeSinceStartup - cacheTime > 0.5)
        {
            cacheTime = Time.realtimeSinceStartup;
            base.ShowPad(isShow);
            if (isShow)
            {
                CheckToggleShow();
                if (CurrentToggle == 1)
                {
                    // The shop tab also forces the hot sub-tab on, so a fresh open lands on the
                    // home list.
                    ShopToggle.Set(true);
                    hometog.Set(true);
                }
                else if (CurrentToggle == 3)
                {
                    VipToggle.Set(true);
                }
                else if (CurrentToggle == 2)
                {
                    RecToggle.Set(true);
                }
                else if (CurrentToggle == 4)
                {
                    MonthToggle.Set(true);
                }
                // The shop and VIP setup runs for every tab, not only the selected one. The four
                // requests that follow refresh recharge, first-recharge, gift-limit and month-card
                // data.
                OpenShop();
                OpenVip();
                
                GetData();
                GetRechargeInfo();
                GetGiftPackageLimitInfo();
                RefreshMonthCardAwdData();
            }
        }
    }
    /// <summary>
    /// tab页签
    /// </summary>
    private void CheckToggleShow()
    {
        // The lookup before the loop is overwritten on the first pass. Toggle i is governed by
        // open-system page (15, i + 1) and is shown only when level and carrlvl are both enough. A
        // missing config row leaves that toggle's visibility as it was.
        OpenSystemPageData pageData = SystemManager.database.getOpenSystemPageDataById(15, 1);
        for (int i = 0; i < TogglesObj.Length; i++)
        {
            pageData = SystemManager.database.getOpenSystemPageDataById(15, i + 1);
            if (pageData == null)
            {
                continue;
            }
            TogglesObj[i].SetActive(UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, pageData.OpenLevel, PlayerManager.characterInfo.carrlvl, pageData.OpenCarrlvl));
        }
        // Re-enabling the grid repacks the toggles after some have been hidden.
        ToggleGrid.enabled = true;
    }

    /// <summary>
    /// load道具数据，并分页
    /// </summary>

    private void createLoadData()
    {
        // The three loaders fill separate lists, and each clears its own list first, so calling
        // this again rebuilds the lists rather than appending to them.
        initHome();
        initBndSell();
        initSell();
    }
    /// <summary>
    /// 主页的数据不取滑动数据
    /// </summary>
    public void initHome()
    {
        // Hot items pass the career/attribute, time-window and hidden-item filters, but not the
        // reset-level or VIP filters that the other loaders use.
        var arr = cfg_root_base.ObjToVariant(CfgDatabase.svrMarketConfig.get_hot_items());
        var bndObj = new Variant();
        // Clearing first keeps a repeat call from duplicating the home list.
        if (_hot_sell.Count > 0)
        {
            _hot_sell.Clear();
        }
        arr = getCarrItem(arr);
        arr = _check_tm(arr);
        arr = checkNotShowInShopItem(arr);
        for (int i = 0; i < arr.Count; ++i)
        {
            bndObj = arr[i];
            // Rows flagged showPage 1 are added as they are. Other rows are replaced by the market
            // sell-item config for their item_id, which is added only when is_conf_ok accepts the
            // row and that lookup succeeds.
            if (bndObj != null && bndObj.ContainsKey("showPage") && bndObj["showPage"]._int == 1)//主页显示
            {
                hot_sell_add(bndObj);
            }
            else//按分页显示
            {
                var bfobjh = is_conf_ok(bndObj);
                var confo = CfgDatabase.svrMarketConfig.get_market_sellitem_by_tpid(bndObj["item_id"]._int);
                if (bfobjh != null && confo != null)
                {
                    hot_sell_add(cfg_root_base.ObjToVariant(confo));
                }
            }
        }
    }
    private void hot_sell_add(Cross.Variant bndObj)
    {
        // Copies each known key that is present; absent keys keep the ShopItmsInfo defaults.
        // Unlike sell_bdyb_add, it does not read page or bndyb.
        var vip = new ShopItmsInfo();
        if (bndObj.ContainsKey("tpid"))
        {
            vip.tpid = bndObj["tpid"]._uint;
        }
        if (bndObj.ContainsKey("cntleft"))
        {
            vip.cntleft = bndObj["cntleft"]._uint;
        }
        if (bndObj.ContainsKey("stm"))
        {
            vip.stm = bndObj["stm"]._uint;
        }
        if (bndObj.ContainsKey("estm"))
        {
            vip.estm = bndObj["estm"]._uint;
        }
        if (bndObj.ContainsKey("dstm"))
        {
            vip.dstm = bndObj["dstm"]._uint;
        }
        if (bndObj.ContainsKey("destm"))
        {
            vip.destm = bndObj["destm"]._uint;
        }
        if (bndObj.ContainsKey("sl_stm"))
        {
            vip.sl_stm = bndObj["sl_stm"]._uint;
        }
        if (bndObj.ContainsKey("yb"))
        {
            vip.yb = bndObj["yb"]._uint;
        }
        if (bndObj.ContainsKey("pcnt"))
        {
            vip.pcnt = bndObj["pcnt"]._uint;
        }
        if (bndObj.ContainsKey("item_id"))
        {
            vip.item_id = bndObj["item_id"]._uint;
        }
        if (bndObj.ContainsKey("broadcast"))
        {
            vip.broadcast = bndObj["broadcast"]._uint;
        }
        if (bndObj.ContainsKey("idx"))
        {
            vip.idx = bndObj["idx"]._uint;
        }
        if (bndObj.ContainsKey("showeff"))
        {
            vip.showeff = bndObj["showeff"]._uint;
        }
        if (bndObj.ContainsKey("daycanbuy"))
        {
            vip.daycanbuy = bndObj["daycanbuy"]._uint;
        }
        if (bndObj.ContainsKey("desc"))
        {
            vip.desc = bndObj["desc"]._str;
        }
        _hot_sell.Add(vip);
    }
    /// <summary>
    /// 绑定元宝购买
    /// </summary>
    private void initBndSell()
    {
        var arr = cfg_root_base.ObjToVariant(CfgDatabase.svrMarketConfig.get_bndsell_items());
        // With no config nothing is cleared or rebuilt, and the 3/5/6 keys may then be missing for
        // the Set*Prefab and show methods.
        if (arr == null) { return; }
        // Clearing matters because divideBndPage uses Dictionary.Add, which throws when the 3, 5
        // or 6 key already exists.
        if (_sell_bdyb.Count > 0 || _bndItemspage.Count > 0)
        {
            _sell_bdyb.Clear();
            _bndItemspage.Clear();
        }

        var bndObj = new Variant();
        int confId = 0;
        arr = getCarrItem(arr);
        // Bind items also pass the reset-level filter, which initHome skips.
        arr = filterRetlvl(arr);
        arr = _check_tm(arr);
        arr = checkNotShowInShopItem(arr);
        for (int i = 0; i < arr.Count; ++i)
        {
            bndObj = arr[i];
            if (null == bndObj) { continue; }
            confId = bndObj["item_id"]._int;
            var confObj = CfgDatabase.svrItemConfig.get_item_conf((uint)confId);
            // Rows whose item_id has no item config, or that set show to 0, are dropped before
            // conversion.
            if (confObj == null || (bndObj.ContainsKey("show") && bndObj["show"]._int == 0)) { continue; }
            if (bndObj != null) {
             sell_bdyb_add(bndObj);
            }
        }
        // Grouping must come before sorting: sort_pageItems sorts each of the grouped lists, not
        // the flat list.
        divideBndPage(_bndItemspage);
        sort_pageItems(_sell_bdyb);
    }
    private void sell_bdyb_add(Cross.Variant bndObj)
    {
        var vip = new ShopItmsInfo();
        if (bndObj.ContainsKey("tpid"))
        {
            vip.tpid = bndObj["tpid"]._uint;
        }
        if (bndObj.ContainsKey("page"))
        {
            vip.page = bndObj["page"]._uint;
        }
        if (bndObj.ContainsKey("cntleft"))
        {
            vip.cntleft = bndObj["cntleft"]._uint;
        }
        if (bndObj.ContainsKey("stm"))
        {
            vip.stm = bndObj["stm"]._uint;
        }
        if (bndObj.ContainsKey("estm"))
        {
            vip.estm = bndObj["estm"]._uint;
        }
        if (bndObj.ContainsKey("dstm"))
        {
            vip.dstm = bndObj["dstm"]._uint;
        }
        if (bndObj.ContainsKey("destm"))
        {
            vip.destm = bndObj["destm"]._uint;
        }
        if (bndObj.ContainsKey("sl_stm"))
        {
            vip.sl_stm = bndObj["sl_stm"]._uint;
        }
        if (bndObj.ContainsKey("yb"))
        {
            vip.yb = bndObj["yb"]._uint;
        }
        if (bndObj.ContainsKey("pcnt"))
        {
            vip.pcnt = bndObj["pcnt"]._uint;//折扣价的百分比
        }
        if (bndObj.ContainsKey("item_id"))
        {
            vip.item_id = bndObj["item_id"]._uint;
        }
        if (bndObj.ContainsKey("bndyb"))
        {
            vip.bndyb = bndObj["bndyb"]._uint;
        }
        if (bndObj.ContainsKey("daycanbuy"))
        {
            vip.daycanbuy = bndObj["daycanbuy"]._uint;
        }
        if (bndObj.ContainsKey("broadcast"))
        {
            vip.broadcast = bndObj["broadcast"]._uint;
        }
        if (bndObj.ContainsKey("idx"))
        {
            vip.idx = bndObj["idx"]._uint;
        }
        if (bndObj.ContainsKey("showeff"))
        {
            vip.showeff = bndObj["showeff"]._uint;
        }
        if (bndObj.ContainsKey("desc"))
        {
            vip.desc = bndObj["desc"]._str;
        }
        _bndItemspage.Add(vip);
    }
    /// <summary>
    /// 每日限购
    /// </summary>
    private void initSell()
    {
        var arr = cfg_root_base.ObjToVariant(CfgDatabase.svrMarketConfig.get_sell_items());
        int confId = 0;
        Variant bndObj;
        // Clearing _pageItems before _divide_page is needed because its Dictionary.Add calls throw
        // on existing keys.
        if (_Itemspage.Count > 0 || _pageItems.Count > 0)
        {
            _Itemspage.Clear();
            _pageItems.Clear();
        }
        arr = getCarrItem(arr);
        // With filter true, chenckVIP drops every row that carries a vip key, so VIP-gated rows
        // never reach the daily page.
        arr = chenckVIP(arr, true);
        arr = filterRetlvl(arr);
        arr = _check_tm(arr);
        arr = checkNotShowInShopItem(arr);
        for (int i = 0; i < arr.Count; ++i)
        {
            bndObj = arr[i];
            if (null == bndObj) { continue; }
            confId = bndObj["item_id"]._int;
            var confObj = CfgDatabase.svrItemConfig.get_item_conf((uint)confId);
            if (confObj == null || (bndObj.ContainsKey("show") && bndObj["show"]._int == 0))
            { continue; }
            _Itemspagadd(bndObj);
        }
        _divide_page(_Itemspage);
        sort_pageItems(_pageItems);
    }
    private void _Itemspagadd(Cross.Variant bndObj)
    {
        // Copies the same keys as sell_bdyb_add except bndyb and desc.
        var vip = new ShopItmsInfo();
        if (bndObj.ContainsKey("tpid"))
        {
            vip.tpid = bndObj["tpid"]._uint;
        }
        if (bndObj.ContainsKey("page"))
        {
            vip.page = bndObj["page"]._uint;
        }
        if (bndObj.ContainsKey("cntleft"))
        {
            vip.cntleft = bndObj["cntleft"]._uint;
        }
        if (bndObj.ContainsKey("stm"))
        {
            vip.stm = bndObj["stm"]._uint;
        }
        if (bndObj.ContainsKey("estm"))
        {
            vip.estm = bndObj["estm"]._uint;
        }
        if (bndObj.ContainsKey("dstm"))
        {
            vip.dstm = bndObj["dstm"]._uint;
        }
        if (bndObj.ContainsKey("destm"))
        {
            vip.destm = bndObj["destm"]._uint;
        }
        if (bndObj.ContainsKey("sl_stm"))
        {
            vip.sl_stm = bndObj["sl_stm"]._uint;
        }
        if (bndObj.ContainsKey("yb"))
        {
            vip.yb = bndObj["yb"]._uint;
        }
        if (bndObj.ContainsKey("pcnt"))
        {
            vip.pcnt = bndObj["pcnt"]._uint;
        }
        if (bndObj.ContainsKey("item_id"))
        {
            vip.item_id = bndObj["item_id"]._uint;
        }
        if (bndObj.ContainsKey("broadcast"))
        {
            vip.broadcast = bndObj["broadcast"]._uint;
        }
        if (bndObj.ContainsKey("idx"))
        {
            vip.idx = bndObj["idx"]._uint;
        }
        if (bndObj.ContainsKey("showeff"))
        {
            vip.showeff = bndObj["showeff"]._uint;
        }
        if (bndObj.ContainsKey("daycanbuy"))
        {
            vip.daycanbuy = bndObj["daycanbuy"]._uint;
        }
        _Itemspage.Add(vip);
    }
    /// <summary>
    /// 分页，拆分出每日限购界面，其他传globle
    /// </summary>
    /// <param name="obj"></param>
    private void _divide_page(List<ShopItmsInfo> obj)
    {
        // Only page 1 and page 4 rows are kept; rows with any other page value are left out. Both
        // keys are always added, possibly with empty lists, which the grow and consumables code
        // reads without key checks.
        List<ShopItmsInfo> page1 = new List<ShopItmsInfo>();
        List<ShopItmsInfo> page4 = new List<ShopItmsInfo>();
        for (int index = 0; index < obj.Count; ++index)
        {
            if (obj[index].page == 1)
            {
                page1.Add(obj[index]);
            }
            else if (obj[index].page == 4)
            {
                page4.Add(obj[index]);
            }
        }
        _pageItems.Add(1, page1);
        _pageItems.Add(4, page4);
    }
    /// <summary>
    /// 分页，绑定元宝，绑定商店，限时+需要绑元宝
    /// </summary>
    /// <param name="obj"></param>
    private void divideBndPage(List<ShopItmsInfo> obj)
    {
        // Rows are routed by page: 3 to bndsell, 5 to needbnd, 6 to limitbnd, and anything else is
        // left out. All three keys are added even when their lists are empty.
        List<ShopItmsInfo> bndsell = new List<ShopItmsInfo>();
        List<ShopItmsInfo> needbnd = new List<ShopItmsInfo>();
        List<ShopItmsInfo> limitbnd = new List<ShopItmsInfo>();
        for (int index = 0; index < obj.Count; ++index)
        {
            if (obj[index].page == 3)
            {
                bndsell.Add(obj[index]);
            }
            else if (obj[index].page == 5)
            {
                needbnd.Add(obj[index]);
            }
            else if (obj[index].page == 6)
            {
                limitbnd.Add(obj[index]);
            }
        }
        _sell_bdyb.Add(3,bndsell);
        _sell_bdyb.Add(5, needbnd);
        _sell_bdyb.Add(6, limitbnd);
    }
    public void RemoveRedPoint()
    {
        // The counter stops at zero, and the badges hide only when it is zero. For example, 2
        // becomes 1 and the badges stay; 1 becomes 0 and they hide.
        if (shopRedCnt > 0)
        {
            shopRedCnt--;
        }
        if (shopRedCnt == 0)
        {
            shopRed.SetActive(false);
            limitBndRed.SetActive(false);
        }
    }
    public void AddRedPoint()
    {
        // Every add shows both badges and counts one more flagged item, which RemoveRedPoint later
        // undoes one at a time.
        if (shopRedCnt >= 0)
        {
            shopRedCnt++;
            shopRed.SetActive(true);
            limitBndRed.SetActive(true);
        }
    }

    public override bool CheckRedPoint()
    {
        bool isPointShow = false;
        // Loading here lets the badge be computed before the pad has ever been opened.
        InitShopData();
        bool show = (shopRedCnt > 0);
        shopRed.SetActive(show);
        limitBndRed.SetActive(show);
        //月卡红点
        if (PlayerManager.characterInfo.month_card != null && PlayerManager.characterInfo.month_card.actice > 0 && PlayerManager.characterInfo.month_card.day > 0 && PlayerManager.characterInfo.month_card.can_fatch == 1)
        {
            isPointShow = true;
        }
        // The overall badge is true if the limit-bind counter is positive, the month-card reward
        // is claimable, or the month-card or VIP badge object is currently active.
        return show || isPointShow || GetMonthRed.activeSelf || VipRedsign.activeSelf;
    }

    /// <summary>
    /// 设置限时绑元宝购买红点
    /// </summary>
    public void SetRedPoint()
    {
        // A null pool skips both the load and the scan, and leaves _firstSetShopRed set.
        if (limitBndItems == null)
        {
            return;
        }
        // A buy answered before the main screen's first red-point check finds the lists not loaded yet.
        InitShopData();
        // Only the first call scans; afterwards the counter changes only through AddRedPoint and
        // RemoveRedPoint.
        if (_firstSetShopRed)
        {
            for (int i = 0; i < _sell_bdyb[6].Count; i++)
            {
                List<int> itemIds = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("limit_bnd_red");
                TempShop _ts = new TempShop();
                // The id prefers item_id and falls back to tpid when item_id is 0.
                if (_sell_bdyb[6][i].item_id > 0)
                {
                    _ts.tpid = _sell_bdyb[6][i].item_id;
                }
                else if (_sell_bdyb[6][i].tpid > 0)
                {
                    _ts.tpid = _sell_bdyb[6][i].tpid;
                }

                // An item is flagged only when it still has buys left and its item_id is in the
                // "limit_bnd_red" config list. Flagged widgets get true in SetInfo, and each one
                // adds one to shopRedCnt.
                bool show = GameDataManager.playerFunData.GetItemLeftCanBuyCnt(_ts, 7) > 0 && itemIds.Contains((int)_sell_bdyb[6][i].item_id);
                if (show) {
                    limitBndItems[i].SetInfo(_sell_bdyb[6][i],true);
                    AddRedPoint();
                }
                else {
                    limitBndItems[i].SetInfo(_sell_bdyb[6][i], false);
                }
            }
        }
        _firstSetShopRed = false;
    }
    /// <summary>
    /// 判断是否是宠物
    /// </summary>
    /// <param name="conf"></param>
    /// <returns></returns>
    private bool _ispet(Cross.Variant conf)
    {
        String keyname = String.Empty;
        for (int i = 0; i < _petarr.Length; ++i)
        {
            keyname = _petarr[i];
            if (conf.ContainsKey(keyname))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 判断是否装备
    /// </summary>
    private bool _isequip(Cross.Variant conf)
    {
        // Configs with pos 8 or 10 are never treated as equipment, even if they carry the other
        // equipment keys.
        if (conf["pos"]._int == 8 || conf["pos"]._int == 10) { return false; }
        String keyname = String.Empty;
        for (int i = 0; i < equiparr.Length; ++i)
        {
            keyname = equiparr[i];
            if (conf.ContainsKey(keyname))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 排序
    /// </summary>
    /// <param name="items"></param>
    private void sort_pageItems(Dictionary<int, List<ShopItmsInfo>> items) {
        // Sorts each page list in place. List.Sort is not stable, so items with equal idx may
        // change order.
        foreach (var itm in items)
        {
            var arr = itm.Value;
            arr.Sort(sortsellByIdx);
        }
    }
    /// <summary>
    /// 按照idx排序
    /// </summary>
    /// <returns></returns>
    private int sortsellByIdx(ShopItmsInfo obj1, ShopItmsInfo obj2)
    {
        uint left = 0;
        uint right = 0;
        // The order is ascending by idx. Because idx is assigned to a uint, a zero idx sorts
        // before any positive one: idx values 3, 0, 1 become 0, 1, 3, and two zeros compare equal.
        if (obj1.idx <= 0 && obj2.idx <= 0)
        {
            return 0;
        }
        if (obj1.idx < 0)
        {
            return 1;
        }
        else if (obj2.idx < 0)
        {
            return -1;
        }
        left = obj1.idx;
        right = obj2.idx;
        if (left > right)
        {
            return 1;
        }
        else if (left == right)
        {
            return 0;
        }
        return -1;
    }

    private Cross.Variant filterRetlvl(Cross.Variant arr) {
        // Items listed for the player's reset level are removed. When nothing is listed for that
        // level, the input is returned as it is, not copied.
        var retlvl = (int)PlayerManager.characterInfo.resetlvl;
        var retlvlCfgArr = CfgDatabase.clientGeneralConfig.GetItemsByResetlvl(retlvl);
        
        var nArr = new Variant();
        if (retlvlCfgArr.Count > 0)
        {
            for (int i = 0; i < arr.Count; i++)
            {
                Variant ret = arr[i];
                int item_id = 0;
                // The item id prefers tpid, then item_id, and is 0 when neither key exists.
                if (ret.ContainsKey("tpid"))
                {
                    item_id = ret["tpid"]._int;
                }
                else if (ret.ContainsKey("item_id"))
                {
                    item_id = ret["item_id"]._int;
                }

                bool show = false;
                for (int j = 0; j < retlvlCfgArr.Count; j++)
                {
                    var itemsArr = retlvlCfgArr[j].items;
                    show = itemsArr.Contains(item_id);
                    if (show)
                    {
                        break;
                    }
                }
                if (!show)
                {
                    nArr.pushBack(ret);
                }
            }
        }
        else
        {
            nArr = arr;

        }
        return nArr;
    }
    /// <summary>
    /// 筛选vip商品
    /// </summary>
    /// <param name="arr"></param>
    protected Cross.Variant chenckVIP(Cross.Variant arr, bool filter)
    {

        // With filter true, rows carrying vip are dropped. With filter false, only rows that carry
        // vip and need at most the player's VIP level are kept. For example, at VIP 3 a vip-5 row
        // is dropped, a vip-2 row is kept and a row with no vip key is dropped. The loop reads
        // arr._arr, so the input must be an array Variant.
        var vipLvl = (int)GameDataManager.vipInfoData.GetVIPlvl();
        var rltArr = new Cross.Variant();
        for (int index = 0; index < arr._arr.Count; index++)
        {
            var item = arr[index];
            var hasVip = item.ContainsKey("vip");
            if (hasVip && filter)
            {
                continue;
            }
            else if (filter == false && (hasVip == false || vipLvl < item["vip"]._int))
            {
                continue;
            }
            rltArr.pushBack(item);
        }

        return rltArr;
    }
    /// <summary>
    /// 检测是否是有效物品
    /// </summary>
    /// <param name="sellobj"></param>
    /// <returns></returns>
    private cfg_var_base is_conf_ok(Cross.Variant sellobj)
    {
        // Returns the item config, or null when the row is null, has no item config, or sets show
        // to 0.
        if (sellobj == null)
        {
            return null;
        }
        var confId = sellobj["item_id"]._int;
        var confObj = CfgDatabase.svrItemConfig.get_item_conf((uint)confId);
        if (confObj == null || (sellobj.ContainsKey("show") && sellobj["show"]._int == 0))
        {
            return null;
        }
        return confObj;
    }

    /// <summary>
    /// 筛选职业和脱字段
    /// </summary>
    /// <param name="items"></param>
    /// <returns></returns>
    private Cross.Variant getCarrItem(Cross.Variant items) {
        // Accepts an int-keyed dictionary or an array Variant and always returns an array Variant;
        // any other input gives an empty result. Rows whose id has no item config are dropped.
        var rltdct = new Cross.Variant();
        if (items.isIntkeyDct)
        {
            using (var enumrtr = items._intDct.GetEnumerator())
            {
                while (enumrtr.MoveNext())
                {
                    var itmValue = enumrtr.Current;
                    bool show = true;
                    uint id = 0;
                    if (itmValue.ContainsKey("tpid"))
                    {
                        id = itmValue["tpid"]._uint;
                    }
                    else if (itmValue.ContainsKey("item_id"))
                    {
                        id = itmValue["item_id"]._uint;
                    }
                    var conf = CfgDatabase.svrItemConfig.get_item_conf(id);
                    if (conf != null)
                    {
                        var baseobj = conf;
                        List<Variant> retlvl = null;
                        // The row's own attchk list wins; the item config's attchk is used only
                        // when the row has none. With no attchk at all, the row is kept.
                        if (itmValue.ContainsKey("attchk") && itmValue["attchk"] != null)
                        {
                            retlvl = (itmValue["attchk"])._arr;
                        }
                        if (retlvl == null && baseobj.ContainsKey("attchk"))
                        {
                            var bvar = cfg_root_base.ObjToVariant(baseobj.GetObj("attchk"));
                            retlvl = bvar._arr;
                        }
                        if (retlvl != null)
                        {
                            if (!CfgDatabase.svrItemConfig.CheckItmAttNew(PlayerManager.characterInfo, retlvl))
                            {
                                show = false;
                            }
                        }
                        if (show)
                        {
                            rltdct.pushBack(itmValue);
                        }
                    }
                }
            }
        }
        else if (items.isArr)
        {
            for (int i = 0; i < items.Count; ++i)
            {
                bool show = true;
                uint id = 0;
                if (items[i].ContainsKey("tpid"))
                {
                    id = items[i]["tpid"]._uint;
                }
                else if (items[i].ContainsKey("item_id"))
                {
                    id = items[i]["item_id"]._uint;
                }
                var conf = CfgDatabase.svrItemConfig.get_item_conf(id);
                if (conf != null)
                {
                    var baseobj = conf;
                    List<Variant> retlvl = null;
                    if (items[i].ContainsKey("attchk") && items[i]["attchk"] != null)
                    {
                        retlvl = (items[i]["attchk"])._arr;
                    }
                    if (retlvl == null && baseobj.ContainsKey("attchk"))
                    {
                        var bvar = cfg_root_base.ObjToVariant(baseobj.GetObj("attchk"));
                        retlvl = bvar._arr;
                    }
                    if (retlvl != null)
                    {
                        if (!CfgDatabase.svrItemConfig.CheckItmAttNew(PlayerManager.characterInfo, retlvl))
                        {
                            show = false;
                        }
                    }
                    if (show)
                    {
                        rltdct.pushBack(items[i]);
                    }
                }
            }
        }
        return rltdct;
    }
    /// <summary>
    /// 时间判断
    /// </summary>
    /// <param name="arr"></param>
    private Cross.Variant _check_tm(Cross.Variant arr)
    {
        // Rows without a tmchk key are kept. Rows with a non-null tmchk are kept only when
        // ConfigUtility.check_tm accepts the current server time together with the first and
        // combined activity times. A tmchk key whose value is null drops the row.
        Cross.Variant rtlobj = new Cross.Variant();
        var _tm = NetSocket.Connection.cur_server_tm;
        var fstm = GameDataManager.activityData.firstracttmt;
        var combtm = GameDataManager.activityData.combracttm;
        for (int i = 0; i < arr.Count; i++)
        {
            var item = arr[i];
            if (item["tmchk"] != null)
            {
                var tmobj = APP.Instance.TransTmchks(item["tmchk"]);
                bool showItem = ConfigUtility.check_tm(_tm, tmobj, fstm, combtm);
                if (showItem)
                {
                    rtlobj.pushBack(item);
                }
            }
            else if (!item.ContainsKey("tmchk"))
            {
                rtlobj.pushBack(item);
            }
        }
        return rtlobj;
    }
    /// <summary>
    /// 去掉不再商城显示的物品
    /// </summary>
    /// <param name="items"></param>
    /// <returns></returns>
    private Cross.Variant checkNotShowInShopItem(Cross.Variant items) {
        var rlt = new Cross.Variant();
        // Drops each row whose id (tpid, then item_id) is in the "not_show_in_shop" list, using a
        // linear scan per row.
        var notShowItm = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("not_show_in_shop");
        for (int i = 0; i < items.Count; i++)
        {
            bool show = true;
            uint id = 0;
            if (items[i].ContainsKey("tpid"))
            {
                id = items[i]["tpid"]._uint;
            }
            else if (items[i].ContainsKey("item_id"))
            {
                id = items[i]["item_id"]._uint;
            }
            for (int j = 0; j < notShowItm.Count; j++)
            {
                if (notShowItm[j] == id)
                {
                    show = false;
                    break;
                }
            }
            if (show)
            {
                rlt.pushBack(items[i]);
            }
        }
        return rlt;
    }

    public void RefreshShopData()
    {
        // Rebuilds only while the pad is shown. Pools grow to the new counts but are not shrunk.
        if (IsShow())
        {
            createLoadData();
            CreatAllPagePrefab();
            refreshItems();
        }
    }
    public void set_dbmkt_items(NetSocket.Request.s2c_get_dbmkt_itm_res data)
    {
        _dbmktItems = data.itms;
        set_discnt(1);
        if (data.ybmkt != null)
        {
            var disobj = new ybmktC();
            uint discnt = data.ybmkt.discnt;
            // The server discount is divided by 100 and truncated; 0 becomes 1. For example, 200
            // gives 2, and 150 gives (int)1.5 = 1.
            var discntval = (discnt <= 0 ? 1 : (int)(discnt * 0.01));
            set_discnt(discntval);
        }
        // Market items are filtered by career/attribute, open time window, and the merged-server
        // and "bfdbmktbuy" hide lists, then sorted by price before the right-page hooks run.
        _curShowDbmktItems = getCarrItem(_dbmktItems);
        _curShowDbmktItems = _get_show_arr(_curShowDbmktItems);
        _curShowDbmktItems = _checkHfRmItms(_curShowDbmktItems);
        _curShowDbmktItems = _checkBfRmItms(_curShowDbmktItems);
        _curShowDbmktItems.Sort(sortsellByPrice);
        onChangeRightPage(_curRightPage);
        _refreshAllDbmktItems();
    }
    private void onChangeRightPage(int page)//主右界面
    {

    }
    private void _refreshAllDbmktItems() {
    }
    /// <summary>
    /// 按照价格排序
    /// </summary>
    /// <returns></returns>
    private int sortsellByPrice(ShopItmsInfo obj1, ShopItmsInfo obj2)
    {
        uint left = 0;
        uint right = 0;
        // The order is descending by yb, with zero-priced items last: prices 5, 0, 20 become 20,
        // 5, 0.
        if (obj1.yb <= 0 && obj2.yb <= 0)
        {
            return 0;
        }
        if (obj1.yb <= 0)
        {
            return 1;
        }
        else if (obj2.yb <= 0)
        {
            return -1;
        }
        left = obj1.yb;
        right = obj2.yb;
        if (left < right)
        {
            return 1;
        }
        else if (left == right)
        {
            return 0;
        }
        return -1;
    }
    /// <summary>
    /// 去掉设置了合服后不显示的活动
    /// </summary>
    /// <param name="items"></param>
    /// <returns></returns>
    protected List<ShopItmsInfo> _checkHfRmItms(List<ShopItmsInfo> items, bool isHF = false)
    {
        // With isHF true, only items listed in "hfdbmktbuy" are kept; with the default false,
        // those items are removed. Items with no item config are dropped in both modes. The id
        // prefers tpid over item_id.
        var rtls = new List<ShopItmsInfo>();
        for (int i = 0; i < items.Count; ++i)
        {
            var tpid = 0U;
            if (items[i].tpid > 0)
            {
                tpid = items[i].tpid;
            }
            else if (items[i].item_id > 0)
            {
                tpid = items[i].item_id;
            }
            var conf = CfgDatabase.svrItemConfig.get_item_conf(tpid);
            if (conf != null)
            {
                var noshowitmarr = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("hfdbmktbuy");
                if (isHF)
                {
                    for (int j = 0; j < noshowitmarr.Count; ++j)
                    {
                        if (noshowitmarr[j] == tpid)
                        {
                            rtls.Add(items[i]);
                            break;
                        }
                    }
                }
                else
                {
                    var isshow = false;
                    for (int j = 0; j < noshowitmarr.Count; ++j)
                    {
                        if (noshowitmarr[j] == tpid)
                        {
                            isshow = true;
                            break;
                        }
                    }
                    if (!isshow)
                    {
                        rtls.Add(items[i]);
                    }
                }
            }
        }
        return rtls;
    }
    /// <summary>
    /// 去掉设置了配置后不显示的活动
    /// </summary>
    /// <param name="items"></param>
    /// <returns></returns>
    protected List<ShopItmsInfo> _checkBfRmItms(List<ShopItmsInfo> items, bool isBF = false)
    {
        // Same rule as _checkHfRmItms, using the "bfdbmktbuy" list and the isBF flag.
        var rtls = new List<ShopItmsInfo>();
        for (int i = 0; i < items.Count; ++i)
        {
            var tpid = 0U;
            if (items[i].tpid > 0)
            {
                tpid = items[i].tpid;
            }
            else if (items[i].item_id > 0)
            {
                tpid = items[i].item_id;
            }
            var conf = CfgDatabase.svrItemConfig.get_item_conf(tpid);
            if (conf != null)
            {
                var noshowitmarr = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("bfdbmktbuy");
                if (isBF)
                {
                    for (int j = 0; j < noshowitmarr.Count; ++j)
                    {
                        if (noshowitmarr[j] == tpid)
                        {
                            rtls.Add(items[i]);
                            break;
                        }
                    }
                }
                else
                {
                    var isshow = false;
                    for (int j = 0; j < noshowitmarr.Count; ++j)
                    {
                        if (noshowitmarr[j] == tpid)
                        {
                            isshow = true;
                            break;
                        }
                    }
                    if (!isshow)
                    {
                        rtls.Add(items[i]);
                    }
                }
            }
        }
        return rtls;
    }
    /// <summary>
    /// /去掉没开启的和已经过期的
    /// </summary>
    /// <param name="hotarr"></param>
    /// <returns></returns>
    private List<ShopItmsInfo> _get_show_arr(List<ShopItmsInfo> hotarr) {
        var showarr = new List<ShopItmsInfo>();
        var lstarr = new List<ShopItmsInfo>();
        var itmobj = new ShopItmsInfo();
        for (int i = 0; i < hotarr.Count; ++i)
        {
            itmobj = hotarr[i];
            // An item with a nonzero sl_stm is timed. It is kept only while sl_stm < now < sl_stm
            // + sl_estm, with now taken as cur_server_tm / 1000. For example, start 1000 and
            // length 600 keep the item at now 1300 and drop it at 1700.
            if (itmobj.sl_stm > 0)//限时的
            {
                var curTm = NetSocket.Connection.cur_server_tm / 1000;
                if ((itmobj.sl_stm < curTm) && ((itmobj.sl_stm + itmobj.sl_estm) > curTm))
                {
                    showarr.Add(itmobj);
                }
            }
            else
            {
                lstarr.Add(itmobj);
            }
        }
        // Timed items come first, in start-time order, followed by the untimed items in their
        // original order.
        _sort_arr(showarr);
        for (int i = 0; i < lstarr.Count; ++i)
        {
            showarr.Add(lstarr[i]);
        }
        return showarr;
    }
    /// <summary>
    /// 按照开始时间排
    /// </summary>
    /// <param name="arr"></param>
    private void _sort_arr(List<ShopItmsInfo> arr) {
        if (arr.Count == 0)
        {
            return;
        }
        // In-place exchange sort, ascending by sl_stm and quadratic in the list length. For
        // example, starts 30, 10, 20 end as 10, 20, 30.
        for (int i = 0; i < (arr.Count - 1); ++i)
        {
            for (int j = (i + 1); j < arr.Count; ++j)
            {
                ShopItmsInfo _tmp = new ShopItmsInfo();
                if (arr[i].sl_stm > arr[j].sl_stm)
                {
                    _tmp = arr[i];
                    arr[i] = arr[j];
                    arr[j] = _tmp;
                }
            }
        }
    }
    private void set_discnt(int val) {
        _discnt = val;
    }
    public int GetDiscnt() {
        return _discnt;
    }
    public void setCurYb(int value) {
    }
    public void setCurBndyb(int value) {
    }
    /// <summary>
    /// 筛选 可以购买的ShopItmsInfo
    /// </summary>
    /// <param name="items"></param>
    /// <returns></returns>
    private List<ShopItmsInfo> getCarrItem(List<ShopItmsInfo> items) {
        // The same career/attribute check as the Variant overload, but attchk is read only from
        // the item config, not from the entry. Entries with no item config are dropped.
        var rlt = new List<ShopItmsInfo>();
        for (int i = 0; i < items.Count; ++i)
        {
            bool show = true;
            uint id = 0;
			if (items[i].tpid > 0)
            {
                id = items[i].tpid;
            }
            else if (items[i].item_id > 0)
            {
                id = items[i].item_id;
            }
            var conf = CfgDatabase.svrItemConfig.get_item_conf(id);
            if (conf != null)
            {
                var baseobj = conf;
                List<Variant> retlvl = cfg_root_base.ObjToVariant(baseobj.GetObj("attchk"))._arr;
                if (retlvl != null)
                {
                    if (!CfgDatabase.svrItemConfig.CheckItmAttNew(PlayerManager.characterInfo, retlvl))
                    {
                        show = false;
                    }
                }
                if (show)
                {
                    rlt.Add(items[i]);
                }
            }
        }
        return rlt;
    }

    private void getHotSellData() {
    }
    /// <summary>
    /// 检测物品Id(tpid)对应的dbmkt道具数据。如果该物品不在dbmkt中 返回null
    /// </summary>
    /// <param name="itmid"></param>
    /// <returns></returns>
    public ShopItmsInfo checkDbmktItem(uint itmid)
    {
        // Matches on tpid only and returns the first match among the filtered market items.
        if (_curShowDbmktItems != null)
        {
            for (int i = 0; i < _curShowDbmktItems.Count; ++i)
            {
                var infoItm = _curShowDbmktItems[i];
                if (infoItm == null)
                {
                    continue;
                }
                if (infoItm.tpid == itmid)
                {
                    return infoItm;
                }
            }
        }
        return null;
    }
    /// <summary>
    ///  玩家姓名
    /// </summary>
    public void playerName()
    {
        lableName.text = PlayerManager.characterInfo.name;
    }
    [ContextMenu("creatckbagvip")]
    public void creatckbagvip()
    {
        // awardItems is cleared and the old children are destroyed, so the condition below always
        // rebuilds five slots. Being a ContextMenu entry, it can be run from the editor's
        // component menu.
        awardItems = null;

        NGUITools.DestroyChildren(itemParent.transform);
        if (awardItems == null || awardItems.Length == 0)
        {
            awardItems = CreateGuiBagItemsvip(itemParent.transform, 5, 85);
        }
    }
    public GuiBagItem[] CreateGuiBagItemsvip(Transform tf, int column, float width)
    {
        // Lays the slots out in a row column wide, with x = width * i: five slots at width 85 sit
        // at 0, 85, 170, 255 and 340.
        GuiBagItem[] items = new GuiBagItem[column];
        Vector3 _v3 = Vector3.zero;
        for (int i = 0; i < column; i++)
        {
            //生成已有的
            GameObject go = GameObject.Instantiate(templateBgVip.gameObject);
            go.transform.parent = tf;
            _v3.x = width * i;
            go.transform.localPosition = _v3;
            go.transform.localScale = Vector3.one;
            go.transform.GetComponent<GuiBagItem>().Maincreat();
            go.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
            items[i] = go.transform.GetComponent<GuiBagItem>();
        }
        return items;
    }

    /// <summary>
    /// 更新表
    /// </summary>
    public void UpdateAll()
    {
        // The result is handed to refreshVipUI.
        GameDataManager.vipInfoData.getVipData(0, 0, refreshVipUI);   //回调函数 refreshVipUI()
    }
    public void refreshVipUI(vip_info vipdata)
    {
        bool isget2 = false;
        bool isget1 = false;
        var isvip = GameDataManager.vipInfoData.isVip();
        // Only level-2 award entries count, and the last one wins: state 2 means claimed, states 1
        // and 0 mean not claimed. An empty list with a VIP level above zero counts as claimed. A
        // null list leaves hasGetaward unchanged.
        if (vipdata.fbvip_awd != null)
        {
            if (vipdata.fbvip_awd.Count > 0)
            {
                foreach (var ele in vipdata.fbvip_awd)
                {
                    if (ele.lvl != 2)
                    {
                        continue;
                    }
                    if (ele.get_state == 2)
                    {
                        hasGetaward = true;
                    }
                    else if (ele.get_state == 1)
                    {
                        hasGetaward = false;
                    }
                    else if (ele.get_state == 0)
                    {
                        hasGetaward = false;
                    }
                }
            }
            else if (vipdata.vip > 0)
            {
                hasGetaward = true;
            }

        }
        UpdateVip();
        // The remaining-day label is refreshed only for a VIP player.
        if (isvip)
        {
            SetDay();
        }
    }
    /// <summary>
    /// 按钮更新
    /// </summary>
    public void UpdateVip()
    {
        // Three layouts: VIP already claimed shows the VIP button and hides the reward preview;
        // VIP not yet claimed shows the claim button with the rewards and sets isGetVip; not VIP
        // shows the rewards with the buy text.
        if (PlayerManager.characterInfo.vip > 0)
        {
            //这里显示是不是能领取按钮
            btn_get_buy.text = SystemManager.database.GetLanguagePark("lan_panel", "olshop2");
            if (hasGetaward)
            {
                bottom.gameObject.SetActive(false);
                onvipBtn.gameObject.SetActive(true);
                isGetVip = false;
                if (downObg.activeSelf)
                {
                    downObg.SetActive(false);
                }
                NGUITools.SetActive(openVi, true);
            }
            else
            {
                downObg.SetActive(true);
                bottom.gameObject.SetActive(true);
                onvipBtn.gameObject.SetActive(false);
                buttonBg.SetGray(false);
                isGetVip = true;
                NGUITools.SetActive(openVi,false);
                SetAward();
            }
        }
        else
        {
            NGUITools.SetActive(downObg, true);
            NGUITools.SetActive(openVi, false);
            bottom.gameObject.SetActive(false);
            onvipBtn.gameObject.SetActive(true);
            isGetVip = false;
            btn_get_buy.text = SystemManager.database.GetLanguagePark("lan_panel", "olshop3");
            SetAward();
        }
    }
    /// <summary>
    ///  VIP奖励
    /// </summary>
    public void SetAward()
    {
        int camp = (int)PlayerManager.characterInfo.camp;
        int sex = (int)PlayerManager.characterInfo.sex;
        int carr = PlayerManager.characterInfo.carr;

        // Reward ids come from config for the player's camp, sex and career. Ids beyond the number
        // of slots are ignored, and slots beyond the ids keep their old values.
        List<int> wardIdList = CfgDatabase.clientGeneralConfig.GetClientVipAwd(camp, sex, carr);
        if (wardIdList == null)
        {
            return;
        }
        for (int i = 0; i < wardIdList.Count; i++)
        {
            if (awardItems != null && awardItems.Length >= i + 1)
            {
                GuiBagItem temp = awardItems[i];
                temp.SetValue(wardIdList[i]);
            }
        }
    }
    /// <summary>
    ///  剩余天数
    /// </summary>
    public void SetDay()
    {
        day.text = GameDataManager.vipInfoData.expireDay.ToString();
    }
    //购买
    public void OnClickBuy()
    {
        uint vipId = CfgDatabase.clientGeneralConfig.GetVipNeedItm();
        TempShop _ts = new TempShop();
        _ts.buyType = "shop";
        _ts.tpid = vipId;
        _ts.npcid = 0;
        _ts.mktp = 1;
        _ts.buydata = null;
        _ts.gift_cid = -1;
        _ts.cnt = 1;
        // The confirm pad receives _buyVipCB, which uses the VIP item from the bag once the
        // purchase completes.
        _ts.buyCallback = _buyVipCB;
        UIToolTipManager.Instance.ShowShopSecondPad(true, _ts);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void GetVipProp()
    {
        // The claim is sent only when UpdateVip left isGetVip set and the player is currently VIP.
        // Its lvl of 2 is the same level refreshVipUI checks.
        if (isGetVip && GameDataManager.vipInfoData.isVip())
        {
            NetSocket.Request.c2s_get_vip vip = new NetSocket.Request.c2s_get_vip();
            vip.awdtp = 3;
            vip.lvl = 2;
            NetworkManager.ClientHandle.Send(vip);
        }
    }

    private void _buyVipCB()
    {
        var vipId = CfgDatabase.clientGeneralConfig.GetVipNeedItm();
        // The bag count is read again in the callback, so the item is used only if it actually
        // arrived.
        var itemCount = PlayerManager.bagPacks.GetItemCount((int)vipId);

        /*
        测试要求：购买了vip体验卡后，不自动领取vip体验奖励，且不少扣元宝。
		*/
		if (itemCount > 0)
		{
			GameDataManager.itemData.UseItem((int)vipId, 0);
		}
    }

    [ContextMenu("creatckbagrec")]
    public void creatckbagRec()
    {
        // Rebuilds the five recharge reward slots from templateBgRec, like creatckbagvip does for
        // the VIP slots.
        Items = null;

        NGUITools.DestroyChildren(ItemsList.transform);
        if (Items == null || Items.Length == 0)
        {
            Items = CreateGuiBagItems(ItemsList.transform, 5, 85);
        }

    }
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width)
    {
        GuiBagItem[] items = new GuiBagItem[column];
        Vector3 _v3 = Vector3.zero;
        for (int i = 0; i < column; i++)
        {
            //生成已有的
            GameObject go = GameObject.Instantiate(templateBgRec.gameObject);
            go.transform.parent = tf;
            _v3.x = width * i;
            go.transform.localPosition = _v3;
            go.transform.localScale = Vector3.one;
            go.transform.GetComponent<GuiBagItem>().Maincreat();
            go.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
            items[i] = go.transform.GetComponent<GuiBagItem>();
        }
        return items;
    }
    public void GetData()
    {
        // Entries are kept when their area equals the app bundle identifier, compared
        // case-insensitively.
        rechargeList.Clear();
        for (int i = 0; i < SystemManager.database.Recharges.Length; i++)
        {
			Rechargeinfo info = SystemManager.database.Recharges[i];
            if (info.area.ToLower() == PlatformSdkManager.Instance._bundleIdentifier.ToLower())
            {
                rechargeList.Add(info);
            }
        }
        for (int i = 0; i < rechargeList.Count; i++)
        {
            // The widgets are created once, sized to the first non-empty match. Later calls index
            // Ybprefabs by the same positions, so the match count must not grow.
            if (first)
            {
                CreatYBprefab(rechargeList.Count);
                first = false;
            }
            Rechargeinfo info = rechargeList[i];
            if (info != null)
            {
                Ybprefabs[i].SetData(info);
            }
        }
    }
    public void CreatYBprefab(int number)
    {
        // Widgets are named by index. The one at index 1 starts active, so the second recharge
        // entry is selected first.
        Ybprefabs = new List<Ybprefab>();
        for (int i = 0; i < number; i++)
        {
            GameObject go = GameObject.Instantiate(YBPrefab);
            go.transform.parent = PrefabList;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            go.name = i.ToString();
            Ybprefab _ybprefanb = go.GetComponent<Ybprefab>();

            if (i == 1)
            {
                go.transform.GetChild(0).GetComponent<UIToggle>().startsActive = true;
            }
            Ybprefabs.Add(_ybprefanb);
        }
    }
    public void ShowfirstRecharge()
    {
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.OpenWebView();
        }
    }
    //设置首充每个充值点的元宝
    public void SetItems(Rechargeinfo info)
    {
        // Slots 0..4 mirror item1..item5; a slot is shown only when its item id is positive. Items
        // needs at least five entries, which creatckbagRec creates. The entry is remembered for
        // Recharging.
        if (info.item1 > 0)
        {
            Items[0].gameObject.SetActive(true);
            Items[0].SetValue(info.item1);
            Items[0].SetItemNum(info.item1cnt);
        }
        else
        {
            Items[0].gameObject.SetActive(false);
        }

        if (info.item2 > 0)
        {
            Items[1].gameObject.SetActive(true);
            Items[1].SetValue(info.item2);
            Items[1].SetItemNum(info.item2cnt);
        }
        else
        {
            Items[1].gameObject.SetActive(false);
        }

        if (info.item3 > 0)
        {
            Items[2].gameObject.SetActive(true);
            Items[2].SetValue(info.item3);
            Items[2].SetItemNum(info.item3cnt);
        }
        else
        {
            Items[2].gameObject.SetActive(false);
        }

        if (info.item4 > 0)
        {
            Items[3].gameObject.SetActive(true);
            Items[3].SetValue(info.item4);
            Items[3].SetItemNum(info.item4cnt);
        }
        else
        {
            Items[3].gameObject.SetActive(false);
        }

        if (info.item5 > 0)
        {
            Items[4].gameObject.SetActive(true);
            Items[4].SetValue(info.item5);
            Items[4].SetItemNum(info.item5cnt);
        }
        else
        {
            Items[4].gameObject.SetActive(false);
        }
        currInfo = info;

    }
    //购买充值点
    public void Recharging()
    {

        // Nothing is sent until SetItems has chosen an entry. The parameters are serialized to
        // JSON and passed to the platform SDK's ExchangeGoods. The bill title reads as the buy
        // text, then ReturnYB, then the currency name.
        if (currInfo != null)
        {
            Dictionary<string, string> pay_params = new Dictionary<string, string>();
            pay_params.Add("roleID", PlayerManager.characterInfo.cid.ToString());   //角色id
            pay_params.Add("itemID", currInfo.id.ToString());                       //商品id
            pay_params.Add("googleID", currInfo.gid.ToString());                    //谷歌id
            pay_params.Add("billTitle", SystemManager.database.GetLanguagePark("ui_text", "pcharge_buy") + currInfo.ReturnYB + SystemManager.database.GetLanguagePark("common", "yb"));
            pay_params.Add("zoneID", SystemManager.sid.ToString());                 //区id
            pay_params.Add("servername", SystemManager.instance.GetServerByType("lastLogin")["srv_name"].Value);     //区名
            pay_params.Add("roleName", PlayerManager.characterInfo.name);           //角色名字
            pay_params.Add("roleLevel", PlayerManager.characterInfo.level.ToString());  //角色等级
            pay_params.Add("productId", currInfo.gid.ToString());                   //购买产品id
            pay_params.Add("productName", currInfo.ReturnYB + SystemManager.database.GetLanguagePark("common", "yb")); //购买物品名字
            pay_params.Add("productDesc", currInfo.ReturnYB + SystemManager.database.GetLanguagePark("common", "yb")); //购买物品描述
            pay_params.Add("price", currInfo.Price.ToString());                     //价格（元/美元）
            pay_params.Add("vipLevel", PlayerManager.characterInfo.vip.ToString()); //vip等级
            pay_params.Add("coinNum", PlayerManager.characterInfo.yb.ToString());   //角色元宝数目
            pay_params.Add("buyNum", "1");//购买次数
            pay_params.Add("currency", SystemManager.database.GetLanguagePark("common", "yb"));   //游戏内部货币名
            pay_params.Add("rate", "10");                                           //1元比例的游戏币
            pay_params.Add("extension", string.Empty);                              //游戏服务器透传参数
            pay_params.Add("uid", PlayerManager.characterInfo.uid.ToString());     //角色的uid
            string pay_params_json = UIUtility.ConvertToJSON(pay_params);
            PlatformSdkManager.Instance.Connector.ExchangeGoods(pay_params_json);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void JuhuaRotateStart()
    {
        JuhuaRotate.SetActive(true);
        // The spinner hides itself after 25 seconds. CloseJuhua cancels a pending invoke, so an
        // early close leaves no timer behind.
        Invoke("CloseJuhua", 25f);
    }
    public void CloseJuhua()
    {
        if (IsInvoking("CloseJuhua"))
        {
            CancelInvoke("CloseJuhua");
        }
        JuhuaRotate.SetActive(false);
    }

    public void GoActive()
    {
        OpenSystemPageData pageData = SystemManager.database.getOpenSystemPageDataById(6, 1);
        // A missing open-system row counts as open. Otherwise the player's level must reach
        // OpenLevel, or a tip with that level is shown.
        if (pageData == null || (int)PlayerManager.characterInfo.level >= pageData.OpenLevel)
        {
            closePanel();
            cachePb = null;
            needCallBack = true;
            // The callback stored in the inherited fields sets the recharge tab and shows the shop
            // pad again.
            callback = () =>
            {
                CurrentToggle = 2;
                GUIManager.PadShop.ShowPad(true);
            };
            GUIManager.NewServerActive.SetCurrentType(2, 2, 0);
            GUIManager.NewServerActive.ShowPad(true);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap2"), new string[] { pageData.OpenLevel.ToString() }), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }
    public void NotOpen()
    {
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "olshop4"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }

    public void OnBuyMonthCard()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        bool needReBuy = false;
        // If any month-card award can still be fetched, buying is confirmed through a dialog
        // first; otherwise the purchase pad opens directly.
        if (PlayerManager.characterInfo.mcard_awds != null)
        {
            foreach (mcard_awds itm in PlayerManager.characterInfo.mcard_awds)
            {
                if (itm.can_fetch == 1)
                {
                    needReBuy = true;
                    break;
                }
            }
        }
        if (needReBuy)
        {
            string str = SystemManager.database.GetLanguagePark("onlineshoppanel", "rebuy_mcard");
            UIToolTipManager.Instance.ShowDialogTip(str, BuyMonthCard, null, true);
        }
        else
        {
            BuyMonthCard();
        }
    }

    private void BuyMonthCard()
    {
        uint id = 30089;
        // Builds the same shop-purchase request as OnClickBuy, for this item id and with no
        // callback.
        TempShop _ts = new TempShop();
        _ts.buyType = "shop";
        _ts.tpid = id;
        _ts.npcid = 0;
        _ts.mktp = 1;
        _ts.buydata = null;
        _ts.gift_cid = -1;
        _ts.cnt = 1;
        _ts.buyCallback = null;
        UIToolTipManager.Instance.ShowShopSecondPad(true, _ts);
    }

    public void OnClickGetMonthAwd()
    {
        // These three requests share one message type and differ by tp; tp 19 also carries the day
        // of the award being claimed.
        NetSocket.Request.c2s_itm_msg req = new NetSocket.Request.c2s_itm_msg();
        req.tp = 18;
        NetworkManager.ClientHandle.Send(req);
    }

    public void OnClickGetMonthCardAwd(uint _day)
    {
        NetSocket.Request.c2s_itm_msg req = new NetSocket.Request.c2s_itm_msg();
        req.tp = 19;
        req.day = _day;
        NetworkManager.ClientHandle.Send(req);
    }

    public void RefreshMonthCardAwdData()
    {
        NetSocket.Request.c2s_itm_msg req = new NetSocket.Request.c2s_itm_msg();
        req.tp = 20;
        NetworkManager.ClientHandle.Send(req);
    }

    public void RefreshMonthPage()
    {
        LuaHelper.LoadTexture("monthbg",(txt)=>{
			MonthTexuture.mainTexture = txt;
		});

        List<cfg_general_mcard_dawd> _awds = CfgDatabase.svrGeneralConfig.data.mcard_dawd;
        // No card, or an inactive card, shows the buy button with the normal currency and the
        // extra reward amount. An active card with days left shows bind currency with the daily
        // amount, and a claim button that is live only when can_fatch is 1. An active card with 0
        // days matches neither branch, and the button is left as it was.
        if (PlayerManager.characterInfo.month_card == null || PlayerManager.characterInfo.month_card.actice == 0)
        {
            monthCost.spriteName = "元宝";
            monthCardLab[4].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("register_award", "t_yb"), new string[] { _awds[0].extra_awd[0].bndyb.ToString() });
            ShowMonthBtn(1);
        }
        else if (PlayerManager.characterInfo.month_card.actice > 0 && PlayerManager.characterInfo.month_card.day > 0)
        {
            monthCost.spriteName = "绑定元宝";
            monthCardLab[4].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("register_award", "t_bdyb"), new string[] { _awds[0].awd[0].bndyb.ToString() });
            ShowMonthBtn((PlayerManager.characterInfo.month_card.can_fatch == 1 ? 2 : 3));
        }
        cfg_awds = CfgDatabase.svrGeneralConfig.data.mcard_awd;
        List<mcard_awds> mcard_awds = PlayerManager.characterInfo.mcard_awds;
        if (PlayerManager.characterInfo.mcard_awds != null && PlayerManager.characterInfo.mcard_awds.Count > 0)
        {
            // Per-award states: 0 shows the day count, 1 highlights "claimable" with its effect, 2
            // shows the claimed text in red. The label and effect arrays must be at least as long
            // as the server list.
            for (int i = 0; i < mcard_awds.Count; i++)
            {
                switch (mcard_awds[i].can_fetch)
                {
                    case 0:
                        mcard_awdsDayCount[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tool_tip", "t_day"), new string[] { mcard_awds[i].day.ToString() });
                        mcard_awdsObjEffs[i].SetActive(false);
                        break;
                    case 1:
                        mcard_awdsDayCount[i].text = "[5BFF2F]" + SystemManager.database.GetLanguagePark("lan_panel", "giftbag4") + "[-]";
                        mcard_awdsObjEffs[i].SetActive(true);
                        break;
                    case 2:
                        mcard_awdsDayCount[i].text = "[FF0000]" + SystemManager.database.GetLanguagePark("lan_panel", "giftbag2") + "[-]";
                        mcard_awdsObjEffs[i].SetActive(false);
                        break;
                }
            }
        }
        else
        {
            // With no server award data, every slot shows the configured day count from cfg_awds,
            // so cfg_awds needs at least as many entries as mcard_awdsObj.
            for (int i = 0; i < mcard_awdsObj.Length; i++)
            {
                mcard_awdsDayCount[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tool_tip", "t_day"), new string[] { cfg_awds[i].scnt.ToString() });
                mcard_awdsObjEffs[i].SetActive(false);
            }
        }
        // Days left are shown against 30, for example 12 days give 0.4; no card gives 0.
        monthSilder.value = PlayerManager.characterInfo.month_card == null ? 0f : ((float)PlayerManager.characterInfo.month_card.day / 30);
    }

    private void ShowMonthBtn(int type)
    {
        // Type 1 is buy, type 2 is a live claim button with its badge, and any other type is a
        // greyed button with its collider disabled.
        if (type == 1)
        {
            BuyMonthBtn.SetActive(true);
            GetMonthBtn.SetActive(false);
            GetMonthRed.SetActive(false);
        }
        else if (type == 2)
        {
            BuyMonthBtn.SetActive(false);
            GetMonthBtn.SetActive(true);
            GetMonthBtn.GetComponent<BoxCollider>().enabled = true;
            GetMonthRed.SetActive(true);
        }
        else
        {
            BuyMonthBtn.SetActive(false);
            GetMonthBtn.SetActive(true);
            GetMonthBtn.GetComponent<BoxCollider>().enabled = false;
            GetMonthBtn.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
            GetMonthRed.SetActive(false);
        }
    }

    public void onClkRadioBtn(GameObject obj)
    {
        // The clicked object's name must be its award index, since int.Parse throws on anything
        // else. A fetchable award is claimed; otherwise the reward tip is shown.
        int itmIdx = int.Parse(obj.name);
        if (PlayerManager.characterInfo.mcard_awds == null)
        {
            return;
        }
        if (itmIdx < PlayerManager.characterInfo.mcard_awds.Count && PlayerManager.characterInfo.mcard_awds[itmIdx].can_fetch == 1)
        {
            OnClickGetMonthCardAwd(PlayerManager.characterInfo.mcard_awds[itmIdx].day);
        }
        else
        {
            onClkTreTip(obj);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void onClkTreTip(GameObject go)
    {
        int itmIdx = int.Parse(go.name);
        if (cfg_awds == null)
        {
            return;
        }
        // Indexes the config list captured by the last RefreshMonthPage. The item ids and counts
        // go into parallel lists for the tooltip.
        cfg_general_mcard_awd awdItm = cfg_awds[itmIdx];
        if (awdItm == null)
        {
            return;
        }
        //须永久购买月卡才能领取此项奖励
        string str = SystemManager.database.GetLanguagePark("lan_panel", "giftbag7") + "\n[00ff00]";
        List<string> strUrl = new List<string>();
        List<string> strCnt = new List<string>();
        for (int i = 0; i < awdItm.itm.Count; i++)
        {
            strUrl.Add(awdItm.itm[i].id.ToString());
            strCnt.Add(awdItm.itm[i].cnt.ToString());
        }
        UIToolTipManager.Instance.ShowTextTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("onlineshoppanel", "giftbag"), new string[] { awdItm.scnt.ToString() }), str, strUrl, strCnt, true, false);
    }

    public void GetRechargeInfo()
    {
        NetSocket.Request.c2s_ply_msg req = new NetSocket.Request.c2s_ply_msg();
        req.tp = 108;
        NetworkManager.ClientHandle.Send(req);
    }

    public void SetFirstRechargeData(List<first_recharge> data)
    {
        if (Ybprefabs == null)
        {
            return;
        }
        // For each recharge widget, the first-recharge config for its returnYB is looked up. No
        // config, or a config whose yb matches an id in data, shows no gift; otherwise the
        // configured give amount is shown. For example, with config yb 60 and data ids 30 and 60,
        // the gift shows 0.
        for (int i = 0; i < Ybprefabs.Count; i++)
        {
            bool hasgiveyb = true;
            var yb_Give = CfgDatabase.svrGeneralConfig.GetFirstRechargeInfo(Ybprefabs[i].returnYB);
            if (yb_Give == null)
            {
                hasgiveyb = false;
                Ybprefabs[i].SetGiftYb(0);
            }
            else
            {
                for (int j = 0; j < data.Count; j++)
                {
                    if (yb_Give.yb == data[j].id)
                    {
                        hasgiveyb = false;
                        Ybprefabs[i].SetGiftYb(0);
                        break;
                    }
                }
                if (hasgiveyb)
                {
                    Ybprefabs[i].SetGiftYb(yb_Give.give);
                }
            }
        }
        Debug.Log("首冲数据数量:" + data.Count);
    }

    public void GetGiftPackageLimitInfo()
    {
        NetSocket.Request.c2s_ply_msg req = new NetSocket.Request.c2s_ply_msg();
        req.tp = 109;
        NetworkManager.ClientHandle.Send(req);
    }

    public void SetGiftPackageLimitData(List<yb_change_item> data)
    {
        if (Ybprefabs == null)
        {
            return;
        }
        // The config limit for the widget's item1 is applied first and then replaced by the server
        // entry with a matching tpid. When no config exists, SetLimit is passed null. The data is
        // kept in yb_change_items.
        for (int i = 0; i < Ybprefabs.Count; i++)
        {
            var itm = CfgDatabase.svrGeneralConfig.GetGiftPackageLimitConf(Ybprefabs[i]._Rechargeinfo.item1);
            if (itm == null)
            {
                Ybprefabs[i].SetLimit(itm);
            }
            else
            {
                Ybprefabs[i].SetLimit(itm);
                for (int j = 0; j < data.Count; j++)
                {
                    if (itm.itemid == data[j].tpid)
                    {
                        Ybprefabs[i].SetLimit(data[j]);
                    }
                }
            }
        }
        yb_change_items = data;
        Debug.Log("限购礼包数据:" + data.Count);
    }
}
