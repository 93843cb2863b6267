/*
 * Runs the player stall market window. It lets the player browse other players' listings page by
 * page, manage their own listed goods, pick a bag item to list at a suggested price, and view a
 * trade log and collected income. Every browse query is built from shared filter state (page,
 * cate, qual, up_odr, up_total, currtpids) and sent through get_ply_auc_list, which throttles
 * sending with isWait and needAcpListMsg and keeps isLoading set until UpdateShopInfoList gets
 * results. Own listings are kept in MyShopItmsPackIndexs, keyed by item id, and the slot rows are
 * redrawn from it. Listing an item goes OnClickBagItems, then setAveData, then OnClickBtnSale,
 * which lists directly, splits the stack first, or packs gold first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Cross;
using System;
/// <summary>
/// 摆摊Pannel
/// </summary>
public class PlayerShopPanel : PadBase
{
    public UITexture MainBg;
    /// <summary>
    /// 我的摆摊列表
    /// </summary>
    public List<NetSocket.Request.auc_itm> myShopItms = new List<NetSocket.Request.auc_itm>();
    /// <summary>
    /// 物品列表绑定索引
    /// </summary>
    public Dictionary<uint, ShopBagItem> MyShopItmsPackIndexs = new Dictionary<uint, ShopBagItem>();
    /// <summary>
    /// 摆摊栏信息
    /// </summary>
    public List<NetSocket.Request.auc_itm> shopSaleInfo;
    /// <summary>
    /// 摆摊收益
    /// </summary>
    public uint inCome;
    /// <summary>
    /// Number of own-goods slot rows, taken from the max argument of the first UpdateMyGoodsList
    /// call that finds no rows yet. RefreshMyGoodsList walks exactly this many children.
    /// </summary>
    public uint maxi;
    public UIPopupList pouplist;
    public UIInput inputSeach;
    //toggle
    public UIToggle toggleShop, toggleMyShop, toggleLog;
    public GameObject PanelShop, PanelMyShop, PanelLog, PanelButtom;
    //预设
    public GameObject goType, goItem;
    public Transform tfTypeListFather;
    public UIPopupList popListExatt;
    public GameObject goSale, goLog, goMyGoods;
    public UIScrollBar logScrollBar;
    public UITable logTable;
    public UIScrollBar buyScrollBar;
    public UITable buyTable;
    public UIScrollBar myScrollBar;
    public UITable myTable;
    /// <summary>
    /// 物品列表父节点
    /// </summary>
    public Transform tfSaleListFather;
    /// <summary>
    /// 日志列表父节点
    /// </summary>
    public Transform tfLogListFather;
    /// <summary>
    /// 货物列表父节点
    /// </summary>
    public Transform tfMyGoodsListFather;
    /// <summary>
    /// scrollView
    /// </summary>
    public UIScrollView SaleListScrollView;
    /// <summary>
    /// 装备栏
    /// </summary>
    public Transform tfBagTtems;
    /// <summary>
    /// 栏位
    /// </summary>
    private GuiBagItem[] gbisBagItem;
    /// <summary>
    /// 背包当前类型
    /// </summary>
    private string currentType = "BtnAll";
    /// <summary>
    /// 背包收益
    /// </summary>
    public UILabel labInCome;
    public Transform tfUpOdr;
    public Transform tfUpTotal;
    //Sale BG
    public UILabel labCurrentSalePrice;
    public UILabel labHighSalePrice;
    public GameObject clearBtn;
    public GuiBagItem guiSaleItem;
    public UILabel labSaleName;
    public UIInput inputSaleNum;
    public UIInput inputSalePrice;
    public UILabel labSaleAllPrice;
    public UIInput inputSearch;
    public UILabel labSaleRemark;
    public UILabel[] alllabs;
    /// <summary>
    /// 发送请求获取服务器数据等待加载时间
    /// </summary>
    private float _send_load_tm = 1.1f;
    /// <summary>
    /// Latest browse request held back while isWait is set. A newer request overwrites an older
    /// one, so only the most recent query is sent once the wait ends.
    /// </summary>
    NetSocket.Request.c2s_get_ply_auc_list needAcpListMsg;

    /// <summary>
    /// Zero-based browse page. Requests ask for row page * column, so page 2 with 5 rows per page
    /// starts at row 10.
    /// </summary>
    int page = 0;
    //列数
    int column = 5;
    /// <summary>
    /// Category and quality filters. OpenShopPanel resets both to this value, and choosing
    /// strAllQual in the quality popup sets qual back to it.
    /// </summary>
    int cate = -9999999;
    int qual = -9999999;
    /// <summary>
    /// Sort flags sent with each browse request. The two click handlers leave at most one of them
    /// non-null at a time.
    /// </summary>
    Variant up_odr = null;
    Variant up_total = null;
    /// <summary>
    /// Item template ids found by the last text search. They are reused only while paging
    /// (SendGetPlyAucListMsg with isLoadNextPage true), so paging keeps the search filter and any
    /// other query drops it.
    /// </summary>
    List<uint> currtpids;
    /// <summary>
    /// True until the first ShowPad(true). ShowSale clears it so that ShowPad takes the reset
    /// branch.
    /// </summary>
    bool isFirstLoad = true;
    //从编辑器改为写死
    string strAllQual = "[faf5ed]所有品质 [-]";

    /// <summary>
    /// Id of the bag item whose stack was asked to split in OnClickBtnSale. SaleNeedSaleItem only
    /// lists an item whose id matches this.
    /// </summary>
    uint needSaleItemId;
    /// <summary>
    /// 一切东西是否加载的bool值
    /// </summary>
    bool isLoading;
    /// <summary>
    /// True while WaitAndGetPlyAucList is in its delay. New browse requests are then parked in
    /// needAcpListMsg instead of being sent.
    /// </summary>
    bool isWait;
    private BagItem currentSaleBagitem;

    public TitleShow _titleShow;
    [Header("读表")]
    public UILabel[] leftLabel1;
    public UILabel[] leftLabel2;
    public UILabel titlelabel;
    public UILabel saleLabel;

    [Header("X适配")]
    public UIAnchor anchorFit;

    public BagItem bagItem;

    private void Awake()
    {
        // Fills fixed labels from the language table using keys playershoplab0, playershoplab1 and
        // so on, following array order.
        for (int i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("playershop", "playershoplab" + i);
        }
        strAllQual = SystemManager.database.GetLanguagePark("lan_panel", "plshop1");

        // leftLabel2 is indexed with leftLabel1's length, so it needs at least as many entries.
        // Both take keys from mdlg_market_19 upward.
        for (int i = 0; i < leftLabel1.Length; i++)
        {
            leftLabel1[i].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_market_" + (i + 19));
            leftLabel2[i].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_market_" + (i + 19));
        }

        titlelabel.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_market_19");
        saleLabel.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_package_34");

        // Adjusts the anchor for notched screens once, when the object wakes.
        AdjustForIpx(anchorFit);
    }

    private bool hasInit = false;

    /// <summary>
    /// One-time build of the panel. InitPanelConfig fills the quality popup, InitShopPanel and
    /// FillShopPanel create the category tree and the browse rows, SetBagItems creates the bag
    /// grid, and InitListener hooks the drag handler onto the scroll view's first child. This runs
    /// after those children exist.
    /// </summary>
    private void initVoid()
    {
        InitPanelConfig();
        InitShopPanel();
        FillShopPanel();
        SetBagItems();
        InitListener();
    }
    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            // Guarded by hasInit so the rows and grid are instantiated once. Showing the panel
            // again reuses them.
            if (!hasInit)
            {
                initVoid();
                hasInit = true;
            }

            // On every show after the first, filters, sorting and the category tree are reset and
            // the browse tab is shown. On the first show only the shop toggle is switched on.
            if (!isFirstLoad)
            {
                OpenShopPanel();
                ShowPanelByName("BtnShop");
            }
            else
            {
                isFirstLoad = false;
                toggleShop.value = true;
            }
        }
    }
    protected override void OnEnable()
    {
        base.OnEnable();
        // Background texture loads when the panel is enabled and is unloaded again in OnDisable
        // under the same key.
        LuaHelper.LoadTexture("bg1", (obj)=> {
            MainBg.mainTexture = obj;
        });
    }
    protected override void OnDisable()
    {
        base.OnDisable();
        LuaHelper.UnloadObject("bg1");
        // All three tab toggles are cleared on disable, so the next show starts with none
        // selected.
        toggleShop.Set(false);
        toggleMyShop.Set(false);
        toggleLog.Set(false);
    }
    /// <summary>
    /// Copies the entry picked in the suggestion popup into the search box.
    /// </summary>
    public void OnSeachChange()
    {
        inputSeach.value = UIPopupList.current.value;
    }
    /// <summary>
    /// Offers item names from the item config that start with the typed text (IndexOf == 0 is a
    /// prefix match). Empty input or no match leaves the popup as it was.
    /// </summary>
    public void OnInputChange()
    {
        if (inputSeach != null && inputSeach.value.Length > 0)
        {
            List<string> itemNames = new List<string>();
            List<cfg_var_base> listConfig = CfgDatabase.svrItemConfig.getAllItemData();
            for (int i = 0; i < listConfig.Count; i++)
            {
                cfg_var_base vb_conf = listConfig[i];
                string value = vb_conf.GetStr("name");
                if (value.IndexOf(inputSeach.value) == 0)
                {
                    itemNames.Add(value);
                }
            }
            if (itemNames.Count > 0)
            {
                pouplist.Show();
                pouplist.items = itemNames;
            }
        }
    }
    /// <summary>
    /// Puts all three list scrollbars back to their start. SwitchToggle runs this on a timer after
    /// a tab change, so it happens once the newly shown list exists.
    /// </summary>
    private void RestScorllBar()
    {
        logScrollBar.value = 0;
        logScrollBar.ForceUpdate();
        buyScrollBar.value = 0;
        buyScrollBar.ForceUpdate();
        myScrollBar.value = 0;
        myScrollBar.ForceUpdate();
    }
    /// <summary>
    /// Entry point for listing an item from outside the panel. Clearing isFirstLoad makes ShowPad
    /// reset the market view, and the coroutine then moves to the own-stall tab and selects the
    /// item.
    /// </summary>
    public void ShowSale(BagItem gui)
    {
        isFirstLoad = false;//强制不能重置市场
        if (!IsShow())
        {
            ShowPad(true);
        }
        StartCoroutine(OpenSaleOperate(gui));
    }
    IEnumerator OpenSaleOperate(BagItem gui)
    {
        // The short delay lets the browse tab setup from ShowPad finish before the own-stall tab
        // and sale panel replace it.
        yield return new WaitForSeconds(0.05f);
        toggleMyShop.value = true;
        OnCLickShowMySaleOperate();
        OnClickBagItems(gui);
    }
    public void OnClickClose()
    {
        isLoading = false;
        isWait = false;
        ShowPad(false);
    }
    public void SwitchToggle()
    {
        // Reacts only to a toggle in group 207 being switched on, so the matching switch-off event
        // of the previous tab does nothing.
        if (UIToggle.current.value && UIToggle.current.group == 207)
        {
            ShowPanelByName(UIToggle.current.name);
            APP.Instance.timer.doOnce(100, RestScorllBar, true);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
    }
    /// <summary>
    /// 显示面板
    /// </summary>
    /// <param name="name"></param>
    public void ShowPanelByName(string name)
    {
        // Hides all three tab bodies first, then turns on the one whose name matches. Any other
        // name leaves only the bottom bar visible.
        PanelShop.SetActive(false);
        PanelMyShop.SetActive(false);
        PanelLog.SetActive(false);
        PanelButtom.SetActive(true);

        if (name == "BtnShop")
        {
            PanelShop.SetActive(true);
        }
        else if (name == "BtnMyShop")
        {
            PanelMyShop.SetActive(true);
            // The own-stall tab always opens on its list view (child 0), not the sale form (child
            // 1).
            PanelMyShop.transform.GetChild(0).gameObject.SetActive(true);
            PanelMyShop.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (name == "BtnLog")
        {
            PanelLog.SetActive(true);
            // The log tab rebuilds its rows from the market data each time it is opened.
            GameDataManager.marketData.getSellItemIfnos();
            refreshSellLog();
            UpdateLogPanel();
        }
    }
    /// <summary>
    /// 初始化配表
    /// </summary>
    private void InitPanelConfig()
    {
        //筛选行列表
        int exattCount = CfgDatabase.clientGeneralConfig.GetCommonConfInt("cmbExatt");
        // Adds the quality filter entries. Entry 0 also becomes strAllQual, replacing the text set
        // in Awake, and entries 1 to 3 are skipped. With a count of 9 the popup holds entries 0,
        // 4, 5, 6, 7 and 8.
        string strList = SystemManager.database.GetLanguagePark("market", "exatttile");
        for (int i = 0; i < exattCount; i++)
        {
            if (i == 0)
                strAllQual = UIUtility.GetItemColorbyQual(i) + SystemManager.database.GetLanguagePark("market", "exatt" + i) + " [-]";
            if (i != 1 && i != 2 && i != 3)
            {
                popListExatt.AddItem(UIUtility.GetItemColorbyQual(i) + SystemManager.database.GetLanguagePark("market", "exatt" + i) + " [-]");
            }
        }
    }
    /// <summary>
    /// 动画播放完成执行方法
    /// </summary>
    /// <param name="fa"></param>
    public void OnTweenFinished(GameObject fa)
    {
        // Category groups are named by their index in InitShopPanel, so the name parses to the
        // group position.
        string strName = fa.name;
        int index = Convert.ToInt32(strName);
        // After a group opens, its arrow shows the open state and every other open group is
        // tweened closed, so only one group stays expanded.
        if (fa.transform.GetChild(1).localScale.y > 0.5f)//大于0.5即是向下展开状态
        {
            fa.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
            fa.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
            for (int i = 0; i < tfTypeListFather.childCount; i++)
            {
                if (i != index && tfTypeListFather.GetChild(i).GetChild(1).gameObject.activeInHierarchy)
                {
                    tfTypeListFather.GetChild(i).GetChild(0).GetComponent<UIPlayTween>().Play(false);
                    tfTypeListFather.GetChild(i).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    tfTypeListFather.GetChild(i).GetChild(0).GetChild(2).gameObject.SetActive(true);
                    continue;
                }
            }
        }
        else
        {
            // When a group closes, the category filter and page are reset and the unfiltered list
            // is requested again.
            fa.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
            fa.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
            cate = -9999999;
            page = 0;
            SendGetPlyAucListMsg();
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    /// <summary>
    /// Builds a browse request from the shared filter fields. currtpids is only kept when
    /// isLoadNextPage is true; every other call clears it, which drops the search results filter.
    /// </summary>
    public void SendGetPlyAucListMsg(bool isLoadNextPage = false)
    {
        NetSocket.Request.c2s_get_ply_auc_list msg = new NetSocket.Request.c2s_get_ply_auc_list();
        msg.auctp = 0;
        msg.row = page * column;
        msg.cate = cate;
        msg.qual = qual;
        msg.up_odr = up_odr;
        msg.up_total = up_total;
        if (currtpids != null && isLoadNextPage != false)
        {
            msg.tpids = currtpids;
        }
        else { currtpids = null; }

        get_ply_auc_list(msg);


    }
    /// <summary>
    /// 点击Cate列表很具类型筛选
    /// </summary>
    public void OnClickCate(GameObject go)
    {
        page = 0;
        cate = Convert.ToInt32(go.name);
        SendGetPlyAucListMsg();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    /// <summary>
    /// 点击Cate列表很具类型筛选
    /// </summary>
    public void OnPopupListChage(UIPopupList popList)
    {
        // The selected text is mapped back to a quality by looking for the colour prefix of
        // qualities 4 to 8 in it. If no colour matches, qual keeps its old value.
        if (popList.value == strAllQual)
        {
            qual = -9999999;
        }
        else
        {
            for (int i = 4; i < 9; i++)
            {
                if (popList.value.Contains(UIUtility.GetItemColorbyQual(i)))
                {
                    qual = i;
                    break;
                }
            }
        }
        page = 0;
        SendGetPlyAucListMsg();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    public void OnClickUpOdr()
    {
        // The arrow's y scale records the sort state. Clicking sets up_odr to true when the arrow
        // flips to 1 and to false when it flips back to -1, and it always clears the total sort
        // and points its arrow down.
        if (tfUpOdr.localScale.y == -1)
        {
            tfUpOdr.localScale = new Vector3(1, 1, 1);
            tfUpTotal.localScale = new Vector3(1, -1, 1);
            up_odr = true;
            up_total = null;
        }
        else
        {
            tfUpOdr.localScale = new Vector3(1, -1, 1);
            tfUpTotal.localScale = new Vector3(1, -1, 1);
            up_odr = false;
            up_total = null;
        }
        SendGetPlyAucListMsg();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    public void OnClickUpTotal()
    {
        // Mirror of OnClickUpOdr for the total sort: it sets up_total and clears up_odr.
        if (tfUpTotal.localScale.y == -1)
        {
            tfUpOdr.localScale = new Vector3(1, -1, 1);
            tfUpTotal.localScale = new Vector3(1, 1, 1);
            up_odr = null;
            up_total = true;
        }
        else
        {
            tfUpOdr.localScale = new Vector3(1, -1, 1);
            tfUpTotal.localScale = new Vector3(1, -1, 1);
            up_odr = null;
            up_total = false;
        }
        SendGetPlyAucListMsg();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    private float delayHideTime = 0.4f;
    private float delayAllTime = 0.8f;
    bool barValueChange = false;
    private float delayLeastTime;
    /// <summary>
    /// Shows the scrollbar's panel fully on any scroll and starts a fade coroutine, unless one is
    /// already counting down for this same bar.
    /// </summary>
    public void OnBarValueChange(Transform bar, UIPanel usb)
    {
        barValueChange = true;
        usb.alpha = 1;

        if (delayLeastTime <= 0 || CurrentBarName != bar.name)
        {
            CurrentBarName = bar.name;
            StartCoroutine(WaitAndHideBar(usb));
        }


    }
    string CurrentBarName = string.Empty;
    /// <summary>
    /// Counts down from delayAllTime in 0.05 s steps, and restarts the count whenever another
    /// scroll was flagged. Below delayHideTime the alpha follows remaining/delayHideTime, so 0.2 s
    /// left gives 0.5. The loop only continues while the panel's object name matches the stored bar
    /// name, so the bar and its panel must share a name. Switching to another bar ends the older
    /// loop and hides its panel.
    /// </summary>
    IEnumerator WaitAndHideBar(UIPanel usb)
    {
        barValueChange = false;
        delayLeastTime = delayAllTime;

        while (delayLeastTime >= 0 && usb.gameObject.name == CurrentBarName)
        {

            yield return new WaitForSeconds(0.05f);
            if (barValueChange)
            {
                barValueChange = false;
                delayLeastTime = delayAllTime;
            }
            else
            {
                delayLeastTime -= 0.05f;
            }
            if (delayLeastTime < delayHideTime)
            {
                usb.alpha = delayLeastTime / delayHideTime;
            }
        }

        usb.alpha = 0;
    }
    #region 购买DIY摆摊
    /// <summary>
    /// 初始化摆摊面板
    /// </summary>
    private void InitShopPanel()
    {
        // Builds one group per market config entry at y = -i*43-20, so group 2 sits at -106. Each
        // group's sub-items go under the group's child(1).child(0) at 36-unit steps.
        List<cfg_client_general_market> listMarket = CfgDatabase.clientGeneralConfig.getMarketConf();
        //设置摆摊项目
        for (int i = 0; i < listMarket.Count; i++)
        {
            GameObject go = Instantiate(goType);
            go.transform.parent = tfTypeListFather;
            go.transform.localPosition = new Vector3(0, -i * 43 - 20, 0);
            go.transform.localScale = Vector3.one;
            go.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("market", listMarket[i].name);
            // Group names are their index, which OnTweenFinished relies on. Sub-item names are
            // config ids, which OnClickCate relies on.
            go.name = i.ToString();
            go.SetActive(true);

            for (int j = 0; j < listMarket[i].items.Count; j++)
            {
                cfg_client_general_items listClass = listMarket[i].items[j];


                GameObject goLi = Instantiate(goItem);
                goLi.transform.parent = go.transform.GetChild(1).GetChild(0);
                goLi.transform.localPosition = new Vector3(0, -j * 36, 0);
                goLi.transform.localScale = Vector3.one;
                goLi.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("market", listClass.name);
                goLi.name = listClass.id.ToString();
                goLi.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 打开面板时初始化面板设置
    /// </summary>
    private void OpenShopPanel()
    {
        page = 0;
        cate = -9999999;
        qual = -9999999;
        up_odr = null;
        up_total = null;
         // Restores the browse defaults: first page, no category or quality filter, no sort,
         // quality popup on strAllQual, both arrows down.
         popListExatt.value = strAllQual;
        toggleShop.value = true;
        tfUpOdr.transform.localScale = new Vector3(1, -1, 1);
        tfUpTotal.transform.localScale = new Vector3(1, -1, 1);
        // Collapses any group left open, using the same steps as OnTweenFinished.
        for (int i = 0; i < tfTypeListFather.childCount; i++)
        {
            if (tfTypeListFather.GetChild(i).GetChild(1).gameObject.activeInHierarchy)
            {
                tfTypeListFather.GetChild(i).GetChild(0).GetComponent<UIPlayTween>().Play(false);
                tfTypeListFather.GetChild(i).GetChild(0).GetChild(1).gameObject.SetActive(false);
                tfTypeListFather.GetChild(i).GetChild(0).GetChild(2).gameObject.SetActive(true);
                continue;
            }
        }
    }
    /// <summary>
    /// 填充摆摊面板
    /// </summary>
    private void FillShopPanel()
    {
        // Creates exactly column (5) empty browse rows, named 0 to 4, at 75-unit spacing.
        // UpdateShopInfoList only refills these and never adds rows.
        for (int i = 0; i < column; i++)
        {
            GameObject go = Instantiate(goSale);
            go.transform.parent = tfSaleListFather;
            go.transform.localPosition = new Vector3(0, -i * 75, 0);
            go.transform.localScale = Vector3.one;
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).GetComponent<UILabel>().text = string.Empty;
            go.transform.GetChild(2).GetComponent<UILabel>().text = string.Empty;
            go.transform.GetChild(3).GetComponent<UILabel>().text = string.Empty;
            go.transform.GetChild(2).transform.GetChild(0).GetComponent<UISprite>().enabled = false;
            go.transform.GetChild(3).transform.GetChild(0).GetComponent<UISprite>().enabled = false;
            go.transform.GetChild(4).gameObject.SetActive(false);
            go.name = i.ToString();
            go.SetActive(true);
        }
    }
    /// <summary>
    /// 根据Cate更新摆摊数据
    /// </summary>
    /// <param name="itms"></param>
    public void UpdateShopInfoList(List<NetSocket.Request.auc_itm> itms)
    {
        // Fills the fixed rows from the result. Rows beyond the result are blanked and renamed to
        // their index, so a short or empty page leaves the later rows empty.
        shopSaleInfo = itms;
        for (int i = 0; i < column; ++i)
        {
            if (i < itms.Count)
            {
                BagItem bagItems = BagItem.Create(BagItemType.Generic);
                bagItems.Init(itms[i].itm);
                bagItems.posType = PositionType.Shop;
                bagItems.info.cnt = itms[i].itm.cnt;

                // A filled row is renamed to the auction item id. The buy button passes that name
                // to OnClickBuyAucItm, which finds the listing by it.
                tfSaleListFather.GetChild(i).name = itms[i].itm.id.ToString();
                tfSaleListFather.GetChild(i).GetChild(0).gameObject.SetActive(true);
                tfSaleListFather.GetChild(i).GetChild(0).GetComponent<GuiBagItem>().SetValue(bagItems);
                tfSaleListFather.GetChild(i).GetChild(1).GetComponent<UILabel>().text = SetItemNameByQual(SystemManager.database.GetLanguagePark("itemname", itms[i].itm.tpid.ToString()), itms[i].itm.tpid);
                // Unit price is the listing total divided by the count with integer division, so
                // 100 for 3 items shows 33.
                tfSaleListFather.GetChild(i).GetChild(2).GetComponent<UILabel>().text = (itms[i].yb / bagItems.info.cnt).ToString();
                tfSaleListFather.GetChild(i).GetChild(3).GetComponent<UILabel>().text = itms[i].yb.ToString();
                tfSaleListFather.GetChild(i).GetChild(2).transform.GetChild(0).GetComponent<UISprite>().enabled = true;
                tfSaleListFather.GetChild(i).GetChild(3).transform.GetChild(0).GetComponent<UISprite>().enabled = true;
                tfSaleListFather.GetChild(i).GetChild(4).gameObject.SetActive(true);
                tfSaleListFather.GetChild(i).GetChild(4).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "buy");
            }
            else
            {
                tfSaleListFather.GetChild(i).transform.GetChild(0).gameObject.SetActive(false);
                tfSaleListFather.GetChild(i).transform.GetChild(1).GetComponent<UILabel>().text = string.Empty;
                tfSaleListFather.GetChild(i).transform.GetChild(2).GetComponent<UILabel>().text = string.Empty;
                tfSaleListFather.GetChild(i).transform.GetChild(3).GetComponent<UILabel>().text = string.Empty;
                tfSaleListFather.GetChild(i).GetChild(2).transform.GetChild(0).GetComponent<UISprite>().enabled = false;
                tfSaleListFather.GetChild(i).GetChild(3).transform.GetChild(0).GetComponent<UISprite>().enabled = false;
                tfSaleListFather.GetChild(i).transform.GetChild(4).gameObject.SetActive(false);
                tfSaleListFather.GetChild(i).name = i.ToString();
            }

        }
        // Clearing isLoading here ends the wait on results. It lets paging continue and lets
        // WaitAndGetPlyAucList stop polling early.
        SaleListScrollView.ResetPosition();
        isLoading = false;

    }
    /// <summary>
    /// 点击购买请求购买交易物品
    /// </summary>
    /// <param name="go"></param>
    public void OnClickBuyAucItm(GameObject go)
    {
        // Opens the buy dialog for the first listing on the current page whose id matches the row
        // name. If nothing matches, only the sound plays.
        uint itmId = Convert.ToUInt32(go.name);
        for (int i = 0; i < shopSaleInfo.Count; i++)
        {
            if (itmId == shopSaleInfo[i].itm.id)
            {
                UIToolTipManager.Instance.ShowMarketBuy(true, shopSaleInfo[i]);
                break;
            }
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// 传入itemidarr 返回将要删除的ItemsinfoArr
    /// </summary>
    /// <param name="itemidArr"></param>
    /// <returns></returns>
    public List<ItemInfo> rmvMarketItems(List<uint> itemidArr)
    {
        // Returns the item info of current-page listings whose id is in the given list. A null
        // page gives an empty result, and repeated ids give repeated entries.
        List<ItemInfo> arr = new List<ItemInfo>();
        for (int i = 0; i < itemidArr.Count; i++)
        {
            if (shopSaleInfo != null)
            {
                for (int j = 0; j < shopSaleInfo.Count; j++)
                {
                    if (itemidArr[i] == shopSaleInfo[j].itm.id)
                    {
                        arr.Add(shopSaleInfo[j].itm);
                    }
                }
            }

        }
        return arr;
    }
    public void OnClickBtnSearch()
    {
        string searchText = inputSearch.value;
        // An empty search box does nothing.
        if (searchText == string.Empty)
        {
            return;
        }
        page = 0;
        NetSocket.Request.c2s_get_ply_auc_list msg = new NetSocket.Request.c2s_get_ply_auc_list();
        msg.auctp = 0;
        msg.row = page * column;
        msg.cate = cate;
        msg.qual = qual;
        msg.up_odr = up_odr;
        msg.up_total = up_total;
        // The search turns text into a request through the market data. The returned request's
        // tpids are saved so later pages keep the same search.
        if (GameDataManager.marketData.selectAll(msg, searchText) != null)
        {
            msg = GameDataManager.marketData.selectAll(msg, searchText);
            currtpids = msg.tpids;
            get_ply_auc_list(msg);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
        else
        {
            //向tfSaleListFather传递空数组
            UpdateShopInfoList(new List<NetSocket.Request.auc_itm>());
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "plshop2"), PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);//您的搜索无结果！
        }
    }
    #region 翻页
    public void InitListener()
    {
        Transform tfMask = SaleListScrollView.transform;
        UIEventListener.Get(tfMask.GetChild(0).gameObject).onDrag = OnDragSaleListScrollView;
    }
    public void OnDragSaleListScrollView(GameObject collider, Vector2 delta)
    {
        Bounds b = SaleListScrollView.bounds;
        // CalculateConstrainOffset gives how far the content is dragged past the panel's edges.
        // Beyond 50 units either way a page change is triggered.
        Vector3 co = SaleListScrollView.panel.CalculateConstrainOffset(new Vector2(b.min.x, b.min.y), new Vector2(b.max.x, b.max.y));

        if (co.y <= -50)
        {
            // The next page is only requested when the last of the 5 rows holds an item, so a
            // partly filled page counts as the last one.
            if (!tfSaleListFather.GetChild(column - 1).transform.GetChild(0).gameObject.activeInHierarchy)
            {
                return;
            }
            if (!isLoading)
            {
                Debug.Log("下翻页,当前页" + page);
                page++;
                SendGetPlyAucListMsg(true);
            }
        }
        else if (co.y >= 50)
        {
            // Page 0 has no previous page.
            if (page <= 0)
            {
                return;
            }
            if (!isLoading)
            {
                Debug.Log("上翻页,当前页" + page);
                page--;
                SendGetPlyAucListMsg(true);
            }
        }
    }
    /// <summary>
    /// Throttles browse requests. After each send it waits _send_load_tm (1.1 s), then up to six
    /// more 0.1 s steps while results are still loading. If a request was parked meanwhile, it is
    /// sent and a new wait starts. The parked slot is cleared after that restart, which only parks
    /// it again if something new arrived.
    /// </summary>
    IEnumerator WaitAndGetPlyAucList()
    {
        isWait = true;
        //发送一条消息 等待几秒后发送请求拉取商店数据
        yield return new WaitForSeconds(_send_load_tm);
        for (int i = 0; i < 6; i++)
        {
            if (isLoading)
            {
                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                break;
            }

        }
        isWait = false;
        //延时结束后，匹配是否存在一条需要发送的消息，如果存在发送服务器并启动延时器
        if (needAcpListMsg != null)
        {
            NetworkManager.ClientHandle.Send(needAcpListMsg);
            StartCoroutine(WaitAndGetPlyAucList());
        }
        needAcpListMsg = null;
    }
    #endregion
    #endregion
    #region 我的摆摊
    /// <summary>
    /// 更新我的摆摊列表
    /// </summary>
    /// <param name="itms"></param>
    public void UpdateMyGoodsList(List<NetSocket.Request.auc_itm> itms, uint max)
    {
        // Slot rows are created only when none exist, so maxi is fixed by the first call. Later
        // calls only add the given items through AddToMyGoodsList.
        if (tfMyGoodsListFather.childCount == 0)
        {
            //根据数据生成预制体
            maxi = max;
            for (int i = 0; i < maxi; i++)
            {
                GameObject go = Instantiate(goMyGoods);
                go.transform.parent = tfMyGoodsListFather;
                go.transform.localPosition = new Vector3(0, -i * 79 - 36, 0);
                go.transform.localScale = Vector3.one;
                go.transform.GetChild(0).GetComponent<UILabel>().text = string.Empty;
                go.transform.GetChild(1).GetComponent<UILabel>().text = string.Empty;
                go.transform.GetChild(2).gameObject.SetActive(false);
                go.transform.GetChild(3).gameObject.SetActive(false);
                go.transform.GetChild(5).gameObject.SetActive(false);
                go.transform.GetChild(6).gameObject.SetActive(false);
                go.transform.GetChild(7).gameObject.SetActive(false);
                go.transform.GetChild(8).gameObject.SetActive(false);
                // Only the last slot turns on child 9.
                if (i == maxi - 1)
                {
                    go.transform.GetChild(9).gameObject.SetActive(true);//市场放货位说明显示
                }
                go.name = i.ToString();
                go.SetActive(true);
            }
        }
        //将itms填入预制体
        for (int i = 0; i < itms.Count; i++)
        {
            AddToMyGoodsList(itms[i]);
        }

    }
    public void AddToMyGoodsList(NetSocket.Request.auc_itm aucItm)
    {
        // Wraps the listing with a bag item for its icon and stores it under its item id. Listing
        // the same id again overwrites its entry.
        ShopBagItem shopbag = new ShopBagItem();
        shopbag.bi = BagItem.Create(BagItemType.Generic);
        shopbag.bi.Init(aucItm.itm);
        shopbag.bi.posType = PositionType.Shop;
        shopbag.acuItm = aucItm;

        MyShopItmsPackIndexs[aucItm.itm.id] = shopbag;

        // The new entry's row is the dictionary count minus one. With two listings stored, the
        // third goes to row 2, so rows fill in order of arrival.
        int index = MyShopItmsPackIndexs.Count - 1;//插入了的index

        tfMyGoodsListFather.GetChild(index).name = aucItm.itm.id.ToString();
        // Text is name x count in the item's quality colour. The price line uses the format
        // plshop3 + "：" + yb, which OnClickBtnUpAueItm parses back by splitting on the full-width
        // colon.
        tfMyGoodsListFather.GetChild(index).GetChild(0).GetComponent<UILabel>().text = SetItemNameByQual(SystemManager.database.GetLanguagePark("itemname", aucItm.itm.tpid.ToString()) + "x" + aucItm.itm.cnt, aucItm.itm.tpid);
        tfMyGoodsListFather.GetChild(index).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "plshop3") + "：" + aucItm.yb;
        tfMyGoodsListFather.GetChild(index).GetChild(2).gameObject.SetActive(true);
        tfMyGoodsListFather.GetChild(index).GetChild(3).gameObject.SetActive(true);
        tfMyGoodsListFather.GetChild(index).GetChild(5).gameObject.SetActive(true);
        tfMyGoodsListFather.GetChild(index).GetChild(7).gameObject.SetActive(true);
        tfMyGoodsListFather.GetChild(index).GetChild(7).GetComponent<GuiBagItem>().SetValue(shopbag.bi);
        //更新过期物品
        if (CheckItmExpire(aucItm))//下架
        {
            tfMyGoodsListFather.GetChild(index).GetChild(2).gameObject.SetActive(false);
            tfMyGoodsListFather.GetChild(index).GetChild(8).gameObject.SetActive(true);
            tfMyGoodsListFather.GetChild(index).GetChild(6).gameObject.SetActive(true);
        }
        tfMyGoodsListFather.GetChild(index).GetChild(2).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mygoods0");
        tfMyGoodsListFather.GetChild(index).GetChild(3).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mygoods1");
        tfMyGoodsListFather.GetChild(index).GetChild(6).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mygoods2");

    }

    /// <summary>
    /// 移除操作。从列表移除数据并返回正确的倒序物品列表
    /// </summary>
    /// <param name="rmvs"></param>
    /// <returns></returns>
    public List<ItemInfo> RemoveFromMyGoodsList(List<uint> rmvs)
    {
        // Removes each listed id, collecting the removed items' info, and skips ids it does not
        // hold. The remaining rows are then redrawn so they are packed to the top.
        List<ItemInfo> infos = new List<ItemInfo>();
        for (int i = 0; i < rmvs.Count; i++)
        {
            if (MyShopItmsPackIndexs.ContainsKey(rmvs[i]))
            {
                infos.Add(MyShopItmsPackIndexs[rmvs[i]].acuItm.itm);
                MyShopItmsPackIndexs.Remove(rmvs[i]);
            }
        }
        RefreshMyGoodsList();
        return infos;
    }
    public void RemoveFromMyGoodsList(NetSocket.Request.s2c_got_new_mail newMail)
    {
        // Income from the trade mail is added before the id check, so it is counted even when the
        // listing is no longer held.
        sellItemInfo mailsInfo = formatSellItemInfo(newMail.mail);
        AddIncome((uint)mailsInfo.total);
        if (MyShopItmsPackIndexs.ContainsKey(mailsInfo.id))
        {
            MyShopItmsPackIndexs.Remove(mailsInfo.id);
        }
        else
        {
            return;
        }
        RefreshMyGoodsList();
    }
    /// <summary>
    /// 刷新我的摆摊
    /// </summary>
    public void RefreshMyGoodsList()
    {
        //清理当前显示情况
        int index = 0;
        // Clears every slot row and its name first. Rows left over after a removal end up blank
        // rather than showing stale items.
        for (int i = 0; i < maxi; i++)
        {
            tfMyGoodsListFather.GetChild(i).name = i.ToString();
            tfMyGoodsListFather.GetChild(i).GetChild(0).GetComponent<UILabel>().text = string.Empty;
            tfMyGoodsListFather.GetChild(i).GetChild(1).GetComponent<UILabel>().text = string.Empty;
            tfMyGoodsListFather.GetChild(i).GetChild(2).gameObject.SetActive(false);
            tfMyGoodsListFather.GetChild(i).GetChild(3).gameObject.SetActive(false);
            tfMyGoodsListFather.GetChild(i).GetChild(5).gameObject.SetActive(false);
            tfMyGoodsListFather.GetChild(i).GetChild(6).gameObject.SetActive(false);
            tfMyGoodsListFather.GetChild(i).GetChild(7).gameObject.SetActive(false);
            tfMyGoodsListFather.GetChild(i).GetChild(8).gameObject.SetActive(false);
        }
        //刷新“我的摆摊
        foreach (var item in MyShopItmsPackIndexs)
        {
            tfMyGoodsListFather.GetChild(index).name = item.Value.acuItm.itm.id.ToString();
            tfMyGoodsListFather.GetChild(index).GetChild(0).GetComponent<UILabel>().text = SetItemNameByQual(SystemManager.database.GetLanguagePark("itemname", item.Value.acuItm.itm.tpid.ToString()) + "x" + item.Value.acuItm.itm.cnt, item.Value.acuItm.itm.tpid);
            tfMyGoodsListFather.GetChild(index).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "plshop3") + "：" + item.Value.acuItm.yb;
            tfMyGoodsListFather.GetChild(index).GetChild(2).gameObject.SetActive(true);
            tfMyGoodsListFather.GetChild(index).GetChild(3).gameObject.SetActive(true);
            tfMyGoodsListFather.GetChild(index).GetChild(5).gameObject.SetActive(true);
            tfMyGoodsListFather.GetChild(index).GetChild(7).gameObject.SetActive(true);
            tfMyGoodsListFather.GetChild(index).GetChild(7).GetComponent<GuiBagItem>().SetValue(item.Value.bi);
            if (CheckItmExpire(item.Value.acuItm))//下架
            {
                tfMyGoodsListFather.GetChild(index).GetChild(2).gameObject.SetActive(false);
                tfMyGoodsListFather.GetChild(index).GetChild(8).gameObject.SetActive(true);
                tfMyGoodsListFather.GetChild(index).GetChild(6).gameObject.SetActive(true);
            }
            index++;
        }
    }

    #endregion
    #region 东西上架过期处理
    public void UpExpireItem(uint id)
    {
        // Finds the slot row named with this id and switches it back to the listed look. An id
        // with no row does nothing.
        for (int i = 0; i < tfMyGoodsListFather.childCount; i++)
        {
            if (tfMyGoodsListFather.GetChild(i).name == id.ToString())
            {
                tfMyGoodsListFather.GetChild(i).GetChild(2).gameObject.SetActive(true);
                tfMyGoodsListFather.GetChild(i).GetChild(8).gameObject.SetActive(false);
                tfMyGoodsListFather.GetChild(i).GetChild(6).gameObject.SetActive(false);
                break;
            }
        }
    }
    #endregion
    #region 自己交易出售日志
    protected sellItemInfo formatSellItemInfo(mails data)
    {
        // Parses a trade mail title. The title is split on ":". The first piece is "command tpid";
        // the second, third and fourth pieces each carry a value after a comma, and an optional
        // fifth piece carries the id. A title with fewer than two pieces returns an empty record.
        string mailTitle = data.title;
        string[] strLine1 = mailTitle.split(":");

        sellItemInfo mailDataDic = new sellItemInfo();
        if (strLine1.Length < 2)
        {
            return mailDataDic;
        }
        int tpid = System.Convert.ToInt32(strLine1[0].split(" ")[1]);
        int vnum = System.Convert.ToInt32(strLine1[1].split(",")[1]);
        int vcont = System.Convert.ToInt32(strLine1[2].split(",")[1]);
        int vtax = System.Convert.ToInt32(strLine1[3].split(",")[1]);
        int vid = 0;

        if (strLine1.Length >= 5)
        {
            vid = System.Convert.ToInt32(strLine1[4].split(",")[1]);
        }
        string itemName = SystemManager.database.GetLanguagePark("itemname", tpid.ToString());
        //日志种类
        string strInfoType = string.Empty;
        // The command word picks the log kind: "/sellitm" gives sell, "/buyitm" gives buy, and
        // anything else leaves the type empty.
        if (strLine1[0].split(" ")[0] == "/sellitm")
        {
            strInfoType = "sell";
        }
        else if (strLine1[0].split(" ")[0] == "/buyitm")
        {
            strInfoType = "buy";
        }
        mailDataDic.tm = (int)data.tm;
        mailDataDic.name = itemName;
        // total is the second piece's value, and single is that divided by the fourth piece's
        // value, which is also stored as cnt. A total of 300 with 50 gives single 6.
        mailDataDic.total = vnum;
        mailDataDic.single = vnum / vtax;
        mailDataDic.type = strInfoType;
        mailDataDic.cnt = vtax;
        mailDataDic.tpid = (uint)tpid;
        mailDataDic.id = (uint)vid;
        return mailDataDic;
    }
    #endregion


    #region 自己背包我的背包等等
    public void AddAcuToBag(List<uint> rmvs)
    {
        // Puts the stored listings with these ids back into the player's bag. Ids not held are
        // skipped.
        for (int i = 0; i < rmvs.Count; i++)
        {
            if (MyShopItmsPackIndexs.ContainsKey(rmvs[i]))
            {
                PlayerManager.bagPacks.AddBagItem(MyShopItmsPackIndexs[rmvs[i]].acuItm.itm);
            }
        }
    }
    public void SetBagItems()
    {
        // Returns early if the bag index is not ready yet. The grid is created only once, and
        // slots from bagOpenCount onward get the locked-slot background.
        if (PlayerManager.bagPacks.BagItemPackIndexs == null) return;
        if (gbisBagItem == null)
        {
            gbisBagItem = GuiBagItemTools.instance.CreateGuiBagItems(tfBagTtems, 5, 75f, 36, 75f);
        }
        for (int i = 0; i < gbisBagItem.Length; i++)
        {
            if (i >= PlayerManager.bagPacks.bagOpenCount)
            {
                gbisBagItem[i].SetBackground("未开启框");
            }
        }
    }
    public void SwitchToggleShowItemByType()
    {
        // Only a toggle switched on in group 202 filters. Its name becomes currentType, which
        // RefreshShowItemByCurrentType reuses later.
        if (UIToggle.current.value && UIToggle.current.group == 202)
        {
            currentType = UIToggle.current.name;
            // All slots are emptied first, then matching items are packed from slot 0, so
            // filtered-out items leave no gaps.
            for (int i = 0; i < gbisBagItem.Length; i++)
            {
                gbisBagItem[i].SetValue(null);
            }
            int index = 0;
            foreach (var item in PlayerManager.bagPacks.BagItemPackIndexs)
            {
                if (UIToggle.current.name == "BtnAll")
                {
                    //全部显示
                }
                else if (UIToggle.current.name == "BtnEquipment")
                {
                    if (item.Value.GetBaseItemTempValueInt("type") != 1)
                        continue;
                }
                else if (UIToggle.current.name == "BtnMaterial")
                {
                    if (item.Value.GetBaseItemTempValueInt("type") != 2 &&
                        item.Value.GetBaseItemTempValueInt("type") != 4 &&
                        item.Value.GetBaseItemTempValueInt("type") != 32)
                        continue;
                }
                else if (UIToggle.current.name == "BtnGoods")
                {
                    if (item.Value.GetBaseItemTempValueInt("type") != 0 && item.Value.GetBaseItemTempValueInt("type") != 16)
                        continue;
                }
                // Bound items are never offered for sale, whatever the filter.
                if (item.Value.info.bnd)
                {
                    continue;
                }//绑定物品不能摆摊
                gbisBagItem[index].SetValue(item.Value);
                // The click handler is set only once per slot, so repeated filtering does not
                // stack handlers.
                if (gbisBagItem[index].ActionOnClick == null)
                {
                    gbisBagItem[index].ActionOnClick = OnClickBagItems;
                }
                index++;
            }
        }
    }
    /// <summary>
    /// Same filtering as SwitchToggleShowItemByType, but driven by the stored currentType. It also
    /// resets the sale form and asks the table to reposition. It does nothing while the panel is
    /// inactive.
    /// </summary>
    public void RefreshShowItemByCurrentType()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        InitSalePanel();
        for (int i = 0; i < gbisBagItem.Length; i++)
        {
            gbisBagItem[i].SetValue(null);
        }
        int index = 0;

        foreach (var item in PlayerManager.bagPacks.BagItemPackIndexs)
        {
            BagItem tmi = item.Value;
            if (currentType == "BtnAll")
            {
                //全部显示
            }
            else if (currentType == "BtnEquipment")
            {
                if (tmi.GetBaseItemTempValueInt("type") != 1)
                    continue;
            }
            else if (currentType == "BtnMaterial")
            {
                if (tmi.GetBaseItemTempValueInt("type") != 2 &&
                    tmi.GetBaseItemTempValueInt("type") != 4 &&
                    tmi.GetBaseItemTempValueInt("type") != 32)
                    continue;
            }
            else if (currentType == "BtnGoods")
            {
                if (tmi.GetBaseItemTempValueInt("type") != 0 && tmi.GetBaseItemTempValueInt("type") != 16)
                    continue;
            }
            if (tmi.info.bnd)
            {
                continue;
            }//绑定物品不能摆摊
            gbisBagItem[index].SetValue(tmi);
            if (gbisBagItem[index].ActionOnClick == null)
            {
                gbisBagItem[index].ActionOnClick = OnClickBagItems;
            }
            index++;
        }
        myTable.repositionNow = true;
    }
    #endregion

    #region 操作摆摊的东西细节
    public void OnClickShowMySaleList()
    {
        //切换显示操作摆摊界面 保留摆摊pannel
        PanelButtom.SetActive(true);
        // Goes back from the sale form (child 1) to the own-listings view (child 0) and shows the
        // bottom bar again.
        PanelMyShop.transform.GetChild(0).gameObject.SetActive(true);
        PanelMyShop.transform.GetChild(1).gameObject.SetActive(false);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// 点击删除摆摊物品
    /// </summary>
    /// <param name="go"></param>
    public void OnClickRmvAucItm(GameObject go)
    {
        // The clicked object's name is the listed item id, as set by AddToMyGoodsList or
        // RefreshMyGoodsList.
        rmv_auc_itm(Convert.ToUInt32(go.name));
    }
    /// <summary>
    /// 点击发送聊天物品广播
    /// </summary>
    /// <param name="go"></param>
    public void OnClickPeddleItem(GameObject go)
    {
        // Announces an own listing in chat. Id 0 or an id not held does nothing.
        uint itmid = Convert.ToUInt32(go.name);
        if (itmid > 0 && MyShopItmsPackIndexs.ContainsKey(itmid))
        {
            ShopBagItem shopbag = MyShopItmsPackIndexs[itmid];
            BagItem goodsData = shopbag.bi;
            if (goodsData == null)
            {
                return;
            }
            string strItem = UIUtility.Show_item(goodsData, string.Empty, 0);
            string strItmStr = SystemManager.database.GetLanguagePark("chat", "buyitmstr");
            strItmStr = DebugTrace.Printf(strItmStr, PlayerManager.characterInfo.cid.ToString(), goodsData.info.id.ToString());

            //人物吆喝
            string txtPeddleS = SystemManager.database.GetLanguagePark("chat", "peddlesell");
            string txtPeddleE = SystemManager.database.GetLanguagePark("chat", "peddlebuy");//吆喝条:想要购买*{0}({1}金币),传送至#该物品所在#上架处{2}

            string txtPeddleColor = "[ffffff]";
            // The peddle text is filled with count, price and a link string built from the
            // character id and item id, then appended after the coloured item text.
            txtPeddleE = DebugTrace.Printf(txtPeddleE, shopbag.bi.info.cnt.ToString(),
                shopbag.acuItm.yb.ToString(), strItmStr);
            txtPeddleS = DebugTrace.Printf(txtPeddleS, txtPeddleColor, strItem);

            string peddleshout = txtPeddleS + txtPeddleE;
            GUIManager.chattingroomPanel.sendChatMsg(7, peddleshout, PlayerManager.characterInfo.cid, false, 0, null, "peddle");
        }
    }
    /// <summary>
    /// 点击上架
    /// </summary>
    /// <param name="go"></param>
    public void OnClickBtnUpAueItm(GameObject go)
    {
        // Relists an own item with readd set. The item id comes from the row name and the price
        // from the text after "：" in the row's second child, which AddToMyGoodsList writes.
        NetSocket.Request.auc_itm aue = new NetSocket.Request.auc_itm();
        aue.itmid = Convert.ToUInt32(go.name);
        aue.readd = true;
        aue.gld = 0;
        aue.yb = Convert.ToInt32(go.transform.GetChild(1).GetComponent<UILabel>().text.split("：")[1]);
        add_auc_itm(aue);
    }
    bool isExpire = false;
    long _check_sttm = 0;
    /// <summary>
    /// 检测时间间隔
    /// </summary>
    int INTERVAL_TM = 3;
    long auc_expire_tm = 0;
    long cur_tm = 0;
    /// <summary>
    /// 物品是否偷过摆摊时间
    /// </summary>
    /// <param name="aue"></param>
    /// <returns></returns>
    private bool CheckItmExpire(NetSocket.Request.auc_itm aue)
    {
        // The expiry length is read from config on first use. Because 0 also means "not loaded", a
        // missing config is looked up again on every call.
        if (auc_expire_tm == 0)
        {
            auc_expire_tm = getAucExpiretm(0);
        }
        cur_tm = NetSocket.Connection.cur_server_tm / 1000;
        isExpire = false;
        _check_sttm = 0;
        //间隔3秒
        if (cur_tm >= _check_sttm + INTERVAL_TM)
        {
            _check_sttm = cur_tm;
            // A listing is expired once its listing time plus the expiry length is at or before
            // the server time in seconds. A listing at 1000 with expiry 86400 is expired from
            // 87400 on.
            if (aue.tm + auc_expire_tm <= cur_tm)
            {
                isExpire = true;
            }
        }
        return isExpire;
    }

    /// <summary>
    /// 根据配置中,auc表，tp=0那一项的expire时间来判定.
    /// </summary>
    /// <param name="tp"></param>
    /// <returns> 如果不存在，那么就返回0</returns>
    private long getAucExpiretm(int tp = 0)
    {
        long expiretm = 0;
        // Expiry length comes from the auc config entry for the given type; it is 0 if that entry
        // is missing.
        cfg_general_auc aucInfo = CfgDatabase.svrGeneralConfig.GetAucInfo(tp);
        if (aucInfo != null)
        {
            expiretm = aucInfo.expire_tm;
        }
        return expiretm;
    }
    #endregion
    #region 出售管理
    public void OnCLickShowMySaleOperate()
    {
        // Switches the own-stall tab to the sale form, hides the bottom bar, and refreshes the bag
        // grid with the current filter.
        PanelButtom.SetActive(false);
        PanelMyShop.transform.GetChild(0).gameObject.SetActive(false);
        PanelMyShop.transform.GetChild(1).gameObject.SetActive(true);
        RefreshShowItemByCurrentType();
    }
    public void OnClickBagItems(GuiBagItem gbi)
    {
        // The form is cleared first, so clicking an empty or bound slot leaves it blank. A valid
        // item is stored as currentSaleBagitem, which setAveData reads, and its average price is
        // requested.
        InitSalePanel();
        if (gbi.bagItem == null) { return; }
        if (gbi.bagItem.info.bnd) { return; }
        currentSaleBagitem = gbi.bagItem;
        GameDataManager.itemData.GetItemAvePrice((int)gbi.bagItem.info.tpid);
    }
    /// <summary>
    /// Same as the GuiBagItem overload, for callers that hold the BagItem directly, such as
    /// ShowSale.
    /// </summary>
    public void OnClickBagItems(BagItem gbi)
    {
        InitSalePanel();
        if (gbi == null) { return; }
        if (gbi.info.bnd) { return; }
        currentSaleBagitem = gbi;
        GameDataManager.itemData.GetItemAvePrice((int)gbi.info.tpid);
    }
    /// <summary>
    /// Blanks the sale form and hides the clear button. The remark shows the total 0 through the
    /// same format UpdateSaleAllPrice uses.
    /// </summary>
    public void InitSalePanel()
    {
        clearBtn.SetActive(false);
        labCurrentSalePrice.text = "0";
        labHighSalePrice.text = "0";
        guiSaleItem.SetValue(null);
        labSaleName.text = string.Empty;
        inputSaleNum.value = "0";
        inputSalePrice.value = "0";
        labSaleAllPrice.text = "0";
        string remarkFormat = SystemManager.database.GetLanguagePark("stallPrompt", "promptstalls") + "\n" + SystemManager.database.GetLanguagePark("lan_panel", "plshop4");
        labSaleRemark.text = DebugTrace.Printf(remarkFormat, labSaleAllPrice.text);
    }
    /// <summary>
    /// Highest unit price the sale form allows. The price buttons and OnSalePriceChange clamp to
    /// it, and OnClickMax fills it in. It is 1 until setAveData sets it.
    /// </summary>
    int saleMaxPrice = 1;
    public void OnClickMax()
    {
        inputSalePrice.value = saleMaxPrice.ToString();
    }
    public void setAveData(Cross.Variant data)
    {
        // The data must carry tpid and limit_price. An item type missing from the config leaves
        // the form untouched.
        cfg_var_base _cfg_item_info = CfgDatabase.svrItemConfig.get_item_conf((uint)data["tpid"]);
        if (_cfg_item_info == null) return;

        int limit_price = (int)data["limit_price"];
        cfg_general_auc_add_price_value add_att_conf = null;

        // For config tp 3, extra amounts are added to the suggested price for addition level,
        // active slots (only when quality is above 4), flvl and fh, each from its own auc
        // add-price row. A level with no row adds nothing.
        if (_cfg_item_info.GetInt("tp") == 3)
        {
            if (currentSaleBagitem.info.addition_att != null)
            {
                add_att_conf = CfgDatabase.svrGeneralConfig.get_auc_add_price("add_lvl", (int)currentSaleBagitem.info.addition_att.att_lvl);
                if (add_att_conf != null)
                {
                    limit_price += add_att_conf.yb;
                }
            }
            if (_cfg_item_info.GetInt("qual") > 4 && currentSaleBagitem.info.stn != null)
            {
                uint accumulate = 0;
                for (int i = 0; i < currentSaleBagitem.info.stn.Count; ++i)
                {
                    if ((bool)currentSaleBagitem.info.stn[i].is_active)
                    {
                        ++accumulate;
                    }
                }
                add_att_conf = CfgDatabase.svrGeneralConfig.get_auc_add_price("slot", (int)accumulate);
                if (add_att_conf != null)
                {
                    limit_price += add_att_conf.yb;
                }
            }
            if (currentSaleBagitem.info.flvl != 0)
            {
                add_att_conf = CfgDatabase.svrGeneralConfig.get_auc_add_price("flvl", (int)currentSaleBagitem.info.flvl);
                if (add_att_conf != null)
                {
                    limit_price += add_att_conf.yb;
                }
            }
            if (currentSaleBagitem.info.fh != 0)
            {
                add_att_conf = CfgDatabase.svrGeneralConfig.get_auc_add_price("fh_lvl", (int)currentSaleBagitem.info.fh);
                if (add_att_conf != null)
                {
                    limit_price += add_att_conf.yb;
                }
            }
        }
        int up_range = 0;
        if (_cfg_item_info.ContainsKey("limit_max"))
        {
            // limit_max is divided by 10 to give a percentage range. With limit_max 200 the range
            // is 20%.
            up_range = _cfg_item_info.GetInt("limit_max") / 10;
        }
        else
        {
            up_range = 0;
        }

        int limit_max_price = 0;
        if (_cfg_item_info.ContainsKey("limit_price"))
        {
            // The maximum is the range applied to the larger of the computed price and the
            // configured limit_price. With a range of 20, a price of 100 and a config of 80, it is
            // 120*100/100 = 120. Without limit_price in the config the maximum is 1.
            if (limit_price >= _cfg_item_info.GetInt("limit_price"))
            {
                limit_max_price = (up_range + 100) * limit_price / 100;
            }
            else
            {
                limit_max_price = (up_range + 100) * _cfg_item_info.GetInt("limit_price") / 100;
            }
        }
        else
        {
            limit_max_price = 1;
        }


        // The maximum is capped by limit_max_price from the config, or by 9999 when that key is
        // absent, and the suggested price is capped at 9999 as well.
        if (_cfg_item_info.ContainsKey("limit_max_price"))
        {
            if (limit_max_price > _cfg_item_info.GetInt("limit_max_price"))
            {
                limit_max_price = _cfg_item_info.GetInt("limit_max_price");
            }
        }
        else
        {
            if (limit_max_price > 9999)
            {
                limit_max_price = 9999;
            }
        }
        if (limit_price > 9999)
        {
            limit_price = 9999;
        }


        // Fills the form with the suggested price as the starting price and the full stack as the
        // count. The total uses the smaller of suggested and maximum price, so a suggestion of 150
        // with maximum 120 for 3 items shows 360.
        if (currentSaleBagitem.info.tpid == 950 && currentSaleBagitem.info.id == 0)
        {
            saleMaxPrice = limit_max_price;//显示最高价格
            labCurrentSalePrice.text = limit_price.ToString();//显示推荐价格
            labHighSalePrice.text = limit_max_price.ToString();//显示参考最高价格
            guiSaleItem.SetValue(currentSaleBagitem);
            guiSaleItem.posType = PositionType.None;
            labSaleName.text = UIUtility.GetItemColorbyQual((int)currentSaleBagitem.info.qual) + SystemManager.database.GetLanguagePark("itemname", currentSaleBagitem.info.tpid.ToString());

            inputSaleNum.value = currentSaleBagitem.info.cnt.ToString();
            inputSalePrice.value = limit_price.ToString();

            if (limit_max_price < limit_price)
            {
                labSaleAllPrice.text = (limit_max_price * currentSaleBagitem.info.cnt).ToString();
            }
            else
            {
                labSaleAllPrice.text = (limit_price * currentSaleBagitem.info.cnt).ToString();
            }
        }
        else
        {
            saleMaxPrice = limit_max_price;//显示最高价格
            labCurrentSalePrice.text = limit_price.ToString();//显示推荐价格
            labHighSalePrice.text = limit_max_price.ToString();//显示参考最高价格
            guiSaleItem.SetValue(currentSaleBagitem);
            guiSaleItem.posType = PositionType.None;
            labSaleName.text = UIUtility.GetItemColorbyQual((int)currentSaleBagitem.info.qual) + SystemManager.database.GetLanguagePark("itemname", currentSaleBagitem.info.tpid.ToString());
            inputSaleNum.value = currentSaleBagitem.info.cnt.ToString();
            inputSalePrice.value = limit_price.ToString();

            if (limit_max_price < limit_price)
            {
                labSaleAllPrice.text = (limit_max_price * currentSaleBagitem.info.cnt).ToString();
            }
            else
            {
                labSaleAllPrice.text = (limit_price * currentSaleBagitem.info.cnt).ToString();
            }
        }
        clearBtn.SetActive(true);
        string remarkFormat = SystemManager.database.GetLanguagePark("stallPrompt", "promptstalls") + "\n" + SystemManager.database.GetLanguagePark("lan_panel", "plshop4");
        labSaleRemark.text = DebugTrace.Printf(remarkFormat, labSaleAllPrice.text);


    }
    private void OnClickItem(GuiBagItem go)
    {
        InitSalePanel();
    }
    /// <summary>
    /// 点击交易数量加按钮
    /// </summary>
    public void OnClickAddSaleNum()
    {
        // Steps the count up by one, kept between 1 and the stack size. Convert.ToInt32 throws on
        // text that is not a number, unlike the TryParse in OnSaleNumChange.
        if (guiSaleItem.bagItem == null)
        {
            return;
        }
        int saleCount = Convert.ToInt32(inputSaleNum.value);
        saleCount++;
        if (saleCount <= 0)
        {
            saleCount = 1;
        }
        else if (saleCount > currentSaleBagitem.info.cnt)
        {
            saleCount = (int)currentSaleBagitem.info.cnt;
        }
        inputSaleNum.value = saleCount.ToString();
    }
    public void OnPress_Add(bool isPressed)
    {
        Debug.Log("OnPress_Add====" + isPressed);
        // The step happens on release, not on press.
        if (isPressed)
        {
            Debug.Log("+++++++++++++++++");
        }
        else
        {
            OnClickAddSaleNum();
        }
    }
    public void OnPress_Red(bool isPressed)
    {
        Debug.Log("OnPress_Red====" + isPressed);
        if (isPressed)
        {
            Debug.Log("--------------------------------------");
        }
        else
        {
            OnClickRedSaleNum();
        }
    }

    /// <summary>
    /// 点击交易数量减按钮
    /// </summary>
    public void OnClickRedSaleNum()
    {
        // Steps the count down by one, never below 1.
        if (guiSaleItem.bagItem == null)
        {
            return;
        }
        int saleCount = Convert.ToInt32(inputSaleNum.value);
        saleCount--;

        if (saleCount <= 0)
        {
            saleCount = 1;
        }
        else if (saleCount > currentSaleBagitem.info.cnt)
        {
            saleCount = (int)currentSaleBagitem.info.cnt;
        }
        inputSaleNum.value = saleCount.ToString();
    }
    /// <summary>
    /// 点击交易物品价格加按钮
    /// </summary>
    public void OnClickAddSalePrice()
    {
        // Steps the price up by one, kept between 1 and saleMaxPrice.
        if (guiSaleItem.bagItem == null)
        {
            return;
        }
        int price = Convert.ToInt32(inputSalePrice.value);
        price++;

        if (price <= 0)
        {
            price = 1;
        }
        else if (price > saleMaxPrice)
        {
            price = saleMaxPrice;
        }
        inputSalePrice.value = price.ToString();
    }
    /// <summary>
    /// 点击交易物品价格减按钮
    /// </summary>
    public void OnClickRedSalePrice()
    {
        if (guiSaleItem.bagItem == null)
        {
            return;
        }
        // Steps the price down by one, never below 1.
        int price = Convert.ToInt32(inputSalePrice.value);
        price--;
        if (price <= 0)
        {
            price = 1;
        }
        else if (price > saleMaxPrice)
        {
            price = saleMaxPrice;
        }
        inputSalePrice.value = price.ToString();
    }
    /// <summary>
    /// 改变价格后赋值
    /// </summary>
    private void UpdateSaleAllPrice()
    {
        // Total is unit price times count, so 12 for 5 items gives 60. The remark text is then
        // rebuilt with the new total.
        labSaleAllPrice.text = (Convert.ToInt32(inputSalePrice.value) * Convert.ToInt32(inputSaleNum.value)).ToString();
        string remarkFormat = SystemManager.database.GetLanguagePark("stallPrompt", "promptstalls") + "\n" + SystemManager.database.GetLanguagePark("lan_panel", "plshop4");
        labSaleRemark.text = DebugTrace.Printf(remarkFormat, labSaleAllPrice.text);
    }
    /// <summary>
    /// 改变个数后赋值
    /// </summary>
    public void OnSaleNumChange()
    {
        // Cleans the typed count: text that is not a number or is at or below 0 becomes 1, and
        // anything above the stack size becomes the stack size. The total is then recomputed.
        if (guiSaleItem.bagItem == null)
        {
            return;
        }
        int saleCount = 1;
        if (!int.TryParse(inputSaleNum.value, out saleCount))
        {
            saleCount = 1;
        }
        if (saleCount <= 0)
        {
            saleCount = 1;
        }
        else if (saleCount > currentSaleBagitem.info.cnt)
        {
            saleCount = (int)currentSaleBagitem.info.cnt;
        }
        inputSaleNum.value = saleCount.ToString();
        UpdateSaleAllPrice();
    }
    /// <summary>
    /// 改变单价后赋值
    /// </summary>
    public void OnSalePriceChange()
    {
        // Cleans the typed price: text that is not a number or is at or below 0 becomes 1, and
        // anything above saleMaxPrice is clamped to it. The total is then recomputed.
        if (guiSaleItem.bagItem == null)
        {
            return;
        }
        int price = 1;
        if (!int.TryParse(inputSalePrice.value, out price))
        {
            price = 1;
        }
        if (price <= 0)
        {
            price = 1;
        }
        else if (price > saleMaxPrice)
        {
            price = saleMaxPrice;
        }
        inputSalePrice.value = price.ToString();
        UpdateSaleAllPrice();
    }
    /// <summary>
    /// 点击交易按钮。保存那个多余的数量
    /// </summary>
    public void OnClickBtnSale()
    {
        if (guiSaleItem.bagItem == null)
        {
            return;
        }
        // Items below quality 4, or with fh above 0, are refused with a tip. Unparsable input or a
        // count above the stack does nothing.
        if (guiSaleItem.bagItem.info.qual < 4)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "plshop6"), PopTipMsgType.SYSMSG_TYPE_CENTER3, 0, false);
            return;
        }
        if (guiSaleItem.bagItem.info.fh > 0)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("sell", "sellfail"), PopTipMsgType.SYSMSG_TYPE_CENTER3, 0, false);
            return;
        }
        int intSaleNumber = 1;
        int intSallPrice = 1;
        if (!int.TryParse(inputSaleNum.value, out intSaleNumber))
        {
            return;
        }
        if (!int.TryParse(inputSalePrice.value, out intSallPrice))
        {
            return;
        }
        if (intSaleNumber > guiSaleItem.bagItem.info.cnt)
        {
            return;
        }
        // Id 0 marks the gold item built by OnClickSaleCoin. The gold is first packed into item
        // 950 at 1000000 gold per unit, and AddAucItmWhenPacksGold lists the packed item once it
        // exists.
        if (guiSaleItem.bagItem.info.id == 0)
        {
            List<Pkgs> pkgs = new List<Pkgs>();
            Pkgs pkg = new Pkgs();
            pkg.name = "gold";
            pkg.val = 1000000;
            pkgs.Add(pkg);
            GameDataManager.playerFunData.GetItemPkgs(950, (uint)intSaleNumber, pkgs, AddAucItmWhenPacksGold);
        }
        else if (intSaleNumber == guiSaleItem.bagItem.info.cnt)
        {
            NetSocket.Request.auc_itm aue = new NetSocket.Request.auc_itm();
            aue.itmid = guiSaleItem.bagItem.info.id;
            aue.readd = false;
            aue.gld = 0;
            aue.yb = intSallPrice * intSaleNumber;

            //这里如果ib存放金币将会超出int最大值
            add_auc_itm(aue);
        }
        else
        {
            //数量不止1个 先移除一部分再买(251特定)
            needSaleItemId = guiSaleItem.bagItem.info.id;
            GameDataManager.itemData.split_item(guiSaleItem.bagItem.info.id, (uint)(guiSaleItem.bagItem.info.cnt - intSaleNumber));
        }
        // The tip is shown as soon as the request is sent, before any reply.
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "plshop5") + guiSaleItem.bagItem.itemName, PopTipMsgType.SYSMSG_TYPE_CENTER3, 0, false);
    }
    public void AddAucItmWhenPacksGold(PackUpItemInfo puii)
    {
        // Lists the packed gold item only if the panel is still open and the selected item is
        // still the unsaved gold item (id 0, tpid 950). Count and price are read again from the
        // form at that moment.
        if (gameObject.activeInHierarchy)
        {
            if (guiSaleItem.bagItem != null)
            {
                if (guiSaleItem.bagItem.info.id == 0)
                {
                    if (guiSaleItem.bagItem.info.tpid == 950)
                    {
                        int intSallPrice = 1;
                        int intSaleNumber = 1;
                        if (!int.TryParse(inputSaleNum.value, out intSaleNumber))
                        {
                            return;
                        }
                        if (!int.TryParse(inputSalePrice.value, out intSallPrice))
                        {
                            return;
                        }
                        NetSocket.Request.auc_itm aue = new NetSocket.Request.auc_itm();
                        aue.itmid = puii.id;
                        aue.readd = false;
                        aue.gld = 0;
                        aue.yb = intSallPrice * intSaleNumber;

                        //这里如果ib存放金币将会超出int最大值
                        add_auc_itm(aue);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 点击出售金币
    /// </summary>
    public void OnClickSaleCoin()
    {
        // Gold is counted in whole units of 1000000, so 3,500,000 gold offers 3. Below one unit a
        // tip is shown and nothing opens.
        uint coin = PlayerManager.characterInfo.gold / 1000000;
        if (coin == 0)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("stallPrompt", "not_stall_gold"), PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
            return;
        }
        OnCLickShowMySaleOperate();
        // Builds a stand-alone bag item for tpid 950 with the unit count. OnClickBtnSale and
        // AddAucItmWhenPacksGold recognise it by info.id being 0.
        BagItem bit = BagItem.Create(BagItemType.Generic);
        bit.Init(950);
        bit.posType = PositionType.Shop;
        bit.info = new EquipInfo();
        bit.info.cnt = coin;
        currentSaleBagitem = bit;
        GameDataManager.itemData.GetItemAvePrice(950);
    }
    public void SaleNeedSaleItem(uint id)
    {
        // Finishes a split sale: lists only if the panel is open, the id is the one split in
        // OnClickBtnSale, and it is still the selected item. The current form values are used for
        // count and price.
        if (gameObject.activeInHierarchy)
        {
            if (id == needSaleItemId)
            {
                if (guiSaleItem.bagItem != null)
                {
                    if (guiSaleItem.bagItem.info.id == id)
                    {
                        int intSallPrice = 1;
                        int intSaleNumber = 1;
                        if (!int.TryParse(inputSaleNum.value, out intSaleNumber))
                        {
                            return;
                        }
                        if (!int.TryParse(inputSalePrice.value, out intSallPrice))
                        {
                            return;
                        }
                        NetSocket.Request.auc_itm aue = new NetSocket.Request.auc_itm();
                        aue.itmid = id;
                        aue.readd = false;
                        aue.gld = 0;
                        aue.yb = intSallPrice * intSaleNumber;

                        //这里如果ib存放金币将会超出int最大值
                        add_auc_itm(aue);

                    }
                }
            }
        }
    }

    #endregion
    #region 出售日志
    public void refreshSellLog()
    {
        // Makes the row count match the log. It adds rows for the extra entries at y = -i*65-33
        // and hides rows beyond the log length.
        List<sellItemInfo> mailsDataDicArr = GameDataManager.marketData.getSellItemIfnos();
        for (int i = 0; i < tfLogListFather.childCount; i++)
        {
            tfLogListFather.GetChild(i).gameObject.SetActive(true);
        }
        if (mailsDataDicArr.Count > tfLogListFather.childCount)
        {
            for (int i = 0; i < mailsDataDicArr.Count; i++)
            {
                if (i >= tfLogListFather.childCount)
                {
                    GameObject go = Instantiate(goLog);
                    go.transform.parent = tfLogListFather;
                    go.transform.localPosition = new Vector3(0, -i * 65 - 33, 0);
                    go.transform.localScale = Vector3.one;
                    go.name = i.ToString();
                    go.SetActive(true);
                }
            }
        }
        else if (mailsDataDicArr.Count < tfLogListFather.childCount)
        {
            for (int i = 0; i < tfLogListFather.childCount; i++)
            {
                if (i >= mailsDataDicArr.Count)
                {
                    tfLogListFather.GetChild(i).gameObject.SetActive(false);
                }
            }
        }

        // Entries are written in reverse, so the last entry lands in row 0. With 3 entries, entry
        // 0 goes to row 2 and entry 2 to row 0. Each row is then renamed to its entry index.
        for (int i = 0; i < mailsDataDicArr.Count; i++)
        {
            tfLogListFather.GetChild(mailsDataDicArr.Count - i - 1).transform.GetChild(0).GetComponent<UILabel>().text = string.Format("{0:yyyy/MM/dd HH:mm}", APP.Instance.timer.ConvertIntDateTime(mailsDataDicArr[i].tm));
            tfLogListFather.GetChild(mailsDataDicArr.Count - i - 1).transform.GetChild(1).GetComponent<UILabel>().text =
                SetItemNameByQual(mailsDataDicArr[i].name, mailsDataDicArr[i].tpid);
            tfLogListFather.GetChild(mailsDataDicArr.Count - i - 1).transform.GetChild(2).GetComponent<UILabel>().text = mailsDataDicArr[i].single.ToString();
            tfLogListFather.GetChild(mailsDataDicArr.Count - i - 1).transform.GetChild(3).GetComponent<UILabel>().text = mailsDataDicArr[i].total.ToString();
            // Sell entries are labelled in one colour with the sell text; every other type,
            // including an empty one, gets the buy label.
            tfLogListFather.GetChild(mailsDataDicArr.Count - i - 1).transform.GetChild(4).GetComponent<UILabel>().text =
                mailsDataDicArr[i].type == "sell" ? "[f1cf33]" + SystemManager.database.GetLanguagePark("UIMdlgItemsfunbtns", "t_sell") + "[-]" : "[5bff2f]" + SystemManager.database.GetLanguagePark("ui_text", "pcharge_buy") + "[-]";
            tfLogListFather.GetChild(mailsDataDicArr.Count - i - 1).name = i.ToString();
        }
    }
    #endregion

    #region 摆摊收益
    /// <summary>
    /// 更新日志界面
    /// </summary>
    private void UpdateLogPanel()
    {

    }
    public GameObject Effect;
    /// <summary>
    /// Sets the income to exactly this value and shows the effect only when it is non-zero.
    /// </summary>
    public void SetIncome(uint ybnum)
    {
        if (ybnum == 0)
        {
            Effect.SetActive(false);
        }
        else
        {
            Effect.SetActive(true);
        }
        inCome = ybnum;
        labInCome.text = inCome.ToString();
    }
    /// <summary>
    /// 计算并显示摆摊收益
    /// </summary>
    public void AddIncome(uint ybnum)
    {
        // Adds to the income and updates the effect and the main GUI red mark together, both based
        // on whether the income is now non-zero.
        inCome += ybnum;
        if (inCome == 0)
        {
            Effect.SetActive(false);
        }
        else
        {
            Effect.SetActive(true);
        }
        labInCome.text = inCome.ToString();
        GUIManager.MainGUIPanel.RedBack(inCome != 0, 10);
    }
    /// <summary>
    /// 获取收益
    /// </summary>
    public void OnClickFetchAucMoney()
    {
        // Sends the fetch request and clears the red mark at once. The income label is left as it
        // is here.
        fetch_auc_money();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        GUIManager.MainGUIPanel.RedBack(false, 10);
    }
    #endregion
    #region 协议接口
    #region   上架物品200
    /// <summary>
    /// 上架货物
    /// </summary>
    /// <param name="data"></param>
    public void add_auc_itm(NetSocket.Request.auc_itm data)
    {
        // A listing with neither a gold nor a yb price above 0 is not sent.
        if (data.gld <= 0 && data.yb <= 0)
        {
            return;
        }

        NetSocket.Request.c2s_add_auc_itm req = new NetSocket.Request.c2s_add_auc_itm();
        req.auctp = data.auctp;
        req.itmid = data.itmid;
        req.gld = data.gld;
        req.readd = data.readd;
        req.gld_bid = data.gld_bid;
        if (data.yb_bid > -9999999)
        {
            req.yb_bid = data.yb_bid;
        }
        else
        {
            req.gld_bid = -9999999;
        }
        if (data.yb > -9999999)
        {
            req.yb = data.yb;
        }
        else
        {
            req.gld = -9999999;
        }
        // Every listing change is followed by a browse refresh, which goes through the throttle in
        // get_ply_auc_list.
        NetworkManager.ClientHandle.Send(req);
        SendGetPlyAucListMsg();
    }
    #endregion
    #region    下架物品201
    /// <summary>
    /// 下架物品
    /// </summary>
    /// <param name="itmid"></param>
    /// <param name="auctp"></param>
    public void rmv_auc_itm(uint itmid, uint auctp = 0)
    {
        // Sends the removal for this listing, then requests the browse list again.
        NetSocket.Request.c2s_rmv_auc_itm req = new NetSocket.Request.c2s_rmv_auc_itm();
        req.itmid = itmid;
        req.auctp = auctp;
        NetworkManager.ClientHandle.Send(req);
        SendGetPlyAucListMsg();
    }
    #endregion
    #region    购买物品202
    public void buy_auc_itm(uint cid, uint itmid, uint auctp = 0)
    {
        // Sends the purchase for this seller and item, then requests the browse list again.
        NetSocket.Request.c2s_buy_auc_itm req = new NetSocket.Request.c2s_buy_auc_itm();
        req.cid = cid;
        req.itmid = itmid;
        req.auctp = auctp;
        NetworkManager.ClientHandle.Send(req);
        SendGetPlyAucListMsg();
    }
    #endregion
    #region    获取列表205
    public void get_ply_auc_list(NetSocket.Request.c2s_get_ply_auc_list request)
    {
        // Marks loading before anything else, so paging stops even while the request is parked.
        // Search template ids are cut to the first 20.
        isLoading = true;
        if (request.tpids != null && request.tpids.Count > 20)
        {
            request.tpids.RemoveRange(20, request.tpids.Count - 20);
        }
        // During a wait the request is only parked. Otherwise it is sent, and the wait coroutine
        // starts only while the panel is active, since Unity does not start coroutines on an
        // inactive object.
        if (isWait)
        {
            needAcpListMsg = request;
        }
        else
        {
            NetworkManager.ClientHandle.Send(request);
            if (GUIManager.PlayerShopPanel.gameObject.activeInHierarchy)
            {
                StartCoroutine(WaitAndGetPlyAucList());
            }
        }

    }
    #endregion
    #region    获取收益208
    /// <summary>
    /// 获取收益
    /// </summary>
    public void fetch_auc_money()
    {
        NetSocket.Request.c2s_fetch_auc_money req = new NetSocket.Request.c2s_fetch_auc_money();
        NetworkManager.ClientHandle.Send(req);
    }
    #endregion
    #region 05/24 ，商城市场新增物品竞价
    /// <summary>
    /// Type 2 sends the auction type and version. Type 3 sends the auction type, item id and at
    /// most one bid, with the yb bid used if it is above the default. Any other type sends only the
    /// type.
    /// </summary>
    public void get_auc_info(uint tp, uint auctp, uint ver = 0, uint itmid = 0, int yb_bid = -9999999, int gld_bid = -9999999)
    {
        NetSocket.Request.c2s_auction_do req = new NetSocket.Request.c2s_auction_do();
        req.tp = tp;
        if (tp == 2)
        {
            req.auctp = auctp;
            req.ver = ver;
        }
        else if (tp == 3)
        {
            req.auctp = auctp;
            req.itmid = itmid;
            if (yb_bid > -9999999)
            {
                req.yb_bid = yb_bid;
            }
            else if (gld_bid > -9999999)
            {
                req.gld_bid = gld_bid;
            }
        }
        NetworkManager.ClientHandle.Send(req);
    }
    #endregion
    #endregion
    public string SetItemNameByQual(string name, uint tpid)
    {
        int qual = 0;
        // Quality comes from the item config and is 0 when the item or its qual key is missing.
        cfg_var_base label = CfgDatabase.svrItemConfig.get_item_conf(tpid);
        if (label != null && label.ContainsKey("qual"))
        {
            qual = label.GetInt("qual");
        }
        //名称包含[时数量另起一行
        if (name.Length > 10 && name.IndexOf("[") > 2)
        {
            return UIUtility.GetItemColorbyQual(qual) + name.Split('[')[0] + "\n[" + name.Split('[')[1] + "[-]";
        }
        else
        {
            return UIUtility.GetItemColorbyQual(qual) + name + "[-]";
        }
    }
}
