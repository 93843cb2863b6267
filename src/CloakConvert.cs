/*
 * Builds an exchange panel with two kinds of content: wardrobe pages built from client config
 * entries that match the character's sex and carr, and a shop list built from server market config
 * that passes through four filters in a row. OnEnable loads the background, builds both data sets
 * and fills pages 0 and 1, while the toggle handlers switch which parent is shown and reset the
 * scroll view positions. The page widgets are created once, on the first setShowPage call (guarded
 * by _firstSet), sized by each page's item count at that moment; later calls only rebind data. The
 * shop widgets are created lazily on the first "hexpShop" toggle (guarded by _isfirstOpen). Every
 * method first checks its static XLua hotfix delegate and, when one is set, hands the call to it
 * instead of running its own body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cross;
using UnityEngine;

/// <summary>
/// Pad-based panel; ShowPad, OnEnable and OnDisable extend the PadBase versions, and the toggle
/// handlers are public so UI events can call them.
/// </summary>
public class CloakConvert : PadBase
{
    //傲来衣柜在外，序列号在前，后面是一样的，以此类推
    public Transform ClassicParent;
    public Transform SuitParent;
    public Transform HexpShopParent;
    public GameObject ItemPrefab;
    public GameObject ChildPrefab;

    public Cloakexchange exchangePanel;
    public UIScrollView ClassicView;
    public UIScrollView SuitView;
    public UIScrollView LottyView;
    public UIScrollView HexpView;
    public GameObject CloakPage;
    public UIToggle CloakTog;
    public UIToggle hexpShop;
    public UILabel uititle1;
    public UILabel uititle2;
    public UILabel uititle3;
    public UILabel HexpLab;
    public UILabel hasItemCount;
    public UITexture Bg;
    /// <summary>
    /// Only declared here; Classic and Suit below are the lists that setShowPage and CreatPrefab
    /// fill.
    /// </summary>
    List<CloakChildShop> Lotty; //福缘衣柜-存储每个层级下展示的元素
    /// <summary>
    /// Created on the first setShowPage call and filled by CreatPrefab with one child widget per
    /// page-0 entry; GetlistClass(0) returns it.
    /// </summary>
    List<CloakChildShop> Classic;//傲来衣柜
    /// <summary>
    /// Same as Classic but for page 1, returned by GetlistClass(1).
    /// </summary>
    List<CloakChildShop> Suit;//拟对人化
    /// <summary>
    /// Receives one widget per shop entry in SetHexpShopPrefab; ShowHexpShop returns early when it
    /// is null.
    /// </summary>
    public List<shopItem> hexpShopitems;
    /// <summary>
    /// Written only when the array has exactly three elements, so other lengths leave the labels
    /// untouched.
    /// </summary>
    public UILabel[] lab_labels; //0:幻魂兑换 1:灵缎兑换 2:灵缎兑换

    bool _firstOpen = true; //ui第一次打开
    int _curRadio = 0;//右侧
    int _curPage = 0;//选中的页面

    /// <summary>
    /// Keys 0, 1 and 2 hold config pages 1, 2 and 3; initShopData replaces the whole dictionary
    /// each time it runs.
    /// </summary>
    Dictionary<uint, List<Variant>> _shopData; //存储兑换数据
    int PageNum = 9; //只显示九个
    int _max = 9;  //一页数量
    int _maxShow = 1; //一元宝兑换几个物品

    List<Variant> _scoreTileArr;
    public CloakConvert()
    {
        // The constructor runs the hotfix delegate when set, but unlike the other methods it has
        // no body of its own to skip.
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor(this);
        }
    }

    /// <summary>
    /// Guards SetHexpShopPrefab so shop widgets are instantiated only on the first shop toggle.
    /// </summary>
    bool _isfirstOpen = true;
    /// <summary>
    /// Rebuilt from server config by initHexpShop on every OnEnable.
    /// </summary>
    List<ShopItmsInfo> _hexp_Shop = new List<ShopItmsInfo>();

    /// <summary>
    /// Guards CreatPrefab; the number of page widgets is fixed by the data present at the first
    /// setShowPage call.
    /// </summary>
    bool _firstSet = true;
    protected override void OnEnable()
    {
        if (__Hotfix0_OnEnable != null)
        {
            // When a hotfix is installed, the whole C# body, base.OnEnable included, is skipped.
            __Hotfix0_OnEnable(this);
            return;
        }
        base.OnEnable();
        // The texture arrives through a callback; a null texture leaves the current Bg texture in
        // place. OnDisable unloads the same "bg1" key.
        LuaHelper.LoadTexture("bg1", delegate (UnityEngine.Texture2D tex)
        {
            if (tex != null)
            {
                Bg.mainTexture = tex;
            }
        });
        // Must run before setSelectRadio, because setShowPage indexes _shopData by page;
        // initHexpShop only builds data and creates no widgets.
        initShopData();
        initHexpShop();
        // The first call also creates widgets for both pages through CreatPrefab and fills page 0;
        // the second fills page 1 and leaves _curRadio and _curPage at 1.
        setSelectRadio(0);
        setSelectRadio(1);
        uititle1.text = SystemManager.database.GetLanguagePark("cloakchildshop", "cloakchildshoplab4");
        uititle2.text = SystemManager.database.GetLanguagePark("cloakchildshop", "cloakchildshoplab5");
        uititle3.text = SystemManager.database.GetLanguagePark("cloakchildshop", "cloakchildshoplab6");
        // The label is the language text followed by the bag count of item 304; RefreshPanel
        // rewrites it the same way.
        hasItemCount.text = SystemManager.database.GetLanguagePark("tower_info", "tower_exchange2") + PlayerManager.bagPacks.GetItemCount(304);//拥有数量
        if (lab_labels.Length == 3)
        {
            lab_labels[0].text = SystemManager.database.GetLanguagePark("cloakchildshop", "cloakchildshoplab3");
            lab_labels[1].text = SystemManager.database.GetLanguagePark("tower_info", "tower_exchange1");
            lab_labels[2].text = SystemManager.database.GetLanguagePark("tower_info", "tower_exchange1");
        }
        CloakPage.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);//这种获取方式是因为放到最后一个位置，可以避免代码里获取计算次序发生变更
    }

    //第一次设置Prefab
    void SetHexpShopPrefab()
    {
        if (__Hotfix0_SetHexpShopPrefab != null)
        {
            __Hotfix0_SetHexpShopPrefab(this);
            return;
        }
        if (_hexp_Shop == null)
            return;

        // One widget per entry present at first open; ShowHexpShop skips any entries past the
        // widget count.
        for (int nIdx = 0; nIdx < _hexp_Shop.Count; nIdx++)
        {
            hexpShopitems.Add(CreatShopItems(HexpShopParent.transform));
        }
        // Rows of three: 7 entries give CeilToInt(7 / 3.0f) = 3; dividing by 3.0f keeps the
        // fraction so the last partial row is counted.
        HexpShopParent.GetComponent<ScrollViewLimitControl>().limitCount = Mathf.CeilToInt(_hexp_Shop.Count / 3.0f);
    }

    shopItem CreatShopItems(Transform list)
    {
        if (__Hotfix0_CreatShopItems != null)
        {
            return __Hotfix0_CreatShopItems(this, list);
        }
        // Clones ItemPrefab, parents it under the given transform and resets local scale to one,
        // because reparenting keeps the world scale.
        GameObject itemGo = Instantiate(ItemPrefab);
        itemGo.transform.parent = list;
        itemGo.transform.localScale = Vector3.one;
        itemGo.SetActive(true);
        return itemGo.GetComponent<shopItem>();
    }

    public override void ShowPad(bool isShow, int index = 0)
    {
        if (__Hotfix0_ShowPad != null)
        {
            __Hotfix0_ShowPad(this, isShow, index);
            return;
        }
        // Passes only isShow to the base, so the base always gets its default index.
        base.ShowPad(isShow);
        // Only index 0 forces CloakTog on and reopens the wardrobe; other indices only show or
        // hide the pad.
        if (isShow && index == 0)
        {
            CloakTog.Set(true);//防止状态导致显示错误
            openCloakConvert();
        }
    }

    //右侧切换类型（傲来衣柜、福缘衣柜、拟人化）
    public void ChangeTog()
    {
        if (__Hotfix0_ChangeTog != null)
        {
            __Hotfix0_ChangeTog(this);
            return;
        }
        // UIToggle.current is the NGUI toggle that fired the event; ignoring switch-off events and
        // other groups means each switch in group 73 runs once.
        if (UIToggle.current.value && UIToggle.current.group == 73)
        {
            // onOpen refills the page for _curRadio, and setShowPage(0) then refills page 0 after
            // the views are reset.
            if (UIToggle.current.name == "ClassicTog") //傲来衣柜
            {
                onOpen();
                ClassicParent.gameObject.SetActive(true);
                ResetView();
                HexpShopParent.gameObject.SetActive(false);
                SuitParent.gameObject.SetActive(false);
                setShowPage(0);
                SuitView.SetDragAmount(0, 0, false);
            }
            else if (UIToggle.current.name == "SuitTog")//拟人化
            {
                SuitParent.gameObject.SetActive(true);
                ClassicParent.gameObject.SetActive(false);
                HexpShopParent.gameObject.SetActive(false);
                ResetView();
                setShowPage(1);
                ClassicView.SetDragAmount(0, 0, false);
            }
            else if (UIToggle.current.name == "hexpShop")
            {
                // Widgets are created once; later visits only rebind data through ShowHexpShop.
                if (_isfirstOpen)
                {
                    _isfirstOpen = false;
                    SetHexpShopPrefab();
                }
                // Rebinding on every visit keeps the shown hexp amount and the entry data current.
                ShowHexpShop();
                HexpShopParent.gameObject.SetActive(true);
                SuitParent.gameObject.SetActive(false);
                ClassicParent.gameObject.SetActive(false);
                ResetView();
                HexpView.SetDragAmount(0, 0, false);
            }
            // Sound and analytics run for any toggle name in this group, handled or not.
            GameManager.audioManager.PlayAndCacheSoundWithName("jm_ty_1");
            // The event name is built from this GameObject's name, so renaming the object changes
            // the reported event.
            PlatformSdkManager.Instance.SDKEventPoint("Click_" + this.name + "_ChangeTog", 1);
        }
    }

    public void LeftChangeTog()
    {
        if (__Hotfix0_LeftChangeTog != null)
        {
            __Hotfix0_LeftChangeTog(this);
            return;
        }
        // Handles group 60 the same way ChangeTog handles group 73: only toggles switching on
        // count.
        if (UIToggle.current.value && UIToggle.current.group == 60)
        {
            // Only "cloakbtn" changes what is shown; other names in this group only log the event
            // and play the sound.
            if (UIToggle.current.name == "cloakbtn")
            {
                CloakPage.SetActive(true);
                ClassicParent.gameObject.SetActive(true);
                ResetView();
                SuitParent.gameObject.SetActive(false);
                onOpen();
                SuitView.SetDragAmount(0, 0, false);
            }
            PlatformSdkManager.Instance.SDKEventPoint("Click_" + this.name + "_LeftChangeTog", 1);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
    }

    protected override void OnDisable()
    {
        if (__Hotfix0_OnDisable != null)
        {
            __Hotfix0_OnDisable(this);
            return;
        }
        base.OnDisable();
        // Releases the texture loaded in OnEnable and turns CloakTog back on, so the next open
        // starts on that toggle.
        LuaHelper.UnloadObject("bg1", false);
        CloakTog.Set(true);
    }

    public void ShowHexpShop()
    {
        if (__Hotfix0_ShowHexpShop != null)
        {
            __Hotfix0_ShowHexpShop(this);
            return;
        }
        if (hexpShopitems == null)
            return;

        // The label is the language text followed by the character's current hexp value.
        HexpLab.text = SystemManager.database.GetLanguagePark("lan_panel", "olshop1") + PlayerManager.characterInfo.hexp;
        for (int nIdx = 0; nIdx < _hexp_Shop.Count; nIdx++)
        {
            // Entries beyond the widgets created at first open are skipped instead of indexing
            // past the list.
            if (nIdx < hexpShopitems.Count)
            {
                hexpShopitems[nIdx].SetInfo(_hexp_Shop[nIdx], false);
            }
        }
    }

    //初始化中控商城数据
    void initHexpShop()
    {
        if (__Hotfix0_initHexpShop != null)
        {
            __Hotfix0_initHexpShop(this);
            return;
        }
        // Server market config converted to a Variant; a null result leaves _hexp_Shop as it was.
        Variant items = cfg_root_base.ObjToVariant(CfgDatabase.svrMarketConfig.get_hexpShop_items());
        if (items == null)
        {
            return;
        }
        // Clearing first keeps repeated OnEnable calls from duplicating entries.
        if (_hexp_Shop.Count > 0)
        {
            _hexp_Shop.Clear();
        }
        Variant hexpObj = new Variant();
        // Filters run in this order: character attribute check, reset-level exclusion, time
        // window, then hidden-item list. Each one returns a new Variant, except filterRetlvl,
        // which returns its input when no rules apply.
        items = getCarrItem(items);
        items = filterRetlvl(items);
        items = _check_tm(items);
        items = checkNotShowInShopItem(items);
        for (int i = 0; i < items.Count; i++)
        {
            hexpObj = items[i];
            if (hexpObj != null)
            {
                hexp_shop_add(hexpObj);
            }

            _hexp_Shop.Sort(sortsellByIdx);
        }
    }

    /// <summary>
    /// Orders shop entries ascending by idx, so idx 3 and 5 give -1 and 3 comes first. Two entries
    /// whose idx are both at most zero compare equal.
    /// </summary>
    int sortsellByIdx(ShopItmsInfo obj1, ShopItmsInfo obj2)
    {
        if (__Hotfix0_sortsellByIdx != null)
        {
            return __Hotfix0_sortsellByIdx(this, obj1, obj2);
        }
        uint key1 = 0;
        uint key2 = 0;
        if (obj1.idx <= 0 && obj2.idx <= 0)
        {
            return 0;
        }
        else if (obj1.idx < 0)
        {
            return 1;
        }
        else if (obj2.idx < 0)
        {
            return -1;
        }
        key1 = obj1.idx;
        key2 = obj2.idx;
        if (key1 > key2)
        {
            return 1;
        }
        if (key1 == key2)
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// Copies each known key into a new ShopItmsInfo; missing keys keep the field's default value,
    /// and the entry is always appended.
    /// </summary>
    void hexp_shop_add(Variant hexpObj)
    {
        if (__Hotfix0_hexp_shop_add != null)
        {
            __Hotfix0_hexp_shop_add(this, hexpObj);
            return;
        }
        ShopItmsInfo tmpData = new ShopItmsInfo();

        if (hexpObj.ContainsKey("tpid"))
        {
            tmpData.tpid = hexpObj["tpid"]._uint;
        }
        if (hexpObj.ContainsKey("cntleft"))
        {
            tmpData.cntleft = hexpObj["cntleft"]._uint;
        }
        if (hexpObj.ContainsKey("stm"))
        {
            tmpData.stm = hexpObj["stm"]._uint;
        }
        if (hexpObj.ContainsKey("estm"))
        {
            tmpData.estm = hexpObj["estm"]._uint;
        }
        if (hexpObj.ContainsKey("dstm"))
        {
            tmpData.dstm = hexpObj["dstm"]._uint;
        }
        if (hexpObj.ContainsKey("destm"))
        {
            tmpData.destm = hexpObj["destm"]._uint;
        }
        if (hexpObj.ContainsKey("sl_stm"))
        {
            tmpData.sl_stm = hexpObj["sl_stm"]._uint;
        }
        if (hexpObj.ContainsKey("yb"))
        {
            tmpData.yb = hexpObj["yb"]._uint;
        }
        if (hexpObj.ContainsKey("pcnt"))
        {
            tmpData.pcnt = hexpObj["pcnt"]._uint;
        }
        if (hexpObj.ContainsKey("item_id"))
        {
            tmpData.item_id = hexpObj["item_id"]._uint;
        }
        if (hexpObj.ContainsKey("bndyb"))
        {
            tmpData.bndyb = hexpObj["bndyb"]._uint;
        }
        if (hexpObj.ContainsKey("daycanbuy"))
        {
            tmpData.daycanbuy = hexpObj["daycanbuy"]._uint;
        }
        if (hexpObj.ContainsKey("broadcast"))
        {
            tmpData.broadcast = hexpObj["broadcast"]._uint;
        }
        if (hexpObj.ContainsKey("idx"))
        {
            tmpData.idx = hexpObj["idx"]._uint;
        }
        if (hexpObj.ContainsKey("showeff"))
        {
            tmpData.showeff = hexpObj["showeff"]._uint;
        }
        if (hexpObj.ContainsKey("desc"))
        {
            tmpData.desc = hexpObj["desc"]._str;
        }
        // The "honer" key feeds the hexp field.
        if (hexpObj.ContainsKey("honer"))
        {
            tmpData.hexp = hexpObj["honer"]._uint;
        }

        _hexp_Shop.Add(tmpData);
    }

    //重置每个View的位置和父元素的位置，不添加view拖动功能的话调节bug不方便
    public void ResetView()
    {
        if (__Hotfix0_ResetView != null)
        {
            __Hotfix0_ResetView(this);
            return;
        }
        // Puts all four scroll views back to fixed local positions; HexpView uses a different y
        // than the others.
        ClassicView.transform.localPosition = new Vector3(-233.999f, 56f, 0);
        SuitView.transform.localPosition = new Vector3(-233.999f, 56f, 0);
        LottyView.transform.localPosition = new Vector3(-233.999f, 56f, 0);
        HexpView.transform.localPosition = new Vector3(-233.999f, 35f, 0);
    }

    public void Close()
    {
        if (__Hotfix0_Close != null)
        {
            __Hotfix0_Close(this);
            return;
        }
        // Calls ShowPad with index 0, but because isShow is false the wardrobe is not reopened.
        ShowPad(false);
    }

    //由开启按钮传入想要显示的Radio,index: 0表示左侧radio,1表示右侧radio
    public void openCloakConvert(int index = 0)
    {
        if (__Hotfix0_openCloakConvert != null)
        {
            __Hotfix0_openCloakConvert(this, index);
            return;
        }
        // Sets the page that onOpen selects; _firstOpen is only written here, never read.
        _curRadio = index;
        _firstOpen = false;
        onOpen();
    }

    //开启面板接口
    void onOpen(Variant data = null)
    {
        if (__Hotfix0_onOpen != null)
        {
            __Hotfix0_onOpen(this, data);
            return;
        }
        // Builds the page data only when none exists yet; initNeedItemTpid does nothing beyond its
        // hotfix check.
        if (_shopData == null)
        {
            _shopData = new Dictionary<uint, List<Variant>>();
            initShopData();
            initNeedItemTpid();
        }
        setSelectRadio(_curRadio);
    }

    public void RefreshPanel()
    {
        if (__Hotfix0_RefreshPanel != null)
        {
            __Hotfix0_RefreshPanel(this);
            return;
        }
        // Rebinds the current page and refreshes the item-304 count after an exchange.
        setSelectRadio(_curRadio);
        hasItemCount.text = SystemManager.database.GetLanguagePark("tower_info", "tower_exchange2") + PlayerManager.bagPacks.GetItemCount(304);
    }

    //初始化数据分页
    void initShopData()
    {
        if (__Hotfix0_initShopData != null)
        {
            __Hotfix0_initShopData(this);
            return;
        }
        // Entries go by config page (1 to 3) into keys 0 to 2; entries whose item is an education
        // cost are kept apart in transData.
        Dictionary<uint, List<Variant>> classicData = new Dictionary<uint, List<Variant>>();//傲来兑换
        classicData.Add(0, new List<Variant>());//一页
        classicData.Add(1, new List<Variant>());//二页
        classicData.Add(2, new List<Variant>());//三页
        Dictionary<uint, List<Variant>> transData = new Dictionary<uint, List<Variant>>();//一阶学识
        transData.Add(0, new List<Variant>());
        transData.Add(1, new List<Variant>());
        transData.Add(2, new List<Variant>());
        RoleInfo characterInfo = PlayerManager.characterInfo;
        int sex = (int)characterInfo.sex;
        int carr = characterInfo.carr;
        int carrlvl = characterInfo.carrlvl;
        List<Variant> vars = CfgDatabase.clientGeneralConfig.GetCloakConvertInfo(); //所有配表中允许兑换的数据
        List<education> educationData = GameDataManager.educationData.GetEduData(); //一阶学识数据
        for (int i = 0; i < vars.Count; i++)//填充数据
        {
            Variant itemData = vars[i];
            bool filter = false;
            uint itemTpid = 0u;
            // "tpid" wins over "itemid"; an entry with neither keeps tpid 0.
            if (itemData.ContainsKey("tpid"))
            {
                itemTpid = itemData["tpid"]._uint;
            }
            else if (itemData.ContainsKey("itemid"))
            {
                itemTpid = itemData["itemid"]._uint;
            }

            // Entries with a "sex" or "carr" key are skipped on mismatch; entries without the key
            // are kept for every character.
            if (itemData.ContainsKey("sex") && (sex != itemData["sex"]._int))
            {
                continue;
            }
            if (itemData.ContainsKey("carr") && (carr != itemData["carr"]._int))
            {
                continue;
            }

            // Writes flags into the shared config Variant in place. A cleared chapter of 0 counts
            // as 1, so an entry with chater 1 is marked complete and one with chater 2 is not.
            if (itemData.ContainsKey("chater") && itemData.ContainsKey("lvlmis"))
            {
                itemData["lvlmisComplete"] = new Variant();
                itemData["lvlmisComplete"] = false; //默认未通关
                var data = GameDataManager.levelData.get_lvlmis_data();
                int chapter = (int)data.chapter;//当前通关章节
                if (chapter == 0)
                {
                    chapter = 1;//新手
                }
                if (chapter >= itemData["chater"]._int)
                {
                    itemData["lvlmisComplete"] = true; //已通关
                }
                itemData["isCloakConvert"] = true;//显示可满足浏览的章节名提示
            }
            // Flags entries that have "lotexp" so the widget can show the required level.
            if (itemData.ContainsKey("lotexp"))
            {
                itemData["isLotexptConvert"] = new Variant();//该道具是福缘兑换的商品，显示需满足浏览的武学层级
                itemData["isLotexptConvert"] = true;
            }
            // Entries whose item has no item config are dropped.
            var itmInfo = CfgDatabase.svrItemConfig.get_item_conf(itemTpid);
            if (itmInfo != null)
            {
                bool isTransform = false; //一阶学识待转化的道具
                if (educationData != null)
                {
                    for (int e = 0; e < educationData.Count; e++)
                    {
                        education data = educationData[e];
                        cfg_general_education protoData = CfgDatabase.svrGeneralConfig.GetEducationConfById(data.id);
                        if (itemTpid == protoData.edu_line[1].line_lvl[0].cost_item[0].tpid)
                        {
                            isTransform = true;
                            break;
                        }
                    }
                }

                if (filter == false)
                {
                    // Page values other than 1, 2 and 3 are dropped.
                    if (itemData["page"]._int == 1) //一页
                    {
                        if (isTransform == true)
                        {
                            transData[0].Add(itemData);
                        }
                        else
                        {
                            classicData[0].Add(itemData);
                        }
                    }
                    else if (itemData["page"]._int == 2)//二页
                    {
                        if (isTransform == true)
                        {
                            transData[1].Add(itemData);
                        }
                        else
                        {
                            classicData[1].Add(itemData);
                        }
                    }
                    else if (itemData["page"]._int == 3)//三页
                    {
                        if (isTransform == true)
                        {
                            transData[2].Add(itemData);
                        }
                        else
                        {
                            classicData[2].Add(itemData);
                        }
                    }
                }
            }
        }
        // Each group is sorted ascending by "id" before the two groups are joined.
        classicData[0].Sort((small, big) => small["id"]._int.CompareTo(big["id"]._int));
        classicData[1].Sort((small, big) => small["id"]._int.CompareTo(big["id"]._int));
        classicData[2].Sort((small, big) => small["id"]._int.CompareTo(big["id"]._int));
        transData[0].Sort((small, big) => small["id"]._int.CompareTo(big["id"]._int));
        transData[1].Sort((small, big) => small["id"]._int.CompareTo(big["id"]._int));
        transData[2].Sort((small, big) => small["id"]._int.CompareTo(big["id"]._int));
        // Education items follow the regular ones on the same page; classic ids 5 and 2 with
        // education id 1 end up in the order 2, 5, 1.
        classicData[0] = classicData[0].Concat(transData[0]).ToList();//将一阶学识数据放到经典衣柜后边
        classicData[1] = classicData[1].Concat(transData[1]).ToList();
        classicData[2] = classicData[2].Concat(transData[2]).ToList();
        // Replaces the data wholesale; the widget lists keep the sizes they got on the first
        // build.
        _shopData = classicData;
    }

    void initNeedItemTpid()
    {
        if (__Hotfix0_initNeedItemTpid != null)
        {
            __Hotfix0_initNeedItemTpid(this);
            return;
        }
    }

    //右侧（设置左侧选项）
    void setSelectRadio(int idx)
    {
        if (__Hotfix0_setSelectRadio != null)
        {
            __Hotfix0_setSelectRadio(this, idx);
            return;
        }
        // The radio index is used directly as the page index.
        _curRadio = idx;
        setShowPage(_curRadio); //设置左侧选项
    }

    //选择左侧
    void setShowPage(int page)
    {
        if (__Hotfix0_setShowPage != null)
        {
            __Hotfix0_setShowPage(this, page);
            return;
        }
        _curPage = page;

        Dictionary<uint, List<Variant>> data = _shopData;

        // On the first call this creates the widget lists and one widget per entry of the current
        // data.
        if (_firstSet)
        {
            Classic = new List<CloakChildShop>();
            Suit = new List<CloakChildShop>();
            CreatPrefab(data);
            _firstSet = false;
        }

        // initShopData always adds keys 0 to 2, so lookups for pages 0 to 2 find their key.
        if (data[(uint)_curPage] != null)
        {
            SetShopShowList(data[(uint)_curPage], page);
        }
        ClassicView.gameObject.GetComponent<UIGrid>().enabled = true;
    }

    //前后端保持一致
    void SetShopShowList(List<Variant> items, int page = 0)
    {   //填充衣柜数据
        if (__Hotfix0_SetShopShowList != null)
        {
            __Hotfix0_SetShopShowList(this, items, page);
            return;
        }
        // An empty or null list leaves the widgets showing their previous data.
        if ((items == null) || (items.Count == 0))
        {
            return;
        }
        // Page 0 binds into Classic and page 1 into Suit.
        List<CloakChildShop> ListShop = GetlistClass((uint)page);

        for (int n = 0; n < items.Count; n++)
        {
            // Binds entry n to widget n, which requires at least as many widgets as entries, as
            // when the data has not grown since CreatPrefab.
            ListShop[n].SetData(items[n], true);
        }
    }

    //上来先创建三个菜单，预制体上挂载了不同的数组
    void CreatPrefab(Dictionary<uint, List<Variant>> data)
    {
        if (__Hotfix0_CreatPrefab != null)
        {
            __Hotfix0_CreatPrefab(this, data);
            return;
        }
        // Creates child widgets for pages 0 and 1; the loop stops when it reaches key 2, so that
        // page gets none.
        foreach (var page in data)
        {
            uint key = page.Key;//页面
            List<Variant> tempData = page.Value;//数据
            if (key == 2) //屏蔽拟人化
            {
                break;
            }
            if (tempData != null)
            {
                for (int i = 0; i < tempData.Count; i++)
                {
                    GameObject childGo = Instantiate(ChildPrefab);
                    // GetParentTrans and GetlistClass both map key 0 to the Classic objects and
                    // key 1 to the Suit objects.
                    childGo.transform.parent = GetParentTrans(key);
                    childGo.transform.localPosition = Vector3.zero;
                    childGo.transform.localScale = Vector3.one;
                    childGo.SetActive(true);
                    var childClass = childGo.transform.GetComponent<CloakChildShop>();
                    GetlistClass(key).Add(childClass);
                }
            }
        }
    }

    Transform GetParentTrans(uint key)
    {
        if (__Hotfix0_GetParentTrans != null)
        {
            return __Hotfix0_GetParentTrans(this, key);
        }
        // Keys other than 0 and 1 return null.
        if (key == 0)
        {
            return ClassicParent;
        }
        else if (key == 1)
        {
            return SuitParent;
        }
        return null;
    }

    List<CloakChildShop> GetlistClass(uint key)
    {
        if (__Hotfix0_GetlistClass != null)
        {
            return __Hotfix0_GetlistClass(this, key);
        }
        // Keys other than 0 and 1 return null, matching GetParentTrans.
        if (key == 0)
        {
            return Classic;
        }
        else if (key == 1)
        {
            return Suit;
        }
        return null;
    }
    //公用方法，过滤传进来的sdk拷贝的函数
    Variant getCarrItem(Variant items)
    {
        if (__Hotfix0_getCarrItem != null)
        {
            return __Hotfix0_getCarrItem(this, items);
        }
        // Accepts an int-keyed dictionary or an array; any other shape returns an empty Variant.
        Variant tmpArr = new Variant();
        if (items.isIntkeyDct)
        {
            foreach (var jData in items._intDct)
            {
                bool itemOK = true;

                uint itemKey = 0u;
                if (jData.ContainsKey("tpid"))
                {
                    itemKey = jData["tpid"]._uint;
                }
                else if (jData.ContainsKey("item_id"))
                {
                    itemKey = jData["item_id"]._uint;
                }
                cfg_var_base item_conf = CfgDatabase.svrItemConfig.get_item_conf(itemKey);
                // Entries whose item has no item config are dropped.
                if (item_conf == null)
                {
                    continue;
                }
                cfg_var_base baseProperty = item_conf;
                List<Variant> attchk = null;
                // A non-null attchk on the entry takes precedence; the item table's attchk is used
                // only when the entry has none.
                if (jData.ContainsKey("attchk") && jData["attchk"] != null)
                {
                    attchk = jData["attchk"]._arr;
                }

                //如果索引attchk为空，按atrID从通用item表中取得
                if ((attchk == null) && (baseProperty.ContainsKey("attchk")))
                {
                    attchk = cfg_root_base.ObjToVariant(baseProperty.GetObj("attchk"))._arr;
                }

                //检验属性列表是否为空
                if ((attchk != null) && (!CfgDatabase.svrItemConfig.CheckItmAttNew(PlayerManager.characterInfo, attchk)))
                {
                    itemOK = false;
                }
                if (itemOK)
                {
                    tmpArr.pushBack(jData);
                }
            }
        }
        else if (items.isArr)
        {
            // Same checks as the dictionary branch, walking the array by index.
            for (int i = 0; i < items.Count; i++)
            {
                bool itemOK = true;
                uint itemKey = 0u;
                if (items[i].ContainsKey("tpid"))
                {
                    itemKey = items[i]["tpid"]._uint;
                }
                else if (items[i].ContainsKey("item_id"))
                {
                    itemKey = items[i]["item_id"]._uint;
                }
                cfg_var_base item_conf = CfgDatabase.svrItemConfig.get_item_conf(itemKey);
                if (item_conf == null)
                {
                    continue;
                }
                cfg_var_base baseProperty = item_conf;
                List<Variant> attchk = null;
                if (items[i].ContainsKey("attchk") && items[i]["attchk"] != null)
                {
                    attchk = items[i]["attchk"]._arr;
                }
                //如果索引attchk为空，按atrID从通用item表中取得
                if ((attchk == null) && (baseProperty.ContainsKey("attchk")))
                {
                    attchk = cfg_root_base.ObjToVariant(baseProperty.GetObj("attchk"))._arr;
                }
                //检验属性列表是否为空
                if ((attchk != null) && (!CfgDatabase.svrItemConfig.CheckItmAttNew(PlayerManager.characterInfo, attchk)))
                {
                    itemOK = false;
                }
                if (itemOK)
                {
                    tmpArr.pushBack(items[i]);
                }
            }
        }
        return tmpArr;
    }

    //过滤飞升之后的道具
    Variant filterRetlvl(Variant arr)
    {
        if (__Hotfix0_filterRetlvl != null)
        {
            return __Hotfix0_filterRetlvl(this, arr);
        }
        // Exclusion rules are looked up by the character's reset level.
        int lvl = (int)PlayerManager.characterInfo.resetlvl;
        List<cfg_client_general_shopFilter> protoData = CfgDatabase.clientGeneralConfig.GetItemsByResetlvl(lvl);
        Variant returnData = new Variant();
        // With no rules the input Variant itself is returned, not a copy.
        if (protoData.Count > 0)
        {
            for (int i = 0; i < arr.Count; i++)
            {
                Variant itemData = arr[i];
                int itemTpid = 0;
                if (itemData.ContainsKey("tpid"))
                {
                    itemTpid = itemData["tpid"]._int;
                }
                else if (itemData.ContainsKey("item_id"))
                {
                    itemTpid = itemData["item_id"]._int;
                }
                bool isfiltered = false;
                // An entry is excluded when any rule's item list contains its tpid.
                for (int j = 0; j < protoData.Count; j++)
                {
                    List<int> itemList = protoData[j].items;
                    isfiltered = itemList.Contains(itemTpid);
                    if (isfiltered)
                    {
                        break;
                    }

                }
                if (isfiltered == false)
                {
                    returnData.pushBack(itemData);
                }
            }
        }
        else
        {
            returnData = arr;
        }
        return returnData;
    }

    Variant _check_tm(Variant arr)
    {
        if (__Hotfix0__check_tm != null)
        {
            return __Hotfix0__check_tm(this, arr);
        }
        Variant returnData = new Variant();
        // The current server time and two activity times are passed to check_tm for each entry's
        // window.
        long curTm = NetSocket.Connection.cur_server_tm;
        long firstracttmt = GameDataManager.activityData.firstracttmt;
        long combracttm = GameDataManager.activityData.combracttm;
        for (int i = 0; i < arr.Count; i++)
        {
            Variant itemData = arr[i];
            // An entry with a non-null tmchk is kept only when check_tm passes; an entry without
            // the key is always kept.
            if (itemData["tmchk"] != null)
            {
                Variant tmchks = APP.Instance.TransTmchks(itemData["tmchk"]);
                if (ConfigUtility.check_tm(curTm, tmchks, firstracttmt, combracttm))
                {
                    returnData.pushBack(itemData);
                }
            }
            else if (!itemData.ContainsKey("tmchk"))
            {
                returnData.pushBack(itemData);
            }
        }
        return returnData;
    }

    Variant checkNotShowInShopItem(Variant items)
    {
        if (__Hotfix0_checkNotShowInShopItem != null)
        {
            return __Hotfix0_checkNotShowInShopItem(this, items);
        }
        Variant arr = new Variant();
        // Item ids listed under "not_show_in_shop" are removed from the shop list.
        List<int> notShowItem = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("not_show_in_shop");
        for (int i = 0; i < items.Count; i++)
        {
            bool item_show = true;
            uint item_id = 0u;
            if (items[i].ContainsKey("tpid"))
            {
                item_id = items[i]["tpid"]._uint;
            }
            else if (items[i].ContainsKey("item_id"))
            {
                item_id = items[i]["item_id"]._uint;
            }
            // Linear scan; the first matching id hides the entry.
            for (int j = 0; j < notShowItem.Count; j++)
            {
                if (notShowItem[j] == item_id)
                {
                    item_show = false;
                    break;
                }
            }
            if (item_show)
            {
                arr.pushBack(items[i]);
            }
        }
        return arr;
    }

    static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnEnable;

    static XLua.__Gen_Hotfix_Delegate604 __Hotfix0_ShowPad;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnDisable;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_ChangeTog;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_LeftChangeTog;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_ShowHexpShop;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_SetHexpShopPrefab;

    static XLua.__Gen_Hotfix_Delegate1267 __Hotfix0_CreatShopItems;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_initHexpShop;

    static XLua.__Gen_Hotfix_Delegate163 __Hotfix0_sortsellByIdx;

    static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_hexp_shop_add;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_ResetView;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Close;

    static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_openCloakConvert;

    static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_onOpen;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_RefreshPanel;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_initShopData;

    static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_initNeedItemTpid;

    static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_setSelectRadio;

    static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_setShowPage;

    static XLua.__Gen_Hotfix_Delegate503 __Hotfix0_SetShopShowList;

    static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_CreatPrefab;

    static XLua.__Gen_Hotfix_Delegate1283 __Hotfix0_GetParentTrans;

    static XLua.__Gen_Hotfix_Delegate1284 __Hotfix0_GetlistClass;

    static XLua.__Gen_Hotfix_Delegate10 __Hotfix0_getCarrItem;

    static XLua.__Gen_Hotfix_Delegate10 __Hotfix0_filterRetlvl;

    static XLua.__Gen_Hotfix_Delegate10 __Hotfix0__check_tm;

    static XLua.__Gen_Hotfix_Delegate10 __Hotfix0_checkNotShowInShopItem;
}
