/*
 * Drives the character bag pad, a group of NGUI sub-pages for attributes, bag grid, sale and
 * market slots, warehouse, titles and reincarnation, which toggles and buttons show and hide. It
 * reads player state from PlayerManager, GameDataManager and the config databases. The bag, sale,
 * warehouse and three equipment strips are GuiBagItem arrays filled from the pack dictionaries,
 * and each slot's ActionOnClick routes clicks to selling, warehouse transfer, a tooltip or an
 * unlock purchase. Shared fields such as currentType, selectedId, currToggle and typeIndex decide
 * which items are placed or marked and which page a later call restores. Awake has to run before
 * the rest, because it binds the slots the other methods index.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using XLua;

[Hotfix]
public partial class BagPad : PadBase
{
    #region unity elements
    public UITexture MainBg;
    public UIToggle toggleAttribut;
    public UIToggle toggleBag;
    public UIToggle toggleSale;
    public UIToggle toggleTrans;
    /// <summary>
    /// Filled in Awake from language keys "bagTogglelab0", "bagTogglelab1" and so on, so array
    /// position i must match key suffix i.
    /// </summary>
    public UILabel[] allToggleLabs;

    public GameObject goTransPanel;
    public GameObject goRoleChildPanel;
    public GameObject goAttributePanel;
    public GameObject goPlayEquipmentPanel;
    public GameObject goBagPanel;
    public GameObject goSalePanel;
    public GameObject goSaleItem;
    public GameObject goRoleAtt;
    public GameObject Warehouse;
    public GameObject Appellation;

    public UILabel labRoleName;
    public UILabel labCapCount;
    public UILabel labWareCount;

    public Transform tfBagTtems;
    public Transform tfSaleTtems;
    public Transform tfWareHouseTtems;

    public Transform tfEquipmentLeft;
    public Transform tfEquipmentRight;
    public Transform tfEquipmentBottom;
    public Transform EffectParent;

    public GuiModelBag modelParent;
    public GuiModelBag BaobaoParent;

    public Transform modelWorld;

    public GameObject BG;

    public TweenScale _uitable;
    public TweenScale _uitable2;
    public GameObject TitlePrefab;
    public UILabel Allpowervalue;
    public UILabel Allpowervalue2;
    public Transform AchiveAttList;
    public Transform AchiveAllAttList;
    public GameObject AllAttPage;
    public UILabel AchiveFrom;
    public Transform AchiveModel;
    public UILabel RoleName;
    public UISprite HeadTitleSprite;
    public UISprite HeadTitleName;
    public UIPlayTween Com;
    public UIPlayTween Special;
    public UISprite ComMark;
    public UISprite SpecialMark;
    public GameObject WearBtn;
    public GameObject TakeOfBtn;
    public UILabel Timer;
    public UITexture AchiveBG;
    public UITexture ZhuanShengBG;
    private Transform coreModel;

    /// <summary>
    /// Serialized slot grid, built in the editor through the creatBag context menu rather than at
    /// runtime. SetBagItems and most bag methods index it directly from Awake onward.
    /// </summary>
    public GuiBagItem[] gbisBagItem;
    public GuiBagItem templateBg;
    /// <summary>
    /// Built once at runtime by SetSaleItems. It holds either items queued for sale, each with
    /// OnClickCancleSale as its click handler, or the market goods put there by setBusinessItem.
    /// </summary>
    private GuiBagItem[] gbisSaleItem;
    public GuiBagItem[] gbisWareItem;
    /// <summary>
    /// The three equipment strips are created lazily by SetEquipments. AddEquipments and
    /// DelEquipments address their slots by fixed index, according to the item's "pos" value.
    /// </summary>
    private GuiBagItem[] gbisEquipmentItemsLeft;
    private GuiBagItem[] gbisEquipmentItemsRight;
    private GuiBagItem[] gbisEquipmentItemsBottom;

    public UIAtlas roleAltas;
    /// <summary>
    /// Name of the group 202 filter toggle last switched on. PutItemInCurrentPackage filters only
    /// for "BtnEquipment", "BtnMaterial" and "BtnGoods", so "BtnAll" or any other name lets every
    /// item through.
    /// </summary>
    private string currentType = "BtnAll";
    /// <summary>
    /// NGUI colour tags used by SetAttValues. The first colours stat captions, the second colours
    /// base attributes and the third colours derived values.
    /// </summary>
    private string charColor1 = "[FBCD69FF]";
    private string charColor2 = "[18FF00FF]";
    private string charColor3 = "[DEF8EFFF]";

    public TitleShow _titleShow;

    #endregion

    private CharacterGene characterGene;

    public BagLinkTips BagLinkTips;
    public UIAtlas OrderAtlas;
    public GameObject figure;
    public GameObject figure2;
    public GameObject btnStore;
    public GameObject btnNoStore;

    public GameObject MarryObj;
    public UILabel MarryName;

    // 集市表情需求
    public GameObject BtnMarket;
    public GameObject BtnMarketYl;
    public UILabel[] alllabs;

    [HeaderAttribute("X适配")]
    public UIAnchor anchorFit;
    /// <summary>
    /// Index of the page last opened through ShowPad or SwitchToggle. OnClickClose hands it back to
    /// ShowPad, and the shop callback in OnClickShop reopens the pad on the same page with it.
    /// </summary>
    private int typeIndex = 0;
    /// <summary>
    /// Animator of the spawned companion model. It is assigned in the spawn callback of
    /// AddModeToPanelBaobao, and Update does nothing until it is set.
    /// </summary>
    private Animator PandaAni;

    /// <summary>
    /// 获取当前Atlas
    /// </summary>
    /// <returns></returns>
    public UIAtlas GetOrderAtlas()
    {
        if (OrderAtlas != null)
        {
            return OrderAtlas;
        }

        return null;
    }

    /// <summary>
    /// Opens or closes the pad. On open, type picks the page: 0 turns on the attribute toggle, 1
    /// the bag toggle, 2 the sale page, 3 the bag toggle and then the warehouse, and 5 the
    /// reincarnation page, but only while its toggle object is active. Any other value, such as 4,
    /// gets only the common reset. Types 2, 3 and 5 run their page call later through DelayAction
    /// instead of at once.
    /// </summary>
    public override void ShowPad(bool isShow, int type)
    {
        this.typeIndex = type;
        // SetAttValues returns at once while the pad object is inactive in the hierarchy, and the
        // goAttributePanel check needs the pad active too, so the base show has to come before the
        // refresh.
        base.ShowPad(isShow);
        if (isShow && goAttributePanel.activeInHierarchy)
        {
            SetAttValues();
        }

        if (isShow)
        {
            // Each open starts with the sale panel hidden and the market button, not its
            // alternate, shown. Later page calls then start from a known layout.
            goSalePanel.SetActive(false);
            BtnMarket.SetActive(true);
            BtnMarketYl.SetActive(false);
            if (PlayerManager.characterInfo != null)
            {
                // Recomputes the character's stats from equipment before any page reads them.
                // characterInfo may still be null here, so the call is guarded.
                PlayerManager.characterInfo.UpdateEqp();//更新属性
            }
            if (type == 0)
                this.toggleAttribut.value = true;
            else if (type == 1)
            {
                this.toggleBag.value = true;
                this.Warehouse.SetActive(false);
                this.goAttributePanel.SetActive(false);
                this.goPlayEquipmentPanel.SetActive(true);
            }
            else if (type == 2)
            {
                DelayAction(2, () =>
                {
                    OnClickSale();
                });
            }
            else if (type == 3)
            {
                // The bag toggle is set before the delayed OnClickStore, so that the warehouse
                // opens over the bag layout.
                toggleBag.value = true;
                DelayAction(2, () =>
                {
                    OnClickStore();
                });
            }
            else if (type == 5)
            {
                if (toggleTrans.gameObject.activeSelf)
                {
                    DelayAction(2, () =>
                    {
                        OnClickTrans();
                    });
                }
            }
        }
        else
        {
            // Clearing the NPC id on close means OnClickStore and showBtnStoreState fall back to
            // the prepo flag alone the next time they run.
            this._wareHouseNpcId = 0;
            goSalePanel.SetActive(false);
            BtnMarket.SetActive(true);
            BtnMarketYl.SetActive(false);
            this.Warehouse.SetActive(false);
        }
    }

    /// <summary>
    /// One-time setup. The reincarnation names load first, then the bag slots are bound, the sale
    /// and equipment slots are built, and the name and capacity labels are filled. Drags on the
    /// model area go to OnDragObject, and the static labels are localised by index.
    /// </summary>
    void Awake()
    {
        Setstrname();
        SetBagItems();
        SetSaleItems();
        SetEquipments();
        SetRoleName();
        // RefreshCapCount runs CheckCapLeft, so opening a nearly full bag can raise a capacity pop
        // tip during Awake.
        RefreshCapCount();

        UIEventListener.Get(modelParent.gameObject).onDrag += OnDragObject;
        GameManager.particle.PlayParticleWithName("js_jm_tx", EffectParent);
        showBtnStoreState();
        for (int i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("bagpanel", "bagpanellab" + i);
        }
        for (int i = 0; i < allToggleLabs.Length; i++)
        {
            allToggleLabs[i].text = SystemManager.database.GetLanguagePark("bagpanel", "bagTogglelab" + i);
        }

        this.AdjustForIpx(this.anchorFit);
    }

    /// <summary>
    /// Each enable starts three asynchronous texture loads by name. The callbacks ignore a null
    /// texture, except the "bg1" one, which assigns whatever it receives. OnDisable unloads the
    /// same three names, so loads and unloads pair up once per enable cycle.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        LuaHelper.LoadTexture("zsbg", _setZsBGTexeutre);
        LuaHelper.LoadTexture("activity_bg", this._setBGTexeutre);
        LuaHelper.LoadTexture("bg1", obj => this.MainBg.mainTexture = obj);
        this.modelParent.gameObject.SetActive(true);
        this.BaobaoParent.gameObject.SetActive(true);
        this.EffectParent.gameObject.SetActive(true);
    }
    /// <summary>
    /// Undoes the enable: it unloads the title atlas recorded by GetTitleAtlas and re-arms the
    /// companion idle timer. It also turns every page toggle off, so the next ShowPad that sets one
    /// to true is a real change of value.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        if (this.CurrentLoadTitleName != string.Empty)
        {
            LuaHelper.UnloadObject(this.CurrentLoadTitleName);
        }
        this.CurrentLoadTitleName = string.Empty;
        _playAni = true;
        this.toggleBag.value = false;
        this.toggleAttribut.value = false;
        this.toggleSale.value = false;
        this.toggleTrans.value = false;

        LuaHelper.UnloadObject("bg1");
        LuaHelper.UnloadObject("activity_bg");
        LuaHelper.UnloadObject("zsbg");
    }

    /// <summary>
    /// Leaves the current texture in place when the load returns null.
    /// </summary>
    private void _setBGTexeutre(Texture2D txt)
    {
        if (txt != null)
        {
            this.AchiveBG.mainTexture = txt;
        }
    }

    private void _setZsBGTexeutre(Texture2D txt)
    {
        if (txt != null)
        {
            this.ZhuanShengBG.mainTexture = txt;
        }
    }

    /// <summary>
    /// Pivot that Update spins around while the companion animation runs.
    /// </summary>
    public Transform AroundParent;
    /// <summary>
    /// True when Update may schedule the next delayed start. It is cleared once a DelayAction is
    /// queued, so only one is pending at a time.
    /// </summary>
    bool _playAni = true;
    /// <summary>
    /// Two-state switch for the companion: 0 means idle and waiting, 1 means spinning. The same
    /// value is also written to the animator Speed parameter.
    /// </summary>
    float speed = 0f;
    /// <summary>
    /// Delay handed to DelayAction before each spin starts.
    /// </summary>
    int _waittime = 1500;
    /// <summary>
    /// Idle and spin loop for the companion model. At speed 0 it holds the animator at 0 and queues
    /// a single delayed switch to speed 1. At speed 1 it turns AroundParent by 1.8 degrees per
    /// frame, and when the Y angle comes back within 0.02 of zero it returns to speed 0 and re-arms
    /// the timer. A full turn takes 360 / 1.8 = 200 frames.
    /// </summary>
    void Update()
    {
        if (PandaAni != null)
        {
            if (speed == 0)
            {
                if (PandaAni.isInitialized)
                {
                    // The animator is written only after it reports initialisation; before that
                    // the parameter is skipped.
                    PandaAni.SetFloat(Const.ParamHash_Speed, speed);
                }
                if (_playAni == true)
                {
                    DelayAction(_waittime, delegate
                    {
                        speed = 1;
                        _playAni = true;
                    });
                    _playAni = false;
                }
            }
            if (speed == 1)
            {
                if (PandaAni.isInitialized)
                {
                    PandaAni.SetFloat(Const.ParamHash_Speed, speed);
                }

                // The turn is applied before the check, so on the first spinning frame the angle
                // moves off zero and the loop keeps running until the angle wraps back.
                AroundParent.Rotate(new Vector3(0, -AroundParent.position.y, 0), 1.8f);
                if (AroundParent.rotation.eulerAngles.y < 0.02f)
                {
                    // eulerAngles.y is reported in the 0 to 360 range, so this inner test holds
                    // whenever the outer one does.
                    if (AroundParent.rotation.eulerAngles.y > -0.02f)
                    {
                        speed = 0;

                        _playAni = true;
                    }
                }
            }
        }
    }


    UIDragRotation _dragRotate;
    /// <summary>
    /// Forwards drags on the model area to the UIDragRotation inside the spawned model. The lookup
    /// includes inactive children and is cached. While no model exists it stays null and is retried
    /// on the next drag.
    /// </summary>
    void OnDragObject(GameObject go, Vector2 deltaPos)
    {
        if (_dragRotate == null)
        {
            _dragRotate = modelParent.GetComponentInChildren<UIDragRotation>(true);
        }
        if (_dragRotate != null)
        {
            _dragRotate.OnDragObject(deltaPos);
        }
    }

    /// <summary>
    /// Loads the six localised stage names once. SetCarrData maps the required carrlvl values 3, 6,
    /// 9, 13, 15 and 17 to indexes 0 through 5 of this array.
    /// </summary>
    void Setstrname()
    {
        if (strname == null || strname.Length <= 0)
        {
            strname = new string[]
        {
            SystemManager.database.GetLanguagePark("newpanel", "fly1"),
            SystemManager.database.GetLanguagePark("newpanel", "fly2"),
            SystemManager.database.GetLanguagePark("newpanel", "fly3"),
            SystemManager.database.GetLanguagePark("newpanel", "fly4"),
            SystemManager.database.GetLanguagePark("newpanel", "fly5"),
            SystemManager.database.GetLanguagePark("newpanel", "fly6"),
        };
        }
    }

#region 切换角色 转生
    /// <summary>
    /// Name of the last group 201 page toggle that was switched on. OnClickStore and OnClickMarket
    /// compare it with "BtnBag" to decide which layout to return to.
    /// </summary>
    private string currToggle;

    /// <summary>
    /// Handler shared by the page toggles. UIToggle.current reports both the toggle going off and
    /// the one going on, so the page work runs only for a group 201 toggle whose value is now true.
    /// The model, effect and role panels are reset first on every call. Each page then sets which
    /// panels show, records typeIndex, and clears queued sale ids.
    /// </summary>
    public void SwitchToggle()
    {
        modelParent.gameObject.SetActive(true);
        this.BaobaoParent.gameObject.SetActive(true);
        EffectParent.gameObject.SetActive(true);

        this.AllAttPage.gameObject.SetActive(false);
        this.goRoleChildPanel.SetActive(true);

        goTransPanel.SetActive(false);
        // Clearing selectedId here means the bulk "put" marks from OnClickBtnPut do not carry over
        // to another page.
        if (UIToggle.current.value && UIToggle.current.group == 201)
        {
            selectedId.Clear();
            if (UIToggle.current.name == "BtnAttribut")
            {
                typeIndex = 0;
                BG.SetActive(true);
                Appellation.SetActive(false);
                Warehouse.SetActive(false);
                goAttributePanel.SetActive(true);
                goPlayEquipmentPanel.SetActive(true);
                goBagPanel.SetActive(false);
                goSalePanel.SetActive(false);
                BtnMarket.SetActive(true);
                BtnMarketYl.SetActive(false);


                SetAttValues();
                CleanSelect();
                SetChainSystem();

                // The attribute and bag pages share this model and effect placement. The title and
                // reincarnation pages move the effect to the model position instead.
                modelParent.transform.localPosition = new Vector3(-187f, -151f, -500f);
                EffectParent.localPosition = new Vector3(-184f, -156f, -500f);

                figure.SetActive(true);
                figure2.SetActive(false);
            }
            else if (UIToggle.current.name == "BtnBag")
            {
                typeIndex = 1;
                BG.SetActive(true);
                Appellation.SetActive(false);
                Warehouse.SetActive(false);
                goAttributePanel.SetActive(false);
                goPlayEquipmentPanel.SetActive(true);
                goBagPanel.SetActive(true);
                goSalePanel.SetActive(false);
                BtnMarket.SetActive(true);
                BtnMarketYl.SetActive(false);


                CleanSelect();
                SetChainSystem();

                modelParent.transform.localPosition = new Vector3(-187f, -151f, -500f);
                EffectParent.localPosition = new Vector3(-184f, -156f, -500f);

                figure.SetActive(true);
                figure2.SetActive(false);
            }
            else if (UIToggle.current.name == "BtnSale")
            {
                typeIndex = 2;
                CleanSelect();
                BG.SetActive(true);
                Appellation.SetActive(false);
                Warehouse.SetActive(false);
                goAttributePanel.SetActive(false);
                goPlayEquipmentPanel.SetActive(false);
                goBagPanel.SetActive(true);
                goSalePanel.SetActive(true);
                BtnMarket.SetActive(true);
                BtnMarketYl.SetActive(false);
                goSaleItem.SetActive(true);

                // InitSalePanel clears slots only while goSalePanel is active, so it has to come
                // after the SetActive(true) above.
                InitSalePanel();
                modelParent.gameObject.SetActive(false);
                EffectParent.gameObject.SetActive(false);
                BaobaoParent.gameObject.SetActive(false);

                figure.SetActive(true);
                figure2.SetActive(false);

            }
            else if (UIToggle.current.name == "Btnappellation")
            {
                typeIndex = 3;
                BG.SetActive(false);
                Warehouse.SetActive(false);
                goAttributePanel.SetActive(false);
                goPlayEquipmentPanel.SetActive(false);
                goBagPanel.SetActive(false);
                goSalePanel.SetActive(false);
                BtnMarket.SetActive(true);
                BtnMarketYl.SetActive(false);


                goSaleItem.SetActive(false);
                Appellation.SetActive(true);

                CleanSelect();
                modelParent.transform.localPosition = new Vector3(-187f, -151f, -500f);
                EffectParent.localPosition = new Vector3(-187f, -151f, -500f);
                this.BaobaoParent.gameObject.SetActive(false);

                figure.SetActive(false);
                figure2.SetActive(true);

                // Rebuilds the title list for the current radio index and refreshes the total
                // title attributes.
                achiveShow();
            }
            else if (UIToggle.current.name == "Transmigration")
            {
                typeIndex = 4;
                BG.SetActive(false);
                Warehouse.SetActive(false);
                goAttributePanel.SetActive(false);
                goPlayEquipmentPanel.SetActive(false);
                goBagPanel.SetActive(false);
                goSalePanel.SetActive(false);
                BtnMarket.SetActive(true);
                BtnMarketYl.SetActive(false);


                goSaleItem.SetActive(false);
                Appellation.SetActive(false);

                CleanSelect();
                modelParent.transform.localPosition = new Vector3(-187f, -151f, -500f);
                EffectParent.localPosition = new Vector3(-187f, -151f, -500f);
                this.BaobaoParent.gameObject.SetActive(false);

                figure.SetActive(false);
                figure2.SetActive(true);

                achiveShow();

                // goTransPanel was hidden at the top of this method; OnClickTrans shows it again
                // and fills the reincarnation data.
                OnClickTrans();
            }

            currToggle = UIToggle.current.name;
        }

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// 设置转生是否显示
    /// </summary>
    public void SetTransShow()
    {
        // Shows the reincarnation toggle only at the listed stage values with enough level:
        // carrlvl 3, 6 or 9 need level 200 or more, and 13, 15 or 17 need 300 or more. For
        // example, carrlvl 13 at level 250 hides it, and carrlvl 4 hides it at any level.
        if (PlayerManager.characterInfo.carrlvl == 3 && PlayerManager.characterInfo.level >= 200)
        {
            toggleTrans.gameObject.SetActive(true);
        }
        else if (PlayerManager.characterInfo.carrlvl == 6 && PlayerManager.characterInfo.level >= 200)
        {
            toggleTrans.gameObject.SetActive(true);
        }
        else if (PlayerManager.characterInfo.carrlvl == 9 && PlayerManager.characterInfo.level >= 200)
        {
            toggleTrans.gameObject.SetActive(true);
        }
        else if (PlayerManager.characterInfo.carrlvl == 13 && PlayerManager.characterInfo.level >= 300)
        {
            toggleTrans.gameObject.SetActive(true);
        }
        else if (PlayerManager.characterInfo.carrlvl == 15 && PlayerManager.characterInfo.level >= 300)
        {
            toggleTrans.gameObject.SetActive(true);
        }
        else if (PlayerManager.characterInfo.carrlvl == 17 && PlayerManager.characterInfo.level >= 300)
        {
            toggleTrans.gameObject.SetActive(true);
        }
        else
        {
            toggleTrans.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// 点击出售按钮
    /// </summary>
    public void OnClickSale()
    {
        // Same layout as the "BtnSale" branch of SwitchToggle, reached directly. ShowPad type 2
        // uses it. The sale toggle is set first so the toggle row matches the page.
        toggleSale.value = true;
        CleanSelect();
        BG.SetActive(true);
        Appellation.SetActive(false);
        Warehouse.SetActive(false);
        goAttributePanel.SetActive(false);
        goPlayEquipmentPanel.SetActive(false);
        goBagPanel.SetActive(true);
        goSalePanel.SetActive(true);
        BtnMarket.SetActive(true);
        BtnMarketYl.SetActive(false);
        goSaleItem.SetActive(true);
        InitSalePanel();
        modelParent.gameObject.SetActive(false);
        EffectParent.gameObject.SetActive(false);
        this.BaobaoParent.gameObject.SetActive(false);

        figure.SetActive(true);
        figure2.SetActive(false);
    }

    /// <summary>
    /// 点击转生按钮
    /// </summary>
    public void OnClickTrans()
    {
        // Shows the reincarnation panel inside the role panel and rebuilds its labels from the
        // current character stage.
        toggleTrans.value = true;
        goRoleChildPanel.SetActive(true);
        goTransPanel.SetActive(true);
        SetCarrData();
    }

    /// <summary>
    /// Click routing for bag slots. When the sale panel shows its sale slots, an unselected item is
    /// queued for sale; the selected mark is what stops the same item being queued twice. When the
    /// warehouse is open, the item is moved there. Otherwise the item tooltip opens.
    /// </summary>
    public void OnClickItem(GuiBagItem gbi)
    {
        if (goSalePanel.activeInHierarchy && goSaleItem.activeSelf == true)
        {

            if (gbi.isSelected == false)
                AddToSaleSpaceByBagItem(gbi.bagItem);
        }
        else if (Warehouse.activeSelf)
        {
            AddToWareHouse(gbi);
        }
        else
        {
            UIToolTipManager.Instance.ShowPad(true, gbi.bagItem, false);
        }
    }

    /// <summary>
    /// Double-click variant. It tests only the sale panel and not goSaleItem, so it also queues
    /// items while the market view is shown. It has no tooltip branch, so outside the sale and
    /// warehouse pages it does nothing.
    /// </summary>
    public void OnDoubleClikItem(GuiBagItem gbi)
    {
        if (goSalePanel.activeInHierarchy)
        {
            if (gbi.isSelected == false)
                AddToSaleSpaceByBagItem(gbi.bagItem);
        }
        else if (Warehouse.activeSelf)
        {
            AddToWareHouse(gbi);
        }
    }

    public void OnClickOneKey()
    {
    }

    public void OnClickSort()
    {
    }

    /// <summary>
    /// Offers the slot-unlock purchase. A warehouse slot asks for "warehouseSpace" with one item id
    /// and any other slot for "packageSpace" with another. Both open the secondary shop pad for a
    /// count of 1.
    /// </summary>
    public void OnClickUnLock(GuiBagItem gbi)
    {
        uint itemID = 0;
        TempShop tmpShop = new TempShop();
        if (gbi.posType == PositionType.WareHouse)
        {
            tmpShop.buyType = "warehouseSpace";

            itemID = 989;
        }
        else
        {
            tmpShop.buyType = "packageSpace";

            itemID = 988;
        }
        tmpShop.tpid = itemID;
        tmpShop.npcid = 0;
        tmpShop.mktp = 1;
        tmpShop.buydata = null;
        tmpShop.gift_cid = -1;
        tmpShop.cnt = 1;
        tmpShop.buyCallback = null;

        UIToolTipManager.Instance.ShowShopSecondPad(true, tmpShop);

    }



    /// <summary>
    /// Hides the pad through the overridden ShowPad, which resets the sale, market and warehouse
    /// panels, and passes typeIndex so that value is kept. It then clears the warehouse NPC id.
    /// </summary>
    public void OnClickClose()
    {
        ShowPad(false, typeIndex);
        this._wareHouseNpcId = 0;
        ShowPad(false);
    }

#endregion

#region 装备栏
    /// <summary>
    /// Editor-only builder run from the context menu. It destroys the existing children under
    /// tfBagTtems and lays out 5 columns by 36 rows, which is 180 slots 75 units apart.
    /// </summary>
    [ContextMenu("creatBag")]
    public void creatBag()
    {
        gbisBagItem = null;
        NGUITools.DestroyChildren(tfBagTtems);
        // gbisBagItem was just set to null, so this test passes every time and the grid is
        // rebuilt.
        if (gbisBagItem == null || gbisBagItem.Length == 0)
        {
            gbisBagItem = CreateGuiBagItems(tfBagTtems, 5, 75, 36, 75);
        }
    }

    /// <summary>
    /// Editor builder for the warehouse: one row of 108 slots, 75 units apart, under
    /// tfWareHouseTtems.
    /// </summary>
    [ContextMenu("creatckbag")]
    public void creatckbag()
    {
        gbisWareItem = null;
        NGUITools.DestroyChildren(tfWareHouseTtems);
        if (gbisWareItem == null || gbisWareItem.Length == 0)
        {
            gbisWareItem = CreateGuiBagItems(tfWareHouseTtems, 108, 75);
        }
    }


    /// <summary>
    /// Clones templateBg column times in a single row. Slot i sits at x = width * i, so with width
    /// 75, slot 3 sits at x 225. Each clone runs Maincreat and is given an empty icon name before
    /// it is stored.
    /// </summary>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width)
    {
        GuiBagItem[] bbris = new GuiBagItem[column];
        Vector3 vec = Vector3.zero;
        for (int i = 0; i < column; i++)
        {
            GameObject oo = UnityEngine.Object.Instantiate(templateBg.gameObject);
            // Setting transform.parent keeps world position, so the localPosition and localScale
            // set next are what place the clone inside the parent.
            oo.transform.parent = tf;
            vec.x = width * i;
            oo.transform.localPosition = vec;
            oo.transform.localScale = Vector3.one;
            oo.transform.GetComponent<GuiBagItem>().Maincreat();
            oo.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
            bbris[i] = oo.transform.GetComponent<GuiBagItem>();
        }
        return bbris;
    }

    /// <summary>
    /// Row-major grid builder. The slot in row j, column i is stored at j * column + i, with x =
    /// width * i and y = -height * j, so rows go downward. For example, with 5 columns and 75
    /// spacing, row 2 column 3 lands at index 13, position (225, -150).
    /// </summary>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width, int row, float height)
    {
        GuiBagItem[] bbris = new GuiBagItem[row * column];
        Vector3 vec = Vector3.zero;
        for (int j = 0; j < row; j++)
        {
            for (int i = 0; i < column; i++)
            {
                GameObject oo = GameObject.Instantiate(templateBg.gameObject);
                oo.transform.parent = tf;
                vec.x = width * i;
                vec.y = -height * j;
                oo.transform.localPosition = vec;
                oo.transform.localScale = Vector3.one;
                oo.transform.GetComponent<GuiBagItem>().Maincreat();
                oo.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
                bbris[(j * column) + i] = oo.transform.GetComponent<GuiBagItem>();
            }
        }
        return bbris;
    }

#endregion

#region 转生按钮

    /// <summary>
    /// 点击转生按钮
    /// </summary>
    /// 
    public void SetCarrData()
    {
        // Fills the reincarnation panel. The "Reincarnation" config list is read as ascending
        // carrlvl thresholds: the first is the entry stage and the last is the cap. The current
        // stage data comes from the highest threshold the player has reached, and the next stage
        // data from the threshold after it. _isGr ends up true when the cap is reached or any
        // requirement of the next stage is unmet, and that picks which transfer button shows.
        List<int> clientTransfer = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("Reincarnation");
        cfg_general_carr carr = CfgDatabase.svrGeneralConfig.GetCarrlvl(PlayerManager.characterInfo.carr);

        _isGr = false;
        cfg_general_carrlvl cardlvl = null;
        cfg_general_carrlvl carlvl2 = null;

        if (clientTransfer != null && clientTransfer.Count > 0)
        {
            // Counts completed reincarnations from carrlvl: 18 or more gives 6, 17 gives 5, 15 or
            // 16 gives 4, 13 or 14 gives 3, 9 to 12 gives 2, 6 to 8 gives 1, and anything lower
            // gives 0. For example, carrlvl 14 shows 3.
            int changeid = 0;
            if (PlayerManager.characterInfo.carrlvl >= 18)
            {
                changeid = 6;
            }
            else if (PlayerManager.characterInfo.carrlvl >= 17)
            {
                changeid = 5;
            }
            else if (PlayerManager.characterInfo.carrlvl >= 15)
            {
                changeid = 4;
            }
            else if (PlayerManager.characterInfo.carrlvl >= 13)
            {
                changeid = 3;
            }
            else if (PlayerManager.characterInfo.carrlvl >= 9)
            {
                changeid = 2;
            }
            else if (PlayerManager.characterInfo.carrlvl >= 6)
            {
                changeid = 1;
            }

            LBNowTransLvl.text = "[00ff00]" + changeid + SystemManager.database.GetLanguagePark("ui_text", "mdlg_chainfo_181") + "[-]";
            // This label text is prepared on every call. Whether minLable is visible is decided
            // further down by whether current stage data exists.
            this.minLable.GetComponent<UILabel>().text = "[ff0000]" + SystemManager.database.GetLanguagePark("newpanel", "notEvolve") + "[-]";

            // Below the first threshold there is no current stage. The "not evolved" text replaces
            // the count, and the next stage is the first threshold.
            if (PlayerManager.characterInfo.carrlvl < clientTransfer[0])
            {
                this.LBNowTransLvl.text = "[ff0000]" + SystemManager.database.GetLanguagePark("newpanel", "notEvolve") + "[-]";
                cardlvl = null;
                carlvl2 = carr.carrlvl[clientTransfer[0]];
            }

            else if (PlayerManager.characterInfo.carrlvl >= clientTransfer[clientTransfer.Count - 1])
            {
                if (!_isGr)
                {
                    _isGr = true;
                }
                string str = SystemManager.database.GetLanguagePark("newpanel", "EvolveMax");
                cardlvl = carr.carrlvl[clientTransfer[clientTransfer.Count - 1]];
                LBnowLvMax.text = SystemManager.database.GetLanguagePark("newpanel", "bagpad1") + (cardlvl.cutlvl + cardlvl.sublvl) + SystemManager.database.GetLanguagePark("newpanel", "level") + "[-]";
                LBnextLvMax.text = "";
                carlvl2 = null;
            }

            // Runs only below the cap. Every threshold the player has reached overwrites the pair,
            // so the last match wins. With thresholds [3, 6, 9] and carrlvl 7, both z = 0 and z =
            // 1 match, which leaves current = stage 6 and next = stage 9. Below the cap the
            // matching z is never the last index, so z + 1 stays in range.
            for (int z = 0; z < clientTransfer.Count; z++)
            {
                if (PlayerManager.characterInfo.carrlvl < clientTransfer[clientTransfer.Count - 1])
                {
                    if (PlayerManager.characterInfo.carrlvl >= clientTransfer[z])
                    {
                        cardlvl = carr.carrlvl[clientTransfer[z]];
                        carlvl2 = carr.carrlvl[clientTransfer[z + 1]];
                    }
                }
            }
        }
        // Both attribute texts are cleared first, so a missing stage leaves its label empty
        // instead of stale.
        LBNowTransData.text = "";
        LBNextTransData.text = "";

        if (cardlvl != null)
        {
            // Only the first att block is shown. Each attribute becomes a localised name and a
            // green value, separated by blank lines.
            cfg_general_att cardlvlatt = cardlvl.att[0];
            string nowAttText = "";
            for (int i = 0; i < cardlvlatt.datas.Count; i++)
            {
                cfg_att_base.TypeValue tvd = cardlvlatt.datas[i];
                string aid = tvd.tpStr;
                nowAttText += DebugTrace.Printf("[ffffff]" + SystemManager.database.GetLanguagePark("att_mod", aid) + "[-]", "  [00ff00]" + cardlvl.att[0].datas[i].val + "[-]") + "\n\n";
            }

            LBNowTransData.text = nowAttText;
            minLable.SetActive(false);
        }

        else
        {
            minLable.SetActive(true);
        }

        // Next-stage block: its attributes, the level-cap labels and the requirement checks. For
        // example, cutlvl 200 with sublvl 20 shows 200 as the current cap and 180 on the
        // next-stage line.
        if (carlvl2 != null)
        {
            cfg_general_att carlvl2Att = carlvl2.att[0];
            string nextAttText = "";
            for (int i = 0; i < carlvl2Att.datas.Count; i++)
            {

                cfg_att_base.TypeValue tvd = carlvl2Att.datas[i];
                string aid = tvd.tpStr;
                nextAttText += DebugTrace.Printf("[ffffff]" + SystemManager.database.GetLanguagePark("att_mod", aid) + "[-]", "  [00ff00]" + carlvl2.att[0].datas[i].val + "[-]") + "\n\n";
            }
            nextAttText += SystemManager.database.GetLanguagePark("newpanel", "bagpad2");
            LBNextTransData.text = nextAttText;

            LBnowLvMax.text = SystemManager.database.GetLanguagePark("newpanel", "bagpad1") + carlvl2.cutlvl + SystemManager.database.GetLanguagePark("newpanel", "level") + "[-]"; ;
            LBnextLvMax.text = SystemManager.database.GetLanguagePark("newpanel", "bagpad3") + (carlvl2.cutlvl - carlvl2.sublvl) + SystemManager.database.GetLanguagePark("newpanel", "level") + "[-]";

            // Each attchk entry is a requirement. "level" compares its min with level_, and
            // "carrlvl" compares its equal with carrlvl. A requirement that is met is shown green;
            // one that is not is shown red and sets _isGr.
            for (int i = 0; i < carlvl2.attchk.Count; i++)
            {
                cfg_attchk_base attchkbase = carlvl2.attchk[i];
                string key = attchkbase.name;
                if (key == "level")
                {
                    string needColor = "[00ff00]";
                    if (attchkbase.min > PlayerManager.characterInfo.level_)
                    {
                        if (!_isGr)
                        {
                            _isGr = true;
                        }
                        needColor = "[ff0000]";
                    }
                    LBNeedLvl.text = needColor + carlvl2.attchk[i].min;
                }

                else if (key == "carrlvl")
                {
                    string needColor = "[00ff00]";
                    string strcarlvl = "";
                    if (attchkbase.equal > PlayerManager.characterInfo.carrlvl)
                    {
                        if (!_isGr)
                        {
                            _isGr = true;
                        }
                        needColor = "[ff0000]";
                    }
                    // The stage value is turned into its localised name through strname. A value
                    // outside the six listed ones leaves the label with only the colour tag.
                    if (attchkbase.equal == 3)
                    {
                        strcarlvl = strname[0];
                    }
                    else if (attchkbase.equal == 6)
                    {
                        strcarlvl = strname[1];
                    }
                    else if (attchkbase.equal == 9)
                    {
                        strcarlvl = strname[2];
                    }
                    else if (attchkbase.equal == 13)
                    {
                        strcarlvl = strname[3];
                    }
                    else if (attchkbase.equal == 15)
                    {
                        strcarlvl = strname[4];
                    }
                    else if (attchkbase.equal == 17)
                    {
                        strcarlvl = strname[5];
                    }

                    LBNeedCarrLvl.text = needColor + strcarlvl;
                }
            }

            // The points requirement is shown only when up_skexp is positive, as owned/required;
            // for example, 450 owned against 600 needed shows 450/600 in red.
            if (carlvl2.up_skexp > 0)
            {
                string needColor = "[00ff00]";
                if (carlvl2.up_skexp > PlayerManager.characterInfo.skexp)
                {
                    if (!_isGr)
                    {
                        _isGr = true;
                    }
                    needColor = "[ff0000]";
                }
                LBNeedPropNum.text = needColor + PlayerManager.characterInfo.skexp + "/" + carlvl2.up_skexp;
            }
        }

        else
        {
            maxLable.SetActive(true);
        }
        // Exactly one of the two transfer buttons is active: the normal one when nothing blocks
        // the transfer, the grey one otherwise.
        transBtn.SetActive(!_isGr);
        transBtnGr.SetActive(_isGr);

    }
    public UILabel LBNowTransLvl;       // 当前转生等级
    public UILabel LBNeedLvl;           // 需求 等级
    public UILabel LBNeedCarrLvl;       // 需求 阶
    public UILabel LBNeedPropNum;       // 需求 积分
    public UILabel LBNowTransData;      // 当前转生属性
    public UILabel LBNextTransData;     // 下一转生属性
    public UILabel LBnowLvMax;          // 当前转生等级上限
    public UILabel LBnextLvMax;         // 下一阶文字  下一阶转生等级上限

    /// <summary>
    /// minLable is shown when there is no current stage and hidden when there is. maxLable is
    /// switched on when there is no next stage.
    /// </summary>
    public GameObject minLable;
    public GameObject maxLable;

    public GameObject transBtnGr;
    public GameObject transBtn;

    /// <summary>
    /// Six localised stage names loaded by Setstrname in Awake and indexed by SetCarrData.
    /// </summary>
    private string[] strname;
    /// <summary>
    /// Set by SetCarrData when reincarnation cannot go ahead, and reset to false at the start of
    /// each call.
    /// </summary>
    private bool _isGr = false;
    /// <summary>
    /// 转生
    /// </summary>
    public void TransferButton()
    {
        // Sends the transfer request. Which button the player can press was already decided by
        // SetCarrData through _isGr.
        GameDataManager.playerFunData.transfer();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    /// <summary>
    /// 点击购买 跳转至商城
    /// </summary>
    public void ClickBuyitem()
    {
        // The shared PadBase.needCallBack flag is raised before the shop pad opens, so the shop
        // side can tell that a return call is wanted.
        PadBase.needCallBack = true;
        GUIManager.PadShop.ShowPad(true, 4);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

#endregion

#region 属性

    /// <summary>
    /// Writes the character stats into labels found by child index, so the row and child order of
    /// goAttributePanel and goRoleAtt in the prefab must match these indexes. The bars are current
    /// / maximum as a float; for example, 750 / 1000 HP gives a slider value of 0.75. The detailed
    /// block is written only while goRoleAtt is active in the hierarchy.
    /// </summary>
    public void SetAttValues()
    {
        if (this.gameObject.activeInHierarchy == false)
        {
            return;
        }
        //显示战斗力
        goAttributePanel.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(PlayerManager.characterInfo.combpt.ToString());
        //显示血量
        goAttributePanel.transform.GetChild(1).GetChild(1).GetComponent<UILabel>().text = PlayerManager.characterInfo.hp + " / " + PlayerManager.characterInfo.max_hp;
        goAttributePanel.transform.GetChild(1).GetChild(2).GetComponent<UISlider>().value = (float)PlayerManager.characterInfo.hp / PlayerManager.characterInfo.max_hp;
        //显示经验
        goAttributePanel.transform.GetChild(2).GetChild(1).GetComponent<UILabel>().text = PlayerManager.characterInfo.exp + " / " + PlayerManager.characterInfo.max_exp_;
        goAttributePanel.transform.GetChild(2).GetChild(2).GetComponent<UISlider>().value = (float)PlayerManager.characterInfo.exp / PlayerManager.characterInfo.max_exp_;

        if (goRoleAtt.activeInHierarchy)
        {
            goRoleAtt.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad4") + charColor3 + PlayerManager.characterInfo.level + "  [FFD400]" + "(" + SystemManager.database.GetLanguagePark("transfer", "transfar_" + PlayerManager.characterInfo.carrlvl) + ")[-]";
            goRoleAtt.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad5") + charColor3 + PlayerManager.characterInfo.GetCarrName(PlayerManager.characterInfo.camp, (uint)PlayerManager.characterInfo.carr, (uint)PlayerManager.characterInfo.carrlvl) + "[-]"; ;
            goRoleAtt.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad6") + charColor2 + PlayerManager.characterInfo.str + "[-]"; ;
            goRoleAtt.transform.GetChild(1).GetChild(1).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad7") + charColor2 + PlayerManager.characterInfo.agi + "[-]"; ;
            goRoleAtt.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad8") + charColor2 + PlayerManager.characterInfo.inte + "[-]"; ;
            goRoleAtt.transform.GetChild(2).GetChild(1).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad9") + charColor2 + PlayerManager.characterInfo.con + "[-]"; ;
            // The attack range combines a per-thousand multiplier with flat additions. For
            // example, atk 500, atk_min_mul 1200, atk_add 20 and atk_min 10 give 500 * 1200 / 1000
            // + 20 + 10 = 630 for the low end.
            goRoleAtt.transform.GetChild(3).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad10") + charColor3 + (PlayerManager.characterInfo.atk * PlayerManager.characterInfo.atk_min_mul / 1000 + PlayerManager.characterInfo.atk_add + PlayerManager.characterInfo.atk_min) + "-" + (PlayerManager.characterInfo.atk * PlayerManager.characterInfo.atk_max_mul / 1000 + PlayerManager.characterInfo.atk_add + PlayerManager.characterInfo.atk_max) + "[-]";
            goRoleAtt.transform.GetChild(3).GetChild(1).GetComponent<UILabel>().text = "";

            goRoleAtt.transform.GetChild(4).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad11") + charColor3 + PlayerManager.characterInfo.def + "[-]"; ;
            goRoleAtt.transform.GetChild(4).GetChild(1).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad12") + charColor3 + PlayerManager.characterInfo.max_mp + "[-]"; ;
            goRoleAtt.transform.GetChild(5).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad13") + charColor3 + PlayerManager.characterInfo.matk + "[-]"; ;
            goRoleAtt.transform.GetChild(5).GetChild(1).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad14") + charColor3 + PlayerManager.characterInfo.mdef + "[-]"; ;
            goRoleAtt.transform.GetChild(6).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad15") + charColor3 + PlayerManager.characterInfo.atk_rate + "[-]"; ;
            goRoleAtt.transform.GetChild(6).GetChild(1).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad16") + charColor3 + PlayerManager.characterInfo.miss_rate + "[-]"; ;
            goRoleAtt.transform.GetChild(7).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "bagpad17");
            goRoleAtt.transform.GetChild(7).GetChild(1).GetComponent<UILabel>().text = "";
            goRoleAtt.transform.GetChild(8).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad18");
            // Values stored in tenths of a percent are divided by 10; for example, 125 is shown as
            // 12.5%.
            goRoleAtt.transform.GetChild(8).GetChild(1).GetComponent<UILabel>().text = charColor3 + (PlayerManager.characterInfo.exatk / 10f) + "%[-]";
            goRoleAtt.transform.GetChild(9).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad19");
            goRoleAtt.transform.GetChild(9).GetChild(1).GetComponent<UILabel>().text = charColor3 + (PlayerManager.characterInfo.mexatk / 10f) + "%[-]";
            goRoleAtt.transform.GetChild(10).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad20");
            goRoleAtt.transform.GetChild(10).GetChild(1).GetComponent<UILabel>().text = charColor3 + (PlayerManager.characterInfo.matk_rate + PlayerManager.characterInfo.matk_rate_add) + "[-]";
            goRoleAtt.transform.GetChild(11).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad21");
            goRoleAtt.transform.GetChild(11).GetChild(1).GetComponent<UILabel>().text = charColor3 + (PlayerManager.characterInfo.mmiss_rate + PlayerManager.characterInfo.mmiss_rate_add) + "[-]";
            goRoleAtt.transform.GetChild(12).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad22");
            // The multipliers are stored as thousandths with 1000 meaning no bonus, so 1150
            // becomes (1150 - 1000) / 10 = 15%.
            goRoleAtt.transform.GetChild(12).GetChild(1).GetComponent<UILabel>().text = charColor3 + ((PlayerManager.characterInfo.atk_mul - 1000) / 10f) + "%[-]";
            goRoleAtt.transform.GetChild(13).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad23");
            goRoleAtt.transform.GetChild(13).GetChild(1).GetComponent<UILabel>().text = charColor3 + ((PlayerManager.characterInfo.matk_mul - 1000) / 10f) + "%[-]";
            goRoleAtt.transform.GetChild(14).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad24");
            goRoleAtt.transform.GetChild(14).GetChild(1).GetComponent<UILabel>().text = charColor3 + ((PlayerManager.characterInfo.def_mul - 1000) / 10f) + "%[-]";
            goRoleAtt.transform.GetChild(15).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad25");
            goRoleAtt.transform.GetChild(15).GetChild(1).GetComponent<UILabel>().text = charColor3 + ((PlayerManager.characterInfo.mdef_mul - 1000) / 10f) + "%[-]";
            goRoleAtt.transform.GetChild(16).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad26");
            goRoleAtt.transform.GetChild(16).GetChild(1).GetComponent<UILabel>().text = charColor3 + ((PlayerManager.characterInfo.hp_mul - 1000) / 10f) + "%[-]";
            goRoleAtt.transform.GetChild(17).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad27"); ;
            goRoleAtt.transform.GetChild(17).GetChild(1).GetComponent<UILabel>().text = charColor3 + PlayerManager.characterInfo.extra_add_all_atk_val;
            int tmp = Mathf.Abs(1000 - PlayerManager.characterInfo.direct_add_all_atk);


            goRoleAtt.transform.GetChild(19).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad30");
            goRoleAtt.transform.GetChild(19).GetChild(1).GetComponent<UILabel>().text = charColor3 + (PlayerManager.characterInfo.direct_sub_def / 10f) + "%[-]";
            goRoleAtt.transform.GetChild(20).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad31");
            goRoleAtt.transform.GetChild(20).GetChild(1).GetComponent<UILabel>().text = charColor3 + (PlayerManager.characterInfo.direct_sub_atker_atk / 10f) + "%[-]";
            goRoleAtt.transform.GetChild(21).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad32");
            goRoleAtt.transform.GetChild(21).GetChild(1).GetComponent<UILabel>().text = charColor3 + (PlayerManager.characterInfo.exper_add / 10f) + "%[-]";
            goRoleAtt.transform.GetChild(22).GetChild(0).GetComponent<UILabel>().text = charColor1 + SystemManager.database.GetLanguagePark("newpanel", "bagpad33");
            goRoleAtt.transform.GetChild(22).GetChild(1).GetComponent<UILabel>().text = charColor3 + (PlayerManager.characterInfo.mexper_add / 10f) + "%[-]";

        }
    }

#endregion

#region 背包栏
    /// <summary>
    /// Binds the bag slots without placing items. The first bagOpenCount slots are unlocked and
    /// open OnClickItem; the rest are locked and offer the unlock purchase. For example, with 60
    /// open, slots 0 to 59 are usable. Nothing happens while the bag index dictionary is null.
    /// </summary>
    public void SetBagItems()
    {
        if (PlayerManager.bagPacks.BagItemPackIndexs == null)
            return;

        for (int i = 0; i < gbisBagItem.Length; i++)
        {
            if (i < PlayerManager.bagPacks.bagOpenCount)
            {
                gbisBagItem[i].SetLock(false);
                gbisBagItem[i].posType = PositionType.Bag;
                gbisBagItem[i].ActionOnClick = OnClickItem;
            }
            else
            {
                gbisBagItem[i].SetLock(true);

                gbisBagItem[i].posType = PositionType.Bag;
                gbisBagItem[i].ActionOnClick = OnClickUnLock;
            }
        }
    }

    /// <summary>
    /// Filter toggle handler for group 202. It records the filter name, empties every slot, relocks
    /// slots past the open count, and refills through SelectedItem, so the new filter is applied to
    /// the whole bag.
    /// </summary>
    public void SwitchToggleShowItemByType()
    {
        if (UIToggle.current.value && UIToggle.current.group == 202)
        {
            currentType = UIToggle.current.name;
            for (int i = 0; i < gbisBagItem.Length; i++)
            {
                gbisBagItem[i].SetValue(null);
                if (i >= PlayerManager.bagPacks.bagOpenCount)
                {
                    gbisBagItem[i].SetLock(true);
                    gbisBagItem[i].posType = PositionType.Bag;
                    gbisBagItem[i].ActionOnClick = OnClickUnLock;
                }
            }
            SelectedItem();

            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
    }

    /// <summary>
    /// 刷新背包
    /// </summary>
    public void RefreshBagItems()
    {
        // Same empty-and-refill pass as the filter switch, keeping the current filter.
        for (int i = 0; i < gbisBagItem.Length; i++)
        {
            gbisBagItem[i].SetValue(null);
            if (i >= PlayerManager.bagPacks.bagOpenCount)
            {
                gbisBagItem[i].SetLock(true);
                gbisBagItem[i].posType = PositionType.Bag;
                gbisBagItem[i].ActionOnClick = OnClickUnLock;
            }

        }
        SelectedItem();
    }

    /// <summary>
    /// Clears only the selected marks on the bag slots; the selectedId list is left as it is.
    /// </summary>
    void CleanSelect()
    {
        for (int i = 0; i < gbisBagItem.Length; i++)
        {
            gbisBagItem[i].SetSelected(false);
        }
    }

    /// <summary>
    /// Refills the bag from the pack dictionary, in its enumeration order, through
    /// PutItemInCurrentPackage. Items the filter rejects are skipped. Items whose id is in
    /// selectedId get their selected mark back.
    /// </summary>
    void SelectedItem()
    {
        foreach (KeyValuePair<uint, BagItem> kv in PlayerManager.bagPacks.BagItemPackIndexs)
        {
            GuiBagItem gb = PutItemInCurrentPackage(kv.Value);
            if (gb != null && selectedId.Contains(gb.bagItem.info.id))
            {
                gb.SetSelected(true);
            }
        }
    }

    /// <summary>
    /// Reacts to a change to one item id. An equipped id is redrawn in its equipment slot, where
    /// bol = true only refreshes slots already holding that id. Otherwise the first bag slot
    /// holding the id either shows the new count, when the item is still in the bag, or is emptied
    /// and the capacity recounted. The red-point check runs in every case.
    /// </summary>
    public void UpdateBagItems(uint id, bool bol = false)
    {
        if (PlayerManager.bagPacks.EquipmentPackIndexs.ContainsKey(id))
        {
            AddEquipments(PlayerManager.bagPacks.EquipmentPackIndexs[id], bol);
        }
        else
        {
            if (gbisBagItem != null)
            {
                for (int i = 0; i < gbisBagItem.Length; i++)
                {
                    if (gbisBagItem[i].bagItem != null && gbisBagItem[i].bagItem.info.id == id)
                    {
                        if (PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(id))
                        {
                            //增加操作提示
                            string lastCount = gbisBagItem[i].transform.Find("LabelCount").GetComponent<UILabel>().text;

                            if (lastCount == string.Empty)
                            {
                                // An empty label stands for a stack of one, so appending 1 to the
                                // empty string gives "1".
                                lastCount += 1;
                            }
                            // Only an increase raises a message. For example, a label of "3" with
                            // a new cnt of 5 reports 2 gained; a decrease just updates the label.
                            if (int.Parse(lastCount) < gbisBagItem[i].bagItem.info.cnt)
                            {
                                int suCount = (int)gbisBagItem[i].bagItem.info.cnt - int.Parse(lastCount);
                                UIToolTipManager.Instance.ShowPopTipMessage("获得了," + gbisBagItem[i].bagItem.info.tpid + "," + suCount, PopTipMsgType.SYSMSG_TYPE_MSGBOX, 5);
                            }

                            gbisBagItem[i].posType = PositionType.Bag;
                            gbisBagItem[i].SetItemNum((int)gbisBagItem[i].bagItem.info.cnt);
                            gbisBagItem[i].UpdateBagItemShow();
                            gbisBagItem[i].ActionOnClick = OnClickItem;
                        }
                        else
                        {
                            gbisBagItem[i].SetValue(null);
                            gbisBagItem[i].posType = PositionType.Bag;
                            RefreshCapCount();
                        }
                        break;
                    }
                }
            }
        }

        GUIManager.MainGUIPanel.CheckSelfRedPoint();
    }

    /// <summary>
    /// Recomputes the comparison arrows on bag slots that show an equipment item (tp 3) and have an
    /// arrow sprite. Items whose requirements the character does not meet keep their arrow as it
    /// was. A result of 1 shows the up arrow, -1 the down arrow and 0 hides it; any other result
    /// leaves it unchanged.
    /// </summary>
    public void CheckBagItemScore()
    {
        if (gbisBagItem != null)
        {
            for (int i = 0; i < gbisBagItem.Length; i++)
            {
                BagItem bi = gbisBagItem[i].bagItem;
                if (bi != null && gbisBagItem[i].upSprite != null
                    && bi.baseItemTemp.ContainsKey("tp") && bi.baseItemTemp.GetInt("tp") == 3)
                {
                    List<cfg_item_attchk> attchkLists = bi.baseItemTemp.GetItemAttchks("attchk");
                    if(checks.is_attchk_bagPad(attchkLists, PlayerManager.characterInfo) == false) continue;

                    int isBetter = PlayerManager.bagPacks.is_better_equip_BagPad(bi.info, PlayerManager.characterInfo, bi.baseItemTemp as cfg_item_equip);
                    if (isBetter == 1)
                    {
                        gbisBagItem[i].SetUpSpriteName("箭头上");
                        gbisBagItem[i].upSprite.gameObject.SetActive(true);
                    }
                    else if (isBetter == -1)
                    {
                        gbisBagItem[i].SetUpSpriteName("箭头下");
                        gbisBagItem[i].upSprite.gameObject.SetActive(true);
                    }
                    else if (isBetter == 0)
                    {
                        gbisBagItem[i].upSprite.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves an equipped item back into the bag view and index. It marks the item as Bag, places it
    /// in the first free visible slot and adds it to BagItemPackIndexs. The equipment index entry
    /// is not removed here; RemoveEquipments drops it.
    /// </summary>
    public void AddBagItemForEquipmentPack(uint id)
    {
        if (PlayerManager.bagPacks.EquipmentPackIndexs.ContainsKey(id))
        {
            PlayerManager.bagPacks.EquipmentPackIndexs[id].posType = PositionType.Bag;
            PutItemInCurrentPackage(PlayerManager.bagPacks.EquipmentPackIndexs[id]);
            PlayerManager.bagPacks.BagItemPackIndexs.Add(id, PlayerManager.bagPacks.EquipmentPackIndexs[id]);
            RefreshCapCount();
        }
        else
        {
            UnityEngine.Debug.Log("物品数据中不存在该数据！");
        }
    }

    //插入物品到当前显示的格子中
    public GuiBagItem PutItemInCurrentPackage(BagItem bi)
    {

        // Places an item in the first empty bag slot if the current filter accepts it.
        // "BtnEquipment" takes type 1, "BtnMaterial" types 2, 4 and 32, and "BtnGoods" types 0 and
        // 16; any other filter takes everything. It returns the slot used, or null when the filter
        // rejects the item or no empty slot is left.
        if (currentType == "BtnEquipment")
        {
            if (bi.GetBaseItemTempValueInt("type") != 1)//装备
            {
                return null;
            }
        }
        else if (currentType == "BtnMaterial")
        {
            if (bi.GetBaseItemTempValueInt("type") != 2
                && bi.GetBaseItemTempValueInt("type") != 4//锁链
                && bi.GetBaseItemTempValueInt("type") != 32//铭文的碎片
                )//材料
            {
                return null;
            }
        }
        else if (currentType == "BtnGoods")
        {
            if (bi.GetBaseItemTempValueInt("type") != 0
                && bi.GetBaseItemTempValueInt("type") != 16
                )//消耗品
            {
                return null;
            }
        }

        if (gbisBagItem != null)
        {
            for (int i = 0; i < gbisBagItem.Length; i++)
            {
                if (gbisBagItem[i].bagItem == null)
                {
                    gbisBagItem[i].SetValue(bi);
                    gbisBagItem[i].ActionOnClick = OnClickItem;
                    // The arrow logic matches CheckBagItemScore, so a newly placed item shows its
                    // comparison at once.
                    if (gbisBagItem[i].upSprite != null)
                    {
                        if (bi != null
                             && bi.baseItemTemp != null && bi.baseItemTemp.ContainsKey("tp")
                             && bi.baseItemTemp.GetInt("tp") == 3)
                        {
                            List<cfg_item_attchk> attchkLists = bi.baseItemTemp.GetItemAttchks("attchk");
                            if (checks.is_attchk_bagPad(attchkLists, PlayerManager.characterInfo))
                            {
                                int isBetter = PlayerManager.bagPacks.is_better_equip_BagPad(bi.info, PlayerManager.characterInfo, bi.baseItemTemp as cfg_item_equip);

                                if (isBetter == 1)
                                {
                                    gbisBagItem[i].SetUpSpriteName("箭头上");
                                    gbisBagItem[i].upSprite.gameObject.SetActive(true);
                                }
                                else if (isBetter == -1)
                                {
                                    gbisBagItem[i].SetUpSpriteName("箭头下");
                                    gbisBagItem[i].upSprite.gameObject.SetActive(true);
                                }
                                else if (isBetter == 0)
                                {
                                    gbisBagItem[i].upSprite.gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                    return gbisBagItem[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Shows a newly added bag item and recounts capacity; the pack dictionary itself is not
    /// changed here.
    /// </summary>
    public void AddBagItemForBagItemPack(BagItem bi)
    {
        PutItemInCurrentPackage(bi);
        RefreshCapCount();
    }

    /// <summary>
    /// Empties the first slot showing the id and recounts. The pack dictionary is not changed here,
    /// so the count reflects whatever the caller has already done to it.
    /// </summary>
    public void RemoveBagItem(uint id)
    {
        if (gbisBagItem != null)
        {
            for (int i = 0; i < gbisBagItem.Length; i++)
            {
                if (gbisBagItem[i].bagItem != null && gbisBagItem[i].bagItem.info.id == id)
                {
                    gbisBagItem[i].SetValue(null);
                    break;
                }
            }
        }
        RefreshCapCount();
    }


    /// <summary>
    /// Shows used / open capacity, for example 55/60. CheckCapLeft runs first and may raise a
    /// warning.
    /// </summary>
    public void RefreshCapCount()
    {
        CheckCapLeft();
        this.labCapCount.text = PlayerManager.bagPacks.BagItemPackIndexs.Count + "/" + PlayerManager.bagPacks.bagOpenCount;
    }

    /// <summary>
    /// Parallel lists built from "baobao_scale" config entries shaped like id_scale: the same index
    /// in bbIdList and bbScaleList forms one pair.
    /// </summary>
    List<string> bbList;
    List<string> bbIdList;
    List<string> bbScaleList;
    void InitBBScaleList()
    {
        bbList = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("baobao_scale");

        // The two lists are created before the null check, so AddModeToPanelBaobao can always
        // search them; when the config is missing they stay empty and the scale falls back to 0.
        bbIdList = new List<string>();
        bbScaleList = new List<string>();
        if (bbList == null) return;
        foreach (var item in bbList)
        {
            // Each entry must contain at least one underscore, since the second part is read
            // without a check. For example, "1001_80" yields the pair "1001" and "80".
            var itemList = item.Split('_');
            bbIdList.Add(itemList[0].Trim());
            bbScaleList.Add(itemList[1].Trim());
        }
    }
#endregion

#region 装备栏
    /// <summary>
    /// Shows the character name and, when mate_cid is set, starts an asynchronous player lookup
    /// whose callback shows the spouse line. With no mate the spouse line is hidden.
    /// </summary>
    public void SetRoleName()
    {
        labRoleName.text = PlayerManager.characterInfo.name;
        if (PlayerManager.characterInfo.mate_cid > 0)
        {
            RemotePlayerManager.Instance.GetPlayerInfoByCid(PlayerManager.characterInfo.mate_cid, _setMarryName);
        }
        else
        {
            MarryObj.SetActive(false);
        }
    }

    /// <summary>
    /// Callback of the spouse lookup: shows the spouse line with the name from the response.
    /// </summary>
    private void _setMarryName(uint cid, NetSocket.Request.s2c_query_ply_info_res res)
    {
        MarryObj.SetActive(true);
        MarryName.text = SystemManager.database.GetLanguagePark("newpanel", "bagpad34") + res.name;
    }

    /// <summary>
    /// Builds the three five-slot equipment strips on first use. Their quality frames are dimmed to
    /// alpha 0.02 and child 1 is hidden. Every equipped item with a template is then marked Body
    /// and placed, and each slot gets its fixed background sprite.
    /// </summary>
    public void SetEquipments()
    {
        if (PlayerManager.bagPacks.EquipmentPackIndexs == null)
            return;

        if (gbisEquipmentItemsLeft == null)
        {
            gbisEquipmentItemsLeft = GuiBagItemTools.instance.CreateGuiBagItems(tfEquipmentLeft, 5, 80, BagItemDiret.vertical, BagItemStartingPoint.down);
            for (int i = 0; i < gbisEquipmentItemsLeft.Length; i++)
            {
                gbisEquipmentItemsLeft[i].uiQual.alpha = 0.02f;
                gbisEquipmentItemsLeft[i].transform.GetChild(1).gameObject.SetActive(false);
            }
        }
        if (gbisEquipmentItemsRight == null)
        {
            gbisEquipmentItemsRight = GuiBagItemTools.instance.CreateGuiBagItems(tfEquipmentRight, 5, 80, BagItemDiret.vertical, BagItemStartingPoint.down);
            for (int i = 0; i < gbisEquipmentItemsRight.Length; i++)
            {
                gbisEquipmentItemsRight[i].uiQual.alpha = 0.02f;
                gbisEquipmentItemsRight[i].transform.GetChild(1).gameObject.SetActive(false);
            }
        }

        if (gbisEquipmentItemsBottom == null)
        {
            gbisEquipmentItemsBottom = GuiBagItemTools.instance.CreateGuiBagItems(tfEquipmentBottom, 5, 99, BagItemDiret.horizontal, BagItemStartingPoint.right);
            for (int i = 0; i < gbisEquipmentItemsBottom.Length; i++)
            {
                gbisEquipmentItemsBottom[i].uiQual.alpha = 0.02f;
                gbisEquipmentItemsBottom[i].transform.GetChild(1).gameObject.SetActive(false);
            }
        }

        foreach (KeyValuePair<uint, EquipmentItem> kv in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            if (kv.Value.baseItemTemp != null)
            {
                kv.Value.posType = PositionType.Body;
                AddEquipments(kv.Value);
            }
        }
        //role背景进行初始化
        gbisEquipmentItemsLeft[0].SetBackground("武器", roleAltas);
        gbisEquipmentItemsLeft[1].SetBackground("衣服", roleAltas);
        gbisEquipmentItemsLeft[2].SetBackground("护手", roleAltas);
        gbisEquipmentItemsLeft[3].SetBackground("护手", roleAltas);
        gbisEquipmentItemsLeft[4].SetBackground("鞋子", roleAltas);

        gbisEquipmentItemsRight[0].SetBackground("项链", roleAltas);
        gbisEquipmentItemsRight[1].SetBackground("耳环", roleAltas);
        gbisEquipmentItemsRight[2].SetBackground("耳环", roleAltas);
        gbisEquipmentItemsRight[3].SetBackground("戒子", roleAltas);
        gbisEquipmentItemsRight[4].SetBackground("戒子", roleAltas);

        gbisEquipmentItemsBottom[0].SetBackground("内甲", roleAltas);
        gbisEquipmentItemsBottom[1].SetBackground("外甲", roleAltas);
        gbisEquipmentItemsBottom[2].SetBackground("宠物", roleAltas);
        gbisEquipmentItemsBottom[3].SetBackground("坐骑", roleAltas);
        gbisEquipmentItemsBottom[4].SetBackground("暗器", roleAltas);
    }

    bool isWxEqp(uint id)
    {
        return PlayController.isWxEqp(id);
    }

    /// <summary>
    /// Equips a bag item in the view. It is marked Body, placed, and added to the equipment index
    /// if missing. The character's eqp list is then rebuilt from every equipped item, stats are
    /// recomputed, bag arrows rechecked and, once the controller is initialised, the worn models
    /// refreshed.
    /// </summary>
    public void UpdateEquipments(uint serverid)
    {
        if (PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(serverid))
        {
            PlayerManager.bagPacks.BagItemPackIndexs[serverid].posType = PositionType.Body;
            AddEquipments(PlayerManager.bagPacks.BagItemPackIndexs[serverid]);
            if (!PlayerManager.bagPacks.EquipmentPackIndexs.ContainsKey(serverid))
            {
                PlayerManager.bagPacks.EquipmentPackIndexs.Add(serverid, PlayerManager.bagPacks.BagItemPackIndexs[serverid] as EquipmentItem);
            }
        }
        PlayerManager.characterInfo.eqp.Clear();
        // Collects forge levels from equipped items, leaving out guard-position and wx items.
        // After an ascending sort, flvl[0] is the lowest. The forge effect is applied only with at
        // least 15 such items and a lowest level above 6; for example, fifteen items at 7 or more
        // give effect level 7, and one item at 6 blocks it.
        List<uint> flvl = new List<uint>();
        foreach (var d in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            EquipmentItem i = d.Value;
            PlayerManager.characterInfo.eqp.Add(i.info);
            if (i.GetBaseItemTempValueInt("pos") != Const.EQP_POS_GUARD && !isWxEqp(i.info.tpid))
                flvl.Add(i.info.flvl);
        }
        flvl.Sort();
        if (flvl.Count >= 15 && flvl[0] > 6)
        {
            PlayerManager.Instance.SetForgeEffName(PlayController.Instance, (int)flvl[0], (int)PlayerManager.characterInfo.camp, PlayerManager.characterInfo.nobshow);
        }
        PlayerManager.characterInfo.UpdateEqp();
        CheckBagItemScore();

        if (PlayController.Instance != null && PlayController.Instance.IsCompInitialed_get)
        {
            PlayController.Instance.components.equipModelMgr.RefreshEquips();
        }
    }

    /// <summary>
    /// Unequips an item in the view. While the controller is initialised, the forge levels are
    /// gathered before removal, so the effect is removed at the same lowest level that was applied,
    /// and the worn model is dropped. The slot is then cleared, the index entry removed, and the
    /// eqp list and stats rebuilt.
    /// </summary>
    public void RemoveEquipments(uint serverid)
    {
        if (PlayerManager.bagPacks.EquipmentPackIndexs.ContainsKey(serverid))
        {
            if (PlayController.Instance != null && PlayController.Instance.IsCompInitialed_get)
            {
                List<uint> flvl = new List<uint>();
                foreach (var d in PlayerManager.bagPacks.EquipmentPackIndexs)
                {
                    EquipmentItem i = d.Value;
                    if (i.GetBaseItemTempValueInt("pos") != Const.EQP_POS_GUARD && !isWxEqp(i.info.tpid))
                        flvl.Add(i.info.flvl);
                }
                flvl.Sort();
                if (flvl.Count >= 15)
                {
                    PlayerManager.Instance.RemoveForgeParticle(PlayController.Instance, flvl[0], PlayerManager.characterInfo.camp);
                    DeleteWuXEff();
                }
                PlayController.Instance.RemoveShowEquip(PlayerManager.bagPacks.EquipmentPackIndexs[serverid].info.tpid);
            }
            DelEquipments(PlayerManager.bagPacks.EquipmentPackIndexs[serverid]);
            PlayerManager.bagPacks.EquipmentPackIndexs.Remove(serverid);
        }
        PlayerManager.characterInfo.eqp.Clear();
        foreach (var d in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            EquipmentItem i = d.Value;
            PlayerManager.characterInfo.eqp.Add(i.info);
        }
        PlayerManager.characterInfo.UpdateEqp();
    }

    public void DeleteWuXEff()
    {
        if (modelParent != null)
        {
            modelParent.DeleteWuXEff();
        }
    }

    /// <summary>
    /// Places an equipped item by its "pos" value. Pos 1, 7 and 9 use a pair of slots (right 1 and
    /// 2, left 2 and 3, right 3 and 4), 2 to 14 map to single slots, 11 and 12 show nothing, and 16
    /// to 22 go to the WuxunPanel. Backgrounds are reapplied afterward. Nothing happens until
    /// SetEquipments has built all three strips.
    /// </summary>
    public void AddEquipments(BagItem equip, bool bol = false)
    {
        if (gbisEquipmentItemsRight == null || gbisEquipmentItemsLeft == null || gbisEquipmentItemsBottom == null) return;

        int index = equip.GetBaseItemTempValueInt("pos");
        switch (index)
        {
            case 1:
                // With bol set, a paired slot is refreshed only where it already holds this id, so
                // an update never moves the item to the other slot of the pair.
                if (bol)
                {
                    if (gbisEquipmentItemsRight[1].bagItem != null)
                    {
                        if (gbisEquipmentItemsRight[1].bagItem.info.id == equip.info.id)
                        {
                            gbisEquipmentItemsRight[1].SetValue(equip);
                        }
                    }
                    if (gbisEquipmentItemsRight[2].bagItem != null)
                    {
                        if (gbisEquipmentItemsRight[2].bagItem.info.id == equip.info.id)
                        {
                            gbisEquipmentItemsRight[2].SetValue(equip);
                        }
                    }

                }
                else
                {
                    // Without bol, the first empty slot of the pair is used. If both are full,
                    // only the slot already holding this id is rewritten, so a third item of the
                    // same pos is not shown.
                    if (gbisEquipmentItemsRight[1].bagItem == null)
                        gbisEquipmentItemsRight[1].SetValue(equip);
                    else if (gbisEquipmentItemsRight[2].bagItem == null)
                        gbisEquipmentItemsRight[2].SetValue(equip);
                    else if (gbisEquipmentItemsRight[1].bagItem.info.id == equip.info.id)
                    {
                        gbisEquipmentItemsRight[1].SetValue(equip);
                    }
                    else if (gbisEquipmentItemsRight[2].bagItem != null)
                    {
                        if (gbisEquipmentItemsRight[2].bagItem.info.id == equip.info.id)
                        {
                            gbisEquipmentItemsRight[2].SetValue(equip);
                        }
                    }
                }
                break;
            case 2: gbisEquipmentItemsRight[0].SetValue(equip); break;
            case 3: gbisEquipmentItemsLeft[1].SetValue(equip); break;
            case 4: gbisEquipmentItemsBottom[0].SetValue(equip); break;
            case 5: gbisEquipmentItemsLeft[4].SetValue(equip); break;
            case 6: gbisEquipmentItemsLeft[0].SetValue(equip); break;
            case 7:
                if (bol)
                {
                    if (gbisEquipmentItemsLeft[2].bagItem != null)
                    {
                        if (gbisEquipmentItemsLeft[2].bagItem.info.id == equip.info.id)
                        {
                            gbisEquipmentItemsLeft[2].SetValue(equip);
                        }
                    }
                    if (gbisEquipmentItemsLeft[3].bagItem != null)
                    {
                        if (gbisEquipmentItemsLeft[3].bagItem.info.id == equip.info.id)
                        {
                            gbisEquipmentItemsLeft[3].SetValue(equip);
                        }
                    }

                }
                else
                {
                    if (gbisEquipmentItemsLeft[2].bagItem == null)
                        gbisEquipmentItemsLeft[2].SetValue(equip);
                    else if (gbisEquipmentItemsLeft[3].bagItem == null)
                        gbisEquipmentItemsLeft[3].SetValue(equip);
                    else if (gbisEquipmentItemsLeft[2].bagItem.info.id == equip.info.id)
                    {
                        gbisEquipmentItemsLeft[2].SetValue(equip);
                    }
                    else if (gbisEquipmentItemsLeft[3].bagItem != null)
                    {
                        if (gbisEquipmentItemsLeft[3].bagItem.info.id == equip.info.id)
                        {
                            gbisEquipmentItemsLeft[3].SetValue(equip);
                        }
                    }
                }

                break;
            case 8: gbisEquipmentItemsBottom[1].SetValue(equip); break;
            case 9:
                if (bol)
                {
                    if (gbisEquipmentItemsRight[3].bagItem != null)
                    {
                        if (gbisEquipmentItemsRight[3].bagItem.info.id == equip.info.id)
                        {
                            gbisEquipmentItemsRight[3].SetValue(equip);
                        }
                    }
                    if (gbisEquipmentItemsRight[4].bagItem != null)
                    {
                        if (gbisEquipmentItemsRight[4].bagItem.info.id == equip.info.id)
                        {
                            gbisEquipmentItemsRight[4].SetValue(equip);
                        }
                    }

                }
                else
                {
                    if (gbisEquipmentItemsRight[3].bagItem == null)
                        gbisEquipmentItemsRight[3].SetValue(equip);
                    else if (gbisEquipmentItemsRight[4].bagItem == null)
                        gbisEquipmentItemsRight[4].SetValue(equip);
                    else if (gbisEquipmentItemsRight[3].bagItem.info.id == equip.info.id)
                    {
                        gbisEquipmentItemsRight[3].SetValue(equip);
                    }
                    else if (gbisEquipmentItemsRight[4].bagItem != null)
                    {
                        if (gbisEquipmentItemsRight[4].bagItem.info.id == equip.info.id)
                        {
                            gbisEquipmentItemsRight[4].SetValue(equip);
                        }
                    }
                }
                break;
            case 10: gbisEquipmentItemsBottom[3].SetValue(equip); break;
            case 11: break;
            case 12: break;
            case 13: gbisEquipmentItemsBottom[2].SetValue(equip); break;
            case 14:
                gbisEquipmentItemsBottom[4].SetValue(equip);
                break;
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:

                GUIManager.WuxunPanel.AddEquipments(equip);
                break;
        }

        //role背景进行初始化
        gbisEquipmentItemsLeft[0].SetBackground("武器", roleAltas);
        gbisEquipmentItemsLeft[1].SetBackground("衣服", roleAltas);
        gbisEquipmentItemsLeft[2].SetBackground("护手", roleAltas);
        gbisEquipmentItemsLeft[3].SetBackground("护手", roleAltas);
        gbisEquipmentItemsLeft[4].SetBackground("鞋子", roleAltas);

        gbisEquipmentItemsRight[0].SetBackground("项链", roleAltas);
        gbisEquipmentItemsRight[1].SetBackground("耳环", roleAltas);
        gbisEquipmentItemsRight[2].SetBackground("耳环", roleAltas);
        gbisEquipmentItemsRight[3].SetBackground("戒子", roleAltas);
        gbisEquipmentItemsRight[4].SetBackground("戒子", roleAltas);

        gbisEquipmentItemsBottom[0].SetBackground("内甲", roleAltas);
        gbisEquipmentItemsBottom[1].SetBackground("外甲", roleAltas);
        gbisEquipmentItemsBottom[2].SetBackground("宠物", roleAltas);
        gbisEquipmentItemsBottom[3].SetBackground("坐骑", roleAltas);
        gbisEquipmentItemsBottom[4].SetBackground("暗器", roleAltas);

    }

    /// <summary>
    /// Spawns the character model with its clothing and weapon. A wing is added only when wing_info
    /// exists and its line, line_lvl and wear_flag are all above zero.
    /// </summary>
    public void AddModeToPanel()
    {
        modelParent.SpawnGuiCharModel(modelParent.transform, PlayerManager.characterInfo.carr, (int)PlayerManager.characterInfo.sex, PlayerManager.characterInfo.clothing, PlayerManager.characterInfo.weapon_right_, 150, PlayerManager.characterInfo.isEduCloth, PlayerManager.characterInfo.isEduWeapon);


        if (PlayerManager.characterInfo.wing_info != null && PlayerManager.characterInfo.wing_info.line > 0 && PlayerManager.characterInfo.wing_info.line_lvl > 0 && PlayerManager.characterInfo.wing_info.wear_flag > 0)
        {
            int TMPWINGID = GameDataManager.playerFunData.GetGodWingAvaid((int)PlayerManager.characterInfo.wing_info.line);
            modelParent.ChangeWing(TMPWINGID);
        }
    }

    /// <summary>
    /// Spawns the companion model at the scale listed for its id, or 0 when the id is not listed.
    /// PandaAni is set in the spawn callback from the first child's Animator, and that starts
    /// Update's spin loop. With no companion, the previous model is destroyed.
    /// </summary>
    public void AddModeToPanelBaobao()
    {
        if (PlayerManager.characterInfo.BaoBao_id != 0)
        {
            if (bbList == null) InitBBScaleList();
            int Bscale = 0;
            for (int i = 0; i < bbIdList.Count; i++)
            {
                if (bbIdList[i] == PlayerManager.characterInfo.BaoBao_id.ToString())
                {
                    Bscale = ExtensionMethods.ToInt(bbScaleList[i]);
                    break;
                }
            }
            BaobaoParent.SpawnNuiModel(BaobaoParent.transform, PlayerManager.characterInfo.BaoBao_id, Bscale, 0, delegate
            {
                PandaAni = BaobaoParent.transform.GetChild(0).GetComponent<Animator>();
            });
        }
        else
        {
            NGUITools.DestroyChildren(BaobaoParent.transform);
        }
    }

    /// <summary>
    /// Opens the tooltip for the equipped item whose tpid equals the companion id. The loop does
    /// not stop at the first match, so each matching item opens the tooltip. A zero or negative id
    /// returns at once.
    /// </summary>
    public void OnClickBaobao()
    {
        int tpid = PlayerManager.characterInfo.BaoBao_id;
        if (tpid <= 0)
        {
            return;
        }
        foreach (var Item in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            uint id = Item.Key;
            EquipmentItem itm = Item.Value;
            if (itm.info.tpid == tpid)
            {
                UIToolTipManager.Instance.ShowPad(true, itm, false);
            }
        }
    }

    /// <summary>
    /// Clears the equipment slot for an item using the same pos mapping as AddEquipments. Paired
    /// slots are cleared only where they hold this id; single slots are cleared whatever they hold.
    /// Pos 16 to 22 are not handled here.
    /// </summary>
    public void DelEquipments(BagItem equip)
    {
        if (gbisEquipmentItemsRight == null) return;
        int index = equip.GetBaseItemTempValueInt("pos");
        switch (index)
        {
            case 1:
                if (gbisEquipmentItemsRight[1].bagItem != null && gbisEquipmentItemsRight[1].bagItem.info.id == equip.info.id)
                {
                    gbisEquipmentItemsRight[1].SetValue(null);
                }
                if (gbisEquipmentItemsRight[2].bagItem != null && gbisEquipmentItemsRight[2].bagItem.info.id == equip.info.id)
                {
                    gbisEquipmentItemsRight[2].SetValue(null);
                }
                break;
            case 2: gbisEquipmentItemsRight[0].SetValue(null); break;
            case 3: gbisEquipmentItemsLeft[1].SetValue(null); break;
            case 4: gbisEquipmentItemsBottom[0].SetValue(null); break;
            case 5: gbisEquipmentItemsLeft[4].SetValue(null); break;
            case 6: gbisEquipmentItemsLeft[0].SetValue(null); break;
            case 7:
                if (gbisEquipmentItemsLeft[2].bagItem != null && gbisEquipmentItemsLeft[2].bagItem.info.id == equip.info.id)
                {
                    gbisEquipmentItemsLeft[2].SetValue(null);
                }
                if (gbisEquipmentItemsLeft[3].bagItem != null && gbisEquipmentItemsLeft[3].bagItem.info.id == equip.info.id)
                {
                    gbisEquipmentItemsLeft[3].SetValue(null);
                }
                break;
            case 8: gbisEquipmentItemsBottom[1].SetValue(null); break;
            case 9:
                if (gbisEquipmentItemsRight[3].bagItem != null && gbisEquipmentItemsRight[3].bagItem.info.id == equip.info.id)
                {
                    gbisEquipmentItemsRight[3].SetValue(null);
                }
                if (gbisEquipmentItemsRight[4].bagItem != null && gbisEquipmentItemsRight[4].bagItem.info.id == equip.info.id)
                {
                    gbisEquipmentItemsRight[4].SetValue(null);
                }
                break;
            case 10: gbisEquipmentItemsBottom[3].SetValue(null); break;
            case 11: break;
            case 12: break;
            case 13: gbisEquipmentItemsBottom[2].SetValue(null); break;
            case 14:
                gbisEquipmentItemsBottom[4].SetValue(null);
                break;
        }
    }

    /// <summary>
    /// Rebuilds the chain tiles in BagLinkTips from the config that matches the character, and does
    /// nothing when that config is missing.
    /// </summary>
    public void SetChainSystem()
    {
        RoleInfo role = PlayerManager.characterInfo;
        List<cfg_client_general_ChainSystem_item> chainItems = UIUtility.GetChainSystemConf(role);
        if (chainItems == null || role == null)
        {
            return;
        }
        this.BagLinkTips.CreateChainTile(chainItems, role, true);
    }
#endregion

#region 解锁按钮

    /// <summary>
    /// Warns about bag space, with cap = open slots minus items. 1 to 6 free slots give a pop tip
    /// with the count; for example, 60 open and 56 used give 4. Zero or less gives the "full" tip,
    /// and if the bag panel object is not active, a dialog offering the sale page (ShowPad type 2)
    /// or the unlock purchase. 7 or more free slots show nothing.
    /// </summary>
    void CheckCapLeft()
    {
        long cap = PlayerManager.bagPacks.bagOpenCount - PlayerManager.bagPacks.BagItemPackIndexs.Count;
        if (cap <= 6 && cap > 0)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(string.Format(SystemManager.database.GetLanguagePark("newpanel", "bagpad35"), cap), PopTipMsgType.SYSMSG_TYPE_CENTER3);
        }
        else if (cap <= 0)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "bagpad36"), PopTipMsgType.SYSMSG_TYPE_CENTER3);

            if (!GUIManager.BagPanel.gameObject.activeSelf)
            {
                UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("ui_text", "mdlg_package_39"),
                    () => ShowPad(true, 2), () => OnClickUnLock(), true,
                    SystemManager.database.GetLanguagePark("ui_text", "market_tile_2"),
                    SystemManager.database.GetLanguagePark("ui_text", "market_tile_3"));
            }
        }
    }
    /// <summary>
    /// Parameterless unlock used by the bag-full dialog; it always asks for "packageSpace".
    /// </summary>
    public void OnClickUnLock()
    {
        uint itemID = 0;
        TempShop tmpShop = new TempShop();
        tmpShop.buyType = "packageSpace";

        itemID = 988;


        tmpShop.tpid = itemID;
        tmpShop.npcid = 0;
        tmpShop.mktp = 1;
        tmpShop.buydata = null;
        tmpShop.gift_cid = -1;
        tmpShop.cnt = 1;
        tmpShop.buyCallback = null;

        UIToolTipManager.Instance.ShowShopSecondPad(true, tmpShop);

    }
    #endregion

#region 出售区域

    /// <summary>
    /// Builds the sale slots once, each cancelling its own entry when clicked.
    /// </summary>
    public void SetSaleItems()
    {
        if (gbisSaleItem == null)
        {
            gbisSaleItem = GuiBagItemTools.instance.CreateGuiBagItems(tfSaleTtems, 5, 75, 6, 75);
            for (int i = 0; i < gbisSaleItem.Length; i++)
            {
                gbisSaleItem[i].ActionOnClick = OnClickCancleSale;
            }
        }
    }

    /// <summary>
    /// Removes an entry from the sale slots and clears the selected mark of the bag slot with the
    /// same id, so the item can be queued again. Clicking an empty sale slot does nothing.
    /// </summary>
    public void OnClickCancleSale(GuiBagItem gbi)
    {
        if (gbi.bagItem != null)
        {
            for (int i = 0; i < gbisBagItem.Length; i++)
            {
                if (gbisBagItem[i].bagItem != null && gbi.bagItem.info.id == gbisBagItem[i].bagItem.info.id)
                {
                    gbisBagItem[i].SetSelected(false);
                    break;
                }
            }
            gbi.SetValue(null);
            gbi.ActionOnClick = OnClickCancleSale;
        }
    }

    /// <summary>
    /// Queues a bag item for sale and returns whether it was queued. It rejects null, items with
    /// pos 8 or 4, items with neither "gold" nor "sellprice", and items whose "sellable" is 0; a
    /// missing "sellable" key counts as sellable. The entry is a new Generic BagItem built from the
    /// same info and placed in the first empty sale slot. The source bag slot is marked selected
    /// afterward.
    /// </summary>
    public bool AddToSaleSpaceByBagItem(BagItem bi)
    {
        if (bi == null) return false;
        if (bi.baseItemTemp.ContainsKey("pos"))
        {
            if (bi.baseItemTemp.GetInt("pos") == 8 || bi.baseItemTemp.GetInt("pos") == 4)
            {
                return false;
            }
        }

        if (!bi.baseItemTemp.ContainsKey("gold") && !bi.baseItemTemp.ContainsKey("sellprice"))
        {
            return false;
        }
        if (bi.baseItemTemp.ContainsKey("sellable") && bi.baseItemTemp.GetInt("sellable") == 0)
        {
            return false;
        }

        // If every sale slot is full the item is not added and false is returned.
        bool placed = false;
        for (int i = 0; i < gbisSaleItem.Length; i++)
        {
            if (gbisSaleItem[i].bagItem == null)
            {
                BagItem biNew = BagItem.Create(BagItemType.Generic);
                biNew.Init(bi.info);
                biNew.posType = PositionType.Sale;
                gbisSaleItem[i].SetValue(biNew);
                gbisSaleItem[i].ActionOnClick = OnClickCancleSale;
                placed = true;
                break;
            }
        }
        if (!placed)
        {
            return false;
        }
        if (gbisBagItem != null)
        {
            for (int i = 0; i < gbisBagItem.Length; i++)
            {
                if (gbisBagItem[i].bagItem != null && gbisBagItem[i].bagItem.info.id == bi.info.id)
                {
                    gbisBagItem[i].SetSelected(true);
                    break;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Asks for confirmation; saleItem runs only when the player confirms.
    /// </summary>
    public void OnClickBtnSale()
    {
        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "bagpad37"), saleItem, null, true, string.Empty, string.Empty);
    }


    /// <summary>
    /// Sells the queued items in slot order, each as a separate request. The first item found with
    /// a stone stops the pass and raises a choice between the forge panel and selling that item
    /// alone; the slots after it stay queued. The package sort request is sent as soon as the pass
    /// ends.
    /// </summary>
    void saleItem()
    {
        for (int i = 0; i < gbisSaleItem.Length; i++)
        {
            if (gbisSaleItem[i].bagItem != null)
            {
                if (PlayerManager.bagPacks.EqpHasStone(gbisSaleItem[i].bagItem))
                {
                    UIToolTipManager.Instance.SetToolTipsHide();
                    // The break below exits without advancing i, so the deferred lambda still
                    // reads the slot that triggered the prompt.
                    UIToolTipManager.Instance.ShowSystemTip(SystemManager.database.GetLanguagePark("sellpoints", "HasStone"), () => { GUIManager.ForgePanel.ShowPad(true, 1); },
                        () => { SaleItemById(gbisSaleItem[i]); }, SystemManager.database.GetLanguagePark("ui_text", "mdlg_personaltile_2"),
                    SystemManager.database.GetLanguagePark("ui_text", "market_tile_2"));
                    break;

                }
                else
                {
                    SaleItemById(gbisSaleItem[i]);
                }
            }
        }
        GameDataManager.itemData.sort_pkg(0);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }



    /// <summary>
    /// Ids queued by OnClickBtnPut. SelectedItem restores their marks after a refill; the list is
    /// cleared by SwitchToggle and at the start of each bulk put.
    /// </summary>
    List<uint> selectedId = new List<uint>();
    /// <summary>
    /// Name of the group 203 toggle: "PutEquipW" queues equipment with qual below 4, and
    /// "PutEquipR" with qual below 5. Any other name queues nothing.
    /// </summary>
    string strEquipSelect = "PutEquipW";

    /// <summary>
    /// Queues, in slot order, every unselected equipment item below the chosen quality. It stops
    /// once selectedId holds as many ids as there are sale slots; for example, 30 sale slots allow
    /// 30 ids.
    /// </summary>
    public void OnClickBtnPut()
    {
        selectedId.Clear();
        for (int i = 0; i < gbisBagItem.Length; i++)
        {
            if (selectedId.Count >= gbisSaleItem.Length) return;
            BagItem bi = gbisBagItem[i].bagItem;
            if (bi != null && gbisBagItem[i].isSelected == false)
            {
                if (strEquipSelect == "PutEquipW")
                {
                    if (bi is EquipmentItem && bi.GetBaseItemTempValueInt("qual") < 4)
                    {
                        AddToSaleSpaceByBagItem(bi);
                        selectedId.Add(bi.info.id);
                    }
                }
                else if (strEquipSelect == "PutEquipR")
                {
                    if (bi is EquipmentItem && bi.GetBaseItemTempValueInt("qual") < 5)
                    {
                        AddToSaleSpaceByBagItem(bi);
                        selectedId.Add(bi.info.id);
                    }
                }
            }
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// Records the bulk-put quality choice from the group 203 toggle that was switched on.
    /// </summary>
    public void SwitchTogglePutEquip()
    {
        if (UIToggle.current.value && UIToggle.current.group == 203)
        {
            strEquipSelect = UIToggle.current.name;
        }
    }

    /// <summary>
    /// Sends one sell request by item id and empties the sale slot at once, without waiting for a
    /// reply.
    /// </summary>
    public void SaleItemById(GuiBagItem bi)
    {
        NetSocket.Request.c2s_sell_item msg = new NetSocket.Request.c2s_sell_item();
        msg.id = bi.bagItem.info.id;
        NetworkManager.ClientHandle.Send(msg);
        OnClickCancleSale(bi);
    }
    /// <summary>
    /// Clears every sale slot back to cancel handlers and every bag selection. It only acts while
    /// goSalePanel is active, so callers activate the panel first.
    /// </summary>
    public void InitSalePanel()
    {
        if (goSalePanel.activeSelf)
        {
            for (int i = 0; i < gbisSaleItem.Length; i++)
            {
                gbisSaleItem[i].SetValue(null);
                gbisSaleItem[i].ActionOnClick = OnClickCancleSale;
            }
            for (int i = 0; i < gbisBagItem.Length; i++)
            {
                gbisBagItem[i].SetSelected(false);
            }
        }
    }
#endregion

#region 仓库区域
    /// <summary>
    /// Passed with every warehouse transfer. A nonzero value also lets OnClickStore and
    /// showBtnStoreState open the warehouse without the prepo flag. It is reset to 0 when the pad
    /// hides or closes.
    /// </summary>
    public uint _wareHouseNpcId = 0;

    /// <summary>
    /// 从仓库中移除物品
    /// </summary>
    /// <param name="ids"></param>
    public List<BagItem> repo_rmv_items(List<uint> ids)
    {
        // Takes the listed ids out of the cached warehouse contents. It returns a new
        // Equement-type BagItem marked Bag for each removed entry, empties the slots that showed
        // them, and deletes the entries from the cache.
        List<BagItem> bisList = new List<BagItem>(); ;
        int cap = GameDataManager.itemData._repo_items.itm.Count;
        for (int i = 0; i < cap; i++)
        {
            if (ids.Contains(GameDataManager.itemData._repo_items.itm[i].id))
            {
                BagItem bi = BagItem.Create(BagItemType.Equement);
                BaseItemInfo bii = GameDataManager.itemData._repo_items.itm[i];
                bi.Init(bii);
                bi.posType = PositionType.Bag;
                gbisWareItem[i].SetValue(null);

                bisList.Add(bi);
            }
        }
        // Second pass that also empties any slot showing one of the ids, wherever the item sits in
        // the grid.
        for (int i = 0; i < gbisWareItem.Length; i++)
        {
            if (gbisWareItem[i].bagItem != null && ids.Contains(gbisWareItem[i].bagItem.info.id))
            {
                gbisWareItem[i].SetValue(null);
            }
        }

        GameDataManager.itemData._repo_items.itm.RemoveAll(r => ids.Contains(r.id) == true);

        return bisList;
    }



    /// <summary>
    /// Requests a move from the bag to the warehouse; an empty slot sends nothing.
    /// </summary>
    public void AddToWareHouse(GuiBagItem gbi)
    {
        if (gbi.bagItem == null)
            return;
        GameDataManager.itemData.trans_repo_itm(gbi.bagItem.info.id, _wareHouseNpcId, 1, -9999999);
    }

    /// <summary>
    /// Requests a move from the warehouse to the bag, using direction 0 where AddToWareHouse uses
    /// 1.
    /// </summary>
    public void AddToBagPad(GuiBagItem gbi)
    {
        if (gbi.bagItem == null) return;
        GameDataManager.itemData.trans_repo_itm(gbi.bagItem.info.id, _wareHouseNpcId, 0, -9999999);
    }

    /// <summary>
    /// Unlocks the first _repo_maxi warehouse slots only when prepo is set; every other slot is
    /// locked and offers the unlock purchase.
    /// </summary>
    public void InitWareHouse()
    {
        for (int i = 0; i < gbisWareItem.Length; i++)
        {
            if (PlayerManager.characterInfo.prepo && i < GameDataManager.itemData._repo_maxi)
            {
                gbisWareItem[i].SetLock(false);
                gbisWareItem[i].ActionOnClick = OnClickWareItem;
                gbisWareItem[i].posType = PositionType.WareHouse;
            }
            else//反之，则锁定
            {
                gbisWareItem[i].SetLock(true);
                gbisWareItem[i].ActionOnClick = OnClickUnLock;
                gbisWareItem[i].posType = PositionType.WareHouse;
            }
        }
    }

    /// <summary>
    /// Redraws the warehouse only while it is shown; the items argument is not read, because the
    /// redraw uses the cached repo list.
    /// </summary>
    public void repo_set_items(itemInfo items)
    {
        if (shouldSetWarehouseInfo())
        {
            setWarehouseTileList();
        }
    }

    protected bool shouldSetWarehouseInfo(Cross.Variant data = null)
    {
        if (!Warehouse.gameObject.activeSelf)
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// Redraws the warehouse in three bands. Slots below the item count show items, slots from
    /// there up to _repo_maxi are empty and open, and the rest are locked. For example, with 108
    /// slots, a max of 40 and 25 items, slots 0-24 are filled, 25-39 are empty and 40-107 are
    /// locked.
    /// </summary>
    public void setWarehouseTileList()
    {
        this.labWareCount.text = GameDataManager.itemData._repo_items.itm.Count + " / " + GameDataManager.itemData._repo_maxi;
        for (int k = 0; k < gbisWareItem.Length; k++)
        {
            if (k < GameDataManager.itemData._repo_maxi)
            {
                if (k < GameDataManager.itemData._repo_items.itm.Count)
                {
                    BagItem bi = BagItem.Create(BagItemType.Generic);
                    bi.Init(GameDataManager.itemData._repo_items.itm[k]);
                    gbisWareItem[k].SetValue(bi);
                    gbisWareItem[k].SetLock(false);
                    gbisWareItem[k].ActionOnClick = OnClickWareItem;
                    gbisWareItem[k].posType = PositionType.WareHouse;
                }
                else
                {
                    gbisWareItem[k].SetValue(null);
                    gbisWareItem[k].SetLock(false);
                    gbisWareItem[k].ActionOnClick = OnClickWareItem;
                    gbisWareItem[k].posType = PositionType.WareHouse;
                }
            }
            else
            {
                gbisWareItem[k].SetValue(null);
                gbisWareItem[k].SetLock(true);
                gbisWareItem[k].ActionOnClick = OnClickUnLock;
                gbisWareItem[k].posType = PositionType.WareHouse;
            }
        }
    }

    /// <summary>
    /// 一键放入背包
    /// </summary>
    public void OnClickOneKeyGet()
    {
        // Sends one transfer request per warehouse slot; empty slots are skipped inside
        // AddToBagPad.
        for (int i = 0; i < gbisWareItem.Length; i++)
        {
            AddToBagPad(gbisWareItem[i]);
        }
    }

    /// <summary>
    /// 整理仓库
    /// </summary>
    public void WareSort()
    {
        // Requests a package sort with argument 2, where the bag sort uses 0.
        GameDataManager.itemData.sort_pkg(2);
    }


    /// <summary>
    /// Warehouse slot click: moves the item back to the bag, and ignores empty slots.
    /// </summary>
    void OnClickWareItem(GuiBagItem item)
    {
        if (item == null || item.bagItem == null)
        {
            return;
        }
        AddToBagPad(item);
    }
#endregion

#region 集市区域
    /// <summary>
    /// Market goods, read lazily from group 0 of the level 1 vip item groups and then kept for the
    /// pad's lifetime.
    /// </summary>
    private List<int> _selfBusinessItems;
    /// <summary>
    /// Fills the first sale slots with the market goods by item id and makes them buy on click.
    /// There must not be more goods than sale slots. InitSalePanel later returns the slots to
    /// cancel handlers.
    /// </summary>
    public void setBusinessItem()
    {
        if (_selfBusinessItems == null)
        {
            _selfBusinessItems = new List<int>();
            cfg_general_vip oneVip = CfgDatabase.svrGeneralConfig.get_vip_info(1);  //1级vip的礼包
            List<int> items = oneVip.item_grp[0].ids;    //只取出0组 
            for (int z = 0; z < items.Count; z++)
            {
                _selfBusinessItems.Add(items[z]);
            }
        }
        for (int i = 0; i < _selfBusinessItems.Count; i++)
        {
            gbisSaleItem[i].SetValue(_selfBusinessItems[i]);
            gbisSaleItem[i].ActionOnClick = OnClickBuyItem;
        }
    }

    /// <summary>
    /// Opens the secondary shop pad for one unit of the clicked item, as an "items" purchase with
    /// market type 0 and usegold set.
    /// </summary>
    void OnClickBuyItem(GuiBagItem bagitem)
    {
        TempShop tmpShop = new TempShop();
        tmpShop.buyType = "items";
        tmpShop.tpid = bagitem.bagItem.info.tpid;
        tmpShop.npcid = 0;
        tmpShop.mktp = 0;
        tmpShop.buydata = null;
        tmpShop.gift_cid = -1;
        tmpShop.cnt = 1;
        tmpShop.usegold = true;

        UIToolTipManager.Instance.ShowShopSecondPad(true, tmpShop);

    }
    /// <summary>
    /// 仓库 存放物品
    /// </summary>
    public void OnClickStore()
    {
        // Without warehouse access (neither prepo nor an NPC id), it looks up the warehouse entry
        // item and, when the player has none, opens a shop tip to buy one. With access, it toggles
        // the warehouse. Opening hides the other pages and requests the warehouse contents.
        // Closing returns to the bag layout when currToggle is "BtnBag", and to the sale layout
        // otherwise.
        if (PlayerManager.characterInfo.prepo || _wareHouseNpcId != 0)
        {
            if (!Warehouse.activeSelf)
            {
                Warehouse.SetActive(true);
                goAttributePanel.SetActive(false);
                goPlayEquipmentPanel.SetActive(false);
                goSalePanel.SetActive(false);
                BtnMarket.SetActive(true);
                BtnMarketYl.SetActive(false);
                goSaleItem.SetActive(false);
                goBagPanel.SetActive(true);
                GameDataManager.itemData.repo_get_items();
                modelParent.gameObject.SetActive(false);
                BaobaoParent.gameObject.SetActive(false);
                EffectParent.gameObject.SetActive(false);
            }
            else
            {
                Warehouse.SetActive(false);
                if (currToggle == "BtnBag")
                {
                    goPlayEquipmentPanel.SetActive(true);
                    goSalePanel.SetActive(false);
                    BtnMarket.SetActive(true);
                    BtnMarketYl.SetActive(false);

                    modelParent.gameObject.SetActive(true);
                    BaobaoParent.gameObject.SetActive(true);
                    EffectParent.gameObject.SetActive(true);
                }
                else
                {
                    CleanSelect();
                    BG.SetActive(true);
                    Appellation.SetActive(false);
                    Warehouse.SetActive(false);
                    goAttributePanel.SetActive(false);
                    goPlayEquipmentPanel.SetActive(false);
                    goBagPanel.SetActive(true);
                    goSalePanel.SetActive(true);
                    BtnMarket.SetActive(false);
                    BtnMarketYl.SetActive(true);
                    goSaleItem.SetActive(true);

                    InitSalePanel();
                    modelParent.gameObject.SetActive(false);
                    BaobaoParent.gameObject.SetActive(false);
                    EffectParent.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (_prepo_item_id == 0)
            {
                _prepo_item_id = _get_prepo_item_tpid();
            }
            // When no market item qualifies, it returns before any sound plays.
            if (_prepo_item_id == 0)
            {
                return;
            }
            BagItem prepoItem = PlayerManager.bagPacks.GetItemDataBytpid(_prepo_item_id);
            if (prepoItem == null)
            {
                TempShop tmpShop = new TempShop();
                tmpShop.buyType = "shop";
                tmpShop.tpid = _prepo_item_id;
                tmpShop.npcid = 0;
                tmpShop.mktp = 1;
                tmpShop.buydata = null;
                tmpShop.gift_cid = -1;
                tmpShop.max = 1;
                tmpShop.cnt = 1;
                tmpShop.btnDesc = SystemManager.database.GetLanguagePark("newpanel", "bagpad38");
                tmpShop.usegold = true;

                UIToolTipManager.Instance.ToolTipShop.Show(tmpShop, true);
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
            }
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// Shows the store button when the warehouse is reachable (prepo or an NPC id) and the locked
    /// variant otherwise.
    /// </summary>
    public void showBtnStoreState()
    {
        if (PlayerManager.characterInfo.prepo || _wareHouseNpcId != 0)
        {
            btnStore.SetActive(true);
            btnNoStore.SetActive(false);
        }
        else
        {
            btnStore.SetActive(false);
            btnNoStore.SetActive(true);
        }
    }

    /// <summary>
    /// Cached tpid of the warehouse entry item. 0 means not yet found, so the market search repeats
    /// on each click until one is found.
    /// </summary>
    protected uint _prepo_item_id = 0;  //仓库入口物品
    /// <summary>
    /// 得到仓库物品 tpid
    /// </summary>
    /// <returns></returns>
    protected uint _get_prepo_item_tpid()
    {
        // Returns the first market sell item whose config has a "modatt" list with a non-empty
        // prepo in its first entry, or 0 when none qualifies or the market data is missing.
        List<cfg_market_sell> listSell = UIUtility.get_market_data_sell();

        if (listSell == null)
        {
            return 0;
        }

        foreach (var item in listSell)
        {
            cfg_var_base itemConf = CfgDatabase.svrItemConfig.get_item_conf((uint)item.item_id);
            if (itemConf == null)
            {
                continue;
            }

            cfg_var_base itemData = itemConf;
            if (!itemData.ContainsKey("modatt"))
            {
                continue;
            }

            List<cfg_item_modatt> modeAttList = itemData.GetObj("modatt") as System.Collections.Generic.List<cfg_item_modatt>;
            if (modeAttList == null || modeAttList.Count <= 0 || modeAttList[0].prepo.Count <= 0)
            {
                continue;
            }

            return (uint)item.item_id;
        }

        return 0;
    }


    /// <summary>
    /// 点击集市按钮
    /// </summary>
    public void OnClickMarket()
    {
        // Toggles the market view. From the sale view (panel and sale slots both on), or with both
        // off, it opens the market: sale panel on, sale slots off, goods filled in. Otherwise the
        // market is already up. It then goes back to the bag layout when currToggle is "BtnBag",
        // or to the sale view for any other page, unless the panel was off, in which case the
        // market opens.
        if ((goSalePanel.activeSelf == true && goSaleItem.activeSelf == true) || (goSalePanel.activeSelf == false && goSaleItem.activeSelf == false))
        {
            Warehouse.SetActive(false);
            goAttributePanel.SetActive(false);
            goPlayEquipmentPanel.SetActive(false);
            goBagPanel.SetActive(true);
            goSalePanel.SetActive(true);
            BtnMarket.SetActive(false);
            BtnMarketYl.SetActive(true);

            goSaleItem.SetActive(false);
            modelParent.gameObject.SetActive(false);
            BaobaoParent.gameObject.SetActive(false);
            EffectParent.gameObject.SetActive(false);
            setBusinessItem();
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
        else
        {
            if (currToggle == "BtnBag")
            {
                if (goSalePanel.activeSelf == false)
                {
                    Warehouse.SetActive(false);
                    goAttributePanel.SetActive(false);
                    goPlayEquipmentPanel.SetActive(false);
                    goBagPanel.SetActive(true);
                    goSalePanel.SetActive(true);
                    BtnMarket.SetActive(false);
                    BtnMarketYl.SetActive(true);

                    goSaleItem.SetActive(false);
                    modelParent.gameObject.SetActive(false);
                    BaobaoParent.gameObject.SetActive(false);
                    EffectParent.gameObject.SetActive(false);
                    setBusinessItem();
                    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
                }
                else
                {
                    goPlayEquipmentPanel.SetActive(true);
                    goSalePanel.SetActive(false);
                    BtnMarket.SetActive(true);
                    BtnMarketYl.SetActive(false);

                    modelParent.gameObject.SetActive(true);
                    BaobaoParent.gameObject.SetActive(true);
                    EffectParent.gameObject.SetActive(true);
                }
            }
            else
            {
                if (goSalePanel.activeSelf == false)
                {
                    Warehouse.SetActive(false);
                    goAttributePanel.SetActive(false);
                    goPlayEquipmentPanel.SetActive(false);
                    goBagPanel.SetActive(true);
                    goSalePanel.SetActive(true);
                    BtnMarket.SetActive(false);
                    BtnMarketYl.SetActive(true);

                    goSaleItem.SetActive(false);
                    modelParent.gameObject.SetActive(false);
                    BaobaoParent.gameObject.SetActive(false);
                    EffectParent.gameObject.SetActive(false);
                    setBusinessItem();
                    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
                }
                else
                {
                    CleanSelect();
                    BG.SetActive(true);
                    Appellation.SetActive(false);
                    Warehouse.SetActive(false);
                    goAttributePanel.SetActive(false);
                    goPlayEquipmentPanel.SetActive(false);
                    goBagPanel.SetActive(true);
                    goSalePanel.SetActive(true);
                    BtnMarket.SetActive(true);
                    BtnMarketYl.SetActive(false);
                    goSaleItem.SetActive(true);

                    InitSalePanel();
                    modelParent.gameObject.SetActive(false);
                    BaobaoParent.gameObject.SetActive(false);
                    EffectParent.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 点击商城
    /// </summary>
    public void OnClickShop()
    {
        // Below level 51 it only shows a tip. Otherwise it sets a static callback that reopens
        // this pad on the same typeIndex, closes the pad, and opens the player shop window.
        if (PlayerManager.characterInfo.level < 51)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "bagpad40"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        PadBase.needCallBack = true;
        PadBase.cachePb = null;
        PadBase.callback = delegate
        {
            ShowPad(true, typeIndex);
        };
        OnClickClose();
        GUIManager.OpenWindow(open_window_type.PlayerShopPanel, true);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// 点击整理按钮
    /// </summary>
    public void OnClickBtnArrange()
    {
        // Requests a package sort with argument 0; the resulting order is applied through
        // ArrangeBagItems.
        GameDataManager.itemData.sort_pkg(0);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");


    }
    /// <summary>
    /// Applies a server item order to the bag view. The ids still in sale slots are remembered
    /// first, the bag slots are emptied, and items are re-placed in the given order through the
    /// current filter. Items still queued for sale get their selected mark back. Every itemid
    /// listed must be present in BagItemPackIndexs.
    /// </summary>
    public void ArrangeBagItems(List<itmidx> pkgitmidx)
    {
        List<uint> listTmp = new List<uint>();
        for (int i = 0; i < gbisSaleItem.Length; i++)
        {
            if (gbisSaleItem[i].bagItem != null)
            {
                listTmp.Add(gbisSaleItem[i].bagItem.info.id);
            }
        }

        for (int i = 0; i < gbisBagItem.Length; i++)
        {
            gbisBagItem[i].SetValue(null);
        }
        for (int i = 0; i < pkgitmidx.Count; i++)
        {
            GuiBagItem gb = PutItemInCurrentPackage(PlayerManager.bagPacks.BagItemPackIndexs[(uint)pkgitmidx[i].itemid]);
            if (listTmp.Contains((uint)pkgitmidx[i].itemid) && gb != null)
            {
                gb.SetSelected(true);
            }
        }
    }
#endregion

#region 称号区域

    /// <summary>
    /// Header click for title table 0. Both scroll views are reset and both tables are told to
    /// update. The arrow and tab sprites flip according to whether table 0 is expanded (positive Y
    /// scale), and table 1 is collapsed if open. The list is rebuilt only when the radio index
    /// actually changes to 0; otherwise it returns before the sound.
    /// </summary>
    public void OnClickTable()
    {
        _uitable.gameObject.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
        _uitable2.gameObject.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);

        _uitable.updateTable = true;
        _uitable2.updateTable = true;
        Vector3 localScale = _uitable.transform.localScale;
        if (localScale.y > 0)
        {
            ComMark.spriteName = "向下箭头";

            Com.gameObject.GetComponent<UISprite>().spriteName = "侧标一级非选中";
        }
        else
        {
            ComMark.spriteName = "向上箭头";

            Com.gameObject.GetComponent<UISprite>().spriteName = "侧标一级选中";
        }
        if (_uitable2.transform.localScale.y > 0)
        {
            Special.Play(false);
            SpecialMark.spriteName = "向下箭头";

            Special.gameObject.GetComponent<UISprite>().spriteName = "侧标一级非选中";
        }

        if (_curTitleRadioIndex != 0)
        {
            _curTitleRadioIndex = 0;
        }
        else
        {
            return;
        }
        achiveShow();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// Mirror of OnClickTable for table 1: it flips table 1's sprites, collapses table 0 if open,
    /// and rebuilds only when the radio index changes to 1.
    /// </summary>
    public void OnClickTable2()
    {
        _uitable.gameObject.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
        _uitable2.gameObject.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);

        _uitable.updateTable = true;
        _uitable2.updateTable = true;
        Vector3 localScale = _uitable2.transform.localScale;
        if (localScale.y > 0)
        {
            SpecialMark.spriteName = "向下箭头";

            Special.gameObject.GetComponent<UISprite>().spriteName = "侧标一级非选中";
        }
        else
        {
            SpecialMark.spriteName = "向上箭头";

            Special.gameObject.GetComponent<UISprite>().spriteName = "侧标一级选中";
        }
        if (_uitable.transform.localScale.y > 0)
        {

            Com.Play(false);
            ComMark.spriteName = "向下箭头";

            Com.gameObject.GetComponent<UISprite>().spriteName = "侧标一级非选中";
        }

        if (_curTitleRadioIndex != 1)
        {
            _curTitleRadioIndex = 1;
        }
        else
        {
            return;
        }
        achiveShow();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OnClickCloseTable()
    {
        _uitable.updateTable = false;
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OnClickCloseTable2()
    {
        _uitable2.updateTable = false;
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    /// <summary>
    /// Loads the "unactive" and "actived" texts once; _initStr stops later calls from loading them
    /// again.
    /// </summary>
    protected void initString()
    {
        if (_initStr == false)
        {
            _initStr = true;
            _unactive = SystemManager.database.GetLanguagePark("nobility", "unactive");
            _actived = SystemManager.database.GetLanguagePark("nobility", "actived");
        }
    }
    #region BagPad 成就界面代码
    protected bool _initStr = false;
    protected int _complete;
    protected bool _flag;
    private Achivedata _curAchivedata;
    protected Dictionary<int, List<Achivedata>> _achiveData;
    /// <summary>
    /// Selects which title list and table are shown: 0 uses _uitable and 1 uses _uitable2.
    /// </summary>
    private int _curTitleRadioIndex;
    protected bool _change;
    /// <summary>
    /// Index of the selected tile within the current list. ActiveAchive, DeactiveAchive,
    /// RemoveAchives and refreshTitleTile read the list at this index.
    /// </summary>
    public int _curTileIndex;
    protected bool _canActive;
    protected bool _lastTime;
    protected long _endTm;
    private bool _firstOpen = true;
    private Achivedata _titleData;
    private bool _isClose;
    /// <summary>
    /// Name of the title atlas last loaded by GetTitleAtlas; OnDisable unloads it and resets it to
    /// empty.
    /// </summary>
    private string CurrentLoadTitleName = string.Empty;

    /// <summary>
    /// Returns the id of the current title, or 0 when none has been chosen.
    /// </summary>
    public uint GetCurrentAchiveId()
    {
        if (this._curAchivedata != null)
        {
            return (uint)this._curAchivedata.id;
        }
        return 0;
    }

    /// <summary>
    /// A null argument is ignored, so the previous title stays current.
    /// </summary>
    public void SetcurAchivedata(Achivedata DATA)
    {
        if (DATA != null)
        {
            this._curAchivedata = DATA;
        }
    }

    protected string _unactive = string.Empty;
    protected string _actived = string.Empty;

    /// <summary>
    /// 获取称号数据
    /// </summary>
    protected System.Collections.Generic.List<object> _curShowData = null;

    public void refreshAchiveData()
    {
        // Rebuilds the title list for the current radio index and camp, replacing any earlier list
        // at that key. Each title id gets an Achivedata with its localised name, picture, position
        // in the id list, and owned and worn flags. A title counts as owned when an achives entry
        // has its id, and as worn when its id is in the active list. Its attribute strings come
        // from the first att block.
        int i = 0;
        if (this._achiveData == null)
            this._achiveData = new System.Collections.Generic.Dictionary<int, List<Achivedata>>();

        cfg_general_achive_dict title_st = CfgDatabase.svrGeneralConfig.GetAchiveData();
        RoleInfo role_info = PlayerManager.characterInfo;
        uint ccamp = role_info.camp;
        List<int> title_ids = CfgDatabase.clientGeneralConfig.GetAchiveForType(this._curTitleRadioIndex, (int)ccamp);
        // The list is replaced before the null check, so when no ids are configured the radio
        // index maps to an empty list.
        this._achiveData[this._curTitleRadioIndex] = new List<Achivedata>();
        if (title_ids == null)
        {
            return;
        }

        for (i = 0; i < title_ids.Count; i++)
        {
            foreach (var item in title_st.ValueList)
            {
                if (item.id != title_ids[i])
                {
                    continue;
                }
                List<cfg_attchk_base> attchk = null;
                if (item.attchk.Count > 0)
                {
                    attchk = item.attchk;
                }
                if (attchk != null)
                {
                    bool owned = false;
                    foreach (var item1 in title_st.ValueList)
                    {
                        if (item1.id != item.id)
                        {
                            continue;
                        }

                        owned = true;
                        break;
                    }

                    if (!owned)
                    {
                        continue;
                    }
                }

                cfg_client_general_achiveInfo title_info = CfgDatabase.clientGeneralConfig.getAchiveData(item.id);
                Achivedata data = new Achivedata();
                data.name = SystemManager.database.GetLanguagePark("nobility", title_info.name);//称号名称
                data.picname = title_info.picname;
                data.index = i;
                data.desc = this.getAchiveDesc(title_info);
                data.desc_color = "[00ff00]";
                data.id = item.id;
                data.isJiHuo = false;
                data.isAdorn = false;
                System.Collections.Generic.List<msg_achives> all_achives = GameDataManager.achivesData.GetAchives();
                if (all_achives.Count > 0)//根据背包中称号type存储在当前data中
                {
                    for (int z = 0; z < all_achives.Count; z++)
                    {
                        int titleid = data.id;
                        if (all_achives[z].id == titleid)
                        {
                            data.isJiHuo = true;

                            cfg_general_att attData = item.att[0];

                            // A tm of 0 leaves expireTime at its default. SetTitleTips treats a
                            // value that is not positive as a permanent title.
                            if (all_achives[z].tm != 0)
                            {
                                data.expireTime = all_achives[z].tm;
                            }

                            List<uint> acts = PlayerManager.Instance.GetActAchives();
                            if (acts != null && acts.Count > 0)
                            {
                                for (int x = 0; x < acts.Count; x++)
                                {
                                    uint actId = acts[x];
                                    if (actId == data.id)
                                    {
                                        data.isAdorn = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                if (item.att.Count > 0)
                {
                    data.atts = this.getAchiveAtt(item.att[0]);
                } 
                this._achiveData[this._curTitleRadioIndex].Add(data);
            }
        }
    }

    /// <summary>
    /// Refreshes the owned and worn flags of the selected tile, but only when the pad is shown and
    /// that tile's id matches. Owned entries are compared with the tile id, except that tile id 103
    /// is compared as 105. Here expireTime is copied even when tm is 0.
    /// </summary>
    protected void refreshTitleTile(int id)
    {
        if (IsShow())
        {
            Achivedata data = this._achiveData[this._curTitleRadioIndex][this._curTileIndex];
            if (data == null || data.id != id) return;
            data.isJiHuo = false;

            data.isAdorn = false;
            System.Collections.Generic.List<msg_achives> all_achives = GameDataManager.achivesData.GetAchives();

            if (all_achives.Count > 0)  //根据背包中称号type存储在当前data中
            {
                for (int z = 0; z < all_achives.Count; z++)
                {
                    uint TitleId = (uint)data.id;
                    if (TitleId == 103)
                    {
                        TitleId = 105;
                    }
                    if (all_achives[z].id == TitleId)
                    {
                        data.isJiHuo = true;
                        data.expireTime = all_achives[z].tm;

                        List<uint> acts = PlayerManager.Instance.GetActAchives();
                        if (acts != null && acts.Count > 0)
                        {
                            for (int x = 0; x < acts.Count; x++)
                            {
                                uint actId = acts[x];
                                if (actId == data.id)
                                {
                                    data.isAdorn = true;
                                    break;
                                }
                            }
                        }

                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns one attribute block into display strings sorted by the "att_sort" order. Attributes
    /// whose localised name equals their key are skipped. Unknown attributes get indexes past the
    /// end in the order met: with 10 sorted names, two unknown attributes get 11 and 12, so they
    /// stay last.
    /// </summary>
    protected List<ArrDescr> getAchiveAtt(cfg_att_base atts)
    {
        List<ArrDescr> arr_str = new List<ArrDescr>();
   
        List<string> att_sorts = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("att_sort");
        ArrDescr item;

        int att_sorts_max_index = att_sorts.Count;//记录当前排序数组里的最大索引，如果有不存在的属性直接放在最末尾

        int index = 0;
        for (int i = 0; i < atts.datas.Count; i++)
        {
            
            string name_pinyin = atts.datas[i].tpStr;
            //排序
            index = att_sorts.IndexOf(name_pinyin);
            if (index == -1)
            {
                index = att_sorts_max_index = att_sorts_max_index + 1;
            }
            string att_num = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(name_pinyin, atts[name_pinyin]).ToString();
            string name_chinese = SystemManager.database.GetLanguagePark("title_att_name", name_pinyin);
            //后台增加属性，如果客户端未加，则直接略过，不显示此属性相关信息
            if (name_chinese == name_pinyin)
            {
                continue;
            }
            name_chinese = DebugTrace.Printf(name_chinese, att_num);

            item = new ArrDescr();
            item.index = index;
            item.str = name_chinese;
            arr_str.Add(item);
        }

        arr_str.Sort((a, b) => a.index.CompareTo(b.index));

        return arr_str;
    }

    /// <summary>
    /// Returns an empty string whatever the input.
    /// </summary>
    protected string getAchiveDesc(cfg_client_general_achiveInfo data)
    {
        string tips = string.Empty;

        return tips;
    }
    //添加全部称号属性
    protected void refreshAchiveAllAtt()
    {
        // Sums every owned title's attributes by key into attKey and adds up a combat value. For
        // each matched title, the value is what GetAttToCombpt gives for that title's first
        // attribute alone. The sums are then formatted, skipping keys with no translation, into
        // the total-attribute labels; extra labels are hidden, and a placeholder is shown when
        // there is nothing to list.
        List<msg_achives> maachives = GameDataManager.achivesData.GetAchives();
        List<uint> acts = PlayerManager.Instance.GetActAchives();
        cfg_general_achive_dict title_st = CfgDatabase.svrGeneralConfig.GetAchiveData();
        List<string> att_sorts = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("att_sort");
        Dictionary<string, int> attKey = new Dictionary<string, int>();

        int att_sorts_max_index = att_sorts.Count;//记录当前排序数组里的最大索引，如果有不存在的属性直接放在最末尾
        int index = 0;

        string name_pinyin, attValue;
        int power_value = 0;

        foreach (cfg_general_achive item in title_st.ValueList)
        {

            for (int i = 0; i < maachives.Count; i++)
            {
                //需要判断是否已经激活
                msg_achives item_msg = maachives[i];
                if (item.id == item_msg.id)//如果匹配上
                {
                    cfg_general_att general_att = item.att[0];

                    if (maachives[index].tm > 0)
                    {
                        //计算战斗力
                        if (general_att != null && general_att.datas.Count > 0)
                        {
                            Dictionary<string, int> power_æ = new Dictionary<string, int>();
                            power_æ.Add(general_att.datas[0].tpStr, general_att.datas[0].val);
                            power_value += UIUtility.GetAttToCombpt(power_æ, PlayerManager.characterInfo);
                        }
                    }

                    if (maachives[index].tm == 0)//没有设置时间，表示永久更新
                    {
                        if (general_att != null && general_att.datas.Count > 0)
                        {
                            Dictionary<string, int> power_æ = new Dictionary<string, int>();
                            power_æ.Add(general_att.datas[0].tpStr, general_att.datas[0].val);
                            power_value += UIUtility.GetAttToCombpt(power_æ, PlayerManager.characterInfo);
                        }
                    }

                    for (int j = 0; j < general_att.datas.Count; j++)
                    {
                        name_pinyin = general_att.datas[j].tpStr;
                        if (attKey.ContainsKey(name_pinyin))
                        {
                            // The same attribute from several titles adds up; for example, two
                            // titles with 50 each give 100 before the display conversion.
                            attKey[name_pinyin] += general_att[name_pinyin];
                        }
                        else
                        {
                            attKey[name_pinyin] = general_att[name_pinyin];
                        }
                    }
                }
            }
        }

        List<string> listStr = new List<string>();
        foreach (string key in attKey.Keys)
        {
            name_pinyin = key;
            index = att_sorts.IndexOf(name_pinyin);
            if (index == -1)
            {
                index = att_sorts_max_index = att_sorts_max_index + 1;
            }

            attValue = "[5bff2f]" + CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(name_pinyin, attKey[name_pinyin]).ToString();

            //后台增加属性，如果客户端未加，则直接略过，不显示此属性相关信息
            string name_chinese = SystemManager.database.GetLanguagePark("wuxun_att_name", name_pinyin);
            if (name_chinese == name_pinyin)
            {
                continue;
            }

            // A localised name ending in '%' has the value put before the '%', so "Name%" with
            // value 5 becomes "Name" + the green value 5 + "%".
            if (name_chinese.Substring(name_chinese.Length - 1, 1) == "%")
            {
                name_chinese = name_chinese.Substring(0, name_chinese.Length - 1) + attValue + "%";
            }
            else
            {
                name_chinese = name_chinese + attValue;
            }

            listStr.Add(name_chinese);
        }

        if (this.AchiveAllAttList != null)
        {
            if (listStr.Count == 0)
            {
                AchiveAllAttList.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "bagpad41");
                AchiveAllAttList.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                for (int i = 0; i < listStr.Count; i++)
                {
                    AchiveAllAttList.GetChild(i).GetComponent<UILabel>().text = listStr[i];
                    AchiveAllAttList.GetChild(i).gameObject.SetActive(true);
                }

                for (int i = listStr.Count; i < AchiveAllAttList.childCount; i++)
                {
                    AchiveAllAttList.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        if (this.Allpowervalue != null)
        {
            this.Allpowervalue.text = power_value.ToString();
            this.Allpowervalue2.text = power_value.ToString();
        }
    }

    /// <summary>
    /// Full title refresh, skipped while the pad is hidden or camp is 0. It rebuilds the current
    /// list, pushes it to the tiles and recomputes the totals. On the first open it also fills the
    /// role name and the details of the first title in list 0.
    /// </summary>
    protected void achiveShow()
    {
        if (IsShow())
        {
            if (PlayerManager.characterInfo.camp == 0) return;
            this.refreshAchiveData();
            this.showData(this._achiveData[this._curTitleRadioIndex]);
            //刷新属性
            this.refreshAchiveAllAtt();

            if (this._firstOpen)
            {
                RoleName.text = PlayerManager.characterInfo.name;
                //刷新界面数据
                this.SetTitleTips(this._achiveData[0][0]);
                this._firstOpen = false;
            }
        }
    }

    public void SetRoleNameLable()
    {
        RoleName.text = PlayerManager.characterInfo.name;
    }

    /// <summary>
    /// Pushes a title list into the tiles of the table for the current radio index. Each table's
    /// tiles are instantiated on its first show only, with the count of that first list. Later
    /// calls only rename and refill children by index, so the table needs at least as many children
    /// as the list has entries.
    /// </summary>
    protected void showData(List<Achivedata> arr)
    {
        Transform TMPTF = null;
        if (this._curTitleRadioIndex == 0)
        {
            TMPTF = this._uitable.transform;
        }
        else if (this._curTitleRadioIndex == 1)
        {
            TMPTF = this._uitable2.transform;
        }
        if (this._curTitleRadioIndex == 0)
        {
            if (firstOpenRadioIndex0)
            {
                this.creatTitle(this._achiveData[this._curTitleRadioIndex], this._uitable.transform);
                firstOpenRadioIndex0 = false;
                this._uitable.transform.GetComponent<UIGrid>().enabled = true;
            }
        }
        else if (this._curTitleRadioIndex == 1)
        {
            if (firstOpenRadioIndex1)
            {
                this.creatTitle(this._achiveData[this._curTitleRadioIndex], this._uitable2.transform);
                this._uitable2.transform.GetComponent<UIGrid>().enabled = true;
                firstOpenRadioIndex1 = false;
            }
        }
        for (int i = 0; i < arr.Count; i++)
        {
            TMPTF.GetChild(i).gameObject.name = i + "";
            TMPTF.GetChild(i).GetComponent<TitleItem>().SetData(arr[i]);
        }
    }

    /// <summary>
    /// 第一次点开所有称号会出现逻辑上的问题
    /// 简单修复一下   
    /// </summary>
    /// <param name="arr"></param>
    /// <param name="trans"></param>
    protected void creatTitle(List<Achivedata> arr, Transform trans)
    {
        // Instantiates one TitlePrefab per entry under the table; the UIGrid is enabled by the
        // caller after this.
        for (int i = 0; i < arr.Count; i++)
        {
            GameObject oo = UnityEngine.Object.Instantiate(TitlePrefab);
            oo.transform.parent = trans;
            oo.transform.localScale = Vector3.one;
        }
    }
    protected bool firstOpenRadioIndex0 = true;
    protected bool firstOpenRadioIndex1 = true;
    /// <summary>
    /// Makes data the current title and fills the details: its attribute labels, head sprite,
    /// source text and expiry line. An owned title shows its expiry as yyyy/MM/dd HH:mm, or the
    /// permanent text when expireTime is not positive, plus the wear or take-off button by isAdorn.
    /// An unowned title shows neither button.
    /// </summary>
    public void SetTitleTips(Achivedata data)
    {
        if (IsShow())
        {
            if (data == null)
                return;

            this._titleData = data;
            this._isClose = false;
            this.SetcurAchivedata(this._titleData);
            AchiveTips tipsData = createTitleAttrData(this._titleData);

            this._setCurAtt(data.atts);
            this._setShowData(tipsData);

            if (this._titleData.isJiHuo)
            {
                if (_titleData.expireTime > 0)
                {
                    Timer.text = string.Format("{0:yyyy/MM/dd HH:mm}", APP.Instance.timer.ConvertIntDateTime(this._titleData.expireTime)) + SystemManager.database.GetLanguagePark("newpanel", "bagpad42");
                }
                else
                {
                    Timer.text = SystemManager.database.GetLanguagePark("nobility", "aways");
                }

                if (this._titleData.isAdorn == false)
                {
                    this.SetTakeOffBtn(false);
                    this.SetWearBtn(true);
                }
                else
                {
                    this.SetTakeOffBtn(true);
                    this.SetWearBtn(false);
                }
            }
            else
            {
                this.Timer.text = string.Empty;
                this.SetTakeOffBtn(false);
                this.SetWearBtn(false);
            }
        }
    }

    /// <summary>
    /// Builds the tip data for a title: its non-empty attribute strings (desclist stays unset when
    /// there are none), the "desc_" + id source text, and the name, id and picture.
    /// </summary>
    protected AchiveTips createTitleAttrData(Achivedata data)
    {
        AchiveTips tipsData = new AchiveTips();
        cfg_general_achive_dict title_st = CfgDatabase.svrGeneralConfig.GetAchiveData();
        cfg_general_achive ggaaa = null;
        foreach (var item in title_st.ValueList)
        {
            if (item.id > 0)
            {
                if (item.id == data.id)
                {
                    ggaaa = item;
                }
            }
        }
        List<string> arr = new List<string>();
        string color = "[ccac66]";
        string str = SystemManager.database.GetLanguagePark("tips_attr_name", "title_attr_name");
        str = "<txt text=\"" + str + "\"bold='true' color='" + color + "'/><br/>";
        if ((data.atts != null) && (data.atts.Count > 0))
        {

            List<RichTextBase.ArrDescr> atts = data.atts;
            for (int i = 0; i < atts.Count; i++)
            {
                RichTextBase.ArrDescr item = atts[i];
                if (!string.IsNullOrEmpty(item.str))
                {
                    arr.Add(item.str);
                }
            }
            tipsData.desclist = arr;
        }
        string TMPSTR = SystemManager.database.GetLanguagePark("title_desc", "desc_" + data.id);
        tipsData.FromTips = TMPSTR;

        tipsData.name = data.name;

        tipsData.id = data.id;

        tipsData.picname = data.picname;
        return tipsData;
    }
    /// <summary>
    /// Sets the title name sprite from the picture name, then starts loading the animated head
    /// atlas named from the "achive" text for the id plus "_atlas".
    /// </summary>
    private void _setShowData(AchiveTips data)
    {
        if (HeadTitleSprite != null)
        {
            string name = SystemManager.database.GetLanguagePark("achive", data.id.ToString());
            HeadTitleName.spriteName = data.picname;
            HeadTitleName.MakePixelPerfect();
            StartCoroutine(this.GetTitleAtlas(name + "_atlas", HeadTitleSprite));
        }
        if (data != null && AchiveFrom != null)
        {
            AchiveFrom.text = data.FromTips;
        }
    }

    /// <summary>
    /// Fills the per-title attribute labels by child index and hides the unused ones; an empty list
    /// shows the placeholder in the first label.
    /// </summary>
    private void _setCurAtt(List<RichTextBase.ArrDescr> data)
    {
        if (AchiveAttList != null)
        {
            if (data.Count == 0)
            {
                AchiveAttList.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "bagpad41");
                AchiveAttList.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                for (int i = 0; i < data.Count; i++)
                {
                    AchiveAttList.GetChild(i).GetComponent<UILabel>().text = data[i].str;
                    AchiveAttList.GetChild(i).gameObject.SetActive(true);
                }
                for (int i = data.Count; i < AchiveAttList.childCount; i++)
                {
                    AchiveAttList.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// Shows the total-attribute page and hides the model effect; OnClickCloseAllAttPage reverses
    /// both.
    /// </summary>
    public void OnClickOpenAllAttPage()
    {
        this.AllAttPage.gameObject.SetActive(true);

        EffectParent.gameObject.SetActive(false);
    }

    public void OnClickCloseAllAttPage()
    {
        this.AllAttPage.gameObject.SetActive(false);

        EffectParent.gameObject.SetActive(true);
    }

    /// <summary>
    /// Swaps the animated title atlas on a sprite. The previous atlas is unloaded by its lowercased
    /// name, the new name is recorded for OnDisable, and the coroutine waits for the load through
    /// LuaPanelManager, stopping when that manager is missing. The sprite is then reset to frame
    /// "00", and a 12 fps sprite animation is rebuilt from the new atlas and restarted. A failed
    /// load is logged and leaves the atlas null.
    /// </summary>
    IEnumerator GetTitleAtlas(string titleAtlasName, UISprite item)
    {
        UIAtlas tmpatlas = null;
        if (item.atlas != null)
        {
            LuaHelper.UnloadObject(item.atlas.name.ToLower());
            item.atlas = null;
        }
        this.CurrentLoadTitleName = titleAtlasName;
        if (LuaPanelManager.Instance == null)
            yield break;
        yield return LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(titleAtlasName.ToLower(), (UIAtlas obj) =>
                        {
                            if (obj == null)
                            {
                                UnityEngine.Debug.LogError("Download title name failed  !!!  ===  " + titleAtlasName.ToLower());
                            }
                            tmpatlas = obj;
                        }));
        item.atlas = tmpatlas;
        item.spriteName = "00";

        UISpriteAnimation animation = item.gameObject.GetComponent<UISpriteAnimation>();
        if (animation == null)
        {
            animation = item.gameObject.AddComponent<UISpriteAnimation>();
        }
        animation.enabled = true;
        animation.framesPerSecond = 12;
        animation.RebuildSpriteList();

        animation.ResetToBeginning();
        animation.Play();

    }

    public void SetWearBtn(bool isShow)
    {
        if (WearBtn != null)
        {
            WearBtn.gameObject.SetActive(isShow);
        }
    }

    public void SetTakeOffBtn(bool isShow)
    {
        if (TakeOfBtn != null)
        {
            TakeOfBtn.gameObject.SetActive(isShow);
        }
    }
    /// <summary>
    /// Only the totals are refreshed when a title is removed while the pad is shown; the id is not
    /// used.
    /// </summary>
    public void RmvAchive(uint id)
    {
        if (IsShow())
        {
            this.refreshAchiveAllAtt();
        }
    }

    /// <summary>
    /// Marks a title as worn in the active list, rebuilds the lists, and refreshes the selected
    /// tile. achiveShow runs first, so _curTileIndex indexes the fresh list when the current title
    /// is re-read.
    /// </summary>
    public void ActiveAchive(uint id)
    {
        if (PlayerManager.Instance.GetActAchives() != null && !PlayerManager.Instance.GetActAchives().Contains(id))
        {
            PlayerManager.Instance.GetActAchives().Add(id);
        }
        this.achiveShow();
        this.refreshTitleTile((int)id);
        if (this.IsShow())
        {
            _curAchivedata = this._achiveData[this._curTitleRadioIndex][this._curTileIndex];
        }
        this.SetTitleTips(_curAchivedata);
    }

    /// <summary>
    /// Removes a title from the active list and, while the pad is shown, rebuilds the lists and
    /// re-reads the selected tile in the same order as ActiveAchive.
    /// </summary>
    public void DeactiveAchive(uint id)
    {
        if (PlayerManager.Instance.GetActAchives() != null && PlayerManager.Instance.GetActAchives().Contains(id))
        {
            PlayerManager.Instance.GetActAchives().Remove(id);
        }
        if (this.IsShow())
        {
            this.achiveShow();
            this.refreshTitleTile((int)id);
            this._curAchivedata = this._achiveData[this._curTitleRadioIndex][this._curTileIndex];
            this.SetTitleTips(_curAchivedata);
        }
    }

    /// <summary>
    /// Sends the wear request for the current title; no local state changes here.
    /// </summary>
    public void onClkTitleBtn()
    {
        uint id = (uint)this._curAchivedata.id;
        GameDataManager.achivesData.set_cur_archive(id, true);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void onGetDownTitle()
    {
        uint id = (uint)this._curAchivedata.id;
        GameDataManager.achivesData.set_cur_archive(id, false);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// The received list is not read; the title view is rebuilt from the stored achievement data.
    /// </summary>
    public void AddAchives(List<msg_achives> data)
    {
        this.achiveShow();
    }

    /// <summary>
    /// Rebuilds the titles and, once lists exist, re-reads the selected tile so the details match
    /// the new state.
    /// </summary>
    public void RemoveAchives(List<msg_achives> data)
    {
        this.achiveShow();
        if (_achiveData != null)
        {
            _curAchivedata = this._achiveData[this._curTitleRadioIndex][this._curTileIndex];
            this.SetTitleTips(_curAchivedata);
        }
    }
#endregion
#endregion
}
