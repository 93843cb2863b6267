/*
 * Builds and drives an item tooltip: for one BagItem it composes a title, a scrolling body of
 * attribute rows and a column of action buttons, then sends the chosen action to the server or
 * opens another panel. Show calls SetItemTips first, which turns the item's configuration into
 * Variant entries (createEqpTipData for equipment, createItmData for other items) and lays them
 * out, and then SetPanel, which stores the item and sets icon, title and buttons. The order
 * matters because SetTitle reads equipNameStr, which setEqpName writes during SetItemTips. Many
 * builders share instance state (_mainArr, _isJP, _isShowJp, _tile1_line, txtpos, txtline,
 * tempType), so they must run in the sequence createEqpTipData uses. Every button handler acts on
 * currentBagItem, the item last passed to SetPanel.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;

public class UIToolTipBase : MonoBehaviour
{
	public UISprite BtnBG;
	public GameObject ButtonSale;
	public GameObject ButtonShowOrigion;
	public GameObject ButtonUse;
	public GameObject ButtonPutOnEquipment;
	public GameObject ButtonShow;
	public GameObject ButtonPlayerShop;
	public GameObject ButtonInner;
	public GameObject ButtonComp;
	public GameObject ButtonUseMul;
	public GameObject BtnEquipmentUp;
	public GameObject GoButtonList;
	public GameObject TransToBag;
	public GameObject ButtonJiHuo;
	public GameObject ButtonForge;
	public GameObject ButtonDecompose;
	public UISprite PlayerShopSpr;
	public UILabel PlayerShoplab;
	
	public GameObject mainShow;
	
	/// <summary>
	/// Static, so every tooltip instance shares it. OnClickUse sets Buffid1 only when template 221
	/// is used and Buffid2 only for template 222, and nothing in this class resets either of them.
	/// </summary>
	public static uint Buffid1 = 0;
	public static uint Buffid2 = 0;	
	/// <summary>
	/// Static record of the last put on or take off request: OnClickPutOnEquipment sets it to 44650
	/// when that template is sent and to 0 for any other template.
	/// </summary>
	public static int tpid = 0;
	
	/// <summary>
	/// Icon widget at the top of the tooltip. SetIcon fills it from currentBagItem, and Awake
	/// routes its click to OnClickGuiBagItem, which does nothing.
	/// </summary>
	public GuiBagItem guiBagItem;
	public UILabel uiLabelTitle;
	public UILabel uiLabTopText;
	public UILabel uiLabExplanDescribe;
	/// <summary>
	/// Sale price text. SetEqpButtom9 or InitItemData fills it during SetItemTips, and OnClickSale
	/// later quotes it in the confirmation dialog, so the body must be built before a sale is
	/// offered.
	/// </summary>
	public UILabel uiLabSaleCoin;
	
	public UIScrollView exScrollView;
	
	/// <summary>
	/// Source view that OnClickShowOrigion swaps in for mainShow; Show hides it again each time an
	/// item is displayed.
	/// </summary>
	public GameObject ItemSource;

	// 装备tips公共部分
	public GameObject pfParent;
	/// <summary>
	/// Row prefabs cloned under pfParent: pfCenter for section titles, pfLeft for ordinary rows,
	/// pfRight for the right column, pfLine for separators and pfHole for slot sprites. InitEqpData
	/// destroys every child of pfParent except the first before each new equipment tooltip.
	/// </summary>
	public GameObject pfLeft;
	public GameObject pfCenter;
	public GameObject pfRight;
	public GameObject pfLine;
	public GameObject pfHole;
	
	public UILabel uigetpath;
	/// <summary>
	/// Captions set once in initlab; element i receives language key "tooltiplab" followed by i, so
	/// element 3 uses "tooltiplab3".
	/// </summary>
	public UILabel[] uilables;
	
	/// <summary>
	/// Display name of the current equipment, written by setEqpName and read by SetTitle for
	/// template type 3.
	/// </summary>
	protected string equipNameStr = string.Empty;
	/// <summary>
	/// Section list filled by createEqpTipData; SetItemTips holds the same object in a local
	/// variable of the same name and passes it to InitEqpData.
	/// </summary>
	protected List<object> eqpArr;
	
	/// <summary>
	/// Item currently shown. Every Set method for a button and every click handler reads it, so
	/// SetPanel must run before any of them.
	/// </summary>
	private BagItem currentBagItem;
	/// <summary>
	/// Flag masks checked by createRideComposeData. Awake stores FLAG_LUCK in its single slot; the
	/// array is static, so all instances share it.
	/// </summary>
	private static Variant[] _flagArr = new Variant[1];

    /// <summary>
    /// Bit mask for the luck attribute set inside an item's flag value.
    /// </summary>
    private static int FLAG_LUCK = 1;

    /// <summary>
    /// Fills static captions from the "tooltippanel" language group. Labels left unassigned in the
    /// inspector are skipped, so a prefab may omit any of them.
    /// </summary>
    void initlab()
    {
        if (uigetpath != null)
        {
            uigetpath.text = SystemManager.database.GetLanguagePark("tooltippanel", "getpath");
        }
        for (int i = 0; i < uilables.Length; i++)
        {
            if (uilables[i] != null)
            {
                uilables[i].text = SystemManager.database.GetLanguagePark("tooltippanel", "tooltiplab" + i);
            }
        }
        if (btnForgeLab != null)
        {
            btnForgeLab.text = SystemManager.database.GetLanguagePark("tooltippanel", "tooltiplab13");
        }

    }
    public UILabel btnForgeLab;
	/// <summary>
	/// Wires each assigned button to its handler; unassigned buttons are skipped. Subscriptions use
	/// "+=", so running this a second time would add a second handler, while guiBagItem's callback
	/// is replaced. It also fills _flagArr, which createRideComposeData reads, and sets the
	/// captions.
	/// </summary>
	void Awake()
	{
		if (ButtonSale != null)
        {
			UIEventListener.Get(ButtonSale).onClick 			+= OnClickSale;
        }
		if (ButtonShowOrigion != null)
        {
			UIEventListener.Get(ButtonShowOrigion).onClick 		+= OnClickShowOrigion;
        }
		if (ButtonUse != null)
        {
			UIEventListener.Get(ButtonUse).onClick 				+= OnClickUse;
        }
        if (ButtonPutOnEquipment != null)
        {
            UIEventListener.Get(ButtonPutOnEquipment).onClick 	+= OnClickPutOnEquipment;
        }
		if (ButtonShow != null)
        {
			UIEventListener.Get(ButtonShow).onClick 			+= OnClickBtnShow;
        }
		if (ButtonPlayerShop != null)
        {
			UIEventListener.Get(ButtonPlayerShop).onClick 		+= OnClickPlayerShop;
        }
		if (ButtonInner != null)
        {
			UIEventListener.Get(ButtonInner).onClick 			+= OnClickBtnInner;
        }
		if (ButtonComp != null)
        {
			UIEventListener.Get(ButtonComp).onClick 			+= OnClickBtnComp;
        }
		if (ButtonJiHuo != null)
        {
			UIEventListener.Get(ButtonJiHuo).onClick 			+= OnClickBtnCloak;
        }
        if (ButtonUseMul != null)
        {
            UIEventListener.Get(ButtonUseMul).onClick           += OnClickBtnUseMul;
        }
        if (TransToBag != null)
        {
            UIEventListener.Get(TransToBag).onClick             += OnClickTranToTeampware;
        }
        if (BtnEquipmentUp != null)
        {
            UIEventListener.Get(BtnEquipmentUp).onClick         += OnClickEquipmentUp;
        }
		if (guiBagItem != null) {
			guiBagItem.ActionOnClick							= OnClickGuiBagItem;
		}
        if (ButtonForge != null)
        {
            UIEventListener.Get(ButtonForge).onClick            += OnClickBtnForge;
        }
        if (ButtonDecompose != null)
        {
            UIEventListener.Get(ButtonDecompose).onClick        += OnClickBtnDecompose;
        }
        // Without this slot createRideComposeData sees only a null mask and shows no luck
        // attributes.
        _flagArr[0] = FLAG_LUCK;

        initlab();
	}

    /// <summary>
    /// Shows or hides the tooltip for one item. SetItemTips runs before SetPanel because SetTitle
    /// uses the equipment name computed there, and the scroll view is reset only after the body
    /// rows exist so it measures the new content. Passing false only deactivates the object and
    /// keeps the stored item.
    /// </summary>
    public void Show(BagItem bagItem, bool isShow)
    {
        if (isShow)
        {
            // The model viewer receives the template id for every item, whatever its type.
            UIToolTipManager.Instance.ToolEquipShow.ShowModel(bagItem.info.tpid);

            SetItemTips(bagItem);
            SetPanel(bagItem);

            exScrollView.ResetPosition();

            if (mainShow != null)
                mainShow.SetActive(true);

            // Returns from the source view that OnClickShowOrigion may have left open.
            if (ItemSource != null)
                ItemSource.SetActive(false);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
	
	/// <summary>
	/// Activates the panel and stores the item before SetIcon, SetTitle and InitBtnList, all of
	/// which read currentBagItem.
	/// </summary>
	public void SetPanel(BagItem guiBagItem)
    {
        gameObject.SetActive(true);
        currentBagItem 			= guiBagItem;
        SetIcon();
        SetTitle();
        InitBtnList();
    }
    public void SetIcon()
    {
        guiBagItem.SetValue(currentBagItem);
        // The icon copy gets PositionType.None, so position dependent behaviour of the copied item
        // does not apply to it.
        guiBagItem.posType = PositionType.None;
    }
	private void OnClickGuiBagItem(GuiBagItem bi)
	{
		
	}
    /// <summary>
    /// Template type 3 uses equipNameStr, which already carries any prefix and the "+N" forge
    /// suffix from setEqpName; other types look the name up by template id. The quality colour is
    /// closed with "[-]", and a character whose gm value is above zero also sees the raw template
    /// id after the name. Nothing is written when the item has no base template.
    /// </summary>
    public void SetTitle()
    {
        if (currentBagItem.baseItemTemp != null)
        {
            if (currentBagItem.baseItemTemp.GetInt("tp") == 3)
            {
                if (PlayerManager.characterInfo.gm >  0)
                {
                    uiLabelTitle.text = UIUtility.GetItemColorbyQual((int)currentBagItem.info.qual, false) + equipNameStr + "[-]" + currentBagItem.info.tpid;
                }
                else
                {
                    uiLabelTitle.text = UIUtility.GetItemColorbyQual((int)currentBagItem.info.qual, false) + equipNameStr + "[-]";
                }
            }
            else
            {
                if (PlayerManager.characterInfo.gm >  0)
                {
                    uiLabelTitle.text = UIUtility.GetItemColorbyQual((int)currentBagItem.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", currentBagItem.info.tpid.ToString()) + "[-]" + currentBagItem.info.tpid;
                }
                else
                {
                    uiLabelTitle.text = UIUtility.GetItemColorbyQual((int)currentBagItem.info.qual, false) + SystemManager.database.GetLanguagePark("itemname", currentBagItem.info.tpid.ToString()) + "[-]";
                }
            }
        }
    }
    /// <summary>
    /// Picks the button set by where the item sits. Bag and Body share the full evaluation with
    /// ShowType 0; Consume uses ShowType 1; WareHouse hides the list and shows only the transfer
    /// button; any other position hides every child of the list and leaves at most the source
    /// button, through SetShowOrigion, which lays out what remains.
    /// </summary>
    private void InitBtnList()
    {
        if (currentBagItem.posType == PositionType.Bag)
        {
            GoButtonList.SetActive(true);
            SetTrans(false);
            SetAllButton(0);
        }
        else if (currentBagItem.posType == PositionType.Body)
        {
            GoButtonList.SetActive(true);
            SetTrans(false);
            SetAllButton(0);
        }
        else if (currentBagItem.posType == PositionType.WareHouse)
        {
            // SetTrans(true) also hides the list, but SetTrans does nothing when TransToBag is
            // unassigned, so the list is hidden here first.
            GoButtonList.SetActive(false);
            SetShowOrigion();
            SetTrans(true);
        }
        else if (currentBagItem.posType == PositionType.Consume)
        {
            GoButtonList.SetActive(true);
            SetTrans(false);
            SetAllButton(1);
        }
        else
        {
            // Hiding children one by one, rather than the list object, keeps the list active while
            // showing no actions until SetShowOrigion decides on the source button.
            for (int i = 0; i < GoButtonList.transform.childCount; i++)
            {
                GoButtonList.transform.GetChild(i).gameObject.SetActive(false);
            }
            SetTrans(false);
            SetShowOrigion();
        }
    }
    /// <summary>
    /// While the player shop panel is open, every action is hidden and only SetPlayerShop is
    /// evaluated, so the player shop button is the only one that can reappear; otherwise each Set
    /// method decides one button. ResetPos then stacks whatever stays visible.
    /// </summary>
    private void SetAllButton(int ShowType = 0)
    {
        if (GUIManager.PlayerShopPanel.IsShow())
        {
            if (ButtonSale != null)
            {
                ButtonSale.SetActive(false);
            }
            if (ButtonUse != null)
            {
                ButtonUse.SetActive(false);
            }
            if (ButtonPutOnEquipment != null)
            {
                ButtonPutOnEquipment.SetActive(false);
            }
            if (ButtonShowOrigion != null)
            {
                ButtonShowOrigion.SetActive(false);
            }
            if (ButtonShow != null)
            {
                ButtonShow.SetActive(false);
            }
            if (ButtonInner != null)
            {
                ButtonInner.SetActive(false);
            }
            if (ButtonComp != null)
            {
                ButtonComp.SetActive(false);
            }
            if (ButtonUseMul != null)
            {
                ButtonUseMul.SetActive(false);
            }
            if (BtnEquipmentUp != null)
            {
                BtnEquipmentUp.SetActive(false);
            }
            if (ButtonJiHuo != null)
            {
                ButtonJiHuo.SetActive(false);
            }
            if (ButtonPlayerShop != null)
            {
                ButtonPlayerShop.SetActive(false);
            }
            if (ButtonForge != null)
            {
                ButtonForge.SetActive(false);
            }
            if (ButtonDecompose != null)
            {
                ButtonDecompose.SetActive(false);
            }
            SetPlayerShop();
        }
        else
        {
            // SetPlayerShop runs first in this branch too, so the button list ends in the same
            // state for it in both branches.
            SetPlayerShop();
            SetSale();
            SetUse();
            SetPutOnEquipment();
            SetShowOrigion();
            SetShow();
            SetInner();
            SetComp();
            SetUseMul();
            SetEquipmentUp();
            SetCloak();
            SetForge();
            SetDecompose();
        }
        ResetPos();
    }
    /// <summary>
    /// Stacks the active children of the button list from the top, 50 units apart, and sizes the
    /// background to fit. Example: three active buttons sit at y 0, -50 and -100, posY ends at -150
    /// and the background height becomes 190. With no active child the background is hidden.
    /// </summary>
    public void ResetPos()
    {
        int posY = 0;
        bool isBtnBGShow = false;
        for (int i = 0; i < GoButtonList.transform.childCount; i++)
        {
            if (GoButtonList.transform.GetChild(i).gameObject.activeSelf)
            {
                GoButtonList.transform.GetChild(i).localPosition = new Vector3(0, posY, 0);
                posY -= 50;
                isBtnBGShow = true;
            }
        }
        if (isBtnBGShow)
        {
            BtnBG.gameObject.SetActive(true);
            BtnBG.height = Mathf.Abs(posY) + 40;
        }
        else
        {
            BtnBG.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Only bag items can be sold. A missing "sellable" key counts as sellable; a present key hides
    /// the button only when it is 0.
    /// </summary>
    public void SetSale()
    {
        if (currentBagItem.posType == PositionType.Bag)
        {
            if (currentBagItem.baseItemTemp.ContainsKey("sellable"))
            {
                if (currentBagItem.baseItemTemp.GetInt("sellable") != 0)
                {
                    ButtonSale.SetActive(true);
                }
                else
                {
                    ButtonSale.SetActive(false);
                }
            }
            else
            {
                ButtonSale.SetActive(true);
            }
        }
        else
        {
            ButtonSale.SetActive(false);
        }
    }
    /// <summary>
    /// Bag items show Use unless their template type is 2, 3 or 4; items in any other position
    /// never show it.
    /// </summary>
    public void SetUse()
    {
        if (currentBagItem.posType == PositionType.Bag)
        {
            int typeIndex = currentBagItem.baseItemTemp.GetInt("tp");
            if (typeIndex == 2 || typeIndex == 3 || typeIndex == 4)
            {
                ButtonUse.SetActive(false);
            }
            else
            {
                ButtonUse.SetActive(true);
            }
        }
        else
        {
            ButtonUse.SetActive(false);
        }
    }
    /// <summary>
    /// One button serves both directions: in the bag, type 3 items get the "tool33" caption; on the
    /// body, every item gets the "forge25" caption. OnClickPutOnEquipment reads the same position
    /// to choose between add true and add false.
    /// </summary>
    public void SetPutOnEquipment()
    {
        if (currentBagItem.posType == PositionType.Bag)
        {
            if (currentBagItem.baseItemTemp.GetInt("tp") == 3)
            {
                ButtonPutOnEquipment.SetActive(true);
                // The caption lives on a child named "lab"; renaming that child in the prefab
                // would make FindChild return null.
                ButtonPutOnEquipment.transform.FindChild("lab").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "tool33");
            }
            else
            {
                ButtonPutOnEquipment.SetActive(false);
            }
        }
        else if (currentBagItem.posType == PositionType.Body)
        {
            ButtonPutOnEquipment.SetActive(true);
            ButtonPutOnEquipment.transform.FindChild("lab").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "forge25");
        }
        else
        {
            ButtonPutOnEquipment.SetActive(false);
        }
    }
    /// <summary>
    /// Visible whenever the template has a "source" entry, whatever the position. It calls ResetPos
    /// itself because InitBtnList also reaches it on paths that skip SetAllButton.
    /// </summary>
    public void SetShowOrigion()
    {
        if (ButtonShowOrigion != null)
        {
            if (currentBagItem.baseItemTemp.ContainsKey("source"))
            {
                ButtonShowOrigion.SetActive(true);
            }
            else
            {
                ButtonShowOrigion.SetActive(false);
            }
            ResetPos();
        }
    }
    /// <summary>
    /// Body and Consume items never show the player shop button. Elsewhere it appears only when
    /// trading is allowed, the item is unbound, has no expiry and the "market" function is open.
    /// The sprite is the same in every branch; only the caption colour changes, white while the
    /// shop panel is active in the hierarchy and a tint of (238, 249, 255) otherwise.
    /// </summary>
    public void SetPlayerShop()
    {
        if (ButtonPlayerShop != null)
        {
            if (currentBagItem.posType == PositionType.Body || currentBagItem.posType == PositionType.Consume)
            {
                ButtonPlayerShop.SetActive(false);
                PlayerShopSpr.spriteName = "中型按钮-黄色";
                PlayerShoplab.color = new Color(238f / 255f, 249f / 255f, 1f, 1f); 
            }
            else
            {
                if (UIUtility.CanTrade() && currentBagItem.info.bnd == false && currentBagItem.info.expire == 0 && UIUtility.IsCanOpenFun("market", null))
                {
                    ButtonPlayerShop.SetActive(true);
                    if (GUIManager.PlayerShopPanel.gameObject.activeInHierarchy)
                    {
                        PlayerShopSpr.spriteName = "中型按钮-黄色";
                        PlayerShoplab.color = new Color(1,1,1); 
                    }
                    else
                    {
                        PlayerShopSpr.spriteName = "中型按钮-黄色";
                        PlayerShoplab.color = new Color(238f / 255f, 249f / 255f, 1f, 1f); 
                    }
                }
                else
                {
                    ButtonPlayerShop.SetActive(false);
                    PlayerShopSpr.spriteName = "中型按钮-黄色";
                    PlayerShoplab.color = new Color(238f / 255f, 249f / 255f, 1f, 1f); 
                }
            }
        }
    }
    /// <summary>
    /// The chat link button is available in every position except Consume.
    /// </summary>
    public void SetShow()
    {
        if (ButtonShow != null)
        {
            if (currentBagItem.posType != PositionType.Consume)
            {
                ButtonShow.SetActive(true);
            }
            else
            {
                ButtonShow.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Needs a "type" key equal to 2 and a position other than Consume; a missing key hides the
    /// button.
    /// </summary>
    public void SetInner()
    {
        if (ButtonInner != null)
        {
            if (currentBagItem.baseItemTemp.ContainsKey("type") && currentBagItem.posType != PositionType.Consume)
            {
                if (currentBagItem.baseItemTemp.GetInt("type") == 2)
                {
                    ButtonInner.SetActive(true);
                }
                else
                {
                    ButtonInner.SetActive(false);
                }
            }
            else
            {
                ButtonInner.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Only the presence of "btncomp" is checked, not its value.
    /// </summary>
    public void SetComp()
    {
        if (ButtonComp != null)
        {
            if (currentBagItem.baseItemTemp.ContainsKey("btncomp") && currentBagItem.posType != PositionType.Consume)
            {
                ButtonComp.SetActive(true);
            }
            else
            {
                ButtonComp.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Batch use follows GameDataManager.itemData.canBatchUse for the template and is hidden for
    /// Consume items.
    /// </summary>
    public void SetUseMul()
    {
        if (ButtonUseMul != null)
        {
            if (GameDataManager.itemData.canBatchUse(currentBagItem.info.tpid) && currentBagItem.posType != PositionType.Consume)
            {
                ButtonUseMul.SetActive(true);
            }
            else
            {
                ButtonUseMul.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Shown only for templates carrying "conf", "attchk" and "tizhen" whose requirements match the
    /// character. Career and camp requirements count only when their "equal" value is above 0,
    /// while a sex requirement counts for any "equal" value, including 0; any counted mismatch
    /// hides the button.
    /// </summary>
    public void SetEquipmentUp()
    {
        if (BtnEquipmentUp != null)
        {
            if (currentBagItem.baseItemTemp != null && currentBagItem.baseItemTemp.ContainsKey("conf") && currentBagItem.baseItemTemp.ContainsKey("attchk") && currentBagItem.baseItemTemp.ContainsKey("tizhen"))
            {
                RoleInfo playInfo = PlayerManager.characterInfo;
                // GetAttchkData turns the template's requirement list into Variants with "name",
                // "equal" and "min" keys, which the loop below reads.
                List<Variant> itemAttchks = UIUtility.GetAttchkData(cfg_root_base.ObjToVariant(currentBagItem.baseItemTemp.GetItemAttchks("attchk"), string.Empty, true), currentBagItem);
                int carr    = -1;
                int camp    = -1;
                int sex     = -1;
                int level   = -1;
                bool carrEqual = true;
                bool campEqual = true;
                bool sexEqual = true;
                bool levelEqual = true;

                for (int i = 0; i < itemAttchks.Count; i++)
                {
                    if ("carr" == (string)itemAttchks[i]["name"])
                    {
                        if (itemAttchks[i].ContainsKey("equal") && itemAttchks[i]["equal"] > 0)
                        {
                            carr = itemAttchks[i]["equal"];
                            if (playInfo.carr != carr)
                            {
                                carrEqual = false;
                            }
                        }
                    }
                    if ("camp" == (string)itemAttchks[i]["name"])
                    {
                        if (itemAttchks[i].ContainsKey("equal") && itemAttchks[i]["equal"] > 0)
                        {
                            camp = itemAttchks[i]["equal"];
                            if (playInfo.camp != camp)
                            {
                                campEqual = false;
                            }
                        }
                    }
                    if ("sex" == (string)itemAttchks[i]["name"])
                    {
                        if (itemAttchks[i].ContainsKey("equal"))
                        {
                            sex = itemAttchks[i]["equal"];
                            if (playInfo.sex != sex)
                            {
                                sexEqual = false;
                            }
                        }
                    }
                }
                if (sexEqual && campEqual != false && carrEqual != false)
                {
                    BtnEquipmentUp.SetActive(true);
                }
                else
                {
                    BtnEquipmentUp.SetActive(false);
                }
            }
            else
            {
                if (BtnEquipmentUp != null)
                {
                    BtnEquipmentUp.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// true shows only the warehouse transfer button and hides the action list and its background;
    /// false does the reverse. With TransToBag unassigned nothing changes.
    /// </summary>
    public void SetTrans(bool isShow)
    {
        if (TransToBag != null)
        {
            if (isShow)
            {
                TransToBag.SetActive(true);
                BtnBG.gameObject.SetActive(false);
                GoButtonList.SetActive(false);
            }
            else
            {
                TransToBag.SetActive(false);
                BtnBG.gameObject.SetActive(true);
                GoButtonList.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Only worn items whose "pos" is below 15 and not 12 can be forged. Example: pos 11 shows the
    /// button, pos 12 and pos 15 do not.
    /// </summary>
    public void SetForge()
    {
        if (ButtonForge != null)
        {
            if (currentBagItem.posType == PositionType.Body && currentBagItem.GetBaseItemTempValueInt("pos") != 12 && currentBagItem.GetBaseItemTempValueInt("pos") < 15)
            {
                ButtonForge.SetActive(true);
            }
            else
            {
                ButtonForge.SetActive(false);
            }
        }
    }
    /// <summary>
    /// The button needs "suipian" equal to 1; a missing key or any other value hides it.
    /// </summary>
    public void SetCloak()
    {
        if (ButtonJiHuo != null)
        {
            if (currentBagItem.baseItemTemp.ContainsKey("suipian"))
            {
                if (currentBagItem.baseItemTemp.GetInt("suipian") == 1)
                {
                    ButtonJiHuo.SetActive(true);
                }
                else
                {
                    ButtonJiHuo.SetActive(false);
                }
            }
            else
            {
                ButtonJiHuo.SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Offered only for bag items whose template id is in the "skill_decompose" common config list;
    /// an empty list hides it.
    /// </summary>
    public void SetDecompose()
    {
        if (ButtonDecompose == null)
        {
            return;
        }

        if (currentBagItem.posType == PositionType.Bag)
        {
            List<int> items = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("skill_decompose");
            if (items.Count > 0 
                && items.Contains((int)currentBagItem.info.tpid))
            {
                ButtonDecompose.SetActive(true);
            }
            else
            {
                ButtonDecompose.SetActive(false);
            }
        }
        else
        {
            ButtonDecompose.SetActive(false);
        }
    }


    // -------------- 按钮响应 --------------------------
    public void OnClickBtnDecompose(GameObject button)
    {
        // Hides the tooltip and asks for confirmation, filling the dialog with the coloured title
        // and the count from get_resolve_cnt. The request itself is sent only from
        // OnDecomposeSure.
        UIToolTipManager.Instance.SetToolTipsHide();
        int value = CfgDatabase.svrItemConfig.get_resolve_cnt(currentBagItem.info.tpid);
        UIToolTipManager.Instance.ShowDialogTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("skillbook", "decompose"), uiLabelTitle.text, value.ToString()),
            OnDecomposeSure);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    /// <summary>
    /// Sends message type 107 with the stored item's instance id. currentBagItem is read at confirm
    /// time, so it must still be the item the dialog was opened for.
    /// </summary>
    public void OnDecomposeSure()
    {
        NetSocket.Request.c2s_ply_msg c2s_ply_msg = new NetSocket.Request.c2s_ply_msg();
        c2s_ply_msg.tp = 107;
        c2s_ply_msg.id = currentBagItem.info.id;
        NetworkManager.ClientHandle.Send(c2s_ply_msg);
    }	
   
    /// <summary>
    /// Items holding stones get a two choice prompt: the first action opens the forge panel on page
    /// 1, the second falls through to the same sale confirmation as the plain path. The dialog
    /// quotes uiLabSaleCoin, which SetItemTips filled for the shown item.
    /// </summary>
    public void OnClickSale(GameObject button)
    {
        if (PlayerManager.bagPacks.EqpHasStone(currentBagItem))
        {
            UIToolTipManager.Instance.SetToolTipsHide();
            UIToolTipManager.Instance.ShowSystemTip(SystemManager.database.GetLanguagePark("sellpoints", "HasStone"), delegate ()
            {
                GUIManager.ForgePanel.ShowPad(true, 1);
            }, delegate ()
            {
                UIToolTipManager.Instance.ShowDialogTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "tool34"), uiLabelTitle.text, uiLabSaleCoin.text),
                OnSaleBagItemSure);
            }, SystemManager.database.GetLanguagePark("ui_text", "mdlg_personaltile_2"), SystemManager.database.GetLanguagePark("ui_text", "market_tile_2"));
        }
        else
        {
            UIToolTipManager.Instance.SetToolTipsHide();
            UIToolTipManager.Instance.ShowDialogTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "tool34"), uiLabelTitle.text, uiLabSaleCoin.text),
                OnSaleBagItemSure);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
    }
	/// <summary>
	/// Sends c2s_sell_item with the instance id; with no stored item nothing is sent.
	/// </summary>
	public void OnSaleBagItemSure()
	{
		if (currentBagItem != null)
        {
			NetSocket.Request.c2s_sell_item c2s_sell_item   = new NetSocket.Request.c2s_sell_item();
			c2s_sell_item.id                                = currentBagItem.info.id;
			NetworkManager.ClientHandle.Send(c2s_sell_item);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
	}

	/// <summary>
	/// Items whose "itempkg" list holds more than one entry open the selection panel and return
	/// early, so no sound plays for them. Other items hide the tooltip and then either take the
	/// branch for template 868 or go through _realUseItem with instance and template ids.
	/// </summary>
	public void OnClickUse(GameObject button)
	{
		cfg_var_base itemData = currentBagItem.baseItemTemp;

        if (currentBagItem.info.tpid == 221)
        {
            Buffid1 = 221;
        }
        else if (currentBagItem.info.tpid == 222)
        {
            Buffid2 = 222;
        }

		// The "as" cast yields null for any other stored type, so this key must hold a List of
		// cfg_item_itempkg.
		if (itemData != null && itemData.ContainsKey("itempkg") && (itemData.GetObj("itempkg") as List<cfg_item_itempkg>).Count > 1)
		{
			UIToolTipManager.Instance.useRndItem.InitPanel(itemData, SystemManager.database.GetLanguagePark("itemname", itemData.GetInt("id").ToString()), (int)currentBagItem.info.id);
			UIToolTipManager.Instance.SetToolTipsHide();
			return;
		}
		UIToolTipManager.Instance.SetToolTipsHide();
        
		// 检测是否是改名卡 如果是则执行改名操作
		if (currentBagItem.info.tpid == 868)
		{
			// A character without isVip gets a dialog whose confirm action follows the link
			// "openui_shop_3" instead of opening the rename pad.
			if (PlayerManager.characterInfo.isVip)
			{
				GUIManager.ChangeNamePanel.ShowPad(true);
			}
			else
			{
				UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "tool35"),delegate()
                {
                    UrlTrigger.Linkfun("openui_shop_3");
                }, null, true, "VIP", SystemManager.database.GetLanguagePark("newpanel", "tool36"));
			}
		}
		else
        {
			GameDataManager.itemData._realUseItem((int)currentBagItem.info.id, (int)currentBagItem.info.tpid);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");

    }

    /// <summary>
    /// The direction comes from position: Bag sends add true, Body sends add false, and any other
    /// position logs and returns without sending or closing the tooltip.
    /// </summary>
    public void OnClickPutOnEquipment(GameObject button)
    {
        NetSocket.Request.c2s_change_eqp c2s_change_eqp = new NetSocket.Request.c2s_change_eqp();
        
        c2s_change_eqp.id = currentBagItem.info.id;
        if (currentBagItem.posType == PositionType.Bag)
        {
            c2s_change_eqp.add = true;
        }
        else if (currentBagItem.posType == PositionType.Body)
        {
            c2s_change_eqp.add = false;
        }
        else
        {
            Debug.Log("can not put on/off");
            return;
        }
        // Taking off any of the six listed templates clears S_exp on the tooltip manager before
        // the request goes out.
        if ((c2s_change_eqp.add == false && currentBagItem.info.tpid == 44651)
            || (c2s_change_eqp.add == false && currentBagItem.info.tpid == 44652)
            || (c2s_change_eqp.add == false && currentBagItem.info.tpid == 44653)
            || (c2s_change_eqp.add == false && currentBagItem.info.tpid == 44655)
            || (c2s_change_eqp.add == false && currentBagItem.info.tpid == 44656)
            || (c2s_change_eqp.add == false && currentBagItem.info.tpid == 44650))
        {
            UIToolTipManager.Instance.S_exp = 0;
        }
        if (currentBagItem.info.tpid == 44650)
        {
            tpid = 44650;
            print(c2s_change_eqp.id + "id.msg");
        }
        else
            tpid = 0;
        NetworkManager.ClientHandle.Send(c2s_change_eqp);
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
   /// <summary>
   /// The forge view opens at character level_ 33 or above; below that a pop tip with the "needlvl"
   /// text appears. The tooltip is hidden in both cases.
   /// </summary>
   private void OnClickBtnForge(GameObject button)
    {
        UIToolTipManager.Instance.SetToolTipsHide();
        if (PlayerManager.characterInfo.level_ >= 33)
        {
            GUIManager.BagPanel.ShowPad(false);
            GUIManager.ForgePanel.ShowSale(currentBagItem);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemopen", "needlvl"),
                  PopTipMsgType.SYSMSG_TYPE_RB1);
        }

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    /// <summary>
    /// Switches the tooltip to the source view. An empty "source" list becomes one empty string, so
    /// ItemOrigion always receives at least one entry; a null list leaves the main view in place
    /// and only plays the sound.
    /// </summary>
    public void OnClickShowOrigion(GameObject button)
    {
        List<int> items = currentBagItem.baseItemTemp.GetIntList("source");
        if (items != null)
        {
            List<string> itemsSource = new List<string>();
            if (items.Count == 0)
            {
                itemsSource.Add(string.Empty);
            }
            else
            {
                for (int i = 0; i < items.Count; i++)
                {
                    itemsSource.Add(items[i].ToString());
                }
            }
            
            mainShow.SetActive(false);
            ItemSource.SetActive(true);
            // This colour comes from the template's "qual" key, while SetTitle uses the runtime
            // info.qual.
            string colorqual = UIUtility.GetItemColorbyQual(currentBagItem.baseItemTemp.GetInt("qual"),false);
            ItemSource.GetComponent<ItemOrigion>().SetData(itemsSource, (int)currentBagItem.info.tpid, colorqual);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// Same flow as OnClickBtnForge, with level_ 51 as the threshold and the player shop sale view
    /// as the target.
    /// </summary>
    public void OnClickPlayerShop(GameObject button)
    {
        UIToolTipManager.Instance.SetToolTipsHide();
        if (PlayerManager.characterInfo.level_ >= 51)
        {
            GUIManager.BagPanel.ShowPad(false);
            GUIManager.PlayerShopPanel.ShowSale(currentBagItem);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemopen", "needlvl"),
                  PopTipMsgType.SYSMSG_TYPE_RB1);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
	/// <summary>
	/// Builds a chat link for the item with UIUtility.Show_item, adds it with the localized name to
	/// the chat panel, then closes the tooltip and the bag so the chat panel is in front.
	/// </summary>
	public void OnClickBtnShow(GameObject button)
	{
		string itemStr = UIUtility.Show_item(currentBagItem, string.Empty);
        string itemShow = SystemManager.database.GetLanguagePark("itemname", currentBagItem.info.tpid.ToString());
		GUIManager.chattingroomPanel.AddBackGroundText(itemShow, itemStr);
		GUIManager.chattingroomPanel.ShowPad(true);
		UIToolTipManager.Instance.SetToolTipsHide();
		GUIManager.BagPanel.ShowPad(false);
		GUIManager.chattingroomPanel.ShowPad(true);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
		
	}
	/// <summary>
	/// Opens the forge panel on page 1 after closing the tooltip and the bag.
	/// </summary>
	public void OnClickBtnInner(GameObject button)
	{
		UIToolTipManager.Instance.SetToolTipsHide();
		GUIManager.BagPanel.ShowPad(false);
		GUIManager.ForgePanel.ShowPad(true, 1);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
	}
	/// <summary>
	/// Chooses the compose tab from tempType, which InitItemData sets from "composetype". Values 1
	/// to 8 each select a tab; any other value leaves the current tab. tempType is written only
	/// when a template has both "type" and "composetype", so otherwise it keeps the value from an
	/// earlier item, starting at 1.
	/// </summary>
	public void OnClickBtnComp(GameObject button)
	{
		UIToolTipManager.Instance.SetToolTipsHide();
		// The static flag is raised before the bag closes and the compose panel opens.
		PadBase.needCallBack = true;
		GUIManager.BagPanel.ShowPad(false);

		if (tempType == 1)
		{
			GUIManager.ComposePanel.SetCurToggle("BtnStone");
		}
		else if (tempType == 2)
        {
			GUIManager.ComposePanel.SetCurToggle("BtnMount");
        }
		else if (tempType == 3)
		{
			GUIManager.ComposePanel.SetCurToggle("BtnArmor");
        }
		else if (tempType == 4)
        {
			GUIManager.ComposePanel.SetCurToggle("BtnInnerArmor");
        }

        else if (tempType == 5)
        {
            GUIManager.ComposePanel.SetCurToggle("BtnEquipmentUp");
        }
		else if (tempType == 6)
		{
			GUIManager.ComposePanel.SetCurToggle("BtnOther");
		}
		else if (tempType == 7)
		{
			GUIManager.ComposePanel.SetCurToggle("BtnHiddenWeapon");
		}
		else if (tempType == 8)
		{
			GUIManager.ComposePanel.SetCurToggle("BtnEquWuxun");
		}
		
		GUIManager.ComposePanel.ShowPad(true);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
		
		
	}
	/// <summary>
	/// Opens the batch use tip for the stored item; unlike most handlers it leaves the tooltip
	/// open.
	/// </summary>
	public void OnClickBtnUseMul(GameObject button)
	{   
	    
		UIToolTipManager.Instance.ShowBatchUseTip(true, currentBagItem);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
	}
	/// <summary>
	/// Moves the item using the warehouse NPC id stored on the bag panel; SetTrans shows this
	/// button only for warehouse items.
	/// </summary>
	public void OnClickTranToTeampware(GameObject button)
    {
        UIToolTipManager.Instance.SetToolTipsHide();
        GameDataManager.itemData.trans_repo_itm(currentBagItem.info.id, GUIManager.BagPanel._wareHouseNpcId, 0);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

	/// <summary>
	/// Opens the cloak pad only above character level 18, so level 18 itself is refused; a refusal
	/// gives no message and no sound.
	/// </summary>
	public void OnClickBtnCloak(GameObject button)
	{
		UIToolTipManager.Instance.SetToolTipsHide();
		if (PlayerManager.characterInfo.level > 18)
		{
		    GUIManager.PadCloak.ShowPad(true);
		}
	}

    /// <summary>
    /// At level 60 or above it goes straight to the compose panel's "BtnEquipmentUp" tab; below 60
    /// a middle screen message appears and the tooltip stays open.
    /// </summary>
    public void OnClickEquipmentUp(GameObject button)
    {
        if (PlayerManager.characterInfo.level >= 60)
        {
            UIToolTipManager.Instance.SetToolTipsHide();
            GUIManager.BagPanel.ShowPad(false);
            GUIManager.ComposePanel.SetCurToggle("BtnEquipmentUp");
            GUIManager.ComposePanel.ShowPad(true);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "tool37"),
                    PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        
    }
	

    /// <summary>
    /// Slot strings for one SetEqpTopText0 pass; all of them are cleared at its start.
    /// </summary>
    private string strTopText = string.Empty;
    private string strTopLevel = string.Empty;
    private string strTopCarr = string.Empty;
    private string strTopForce = string.Empty;
    private string strTopWuXun = string.Empty;
    private string strTopXunshou = string.Empty;
    /// <summary>
    /// Builds the header text from the mainState rows of createEqpMainData; each row's "index"
    /// picks a slot: 1 level, 2 career, 3 and 4 the two others. A slot reads "type main", with
    /// slots 1 and 4 padded by four spaces. Example: only slot 1 present gives "type main    " plus
    /// a newline. Order text and the combat score are appended last.
    /// </summary>
    private void SetEqpTopText0(Variant data)
    {
        strTopText = string.Empty;
        strTopLevel = string.Empty;
        strTopCarr = string.Empty;
        strTopWuXun = string.Empty;
        strTopForce = string.Empty;
        strTopXunshou = string.Empty;
        if (data.ContainsKey("mainState"))
        {
            for (int i = 0; i < data["mainState"].Count; i++)
            {
                if ((uint)data["mainState"][i]["index"] == 1)
                {
                    strTopLevel = (string)data["mainState"][i]["type"] + " " +
                                           ((string)data["mainState"][i]["main"]).Trim() + "    ";
                }
                else if ((uint)data["mainState"][i]["index"] == 2)
                {
                    strTopCarr = (string) data["mainState"][i]["type"] + " " +
                                         ((string) data["mainState"][i]["main"]).Trim();
                }
                else if ((uint)data["mainState"][i]["index"] == 3)
                {
                    strTopWuXun = (string)data["mainState"][i]["type"] + " " +
                                           ((string)data["mainState"][i]["main"]).Trim();
                }
                else if ((uint)data["mainState"][i]["index"] == 4)
                {
                    strTopForce = (string)data["mainState"][i]["type"] + " " +
                                           ((string)data["mainState"][i]["main"]).Trim() + "    ";
                }
            }
        }
        // Slots 2 and 4 share the first line; slots 1 and 3 follow on the next, joined by a space
        // when slot 1 is present. Without 2 and 4, slots 1 and 3 get a line each, and with no slot
        // at all the text starts as a single newline.
        if (strTopCarr != string.Empty || strTopForce != string.Empty)
        {
            strTopText = strTopCarr + strTopForce + "\n";
            if (strTopLevel != string.Empty || strTopWuXun != string.Empty)
            {
                if (strTopLevel != string.Empty)
                {
                    strTopText += strTopLevel + " " + strTopWuXun + "\n";
                }
                else
                {
                    strTopText += strTopLevel + strTopWuXun + "\n";
                }
            }
        }
        else
        {
            if (strTopLevel != string.Empty && strTopWuXun != string.Empty)
            {
                strTopText = strTopLevel + "\n" + strTopWuXun + "\n";
            }
            else if (strTopLevel == string.Empty)
            {
                strTopText = strTopWuXun + "\n"; 
            }
            else if (strTopWuXun == string.Empty)
            {
                strTopText = strTopLevel + "\n";
            }
        }
        if (data.ContainsKey("order"))
        {
            strTopText += data["order"]._str;
        }
        if (data.ContainsKey("combpt"))
        {
            // The score follows the "tool38" caption in a fixed orange colour.
            strTopText += SystemManager.database.GetLanguagePark("newpanel", "tool38") + "[FFAE00]" + data["combpt"]._str + "[-]";       
        }
        uiLabTopText.text = strTopText;
    }
    /// <summary>
    /// Vertical layout cursor shared by ShowEqpCenterTextAndIcon and SetEqpButtom9, with txtline
    /// counting rows placed so far. InitEqpData resets both before each equipment tooltip.
    /// </summary>
    private int txtline = 0;
    private int txtpos = 110;
    /// <summary>
    /// Places one section's rows under pfParent, moving txtpos down and growing uiLabExplanDescribe
    /// to 110 minus txtpos. Row 0 is a centred title; each section after the first gets a separator
    /// line. Other rows are left aligned 26 apart, with an optional right column from "sptxt".
    /// Example: the first title lands at 100 with height 10, its first row at 74 with height 36;
    /// the next separator goes to 44 and its title to 29. Entries without "txt" are skipped and not
    /// counted.
    /// </summary>
    private void ShowEqpCenterTextAndIcon(List<Variant> data)
    {
        for (int i = 0; i < data.Count; i++)
        {
            
            if (data[i].ContainsKey("data") && data[i]["data"].ContainsKey("txt"))
            {
                // "i == 0" relies on the title being the first entry, which every section builder
                // ensures by inserting it at index 0.
                if (txtline != 0 && i == 0)
                {
                    txtpos -= 30;
                    uiLabExplanDescribe.height = 110 - txtpos;
                    GameObject gameObject = GameObject.Instantiate(pfLine);
                    gameObject.SetActive(true);

                    gameObject.transform.parent = pfParent.transform;
                    gameObject.transform.localScale                = Vector3.one;
                    gameObject.transform.localPosition             = new Vector3(0, txtpos, 0);
                    txtpos -= 5;                    
                }
                if (i == 0)
                {
                    txtpos -= 10;
                    uiLabExplanDescribe.height = 110 - txtpos;
                    GameObject gameObject = GameObject.Instantiate(pfCenter);
                    gameObject.SetActive(true);

                    gameObject.transform.parent = pfParent.transform;
                    gameObject.transform.localScale                = Vector3.one;
                    gameObject.transform.localPosition             = new Vector3(0, txtpos, 0);
                    // Literal backslash and n pairs in config text become real line breaks here.
                    gameObject.GetComponent<UILabel>().text        = data[i]["data"]["txt"]._str.Replace("\\n", System.Environment.NewLine);
                }
                else
                {
                    txtpos -= 26;
                    uiLabExplanDescribe.height = 110 - txtpos;
                    GameObject gameObject = GameObject.Instantiate(pfLeft);
                    gameObject.SetActive(true);

                    gameObject.transform.parent = pfParent.transform;
                    gameObject.transform.localScale = Vector3.one;
                    gameObject.transform.localPosition = new Vector3(-148, txtpos, 0);
                    // Plain "name:value" text gets its name coloured by AddBaseAttColor; text that
                    // already has colour tags passes through.
                    gameObject.GetComponent<UILabel>().text = AddBaseAttColor((string)data[i]["data"]["txt"]);
                    if(data[i]["data"].ContainsKey("icon"))
                    {
                        // Only the stone rows of createEqpComposeData carry these sprite names as
                        // "icon"; their rows get a hole sprite at x -135 and the text shifts right
                        // to -118 to make room.
                        if(data[i]["data"]["icon"]._str == "未开启"
                            || data[i]["data"]["icon"]._str == "未镶嵌"
                            || data[i]["data"]["icon"]._str.Contains("宝石"))
                        {
                            GameObject hole = GameObject.Instantiate(pfHole);
                            hole.SetActive(true);
                            hole.transform.parent = pfParent.transform;
                            hole.transform.localScale = Vector3.one;
                            hole.transform.localPosition = new Vector3(-135,(txtpos - 10),0);
                            hole.GetComponent<UISprite>().spriteName = data[i]["data"]["icon"]._str;
                            gameObject.transform.localPosition = new Vector3(-118, txtpos, 0);
                        }
                    }
                }
                if (data[i]["data"].ContainsKey("sptxt"))
                {
                    GameObject gameObject =  GameObject.Instantiate(pfRight);
                    gameObject.SetActive(true);

                    gameObject.transform.parent = pfParent.transform;
                    gameObject.transform.localScale                = Vector3.one;
                    gameObject.transform.localPosition             = new Vector3(136  ,txtpos, 0);
                    gameObject.GetComponent<UILabel>().text        = data[i]["data"]["sptxt"]._str.Replace("\\n", System.Environment.NewLine);
                }
                txtline++;
            }
        }
    }
    string strTxt = string.Empty;
    private long tmLong = 0;
    /// <summary>
    /// Adds the closing row from the sundry entry: sale price into uiLabSaleCoin, the description,
    /// and for items with "time" an expiry line. A future expiry shows the remaining time, red when
    /// 600 seconds or less remain; a past one appends the expired text in red. The row, its text
    /// and the expiry are kept in Cur_gi, strTxt and tmLong so Update can keep the countdown
    /// moving.
    /// </summary>
    private void SetEqpButtom9(Variant data)
    {
        txtpos -= 26;
        uiLabExplanDescribe.height = 110 - txtpos;
        GameObject gameObject = GameObject.Instantiate(pfLeft);
        gameObject.SetActive(true);

        gameObject.transform.parent = pfParent.transform;
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.localPosition = new Vector3(-148, txtpos, 0);
        gameObject.GetComponent<UILabel>().text = string.Empty;
        if (data.ContainsKey("gold"))
        {
            uiLabSaleCoin.text = (string)data["gold"];
        }
        if (data.ContainsKey("desc"))
        {
            gameObject.GetComponent<UILabel>().text = data["desc"]._str.Replace("\\n", System.Environment.NewLine);
        }
        if (data.ContainsKey("time"))
        {
            Cur_gi = gameObject;
            strTxt = gameObject.GetComponent<UILabel>().text;
            long tmp = (long)data["time"];
            tmLong = tmp;
            // Server time is divided by 1000 so it matches the scale of the stored expiry.
            if (tmp > NetSocket.Connection.cur_server_tm / 1000)
            {
                string dayColor = string.Empty;
                if(tmLong - NetSocket.Connection.cur_server_tm / 1000 > 600)
                {
                    dayColor = string.Empty;
                }else
                {
                    dayColor = "[ff0000]";
                }
                string str = UIUtility.get_time((uint)(tmLong - NetSocket.Connection.cur_server_tm / 1000), true,true);
                gameObject.GetComponent<UILabel>().text = strTxt + "\n" + dayColor + SystemManager.database.GetLanguagePark("newpanel", "tool40") + str;
            }
            else
            {
                UILabel tx = gameObject.GetComponent<UILabel>();
                tx.text += "\n[FF0000]" + SystemManager.database.GetLanguagePark("newpanel", "tool39");
            }
        }
    }

    /// <summary>
    /// Row whose countdown Update refreshes; SetEqpButtom9 sets it when the item has an expiry.
    /// </summary>
    private GameObject Cur_gi = null;
    /// <summary>
    /// Rewrites the countdown line every frame while the panel is active in the hierarchy and the
    /// expiry has not passed. Example: 700 seconds left is drawn without colour, 300 seconds left
    /// in red. Once the expiry passes the label keeps its last text.
    /// </summary>
    private void Update()
    {            
        if (Cur_gi != null)
        {
            if (tmLong >= NetSocket.Connection.cur_server_tm / 1000 && this.gameObject.activeInHierarchy)
            {
                string dayColor = string.Empty;
                if (tmLong - NetSocket.Connection.cur_server_tm / 1000 > 600)
                {
                    dayColor = string.Empty;
                }
                else
                {
                    dayColor = "[ff0000]";
                }
                string str = UIUtility.get_time((uint)(tmLong - NetSocket.Connection.cur_server_tm / 1000), true, true);
                Cur_gi.GetComponent<UILabel>().text = strTxt + "\n" + dayColor + SystemManager.database.GetLanguagePark("newpanel", "tool40") + str;
            }
        }
    }
    /// <summary>
    /// Compose tab selector for OnClickBtnComp; starts at 1 and is overwritten only by
    /// InitItemData.
    /// </summary>
    private int tempType = 1;
    // 通用 物品类
    private void InitItemData(List<Variant> data, cfg_var_base conf)
    {
        // Non equipment layout: everything goes into three labels instead of instantiated rows.
        // Entries with tp 3 give the description and tp 4 the sale price; null entries, which
        // createItmData adds when there is no description, are skipped. The header gets the type
        // name and then, from "attchk", only the first requirement with a "min".
        uiLabTopText.text = string.Empty;
        uiLabExplanDescribe.text = string.Empty;
        uiLabSaleCoin.text = string.Empty;
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i] != null && data[i].ContainsKey("tp"))
            {
                if ((int)data[i]["tp"] == 3)
                {
                    //desc
                    uiLabExplanDescribe.text = data[i]["data"]["desc"]._str.Replace("\\n", System.Environment.NewLine);
                }
                else if ((int)data[i]["tp"] == 4) //other
                {
                    if (data[i]["data"].ContainsKey("gold"))
                    {
                        uiLabSaleCoin.text = data[i]["data"]["gold"]._str;
                    }
                }
            }
        }

        if (conf.ContainsKey("type"))
        {
            uiLabTopText.text += SystemManager.database.GetLanguagePark("newpanel","tool41")  + 
                                                  "[00ff00]" + 
                                                   SystemManager.database.GetLanguagePark("typedes", conf.GetInt("type").ToString()) + "[-]";
            if (conf.ContainsKey("composetype"))
            {
                tempType = conf.GetInt("composetype");
            }
        }
        string str = "";
        if (conf.ContainsKey("attchk"))
        {
            List<cfg_item_attchk> attchk = conf.GetItemAttchks("attchk");
            for (int i = 0; i < attchk.Count; i++)
            {
                // A "carrlvl" requirement shows the transfer name for its minimum, any other shows
                // the number itself; either is red when the character is below it and green
                // otherwise, and the loop stops at the first match.
                if (attchk[i].name == "carrlvl" && attchk[i].ContainsKey("min"))
                {
                    str = SystemManager.database.GetLanguagePark("transfer", "transfar_" + attchk[i].min);
                    uiLabTopText.text += "\n" +
                                         SystemManager.database.GetLanguagePark("newpanel", "skill3") +
                       ((PlayerManager.characterInfo.carrlvl < attchk[i].min) ? "[ff0000]" : "[00ff00]" ) +
                                         str;
                    break;
                }else if(attchk[i].ContainsKey("min"))
                {
                    uiLabTopText.text += "\n" +
                        SystemManager.database.GetLanguagePark("newpanel", "skill3") +
                        ((PlayerManager.characterInfo.level < attchk[i].min) ? "[ff0000]" : "[00ff00]" ) +
                        attchk[i].min;
                    break;
                }
            }
        }
	}
	
	// 专门解析装备类
    private void InitEqpData(List<object> data)
    {
        // Expects createEqpTipData's list without a view entry: the main entry at 0, nine section
        // lists at 1 to 9 and the sundry entry at 10. That is why the loop stops before Count - 1
        // and the last call reads index 10.
        uiLabSaleCoin.text = string.Empty;
        SetEqpTopText0((data[0] as Variant)["data"]);

        txtpos = 110;
        txtline = 0;
        // Counting down to 1 destroys all earlier rows while keeping child 0 of pfParent.
        for (int i = pfParent.transform.childCount - 1; i > 0; i-- )
        {
            GameObject child = pfParent.transform.GetChild(i).gameObject;
            GameObject.Destroy(child);
        }
        for (int i = 1; i < data.Count - 1; i++ )
        {
            ShowEqpCenterTextAndIcon(data[i] as List<Variant>);
        }
        SetEqpButtom9((data[10] as Variant)["data"]);
    }
    /// <summary>
    /// Colours the name part of a plain row. Text containing "[" is returned unchanged. Otherwise
    /// "Atk:120" becomes "[ffbb67]Atk:[-]120", and a full width colon is replaced by an ASCII colon
    /// followed by "[-] ".
    /// </summary>
    public string AddBaseAttColor(string str)
    {
        if (str.Contains("["))
        {
            return str;
        }
        else
        {
            return "[ffbb67]" + str.Replace(":", ":[-]").Replace("：", ":[-] ");
        }
        
    }
	/// <summary>
	/// Chooses the builder from the template's "tp": 3 builds the equipment sections and name, any
	/// other positive value builds plain item data, and 0 or less changes nothing, leaving the
	/// previous item's text in place. A null item or missing template config also returns early,
	/// and missing runtime info is rebuilt from the config.
	/// </summary>
	public void SetItemTips(BagItem data)
	{
		if (data == null)
		{
			return;
		}
		cfg_var_base bc = CfgDatabase.svrItemConfig.get_item_conf(data.info.tpid);
		
		if (bc == null)
		{
			return;
		}
		if (data.info == null)
		{
			data.info = SetBagItemInfo(bc);
		}
		if (bc.GetInt("tp") == 3)
		{   
			// createEqpTipData runs before setEqpName because creareEqpExtractData inside it sets
			// _isJP and _isShowJp, which setEqpName reads.
			List<object> eqpArr = createEqpTipData(data.baseItemTemp, bc as cfg_item_equip, data);
			setEqpName(data.baseItemTemp, data);
			InitEqpData(eqpArr);
		}
		else if (0 < bc.GetInt("tp"))
		{
			List<Variant> eqpArr = createItmData(data.baseItemTemp, bc, data);
			InitItemData(eqpArr, bc);
		}
	}

    
	/// <summary>
	/// 设置背包物品栏的信用给装备信息
	/// </summary>
	/// <returns>The bag item info.</returns>
	/// <param name="conf">Conf.</param>
	private EquipInfo SetBagItemInfo(cfg_var_base conf)
	{
		// Copies each key present in the config onto a fresh EquipInfo; absent keys keep the
		// EquipInfo defaults. Numbers are cast to uint, and flag values such as "bnd" and "brk"
		// become true for any nonzero number.
		EquipInfo temp 	                                        = new EquipInfo();

		if (conf.ContainsKey("avatar_id"))
		{
			temp.avatar_id 	                                        = (uint)conf.GetInt("avatar_id");
		}
		if (conf.ContainsKey("avatar_expire"))
		{
			temp.avatar_expire 	                                    = (uint)conf.GetInt("avatar_expire");
		}
		if (conf.ContainsKey("make_att"))
		{
			temp.make_att 		                                    = (uint)conf.GetInt("make_att");
		}
		if (conf.ContainsKey("exatt_show"))
		{
			temp.exatt_show 	                                    = conf.GetInt("exatt_show") != 0;
		}
		if (conf.ContainsKey("bnd"))
        {
			temp.bnd 			                                    = conf.GetInt("bnd") != 0;
        }
		if (conf.ContainsKey("cnt"))
        {
			temp.cnt 			                                    = (uint)conf.GetInt("cnt");
        }
		if (conf.ContainsKey("expire"))
        {
			temp.expire 		                                    = (uint)conf.GetInt("expire");
        }
		if (conf.ContainsKey("flvl"))
        {
			temp.flvl			                                    = (uint)conf.GetInt("flvl");
        }
		if (conf.ContainsKey("fpt"))
        {
			temp.fpt 			                                    = (uint)conf.GetInt("fpt");
        }
		if (conf.ContainsKey("exatt"))
        {
			temp.exatt 		                                        = conf.GetInt("exatt");
        }
		if (conf.ContainsKey("ex_att_grp"))
        {
			temp.ex_att_grp 		                                = conf.GetInt("ex_att_grp");
        }
		if (conf.ContainsKey("flag"))
        {
			temp.flag                                               = (uint)conf.GetInt("flag");
        }
		if(conf.ContainsKey("veriex_cnt"))
		{
			temp.veriex_cnt                                         = (uint)conf.GetInt("veriex_cnt");
        }
		if(conf.ContainsKey("fh"))
		{
			temp.fh                                                 = (uint)conf.GetInt("fh");
        }
		if(conf.ContainsKey("dura"))
		{
			temp.dura                                               = (uint)conf.GetInt("dura");
        }
		if(conf.ContainsKey("bcnt"))
		{
			temp.bcnt                                               = (uint)conf.GetInt("bcnt");
        }
		if(conf.ContainsKey("kcnt"))
		{
			temp.kcnt                                               = (uint)conf.GetInt("kcnt");
        }
		if(conf.ContainsKey("brk"))
		{
			temp.brk                                                = conf.GetInt("brk") != 0;
        }
		if(conf.ContainsKey("t_lvl"))
		{
			temp.t_lvl                                              = (uint)conf.GetInt("t_lvl");
		}
		return temp;
	}

    // -------------------------- item -----------
    /// <summary>
    /// 生成通用物品解析器,物品基础解析
    /// </summary>
    /// <param name="itemData"></param>
    /// <param name="confData"></param>
    /// <param name="bi"></param>
    /// <returns></returns>
    private List<Variant> createItmData(cfg_var_base itemData, cfg_var_base confData, BagItem bi)
    {
        // Returns null when the item has no base template. Otherwise the list holds an optional
        // view entry, then the description entry, which may be null, then the sundry entry, the
        // order InitItemData scans.
        if (itemData == null)
        {
            return null;
        }
        List<Variant> data = new List<Variant>();

        Variant allDesc = createItemDescData(itemData, confData);
        Variant sundry = createEqpSundryData(itemData, bi, confData);

        Variant viewData = createViewData(confData, bi);
        if (viewData != null)
        {
            data.Add(viewData);
        }
        data.Add(allDesc);
        data.Add(sundry);
        return data;
    }
    private Variant createItemDescData(cfg_var_base itemData, cfg_var_base confData)
    {
        // The item's own description wins over the config's. With neither present, or with text
        // that resolves to an empty string, the method returns null rather than an entry.
        Variant desc = new Variant();
        string total = string.Empty;
        if (itemData.ContainsKey("desc"))
        {
            string str = UIUtility.GetHtmlText("itemname", itemData.GetStr("desc"));
            total = str;
        }
        else if (confData.ContainsKey("desc"))
        {
            string str = UIUtility.GetHtmlText("itemname", confData.GetStr("desc"));
            total = str;
        }
        if (total != string.Empty)
        {
            return APP.createGroup("tp", 3
                                         , "data", APP.createGroup("desc", total)
                        );
        }
        return null;
    }

    // --------------------------eqp --------
    /// <summary>
    /// 公共属性设置
    /// </summary>
    protected void setEqpName(cfg_var_base itemData, BagItem bi, bool isComp = false)
    {
        // Builds equipNameStr from an optional extra attribute prefix, the localized name and a
        // "+N" forge suffix. Example: flvl 5 turns a name into the same name followed by "+5".
        string isExatt = string.Empty;

        equipNameStr = string.Empty;
        if (UIUtility.IsExatt(bi.info))
        {
            isExatt = SystemManager.database.GetLanguagePark("tool_tip", "tool_tip_exatt");
        }
        equipNameStr = (isExatt + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString()));

        cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(bi.info.tpid);
        int pos = conf.GetInt("pos");
        int qua = conf.GetInt("qual");

        int flvl = 0;
        // The JP marker is inserted after the first two characters of the name when those equal
        // the "isjpAttr" text. The flags come from the most recent creareEqpExtractData call, and
        // Substring(2) needs a name of at least two characters.
        if ((bi.info.fp > 0) || _isShowJp)
        {
            string isJPAttr      = SystemManager.database.GetLanguagePark("tool_tip", "jpAttr");
            string isJPColor     = SystemManager.database.GetLanguagePark("tool_tip", "isjpAttr");
            if (_isJP || _isShowJp)
            {
                string jpColor = equipNameStr.Substring(0, 2);
                string name = equipNameStr.Substring(2);
                if (jpColor == isJPColor)
                {
                    equipNameStr = jpColor + isJPAttr + name;
                }
            }
        }
        flvl                                = (int)bi.info.flvl;
        if (flvl > 0)
        {
            equipNameStr    = equipNameStr + "+" + flvl;
        }
    }
    /// <summary>
    /// 主解析器
    /// </summary>
    /// <param name="itemData"></param>
    /// <param name="confData"></param>
    /// <param name="bi"></param>
    /// <returns></returns>
    protected List<object> createEqpTipData(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        // Returns null when either config is missing. Otherwise builds every section from the same
        // three inputs, then adds them in display order. createEqpMainData runs last because it
        // clears _mainArr, and createNormalAttrData and createRideComposeData run before it
        // because they set _tile1_line, which getCurrencyMainData copies into the main entry.
        if (itemData == null || confData == null)
        {
            return null;
        }
        eqpArr                                                      = new List<object>();
        // 1. 锻炉，炼星，炼妖
        List<Variant> forgeData                                     = createEqpForgeArr(itemData, confData, bi);
        
        // 5. 基础属性
        List<Variant> normalData                                  = createEqpSubData(confData);
        // 7. 附属属性：附魂,、
        List<Variant> fuShuData                                     = createEqpFuShuData(itemData, confData, bi);

        List<Variant> fuHunData                                     = createWuXunEqpFuHunData(itemData, confData, bi);
        
        List<Variant> awData                                        = createWuXunEqpAwData(itemData, confData, bi);

        List<Variant> tempData                                      = createEqpComposeData(itemData, confData, bi);

        List<Variant> tName                                         = creareEqpExtractData(itemData, confData, bi);

        List<Variant> carrData                                      = createEqpTransCarrData(itemData, confData, bi);

        List<Variant> stillData                                     = createRideComposeData(itemData, confData, bi);


        List<Variant> normalAttrData                                = createNormalAttrData(itemData, confData, bi);

        Variant sundry                                              = createEqpSundryData(itemData, bi, confData);

        Variant viewData                                            = createViewData(confData, bi);
        
        Variant mainData                                            = createEqpMainData(itemData, confData,bi);

        // Display order that InitEqpData relies on: main, optional view, then normal attributes,
        // extraction, ride compose, addition, soul, awaken, stones, transfer, sub attributes and
        // finally sundry.
        eqpArr.Add(mainData);

        if (viewData != null)
        {
            eqpArr.Add(viewData);
        }

        eqpArr.Add(normalAttrData);
        eqpArr.Add(tName); 
        eqpArr.Add(stillData);
        eqpArr.Add(fuShuData);
        eqpArr.Add(fuHunData);
        eqpArr.Add(awData);
        eqpArr.Add(tempData);
        eqpArr.Add(carrData);
        eqpArr.Add(normalData);
        if (sundry != null)
        {
            eqpArr.Add(sundry);
        }

        return eqpArr;
    }
    /// <summary>
    /// 模型数据：模型(以后可能包括框架 边框)
    /// </summary>
    /// <param name="confData"></param>
    /// <param name="bi"></param>
    /// <returns></returns>
    protected Variant createViewData(cfg_var_base confData, BagItem bi)
    {
        // Wraps a view description as a tp 5 entry; both callers add the result only when it is
        // not null.
        if (confData != null)
        {
            Variant info = null;

            if (info != null)
            {
                return APP.createGroup("tp", 5
                                         , "data", APP.createGroup("info", info)
                                );
            }
        }
        return null;
    }
    /// <summary>
    /// Builds tp 3 description entries: a bound line when the item is bound, whose text depends on
    /// "pick" being true, then the item's own description or, failing that, the config's. Returns
    /// null when either input is null and an empty list when nothing applies.
    /// </summary>
    protected List<Variant> createEqpDescData(Variant itemData, Variant confData, string color, BagItem bi)
    {
        if (confData == null || itemData == null)
        {
            return null;
        }
        List<Variant> arr = new List<Variant>();
        string allDesc = string.Empty;
        bool isBond = bi.info.bnd;
        if (confData.ContainsKey("attchk") || isBond)
        {
            allDesc = string.Empty;
            if (isBond)
            {
                string str = string.Empty;
                if (itemData.ContainsKey("pick"))
                {
                    if (itemData["pick"])
                    {
                        str = SystemManager.database.GetLanguagePark("equip", "bond");
                    }
                    else
                    {
                        str = SystemManager.database.GetLanguagePark("equip", "pickbond");
                    }
                }
                else
                {
                    str = SystemManager.database.GetLanguagePark("equip", "pickbond");
                }
                string _color = CfgDatabase.clientGeneralConfig.GetColorByType("pick");
                allDesc = allDesc + "[" + _color + "]" + str + "[-]";

                allDesc += "<br/>";
            }
            if (allDesc != string.Empty)
            {
                arr.Add(APP.createGroup("tp", 3
                                         , "data", APP.createGroup("desc", allDesc)
                        ));
            }
        }

        if (itemData.ContainsKey("desc"))
        {
            allDesc = UIUtility.GetHtmlText("itemname", itemData["desc"]);
            arr.Add(APP.createGroup("tp", 3
                                    , "data", APP.createGroup("desc", allDesc)
                   ));
        }
        else if (confData.ContainsKey("desc"))
        {
            allDesc = UIUtility.GetHtmlText("itemname", confData["desc"]);
            arr.Add(APP.createGroup("tp", 3
                                    , "data", APP.createGroup("desc", allDesc)
                   ));
        }

        return arr;
    }
    /// <summary>
    /// 其他数据
    /// </summary>
    /// <param name="itemData"></param>
    /// <param name="bi"></param>
    /// <param name="confData"></param>
    /// <returns></returns>
    protected Variant createEqpSundryData(cfg_var_base itemData, BagItem bi, cfg_var_base confData = null)
    {
        // Collects closing data for SetEqpButtom9 and InitItemData. Price: "sellprice" first,
        // otherwise "gold" when "usegold" is also present, otherwise -1 when "sellable" is 0 or
        // absent; a nonzero "sellable" without a price leaves "gold" unset. Durability is added
        // only when the config's value is above 0, the current value falling back to the maximum.
        // Expiry, client time, avatar expiry and a bound line follow when present.
        cfg_var_base itemConf = CfgDatabase.svrItemConfig.get_item_conf(bi.info.tpid);
        if (confData == null || itemData == null)
        {
            return null;
        }
        Variant sundry = new Variant();
        if (confData.ContainsKey("sellprice"))
        {
            sundry["gold"] = confData.GetInt("sellprice");
        }
        else if (confData.ContainsKey("usegold") && confData.ContainsKey("gold"))
        {
            sundry["gold"] = confData.GetInt("gold");
        }
        else if (confData.ContainsKey("sellable"))
        {
            if (confData.GetInt("sellable") == 0)
            {
                Variant value = new Variant();
                value = -1;
                sundry["gold"] = value;
            }
        }
        else
        {
            Variant value = new Variant();
            value = -1;
            sundry["gold"] = value;
        }

        if (confData.ContainsKey("dura"))
        {
            if (confData.GetInt("dura") > 0)
            {
                if (itemData.ContainsKey("dura"))
                {
                    sundry["curdura"] = itemData.GetInt("dura");
                    sundry["maxdura"] = confData.GetInt("dura");
                }
                else
                {
                    sundry["curdura"] = confData.GetInt("dura");
                    sundry["maxdura"] = confData.GetInt("dura");
                }
            }
        }
        string _color = CfgDatabase.clientGeneralConfig.GetColorByType("eqp_desc");
        // For equipment, a description that resolves to the "desc_<tpid>" key text is skipped. In
        // the fallback, the lookup is checked before the leading backslash-n pair is added.
        if (itemConf.GetInt("tp") == 3)
        {
            string descID = "desc_" + bi.info.tpid;
            if (itemData.ContainsKey("desc"))
            {
                // desc不正确取默认的id值
                string tmp = SystemManager.database.GetLanguagePark("itemname", itemData.GetStr("desc"));
                if (tmp != string.Empty && tmp != descID)
                {
                    sundry["desc"] = tmp;
                }
            }
            else if (confData.ContainsKey("desc"))
            {
                string tmp = SystemManager.database.GetLanguagePark("itemname", confData.GetStr("desc"));
                if (tmp != string.Empty && tmp != descID)
                {
                    sundry["desc"] = tmp;
                }
            }
            else
            {
                string tmp = SystemManager.database.GetLanguagePark("itemname", "desc_" + bi.info.tpid);
                if (tmp != string.Empty && tmp != descID)
                {
                    sundry["desc"] = "\\n" + tmp;
                }
            }
        }
        // Only a positive client time is passed on; 0 or less leaves the key out.
        if (itemData.ContainsKey("client_time"))
        {
            if (itemData.GetInt("client_time") > 0)
            {
                sundry["client_time"] = itemData.GetInt("client_time");
            }
        }
        // The runtime expiry becomes "time", which SetEqpButtom9 turns into the countdown row.
        if (bi.info.expire > 0)
        {
            sundry["time"] = bi.info.expire;
        }
        if (itemData.ContainsKey("avatar_expire"))
        {
            if (bi.info.avatar_expire > 0)
            {
                sundry["avatar_expire_time"] = bi.info.avatar_expire;
            }
        }

       
        // The bound text follows the runtime bnd flag: a nonzero "pick" chooses the "bond" text,
        // while zero or an absent key chooses "pickbond".
        bool isBond = bi.info.bnd;
        string sun = string.Empty;
        if (confData.ContainsKey("attchk") || isBond)
        {
            if (isBond)
            {
                string str = string.Empty;
                if (itemData.ContainsKey("pick"))
                {
                    if (itemData.GetInt("pick") != 0)
                    {
                        str = SystemManager.database.GetLanguagePark("equip", "bond");
                    }
                    else
                    {
                        str = SystemManager.database.GetLanguagePark("equip", "pickbond");
                    }
                }
                else
                {
                    str = SystemManager.database.GetLanguagePark("equip", "pickbond");
                }
                sun = sun + "[a64c2e]" + str + "[-]";
                sun += "<br/>";
            }
        }
        if (sun != string.Empty)
        {
            sundry["bond"] = sun;
        }
       

        return APP.createGroup("tp", 4
                                , "data", sundry
               );
    }

    #region 武魂属性
    /// <summary>
    /// Adds one row per soul attribute at the item's current soul level fh, only when the config
    /// has "eqp_fh_grp" and fh is above 0. Each row pairs the level caption with the purple value
    /// text, and a title row goes in front only when rows were added.
    /// </summary>
    private List<Variant> createWuXunEqpFuHunData(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        List<Variant> arr = new List<Variant>();
        string valueA = string.Empty;
        string valueB = string.Empty;
        string valueC = string.Empty;
        int value = 0;
        int pos = confData.GetInt("pos");
        string color = "d200ff";
        if (confData.ContainsKey("eqp_fh_grp"))
        {
            if (bi.info.fh > 0)
            {
                List<Variant> fhinfo = CfgDatabase.svrItemConfig.GetCurlvFhAttInfo(pos, (int)bi.info.fh);
                if (fhinfo != null && fhinfo.Count > 0)
                {
                    for (int i = 0; i < fhinfo.Count; i++)
                    {
                        string str = SystemManager.database.GetLanguagePark("att_mod", (string)fhinfo[i]["name"]);
                        value = fhinfo[i]["value"];
                        valueB = UIUtility.TransPermillageData((string)fhinfo[i]["name"], value);
                        str = DebugTrace.Printf(str, valueB);
                        valueC = "[" + color + "]" + str + "[-]";
                        valueA = SystemManager.database.GetLanguagePark("tool_tip", "fuhun_lvl");
                        valueB = DebugTrace.Printf(valueA, bi.info.fh.ToString());
                        arr.Add(APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", valueB, "sptxt", valueC, "line", 0, "icon", 4)));
                    }
                }
            }
        }
        if (arr.Count > 0)
        {
            string title = SystemManager.database.GetLanguagePark("tips_attr_name", "fuhun_attr");
            arr.Insert(0, APP.createGroup("tp", 8 , "data", APP.createGroup("txt", title, "line", true)));
        }
        
        return arr;
    }


    /// <summary>
    /// Returns an empty list for unawakened items. Otherwise reads the multipliers for level aw
    /// from the awaken group and builds rows for the level, the normal attributes scaled by
    /// nconf.per, the tizhen attributes scaled by _idx and taconf.per, and the soul attribute
    /// scaled by fhconf.per. Multipliers are per thousand: base 2000 with per 500 shows 1000.
    /// </summary>
    private List<Variant> createWuXunEqpAwData(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        List<Variant> arr = new List<Variant>();
        if (bi.info.aw <= 0)
        {
            return arr;
        }
        string valueA = string.Empty;
        string valueB = string.Empty;
        string valueC = "ff0000"; ;
        int j = 0, count = 0, addCount = 0;
        int _idx = 0, value = 0;
        cfg_item_awaken conf = CfgDatabase.svrItemConfig.GetAwakenLvlByGrp(bi.GetBaseItemTempValueInt("awaken_id"));
        cfg_item_lvl_dict lvlConf = conf.lvl;
        cfg_item_nor_att_mul nconf = null;
        cfg_item_fh_att_mul fhconf = null;
        List<cfg_item_add_att_mul_att> taconf = null;
        cfg_item_lvl lvl = null;
        if (bi.info.aw > 0)
        {
            lvl = lvlConf[bi.info.aw];
            nconf = lvl.nor_att_mul[0];
            fhconf = lvl.fh_att_mul[0];
            taconf = lvl.add_att_mul[0].att;
        }
        
        valueA = "";
        valueB = DebugTrace.Printf(SystemManager.database.GetLanguagePark("awakentips", "labmsg"), bi.info.aw.ToString());
        arr.Add(APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", valueB, "sptxt", valueA, "line", 0, "icon", 4)));
        if (bi.ContainsBaseItemTempValue("normal_att"))
        {
            cfg_item_normal_att bs = (bi.GetBaseItemTempValueObj("normal_att") as List<cfg_item_normal_att>)[0];
            string _t = string.Empty;
            valueB = string.Empty;
            for (int i = 0; i < bs.datas.Count; i++)
            {
                _t = bs.datas[i].tpStr;
                valueA = SystemManager.database.GetLanguagePark("att_mod", _t);
                // The scaled value is truncated to an int, so fractions are dropped.
                valueA = DebugTrace.Printf(valueA, ((int)(bs[_t] * 0.001f * nconf.per)).ToString());
                if (i == bs.datas.Count - 1)
                {
                    valueA = "[" + valueC + "]" + valueA + "[-]";
                }
                else
                {
                    valueA = "[" + valueC + "]" + valueA + "[-]" + "\n";
                    // count is the number of newline separators written, one less than the number
                    // of normal attributes, and offsets the rows that follow.
                    ++count;

                }

                valueB += valueA;
            }
            valueA = SystemManager.database.GetLanguagePark("awakentips", "normal_attr");

            arr.Add(APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", valueA, "sptxt", valueB, "line", 0, "icon", 4)));
        }

        List<cfg_item_add_att> tas = null;

        if (bi.ContainsBaseItemTempValue("add_att_grp") && bi.GetBaseItemTempValueInt("add_att_grp") > 0)
        {

            tas = CfgDatabase.svrItemConfig.get_add_attArray(bi.baseItemTemp);
            _idx = CfgDatabase.svrItemConfig.get_add_att_minlvl(bi.baseItemTemp);
            string _t = string.Empty;
            valueB = string.Empty;
            for (j = 0; j < tas.Count; j++)
            {
                // Only attributes whose name also appears in the awaken level's add_att_mul list
                // produce text; others are skipped.
                _t = tas[j].att[0].name;
                for (int i = 0; i < taconf.Count; i++)
                {
                    if (taconf[i].name == _t)
                    {
                        valueA = SystemManager.database.GetLanguagePark("att_mod", _t);
                        value = tas[j].att[0].add;
                        if(CfgDatabase.clientGeneralConfig.IsThousand(_t))
                        {
                            value = (int)CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(_t, tas[j].att[0].add);
                        }
                        // Captions ending in "%" keep two decimals; others are truncated to an
                        // int. Example: value 30, _idx 5 and per 200 give 30.00 for a percent
                        // caption.
                        if (valueA.Substring(valueA.Length - 1, 1) == "%")
                        {
                            valueA = DebugTrace.Printf(valueA, ((float)(value * 0.001f * _idx * taconf[i].per)).ToString("0.00"));
                        }
                        else
                        {
                            valueA = DebugTrace.Printf(valueA, ((int)(value * 0.001f * _idx * taconf[i].per)).ToString());
                        }
                        if (j == tas.Count - 1)
                        {
                            valueA = "[" + valueC + "]" + valueA + "[-]";
                        }
                        else
                        {
                            valueA = "[" + valueC + "]" + valueA + "[-]" + "\n";
                            ++addCount;

                        }

                        valueB += valueA;
                    }
                }
            }
            valueA = SystemManager.database.GetLanguagePark("awakentips", "tizhen_attr");

            // With three normal attributes, count is 2, so both columns of this row start with two
            // newlines.
            arr.Add(APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", _getNCount(count) + valueA, "sptxt", _getNCount(count) + valueB, "line", 0, "icon", 4)));
        }

        List<Variant> fhs = CfgDatabase.svrItemConfig.GetfhSoulAttInfo(bi.GetBaseItemTempValueInt("pos"), (int)bi.info.fh);
        valueA = SystemManager.database.GetLanguagePark("awakentips", "fuhun_attr");
        valueB = SystemManager.database.GetLanguagePark("att_mod", fhs[0]["name"]._str);
        valueB = DebugTrace.Printf(valueB, ((int)(fhs[0]["value"]._int32 * 0.001f * fhconf.per)).ToString());
        valueB = "[" + valueC + "]" + valueB + "[-]";

        // The soul row is pushed down by the newlines of both earlier lists together.
        arr.Add(APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", _getNCount(count + addCount) + valueA, "sptxt", _getNCount(count + addCount) + valueB, "line", 0, "icon", 4)));

        if (arr.Count > 0)
        {
            string title = SystemManager.database.GetLanguagePark("tips_attr_name", "aw_attr");
            arr.Insert(0, APP.createGroup("tp", 8, "data", APP.createGroup("txt", title, "line", true)));
        }
        return arr;
    }

    /// <summary>
    /// Returns count newlines, for example 2 gives "\n\n". It is used to push a row down so it starts
    /// level with lines already placed in the right column.
    /// </summary>
    private string _getNCount(int count)
    {
        string result = string.Empty;
        for (int i = 0; i < count; i++)
        {
            result += "\n";
        }

        return result;
    }

    #endregion

    #region 附属
    /// <summary>
    /// Shows the single addition attribute for a nonzero att_id. The group from "addition_att_grp"
    /// names the attribute at att_id, and that attribute's level table gives the value at att_lvl.
    /// The attribute's kind picks both the colour and the caption that carries the level.
    /// </summary>
    private List<Variant> createEqpFuShuData(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        List<Variant> arr = new List<Variant>();
        if (bi.info.addition_att != null)
        {
            if (bi.info.addition_att.att_id != 0)
            {
                string valueA = string.Empty;
                string valueB = string.Empty;
                string valueC = string.Empty;

                cfg_item_eqp_addition_att_grp grp = CfgDatabase.svrItemConfig.get_eqp_addition_att_grp(confData.GetInt("addition_att_grp"));
                cfg_item_addition_att_lvl conf = CfgDatabase.svrItemConfig.get_addition_att_lvl(grp.group[(int)bi.info.addition_att.att_id].name);
                cfg_item_att_lvl attr = conf.att_lvl[(int)bi.info.addition_att.att_lvl];

                int value = attr.add;
                int lv = (int)bi.info.addition_att.att_lvl;
                string name = conf.name;

                int kind = CfgDatabase.clientGeneralConfig.GetKindOfFushuAttr(name);
                string color = CfgDatabase.clientGeneralConfig.GetColorByType("fushu_" + kind);

                string str = SystemManager.database.GetLanguagePark("tips_attr_name", "fushu_type_" + kind);

                valueA = UIUtility.TransPermillageData(name, value);
                str = DebugTrace.Printf(str, lv.ToString());
                valueB = "[" + color + "]" + str + "[-]";

                str = DebugTrace.Printf(SystemManager.database.GetLanguagePark("att_mod", name), valueA);
                valueC = "[" + color + "]" + str + "[-]";

                arr.Add(APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", valueB, "sptxt", valueC, "line", 0, "icon", 3)));
            }

            if (arr.Count > 0)
            {
                string title = SystemManager.database.GetLanguagePark("tips_attr_name", "fushu_attr");
                arr.Insert(0, APP.createGroup("tp", 8 , "data", APP.createGroup("txt", title, "line", true)));
            }
        }
        return arr;
    }

    #endregion

    #region 基础
	
    /// <summary>
    /// Passes a string through clientGeneralConfig.TransToSuperText.
    /// </summary>
    protected string tranSuperTxt(string str)
    {
        return CfgDatabase.clientGeneralConfig.TransToSuperText(str);
    }

    /// <summary>
    /// Stone slot rows come from the first of three sources that applies: the item's own stone
    /// list, a "hole_grp" config, or the client side show_stn list. Each produces tp 12 rows whose
    /// string "icon" ShowEqpCenterTextAndIcon turns into a hole sprite, and a title row goes in
    /// front when anything was produced.
    /// </summary>
    private List<Variant> createEqpComposeData(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        List<Variant> arr = new List<Variant>();
        List<StoneInfo> curStnArr = new List<StoneInfo>();
        
        string valueA = string.Empty;
        string valueB = string.Empty;
        string valueC = string.Empty;
        string valueD = string.Empty;
        string typeIcon = "default";
        StoneInfo item = null;
        cfg_client_item_show_stn protoItem = null;
        cfg_client_item_item clientItemConfig = CfgDatabase.clientItemsConf.get_item_conf(bi.info.tpid);
        
        int pos = confData.GetInt("pos");
        int lv = 0;
        int index = 0;
        if (bi.info.stn != null)
        {
            for (int i = 0; i < bi.info.stn.Count; i++)
            {
                curStnArr.Add(bi.info.stn[i]);
            }
            // Sorting by idx makes slot order follow idx whatever order the stones arrived in.
            curStnArr.Sort((StoneInfo a, StoneInfo b) => { return a.idx.CompareTo(b.idx); });
            // Four slots are always walked; slots past the end of the list get a blank StoneInfo
            // seeded with the idx and grade of the matching show_stn prototype, when there is one.
            int limit = 4;
            index = 0;
            for (; index < limit; index++)
            {
                if (curStnArr.Count > index)
                {
                    item = curStnArr[index];
                }
                else
                {
                    item = null;
                }
                protoItem = null;
                if (clientItemConfig != null)
                {
                    if (index < clientItemConfig.show_stn.Count)
                    {
                        protoItem = clientItemConfig.show_stn[index];
                    }
                }
                if (item == null)
                {
                    StoneInfo s = new StoneInfo();
                    if (protoItem != null)
                    {
                        s.idx = (uint)protoItem.idx;
                        s.grade = (uint)protoItem.grade;
                    }
                    item = s;
                }
                if (item != null)
                {
                    if (item.is_active != null)
                    {
                        if (!(bool)item.is_active)
                        {
                            typeIcon = "未开启";
                            valueB = SystemManager.database.GetLanguagePark("tool_tip", "no_enb_stone");

                            arr.Add(APP.createGroup("tp", 12
                                                                    , "data", APP.createGroup("icon", typeIcon, "txt", valueB, "line", 0)));
                        }
                        else if ((bool)item.is_active == true)
                        {
                            // An active slot whose id or tpid is 0 counts as empty.
                            if (item.id == 0 || item.tpid == 0)
                            {
                                typeIcon = "未镶嵌";
                                valueB = SystemManager.database.GetLanguagePark("tool_tip", "can_enb_stone");
                                arr.Add(APP.createGroup("tp", 12
                                                                        , "data", APP.createGroup("icon", typeIcon, "txt", valueB, "line", 0)));
                            }
                            else
                            {
                                cfg_var_base valueConf = CfgDatabase.svrItemConfig.get_item_conf(item.tpid);
                                if (valueConf != null)
                                {
                                    int type = valueConf.GetInt("stntp");
                                    // "stntp" picks one of four sprite names ending in 1 to 4:
                                    // types 1 to 5, 9, 10, 12 and any unlisted type take the
                                    // first, 6 to 8 the second, 11 the third and 15 the fourth.
                                    if (type == 1 || type == 2 || type == 3 || type == 4 || type == 5 || type == 9 || type == 10 || type == 12)
                                    {
                                        typeIcon = "宝石1";
                                    }
                                    else if (type == 6 || type == 7 || type == 8)
                                    {
                                        typeIcon = "宝石2";
                                    }
                                    else if (type == 11)
                                    {
                                        typeIcon = "宝石3";
                                    }
                                    else if (type == 15)
                                    {
                                        typeIcon = "宝石4";
                                    }
                                    else
                                    {
                                        typeIcon = "宝石1";
                                    }
                                    valueC = SystemManager.database.GetLanguagePark("itemname", item.tpid.ToString());
                                    string _t = UIUtility.GetItemColorbyQual(valueConf.GetInt("qual"), false);
                                    if (valueConf.ContainsKey("att"))
                                    {
                                        cfg_att_base conf = valueConf.GetAtt("att");
                                        Variant datas = cfg_root_base.ObjToVariant(conf, string.Empty, false);
                                        // One row per attribute key in the stone's "att", pairing
                                        // the quality coloured stone name with the formatted
                                        // value.
                                        for (int i = 0; i < datas.StrKeys.Count; i++)
                                        {
                                            valueA = SystemManager.database.GetLanguagePark("tips_attr_name", datas.StrKeys[i]);
                                            valueD = UIUtility.TransPermillageData(datas.StrKeys[i], (int)datas[datas.StrKeys[i]]);
                                            valueA = DebugTrace.Printf(valueA, valueD);
                                            valueC = _t + valueC + "[-]";
                                            valueA = _t + valueA + "[-]";
                                            arr.Add(APP.createGroup("tp", 12
                                                                , "data", APP.createGroup("txt", valueC, "sptxt", valueA, "line", 0, "icon", typeIcon)));
                                        }
                                    }
                                    if (valueConf.ContainsKey("add_skil_lvl"))
                                    {
                                        valueC = _t + valueC + "[-]";
                                        List<cfg_item_add_skil_lvl> itemData1 = valueConf.GetObj("add_skil_lvl") as List<cfg_item_add_skil_lvl>;
                                        if (itemData1 != null)
                                        {
                                            int skid = 0, _lv = 0;
                                            string skidStr = string.Empty;
                                            _t = "[d200ff]";
                                            // Exactly one entry gives a skill specific line; any
                                            // other count gives the all skills line with the first
                                            // entry's level.
                                            if (itemData1.Count != 0 && itemData1.Count < 2)
                                            {
                                                for (int j = 0; j < itemData1.Count; j++)
                                                {
                                                    skid = itemData1[j].skid;
                                                    _lv = itemData1[j].lvl;

                                                    skidStr = SystemManager.database.GetLanguagePark("skillName", skid.ToString());

                                                    valueA = SystemManager.database.GetLanguagePark("tool_tip", "add_skill_lvl");

                                                    valueA = DebugTrace.Printf(valueA, skidStr, _lv.ToString());

                                                    valueA = _t + valueA + "[-]";

                                                    arr.Add(APP.createGroup("tp", 12
                                                                      , "data", APP.createGroup("txt", valueC, "sptxt", valueA, "line", 0, "icon", typeIcon)));
                                                }
                                            }
                                            else
                                            {
                                                _lv = itemData1[0].lvl;
                                                valueA = SystemManager.database.GetLanguagePark("tool_tip", "all_skill_lvl");
                                                valueA = DebugTrace.Printf(valueA, _lv.ToString());
                                                valueA = _t + valueA + "[-]";

                                                arr.Add(APP.createGroup("tp", 12
                                                                      , "data", APP.createGroup("txt", valueC, "sptxt", valueA, "line", 0, "icon", typeIcon)));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // 提示可以解锁的宝石
                        if (pos != 4 && pos != 14 && pos != 8)
                        {
                            continue;
                        }
                        // Slots with unknown activation show hints only at positions 4, 8 and 14.
                        // The item's grade from the client config, or 1 when it has none above 0,
                        // is compared with the slot grade: a lower item grade shows the text for
                        // the needed grade, otherwise the "can_active_stone" text. Example: item
                        // grade 2 and slot grade 3 uses "can_active_grade_3".
                        if (clientItemConfig != null && clientItemConfig.grade > 0)
                        {
                            lv = clientItemConfig.grade;
                        }
                        else
                        {
                            lv = 1;
                        }
                        if (lv < item.grade)
                        {
                            typeIcon = "未开启";
                            valueB = SystemManager.database.GetLanguagePark("tool_tip", "can_active_grade_" + item.grade);
                            arr.Add(APP.createGroup("tp", 12
                                                                    , "data", APP.createGroup("icon", typeIcon, "txt", valueB, "line", 0)));
                        }
                        else
                        {
                            typeIcon = "未开启";
                            valueB = SystemManager.database.GetLanguagePark("tool_tip", "can_active_stone");
                            arr.Add(APP.createGroup("tp", 12
                                                                    , "data", APP.createGroup("icon", typeIcon, "txt", valueB, "line", 0)));
                        }
                    }
                }
            }
        }
        else if (confData.ContainsKey("hole_grp"))
        {
            // Configs with "hole_grp" but no stone list always produce four rows with the
            // "show_stone_eqp" text.
            index = 0;
            for (; index < 4; index++)
            {
                typeIcon = "未开启";
                valueB = SystemManager.database.GetLanguagePark("tool_tip", "show_stone_eqp");
                arr.Add(APP.createGroup("tp", 12, "data", APP.createGroup("icon", typeIcon, "txt", valueB, "line", 0)));
            }
        }
        else if (clientItemConfig != null && clientItemConfig.show_stn.Count > 0)
        {
            // The same grade test as above, applied to every show_stn slot; an empty list returns
            // a fresh empty list without a title.
            if (pos == 4 || pos == 14 || pos == 8)
            {
                List<cfg_client_item_show_stn> tempStn = clientItemConfig.show_stn;
                lv = clientItemConfig.grade;
                for (int i = 0; i < tempStn.Count; i++)
                {
                    StoneInfo tempItem = new StoneInfo();
                    tempItem.idx = (uint)tempStn[i].idx;
                    tempItem.grade = (uint)tempStn[i].grade;
                    curStnArr.Add(tempItem);
                }
                if (curStnArr.Count == 0)
                {
                    return new List<Variant>();
                }
                curStnArr.Sort((StoneInfo a, StoneInfo b) => { return a.idx.CompareTo(b.idx); });

                for (index = 0; index < curStnArr.Count; index++)
                {
                    if (lv < curStnArr[index].grade)
                    {
                        typeIcon = "未开启";
                        valueB = SystemManager.database.GetLanguagePark("tool_tip", "can_active_grade_" + curStnArr[index].grade);
                        arr.Add(APP.createGroup("tp", 12
                                                                , "data", APP.createGroup("icon", typeIcon, "txt", valueB, "line", 0)));
                    }
                    else
                    {
                        typeIcon = "未开启";
                        valueB = SystemManager.database.GetLanguagePark("tool_tip", "can_active_stone");
                        arr.Add(APP.createGroup("tp", 12
                                                                , "data", APP.createGroup("icon", typeIcon, "txt", valueB, "line", 0)));
                    }
                }
            }
        }
        if (arr.Count > 0)
        {
            string title = SystemManager.database.GetLanguagePark("tips_attr_name", "compose_attr");
            arr.Insert(0, APP.createGroup("tp", 8 , "data", APP.createGroup("txt", title, "line", true)));
        }
        return arr;
    }
	
	/// <summary>
	/// Starts the main entry; its "line" copies _tile1_line, so the builders that set it must
	/// already have run.
	/// </summary>
	private Variant getCurrencyMainData(cfg_var_base itemData, cfg_var_base confData, BagItem bi)
	{
		cfg_var_base mcfg               = CfgDatabase.svrItemConfig.get_item_conf(bi.info.tpid);
		Variant top                     = new Variant();
		top["line"] = _tile1_line;
        return top;
	}

    /// <summary>
    /// Number of main values getMainLen must reach before forge percentages go into the attribute
    /// list instead of the header.
    /// </summary>
    private int _maxMain = 4;
    /// <summary>
    /// Set to true by createNormalAttrData and createRideComposeData; getCurrencyMainData copies it
    /// into the main entry.
    /// </summary>
    protected bool _tile1_line = false;
    private bool _isJpRide = false;
    /// <summary>
    /// Set by creareEqpExtractData, _isShowJp only on its config path; setEqpName reads both to
    /// decide the JP marker.
    /// </summary>
    private bool _isJP = false;
    private bool _isShowJp = false;
    protected Variant _mainAdd;
    /// <summary>
    /// Header slot rows, read by SetEqpTopText0 through the main entry's "mainState".
    /// </summary>
    protected List<Variant> _mainArr = new List<Cross.Variant>();
    /// <summary>
    /// Counts the main values an equipment shows: defence, a physical range, a magic range and a
    /// forge "matk_mul", each counted once when its keys exist, giving 0 to 4.
    /// </summary>
    private int getMainLen(cfg_item_equip confData)
    {
        int total = 0;
        if (confData.ContainsKey("eqp_def"))
        {
            ++total;
        }
        if (confData.ContainsKey("eqp_atk_min") && confData.ContainsKey("eqp_atk_max"))
        {
            ++total;
        }
        if (confData.ContainsKey("eqp_matk_min") && confData.ContainsKey("eqp_matk_max"))
        {
            ++total;
        }
        if (confData.ContainsKey("forge_att"))
        {
            cfg_item_forge_att forgeConfig = confData.forge_att[0];
            if (forgeConfig.ContainsKey("matk_mul"))
            {
                ++total;
            }
        }
        return total;
    }
    /// <summary>
    /// Shows "exp_mul" and "gld_pick_range" rows when the config has them, under a title with
    /// "line" false.
    /// </summary>
    protected List<Cross.Variant> createEqpSubData(cfg_item_equip confData)
    {
        if (confData == null)
        {
            return null;
        }
        Cross.Variant arr = APP.createGroup("exp_mul", string.Empty
                                           , "gld_pick_range", string.Empty);
        List<Cross.Variant> totalArr = new List<Variant>();
        for (int i = 0; i < arr.StrKeys.Count; i++)
        {
            if (confData.ContainsKey(arr.StrKeys[i]))
            {
                totalArr.Add(createEqpNormalData(arr.StrKeys[i], confData.GetInt(arr.StrKeys[i])));
            }
        }
        if (totalArr.Count > 0)
        {
            string title = SystemManager.database.GetLanguagePark("tips_attr_name", "normal_attr");
            totalArr.Insert(0, APP.createGroup("tp", 8 , "data", APP.createGroup("txt", title, "line", false)));
        }
        return totalArr;
    }
    /// <summary>
    /// Lists extraction attributes. A nonzero fp is decoded into entries with id, group_id and lvl,
    /// each matched to its add_att config by id with value add times lvl plus base: add 4, lvl 3
    /// and base 10 give 22. Without fp, "add_att_grp" gives the rows at the group's level. _isJP
    /// and _isShowJp are reset here, decide the title, and are read by setEqpName afterwards.
    /// </summary>
    protected List<Variant> creareEqpExtractData(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        List<Cross.Variant> arr = new List<Variant>();
        _isJP = false;
        _isShowJp = false;
        if (confData == null || itemData == null)
        {
            return arr;
        }
        string label = string.Empty; ;
        string valueA = string.Empty;
        string valueB = string.Empty;
        int value = 0;
        int lvl = 0;
        string _color = CfgDatabase.clientGeneralConfig.GetColorByType("extract");
        string name = string.Empty;
        int value1 = 0;
        uint af_id = 0;             // fp
        if (bi.info.fp > 0)
        { 	
			af_id = bi.info.fp;
        }
        if (af_id != 0)	// 优先显示fp
        {
            List<Variant> valueArr = CfgDatabase.svrItemConfig.DecodeAddatt((int)af_id);
            cfg_item_add_att_dict addAttConfig = CfgDatabase.svrItemConfig.get_add_att();
            if (valueArr != null && addAttConfig != null)
            {
                string _color2 = CfgDatabase.clientGeneralConfig.GetColorByType("fp");
                for (int i = 0; i < valueArr.Count; i++)
                {
                    if (valueArr[i]["id"] > 0)
                    {
                        // Each decoded id is matched by a linear scan of the add_att keys; the
                        // first match adds one row and ends the scan.
                        List<int> keys = addAttConfig.GetKeys() as List<int>;
                        for (int j = 0; j < keys.Count; j++)
                        {
                            cfg_item_add_att boost = addAttConfig[keys[j]];
                            if (valueArr[i]["id"]._int32 == boost.id)
                            {
                                if (isEqpTiZhenJpAttr((int)valueArr[i]["group_id"]))
                                {
                                    _isJP = true;
                                }
                                name = boost.att[0].name;
                                value1 = boost.att[0].add * (int)valueArr[i]["lvl"] + boost.att[0].base_;
                                valueA = SystemManager.database.GetLanguagePark("fp_attr_name", boost.att[0].name);
                                valueB = UIUtility.TransPermillageData(boost.att[0].name, value1);
                                valueA = DebugTrace.Printf(valueA, valueB);
                                valueA = "[" + _color + "]" + valueA + "[-]";
                                arr.Add(APP.createGroup("tp", 9
                                                                    , "data", APP.createGroup("txt", valueA, "line", 0, "icon", 1)));

                                break;
                            }
                        }
                    }
                }
            }
        }
        else if (confData.ContainsKey("add_att_grp"))
        {
            List<cfg_item_add_att> attarr = CfgDatabase.svrItemConfig.get_add_attArray(confData);
            lvl = CfgDatabase.svrItemConfig.get_add_att_lvl_by_id(confData.GetInt("add_att_grp"));

            for (int i = 0; i < attarr.Count; i++)
            {
                cfg_item_att tat = attarr[i].att[0];
                
                if (isEqpTiZhenJpAttr(confData.GetInt("add_att_grp")))
                {
                    _isJP = true;
                    // _isShowJp is set only on this config path, never from fp.
                    _isShowJp = true;
                }
                value = tat.add * lvl + tat.base_;
                valueA = SystemManager.database.GetLanguagePark("tips_attr_name", tat.name);
                valueB = UIUtility.TransPermillageData(tat.name, value);
                valueA = DebugTrace.Printf(valueA, valueB);
                valueA = "[" + _color + "]" + valueA + "[-]";

                arr.Add(APP.createGroup("tp", 9
                                                    , "data", APP.createGroup("txt", valueA, "line", 0, "icon", 1)));
            }
        }
        
        if (arr.Count > 0)
        {
            if (_isJP)
            {
                label = SystemManager.database.GetLanguagePark("fp_attr_name", "eqp_tizhen_attr");
            }
            else
            {
                label = SystemManager.database.GetLanguagePark("fp_attr_name", "eqp_normal_tizhen_attr");
            }
            arr.Insert(0, APP.createGroup("tp", 8 , "data", APP.createGroup("txt", label, "line", true)));
        }
        return arr;
    }

    /// <summary>
    /// Group ids above 10 count as JP; 0 through 10 do not. Example: 10 gives false and 11 gives
    /// true.
    /// </summary>
    private bool isEqpTiZhenJpAttr(int id)
    {
        if (id == 0)
        {
            return false;
        }
        if (id <= 10)
        {
            return false;
        }

        return true;
    }

    #region 转职装备
    /// <summary>
    /// One row per attribute of each transfer stage. A stage counts as reached when the item's
    /// t_lvl is at least its idx plus 1 and then takes the "pet_has_transer" colour. Example: t_lvl
    /// 2 colours stages with idx 0 and 1 and leaves idx 2 in the other colour.
    /// </summary>
    protected List<Cross.Variant> createEqpTransCarrData(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        List<Cross.Variant> arr = new List<Variant>();
        if (confData == null || itemData == null)
        {
            return arr;
        }
        if (confData.ContainsKey("transfer_att_grp"))
        {
            string _color1 = CfgDatabase.clientGeneralConfig.GetColorByType("pet_has_transer");
            string _color2 = CfgDatabase.clientGeneralConfig.GetColorByType("pet_no_transer");
            string _color3 = _color2;
            int index = (int)bi.info.t_lvl;
            cfg_item_transfer_att_grp grp = CfgDatabase.svrItemConfig.GetTransferAttGrpById(confData.GetInt("transfer_att_grp"));
            List<cfg_item_transfer_att> grps = grp.transfer_att;
            string label = string.Empty;
            string name = string.Empty;
            string valueB = string.Empty;
            int i, j, val;
            for (i = 0; i < grps.Count; i++)
            {
                cfg_item_transfer_att_att tat = grps[i].att[0];
                for (j = 0; j < tat.datas.Count; j++)
                {
                    cfg_att_base.TypeValue tempType = tat.datas[j];
                    name = tempType.tpStr;
                    val = tat.datas[j].val;

                    _color3 = _color2;

                    label = SystemManager.database.GetLanguagePark("tips_attr_name", "tran_lvl_" + (grps[i].idx + 1));
                    name = SystemManager.database.GetLanguagePark("tips_attr_name", name);

                    valueB = UIUtility.TransPermillageData(tempType.tpStr, val);

                    name = DebugTrace.Printf(name, valueB);
                    label = DebugTrace.Printf(label, name);

                    if (index >= (grps[i].idx + 1))
                    {
                        _color3 = _color1;
                    }

                    name = "[" + _color3 + "]" + label + "[-]";

                    arr.Add(APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", name, "line", 0, "icon", 1)));
                }
            }
        }
        if (arr.Count > 0)
        {
            string title = SystemManager.database.GetLanguagePark("tips_attr_name", "pet_add_carr_attr");
            arr.Insert(0, APP.createGroup("tp", 8 , "data", APP.createGroup("txt", title, "line", true)));
        }
        return arr;
    }
    #endregion

    #region 强化
    /// <summary>
    /// Walks the forge attributes. "matk_mul" is skipped because createNormalAttrData shows it. The
    /// three names in "names" become list rows when getMainLen reaches _maxMain, and otherwise go
    /// to _mainArr as a percentage of the value divided by ten. "miss_rate_add" includes the extra
    /// attribute bonus; every other name gets the config value plus the forge level bonus.
    /// </summary>
    protected List<Cross.Variant> createEqpForgeArr(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        if (itemData == null || confData == null)
        {
            return null;
        }
        int forgeLv                                     = 0;
		forgeLv                                         = (int)bi.info.flvl;
        int len                                         = getMainLen(confData);
        bool isOpen                                     = len >= _maxMain;
        // 1. 锻炉，炼星，炼妖
        List<Cross.Variant> data                        = new List<Variant>();
        Variant names                                   = APP.createGroup("atk_dmg_mul", string.Empty
                                                                         , "def_mul", string.Empty
                                                                         , "dmg_red", string.Empty);
        string _color                                   = CfgDatabase.clientGeneralConfig.GetColorByType("att_mod_name");
        if (confData.ContainsKey("forge_att"))
        {
            cfg_item_forge_att forgeConfig              = confData.forge_att[0];
            List<Variant> confs                         = new List<Variant>();
            for (int i = 0; i < forgeConfig.datas.Count; i++)
            {
                confs.Add(APP.createGroup("name", forgeConfig.datas[i].tpStr
                                        , "value", forgeConfig.datas[i].val));
            }
            for (int i = 0; i < confs.Count; i++)
            {
                string _name                          = confs[i]["name"];
                if ("matk_mul" == _name)
                {
                    continue;
                }
                if (names.ContainsKey(_name))
                {
                    int add                             = UIUtility.GetForgeAttLvlAdd(_name, forgeLv);
                    int _value                          = forgeConfig[_name] + add;
                    if (isOpen)
                    {
                        data.Add(createEqpNormalData(_name, _value));
                    }
                    else
                    {
                        string valueStr                 = string.Empty;
						string maxStr 					= string.Empty;
                        valueStr                        = SystemManager.database.GetLanguagePark("att_mod_name", _name);
                        valueStr                        = "[" + _color + "]" + valueStr + "[-]";
                        // Integer division drops the remainder, so both 150 and 155 show "15%".
                        int _tempValue                  = _value / 10;
						if (UIUtility.CheckCanForge(confData))
						{
							maxStr                      = getForgeMaxStr(itemData, confData, _name, forgeConfig[_name], 0, false, true);
							maxStr                      = CfgDatabase.clientGeneralConfig.TransToSuperText(maxStr);
						}
                        _mainArr.Add(APP.createGroup("main", _tempValue + "%", "type", valueStr, "max", maxStr));
                    }
                }
                else if ("miss_rate_add" == _name)
                {
					bool isexatt     = UIUtility.IsExatt(bi.info);
                    int val = getFlvlAndExattUp(itemData, confData, _name, forgeConfig[_name], isexatt, false);
                    data.Add(createEqpNormalData(_name, val));
                }
                else
                {
                    int _value                          = forgeConfig[_name];
                    int add                             = UIUtility.GetForgeAttLvlAdd(_name, forgeLv);
                    _value += add;
                    data.Add(createEqpNormalData(_name, _value));
                }
            }
        }
        if (data.Count > 0)
        {
            string title = SystemManager.database.GetLanguagePark("tips_attr_name", "forge_attr");
            data.Insert(0, APP.createGroup("tp", 8, "data", APP.createGroup("txt", title, "line", true)));
        }
        return data;
    }
    protected Variant _normalAttrAdd;
    /// <summary>
    /// Lists ride compose attributes. With a nonzero flag, each mask in _flagArr whose bits are all
    /// set adds its rows; FLAG_LUCK rows come from the luck config and also set _tile1_line. Bits
    /// above the lowest eight then name extra attributes: flag 0x301 has the luck bit and gives
    /// exFlag 3. Without a flag, "flag_ex_grp" shows each attribute at the group's maximum level.
    /// _isJpRide is reset here and set by any extra attribute row.
    /// </summary>
    protected List<Cross.Variant> createRideComposeData(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        List<Cross.Variant> arr = new List<Variant>();
        _isJpRide = false;
        if (itemData == null || confData == null)
        {
            return arr;
        }
        string label = string.Empty; ;
        string valueA = string.Empty;
        string valueB = string.Empty;
        int value = 0;
        string _color = CfgDatabase.clientGeneralConfig.GetColorByType("ride_compose");
        string name = string.Empty;
        // flag
        if (bi.info.flag != 0)
        {
            label = CfgDatabase.clientGeneralConfig.GetColorByType("flag");
            for (int i = 0; i < _flagArr.Length; i++)
            {
                if (_flagArr[i] != null)
                {
                    int fk = _flagArr[i];
                    if (fk <= bi.info.flag)
                    {
                        if ((bi.info.flag & fk) == fk)
                        {
                            // 幸运
                            if (FLAG_LUCK == fk)
                            {
                                _tile1_line = true;
                                Variant lucks = CfgDatabase.svrItemConfig.GetLuckAtt();
                                if (lucks != null)
                                {
                                    Variant atts = lucks[0]["att"];
                                    for (int j = 0; j < atts.StrKeys.Count; j++)
                                    {
                                        name = atts[atts.StrKeys[j]]["name"];
                                        value = atts[atts.StrKeys[j]]["val"];
                                        if (atts[atts.StrKeys[j]].ContainsKey("mulatt"))
                                        {
                                            value = UIUtility.GetMulattAdd(atts[atts.StrKeys[j]]);
                                        }
                                        // The value is converted from thousandths to hundredths by
                                        // clientGeneralConfig before formatting.
                                        value = (int)CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(name, value);
                                        valueA = SystemManager.database.GetLanguagePark("tips_attr_name", name);
                                        valueB = UIUtility.TransPermillageData(name, value);
                                        valueA = DebugTrace.Printf(valueA, valueB);
                                        valueA = "[" + _color + "]" + valueA + "[-]";
                                        arr.Add(APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", valueA, "line", 0, "icon", 1)));
                                        
                                    }
                                }
                            }
                        }
                    }
                }
            }
            int exFlag                      = (int)bi.info.flag >> 8;
            if (exFlag > 0)
            {
                List<Variant> exArr         = CfgDatabase.svrItemConfig.DecodeExAddatt(exFlag);
                cfg_item_flag_ex_att_dict config = CfgDatabase.svrItemConfig.get_flag_ex_att();
                if (exArr != null && config != null)
                {
                    label = CfgDatabase.clientGeneralConfig.GetColorByType("flag_ex");
                    for (int i = 0; i < exArr.Count; i++)
                    {
                        if (exArr[i]["id"] <= 0)
                        {
                            continue;
                        }
                        List<int> keys = config.GetKeys() as List<int>;
                        for (int j = 0; j < keys.Count; j++)
                        {
                            cfg_item_flag_ex_att boost = config[keys[j]];
                            if (exArr[i]["id"]._int32 == boost.id)
                            {
                                _isJpRide = true;
                                name            = boost.att[0].name;
                                // Extra attribute value is add times lvl plus base, the same
                                // formula creareEqpExtractData uses.
                                value           = boost.att[0].add * (int)exArr[i]["lvl"] + boost.att[0].base_;
                                valueA          = UIUtility.TransPermillageData(name, value);
                                valueB          = SystemManager.database.GetLanguagePark("tips_attr_name", name);
                                valueB          = DebugTrace.Printf(valueB, valueA);
                                valueB          = "[" + _color + "]" + valueB + "[-]";
                                arr.Add(APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", valueB, "line", 0, "icon", 1)));
                                break;
                            }
                        }     
                    }
                }
            }
        }
        else if (confData.ContainsKey("flag_ex_grp"))
        {
            cfg_item_flag_ex_grp grp    = CfgDatabase.svrItemConfig.get_flag_ex_grp_by_id(confData.GetInt("flag_ex_grp"));
            cfg_item_flag_ex_att attr   = CfgDatabase.svrItemConfig.get_flag_ex_att_by_id(1);
            if (grp != null)
            {
                List<cfg_item_add_att> conf = grp.add_att;
                label = CfgDatabase.clientGeneralConfig.GetColorByType("flag_ex");
                for (int i = 0; i < conf.Count; i++)
                {
                    if (conf[i].id <= 0)
                    {
                        continue;
                    }
                    attr = CfgDatabase.svrItemConfig.get_flag_ex_att_by_id(conf[i].id);
                    _isJpRide = true;
                    name            = attr.att[0].name;
                    // Example: add 5, maxlvl 10 and base 20 give 70.
                    value           = attr.att[0].add * grp.maxlvl + attr.att[0].base_;
                    valueA          = UIUtility.TransPermillageData(name, value);
                    valueB          = SystemManager.database.GetLanguagePark("tips_attr_name", name);
                    valueB          = DebugTrace.Printf(valueB, valueA);
                    valueB          = "[" + _color + "]" + valueB + "[-]";
                    arr.Add(APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", valueB, "line", 0, "icon", 1)));   
                }
            }
        }
        if (arr.Count > 0)
        {
            valueB = SystemManager.database.GetLanguagePark("tips_attr_name", "compose_tizhen_attr");
            arr.Insert(0, APP.createGroup("tp", 8, "data", APP.createGroup("txt", valueB, "line", true)));
        }
        return arr;
    }

    /// <summary>
    /// Builds the main attribute section. Rows from "normal_att" and "unstack_att" get an "index"
    /// from the "att_sort" list; names missing from it get indexes past the end, so with five
    /// sorted names the first unknown gets 6 and the next 7. The attack pair becomes one range row,
    /// forge related names carry a forge bonus in the right column, and skill level rows follow.
    /// Main values are inserted afterwards at the front, then the title, which also sets
    /// _tile1_line.
    /// </summary>
    protected List<Cross.Variant> createNormalAttrData(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
		List<Cross.Variant> normalAttrList = new List<Cross.Variant>();
        List<string> attSorts = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("att_sort");
        int sortCount = attSorts.Count;
        Variant attrNames = new Variant();
        Variant statices = APP.createGroup("normal_att", string.Empty, "unstack_att", string.Empty);

        List<string> forgeAttrStrs = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("forge_attr_name");
        string labelStr = string.Empty;
        string valueStr = string.Empty;
        string valueStr1 = string.Empty;
        int value = 0;
        int sortIndex = 0;
        int random = 0;
        List<Cross.Variant> arr = new List<Cross.Variant>();
        for (int i = 0; i < statices.StrKeys.Count; i++)
        {
            if (confData.ContainsKey(statices.StrKeys[i]))
            {
                cfg_att_base tempData = null;
                if (statices.StrKeys[i] == "normal_att")
                {
                    tempData = confData.normal_att[0];
                }
                else if (statices.StrKeys[i] == "unstack_att")
                {
                    tempData = confData.unstack_att[0];
                }

                if (tempData.ContainsKey("atk_max") && tempData.ContainsKey("atk_min"))
                {
                    sortIndex = -1;
                    for (int j = 0; j < attSorts.Count; j++)
                    {
                        if (attSorts[j] == "atk_max")
                        {
                            sortIndex = j;
                            break;
                        }
                    }
                    if (sortIndex == -1)
                    {
                        sortIndex = ++sortCount;
                    }

                    labelStr = SystemManager.database.GetLanguagePark("base_attr_name" , "atk_tips");

					// random stays 0 in this method, so the range shows the config values.
					labelStr = DebugTrace.Printf(labelStr, (tempData["atk_min"] + random).ToString(), (tempData["atk_max"] + random).ToString());
                    
					valueStr = getForgeAddTxt("atk_max", itemData, confData, bi);
                    normalAttrList.Add(APP.createGroup("tp", 9
                                                                , "data", APP.createGroup("txt", labelStr, "sptxt", valueStr, "line", 0, "icon", 1), "index", sortIndex));
                }
                for (int j = 0; j < tempData.datas.Count; j++)
                {
                    string name = tempData.datas[j].tpStr;
                    // Names seen here are kept so the flag bonus loop below shows no attribute
                    // twice.
                    arr.Add(name);
                    if (name == "atk_max" || name == "atk_min")
                    {
                        continue;
                    }
                    sortIndex = -1;
                    for (int k = 0; k < attSorts.Count; k++)
                    {
                        if (attSorts[k] == name)
                        {
                            sortIndex = k;
                            break;
                        }
                    }
                    if (sortIndex == -1)
                    {
                        sortIndex = ++sortCount;
                    }

                    bool ise             = false;
                    for (int k = 0; k < forgeAttrStrs.Count; k++)
                    {
                        if (forgeAttrStrs[k] == name)
                        {
                            ise = true;
                            break;
                        }
                    }
                    if (ise)
                    {
                        labelStr         = SystemManager.database.GetLanguagePark("base_attr_name", name);
                        value            = tempData[name];
                        valueStr1        = UIUtility.TransPermillageData(name, value);
                        labelStr         = DebugTrace.Printf(labelStr, valueStr1);
                        valueStr         = getForgeAddTxt(name, itemData, confData, bi);
                                
                        normalAttrList.Add(APP.createGroup("tp", 9
                                                                , "data", APP.createGroup("txt", labelStr, "sptxt", valueStr, "line", 0, "icon", 1), "index", sortIndex));
                        continue;
                    }
                    normalAttrList.Add(createEqpNormalData(name, tempData[name], sortIndex));
                }
            }
        }

        // Flag bonuses in _normalAttrAdd are shown only for names not yet listed and with a
        // nonzero value; their value adds the forge bonus from getForgeAddValue.
        if (bi.info.flag > 0 && _normalAttrAdd != null)
        {
            for (int i = 0; i < _normalAttrAdd.StrKeys.Count; i++)
            {
                if (_normalAttrAdd.StrKeys[i] == "atk_max" || _normalAttrAdd.StrKeys[i] == "atk_min")
                {
                    continue;
                }
                if ((int)_normalAttrAdd[_normalAttrAdd.StrKeys[i]] == 0 || arr.Contains(_normalAttrAdd.StrKeys[i]))
                {
                    continue;
                }
                
                sortIndex = -1;
                for (int k = 0; k < attSorts.Count; k++)
                {
                    if (attSorts[k] == _normalAttrAdd.StrKeys[i])
                    {
                        sortIndex = k;
                        break;
                    }
                }
                if (sortIndex == -1)
                {
                    sortIndex = ++sortCount;
                }
                
                labelStr        = SystemManager.database.GetLanguagePark("base_attr_name", _normalAttrAdd.StrKeys[i]);
				value = (int)_normalAttrAdd[_normalAttrAdd.StrKeys[i]] + getForgeAddValue(_normalAttrAdd.StrKeys[i], itemData, confData, bi);
                valueStr1       = UIUtility.TransPermillageData(_normalAttrAdd.StrKeys[i], value);
                labelStr        = DebugTrace.Printf(labelStr, valueStr1);
                valueStr        = getForgeAddTxt(_normalAttrAdd.StrKeys[i], itemData, confData, bi);
                normalAttrList.Add(APP.createGroup("tp", 9
                                                      , "data", APP.createGroup("txt", labelStr, "sptxt", valueStr, "line", 0, "icon", 1), "index", sortIndex));
            }
        }
        // add_skil_lvl
        if (confData.ContainsKey("add_skil_lvl"))
        {
            List<cfg_item_add_skil_lvl> conf = confData.add_skil_lvl;
            int skid = 0, lv = 0;
            string skidStr = string.Empty;
            // Exactly one entry names the skill and its level; any other count shows the all
            // skills line with the first entry's level.
            if (conf.Count != 0 && conf.Count < 2)
            {
                for (int j = 0; j < conf.Count; j++)
                {
                    skid = conf[j].skid;
                    lv = conf[j].lvl;
                    skidStr = SystemManager.database.GetLanguagePark("skillName", skid.ToString());
                    valueStr = SystemManager.database.GetLanguagePark("tool_tip", "add_skill_lvl");
                    valueStr = DebugTrace.Printf(valueStr, skidStr, lv.ToString());
                    normalAttrList.Add(APP.createGroup("tp", 9
                                                      , "data", APP.createGroup("txt", valueStr, "line", 0, "icon", 1)));
                }
            }
            else
            {
                lv = conf[0].lvl;
                valueStr = SystemManager.database.GetLanguagePark("tool_tip", "all_skill_lvl");
                valueStr = DebugTrace.Printf(valueStr, lv.ToString());
                normalAttrList.Add(APP.createGroup("tp", 9
                                                      , "data", APP.createGroup("txt", valueStr, "line", 0, "icon", 1)));
            }
        }

        string valueTop = string.Empty;
        string valueTop1 = string.Empty;
        string valueTop2 = string.Empty;
        bool isForge = UIUtility.CheckCanForge(confData);
		bool isexatt     = UIUtility.IsExatt(bi.info);

        cfg_item_forge_att forgeConfig;
        // Each main row is inserted at index 0, so the last inserted comes first: the final order
        // is defence, attack range, magic range, then "matk_mul", all ahead of the sorted rows.
        if (confData.ContainsKey("forge_att"))
        {
            forgeConfig = confData.forge_att[0];
            if (forgeConfig.ContainsKey("matk_mul"))
            {
                int val = getFlvlAndExattUp(itemData, confData, "matk_mul", forgeConfig["matk_mul"], isexatt, true);

                // getFlvlAndExattUp ran with isthousand true, so this value is already divided by
                // ten.
                valueTop = val + "%";
                valueTop1 = SystemManager.database.GetLanguagePark("tool_tip", "tool_tip_2");
                if (isForge)
                {
                    valueTop2 = getForgeMaxStr(itemData, confData, "matk_mul", forgeConfig["matk_mul"], 0, isexatt, true); ;
                    valueTop2 = CfgDatabase.clientGeneralConfig.TransToSuperText(valueTop2);
                }
                // This row shows valueTop after the label.
                valueTop1 += ": " + valueTop;
                normalAttrList.Insert(0, APP.createGroup("tp", 9
                                                                , "data", APP.createGroup("txt", valueTop1, "line", 0, "icon", 2)));
            }
        }
        if (confData.ContainsKey("eqp_matk_min") && confData.ContainsKey("eqp_matk_max"))
        {
			int val1 = getFlvlAndExattUp(itemData, confData, "eqp_matk_min", confData.eqp_matk_min, isexatt, false);
			int val2 = getFlvlAndExattUp(itemData, confData, "eqp_matk_max", confData.eqp_matk_max, isexatt, false);
			int add1 = getAddMainById("eqp_matk_min");
			int add2 = getAddMainById("eqp_matk_max");
			val1 += add1;
			val2 += add2;
            // Example: min 100 and max 150 with no additions show "100-150".
            valueTop = val1 + "-" + val2;
            valueTop1 = SystemManager.database.GetLanguagePark("tool_tip", "tool_tip_2");
            valueTop1 += ": " + valueTop;
            if (isForge)
            {
                int m1 = getForgeMaxVal(itemData, confData, "eqp_matk_min", confData.eqp_matk_min, add1, isexatt, false);
                int m2 = getForgeMaxVal(itemData, confData, "eqp_matk_max", confData.eqp_matk_max, add2, isexatt, false);
                valueTop2 = SystemManager.database.GetLanguagePark("tool_tip", "maxstr");
                valueTop2 = DebugTrace.Printf(valueTop2, (m1 + "-" + m2));
                valueTop2 = CfgDatabase.clientGeneralConfig.TransToSuperText(valueTop2);
            }
            normalAttrList.Insert(0, APP.createGroup("tp", 9
                                                            , "data", APP.createGroup("txt", valueTop1, "line", 0, "icon", 2)));
        }
        if (confData.ContainsKey("eqp_atk_min") && confData.ContainsKey("eqp_atk_max"))
        {
			int val1 = getFlvlAndExattUp(itemData, confData, "eqp_atk_min", confData.eqp_atk_min, isexatt, false);
			int val2 = getFlvlAndExattUp(itemData, confData, "eqp_atk_max", confData.eqp_atk_max, isexatt, false);
			int add1 = getAddMainById("eqp_atk_min");
			int add2 = getAddMainById("eqp_atk_max");
			val1 += add1;
			val2 += add2;
            valueTop = val1 + "-" + val2;
            // 如果是武器特殊处理
            if (confData.ContainsKey("takepos"))
            {
                // Slot 6 weapons label the range by hand type. Without takepos, the general
                // attack label is used.
                if (confData.pos == 6)
                {
                    valueTop1 = SystemManager.database.GetLanguagePark("tool_tip", "handtype_" + confData.takepos);
                }
                else
                {
                    valueTop1 = SystemManager.database.GetLanguagePark("tool_tip", "tool_tip_24");
                }
                valueTop1 += ": " + valueTop;
            }
            else
            {
                valueTop1 = SystemManager.database.GetLanguagePark("tool_tip", "tool_tip_24") + ": " + valueTop;
            }
            if (isForge)
            {
                int m1 = getForgeMaxVal(itemData, confData, "eqp_atk_min", confData.eqp_atk_min, add1, isexatt, false);
                int m2 = getForgeMaxVal(itemData, confData, "eqp_atk_max", confData.eqp_atk_max, add2, isexatt, false);
                valueTop2 = SystemManager.database.GetLanguagePark("tool_tip", "maxstr");
                valueTop2 = DebugTrace.Printf(valueTop2, (m1 + "-" + m2));
                valueTop2 = CfgDatabase.clientGeneralConfig.TransToSuperText(valueTop2);
            }
            normalAttrList.Insert(0, APP.createGroup("tp", 9
                                                               , "data", APP.createGroup("txt", valueTop1, "line", 0, "icon", 2)));
        }
        if (confData.ContainsKey("eqp_def"))
        {
			int val = getFlvlAndExattUp(itemData, confData, "eqp_def", confData.GetInt("eqp_def"), isexatt, false);
			int add = getAddMainById("eqp_def");

			val += add;
            valueTop = val.ToString();
            valueTop1 = SystemManager.database.GetLanguagePark("tool_tip", "tool_tip_4");
            valueTop1 += ": " + valueTop;
            if (isForge)
            {
                valueTop2 = getForgeMaxStr(itemData, confData, "eqp_def", confData.GetInt("eqp_def"), add, isexatt, false);
                valueTop2 = CfgDatabase.clientGeneralConfig.TransToSuperText(valueTop2);
            }
            normalAttrList.Insert(0, APP.createGroup("tp", 9
                                                               , "data", APP.createGroup("txt", valueTop1, "line", 0, "icon", 2)));
        }
        

        if (normalAttrList.Count > 0)
        {
            _tile1_line = true;
            valueTop = SystemManager.database.GetLanguagePark("tips_attr_name", "normal_attr");
            
            normalAttrList.Insert(0, APP.createGroup("tp", 8 , "data", APP.createGroup("txt", valueTop, "line", false)));
        }
        return normalAttrList;
    }
	/// <summary>
	/// Formats the forge maximum with the "maxstr" text, appending "%" when isthousand is true, in
	/// which case the value has already been divided by ten.
	/// </summary>
	public string getForgeMaxStr(cfg_var_base itemData, cfg_item_equip confData, string name, int val, int addval, bool isexatt  = false, bool isthousand = false)
	{
		string valueTop2 = string.Empty;
		int i = getForgeMaxVal(itemData, confData, name, val, addval, isexatt, isthousand);
		string val2 = i.ToString();
		valueTop2 = SystemManager.database.GetLanguagePark("tool_tip", "maxstr");
		if(isthousand)
		{ 
			val2 += "%";
		}
		valueTop2 = DebugTrace.Printf(valueTop2, val2);
		return valueTop2;
	}
	/// <summary>
	/// Evaluates the value at the maximum forge level from UIUtility.GetForgeAttMaxlvl, including
	/// the extra attribute bonus when asked, then adds addval.
	/// </summary>
	public int getForgeMaxVal(cfg_var_base itemData, cfg_item_equip confData, string name, int val, int addval,  bool isexatt  = false, bool isthousand = false)
	{
		int maxlv				= UIUtility.GetForgeAttMaxlvl(name);
		int val2				= getFlvlAndExattUp(itemData, confData, name, val, isexatt, isthousand, maxlv);
		val2					+= addval;
		return val2;
	}
	
    /// <summary>
    /// Builds the main entry that SetEqpTopText0 renders. It clears _mainArr, sets the coloured
    /// position name with an optional grade prefix, and turns each "attchk" requirement into a
    /// header row with a slot index and a met or unmet colour. Career requirements are gathered
    /// into subs and rendered as one row with index 2. Pet equipment at pos 13 with an "order" key
    /// also gets a coloured order line.
    /// </summary>
    protected Variant createEqpMainData(cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        if (confData == null || itemData == null)
        {
            return null;
        }
        _mainArr.Clear();
        int pos = confData.GetInt("pos");
        Variant data = getCurrencyMainData(itemData, confData, bi);

        bool isexatt     = UIUtility.IsExatt(bi.info);

        uint qual = 0;
        int len = 0;

        uint tqual = CfgDatabase.svrItemConfig.GetItemGrade(bi.info.tpid);
        string posName = UIUtility.GetPosName(confData);
        // A nonzero grade wraps the position as grade text followed by the position in round
        // brackets, all inside 【】 and the position colour.
        if (tqual > 0)
        {
            string tstr = SystemManager.database.GetLanguagePark("grade", "g" + tqual);
            posName = tstr + "(" + posName + ")";
        }
        string color = CfgDatabase.clientGeneralConfig.GetColorByType("eqpPosColor");
        posName = ("[" + color + "]【" + posName + "】[-]");

        data["pos"] = posName;
        data["flvl"] = bi.info.flvl;
        data["desc_line"] = false;
        // 评分系数
        qual = UIUtility.GetEqpEual(qual, itemData, confData, bi);
        if (confData.ContainsKey("attchk"))
        {
            List<Cross.Variant> itemAttchks = UIUtility.GetAttchkData(cfg_root_base.ObjToVariant(confData.attchk, string.Empty, true), bi);
            RoleInfo pcInfo = PlayerManager.characterInfo;
            string cstr;
            string cstr_desc;
            string typeName = string.Empty;
            int index = 0;
            string _color = CfgDatabase.clientGeneralConfig.GetColorByType("attchk1");
            string _color2 = CfgDatabase.clientGeneralConfig.GetColorByType("attchk2");
            Variant subs = new Variant();
            bool isEqual;
            for (int i = 0; i < itemAttchks.Count; i++)
            {
                isEqual = false;
                // 角色
                if ("carr" == (string)itemAttchks[i]["name"])
                {
                    if (itemAttchks[i].ContainsKey("equal") && itemAttchks[i]["equal"] > 0)
                    {
                        subs["carr"] = itemAttchks[i]["equal"];
                    }
                }
                else if ("carrlvl" == (string)itemAttchks[i]["name"])
                {
                    if (itemAttchks[i].ContainsKey("equal"))
                    {
                        subs["carrlvl"] = itemAttchks[i]["equal"];
                    }
                }
                else if (pcInfo != null)
                {
                    // The caption key is "need_" followed by the requirement name, so each
                    // requirement name needs a matching language entry.
                    cstr_desc = SystemManager.database.GetLanguagePark("tool_tip", "need_" + (string)itemAttchks[i]["name"]);
                    if ("level" == (string)itemAttchks[i]["name"])
                    {
                        index = 1;
                        typeName = itemAttchks[i]["min"]._str;
                        if (pcInfo.level >= itemAttchks[i]["min"])
                        {
                            isEqual = true;
                        }
                    }
                    else if ("nobpt" == (string)itemAttchks[i]["name"] || "noblv" == (string)itemAttchks[i]["name"])
                    {
                        index = 3;
                        typeName = SystemManager.database.GetLanguagePark("tool_tip", "nobility_" + (string)itemAttchks[i]["min"]);
                        if (pcInfo.noblv >= (uint)itemAttchks[i]["min"])
                        {
                            isEqual = true;
                        }
                    }
                    else if ("camp" == (string)itemAttchks[i]["name"])
                    {
                        index = 4;
                        typeName = SystemManager.database.GetLanguagePark("tool_tip", "camp_" + (string)itemAttchks[i]["equal"]);
                        subs["camp"] = itemAttchks[i]["equal"];
                        // The character field named by the requirement is read by reflection and
                        // compared as text with "equal", so RoleInfo must have a field with
                        // exactly that name for the requirement to count as met.
                        if (pcInfo.GetType().GetField((string)itemAttchks[i]["name"]) != null)
                        {
                            if (pcInfo.GetType().GetField((string)itemAttchks[i]["name"]).GetValue(pcInfo).ToString() == itemAttchks[i]["equal"]._str)
                            {
                                isEqual = true;
                            }
                        }
                    }
                    else if ("sex" == (string)itemAttchks[i]["name"])
                    {
                        continue;
                    }
                    else if ("pet_breeder_lvl" == (string)itemAttchks[i]["name"])
                    {
                        typeName = SystemManager.database.GetLanguagePark("tool_tip", "pet_lvl_text");
                        // Unknown current pet breeder config means unmet; a known current config
                        // with an unknown required one means met; otherwise the grades are
                        // compared.
                        cfg_client_general_pet_breeder conf = CfgDatabase.clientGeneralConfig.GetPetBreederConf((uint)itemAttchks[i]["min"]);
                        cfg_client_general_pet_breeder curConf = CfgDatabase.clientGeneralConfig.GetPetBreederConf(pcInfo.pet_breeder_lvl);
                        typeName = DebugTrace.Printf(typeName, conf != null ? conf.grade.ToString() : itemAttchks[i]["min"]._str);
                        if (curConf == null)
                        {
                            isEqual = false;
                        }
                        else if (conf == null || curConf.grade >= conf.grade)
                        {
                            isEqual = true;
                        }
                    }
                    else
                    {
                        typeName = (string)itemAttchks[i]["min"];
                        if (pcInfo.name.Length >= itemAttchks[i]["min"])
                        {
                            isEqual = true;
                        }
                    }
                    if (isEqual)
                    {
                        cstr = "[" + _color + "]" + typeName + "[-]";
                    }
                    else
                    {
                        cstr = "[" + _color2 + "]" + typeName + "[-]";
                    }
                    // Inserting at the front puts later requirements ahead of earlier ones in
                    // _mainArr.
                    _mainArr.Insert(0, APP.createGroup("main", cstr, "type", cstr_desc, "index", index));
                }
            }
            string cstr1 = string.Empty;
            string cstr2 = string.Empty;
            // A "carr" requirement takes priority; a nonzero "carrlvl" alone gives a transfer
            // level row instead, which uses the "equip_carrlvl" text for values above 3.
            if (subs.ContainsKey("carr"))
            {
                cstr1 = UIUtility.DecodeCarrNew(subs);
            }
            else if (subs.ContainsKey("carrlvl") && subs["carrlvl"] != 0)
            {
                cstr2 = SystemManager.database.GetLanguagePark("tool_tip", "carrlvl_num");
                cstr2 = DebugTrace.Printf(cstr2, subs["carrlvl"]._str);
                if (subs["carrlvl"] > 3)
                {
                    cstr2 = SystemManager.database.GetLanguagePark("equip_carrlvl", "carrlvl_" + (string)subs["carrlvl"]);
                }
            }
            string cstr3 = UIUtility.DecodeCarrNew(pcInfo);
            if (cstr1 != null && cstr1 != string.Empty)
            {
                // Career 10 uses the "needcarr_sp" caption; otherwise the caption depends on
                // whether a transfer level is also required.
                if ((int)subs["carr"] == 10)        // top
                {
                    cstr_desc = SystemManager.database.GetLanguagePark("tool_tip", "needcarr_sp");
                }
                else if (subs.ContainsKey("carrlvl"))
                {
                    cstr_desc = SystemManager.database.GetLanguagePark("tool_tip", "needcarr_" + (string)subs["carrlvl"]);
                }
                else
                {
                    cstr_desc = SystemManager.database.GetLanguagePark("tool_tip", "needcarr");
                }

                string cstr4 = SystemManager.database.GetLanguagePark("tool_tip", "needcarrlvlinfo");
                cstr4 = string.Empty;
                if (subs.ContainsKey("carrlvl") && subs["carrlvl"] != 0)
                {
                    if ((int)subs["carrlvl"] > 5)
                    {
                        cstr4 = SystemManager.database.GetLanguagePark("equip_carrlvl", "carrlvl_sp_" + (string)subs["carrlvl"]);
                    }
                    else
                    {
                        cstr4 = DebugTrace.Printf(cstr4, (string)subs["carrlvl"]);
                    }
                }
                if (UIUtility.CheckCarrNew(subs, pcInfo))
                {
                    cstr = "[" + _color + "]" + cstr1 + "  " + cstr4 + "[-]";
                }
                else
                {
                    cstr = "[" + _color2 + "]" + cstr1 + "  " + cstr4 + "[-]";
                }
                _mainArr.Insert(0, APP.createGroup("main", cstr, "type", cstr_desc, "index", 2));
            }
            if (cstr2 != null && cstr2 != string.Empty)
            {
                cstr_desc = SystemManager.database.GetLanguagePark("tool_tip", "needcarr_" + subs["carrlvl"]._str);
                if (UIUtility.CheckCarrNew(subs, pcInfo))
                {
                    cstr = "[" + _color + "]" + cstr2 + "[-]";
                }
                else
                {
                    cstr = "[" + _color2 + "]" + cstr2 + "[-]";
                }
                _mainArr.Insert(0, APP.createGroup("main", cstr, "type", cstr_desc, "index", 2));
            }
        }

        if (confData.ContainsKey("order")
            && confData.ContainsKey("pos")
            && confData.GetInt("pos") == 13)
        {
            string cstr = string.Empty;
            uint min = 0;
            for (int i = 0; i < confData.attchk.Count; i++)
            {
                cfg_item_attchk bc = confData.attchk[i];
                if (bc.name == "pet_breeder_lvl")
                {
                    min =  (uint)bc.min;
                }
            }
            // Red when the character's pet breeder level is below the last "pet_breeder_lvl"
            // minimum in "attchk", green otherwise; with no such entry the minimum stays 0 and the
            // line is green.
            if (PlayerManager.characterInfo.pet_breeder_lvl < min )
            {
                cstr = "[FF0000]";
            }else
            {
                cstr = "[00FF00]";
            }
            data["order"] = string.Empty;
            string ol = GuiBagItem.changestr(confData.GetStr("order"));
            data["order"] = (SystemManager.database.GetLanguagePark("newpanel", "tool42") + cstr + ol + "[-] \n");
        }
        
        // The combat score comes from UIUtility.GetCombpt and is appended by SetEqpTopText0 after
        // the order line.
        data["combpt"] = UIUtility.GetCombpt(bi.info, confData);
        data["mainState"] = string.Empty;
        data["mainState"]._val = _mainArr;
        return APP.createGroup("tp", 1
                                         , "data", data);
    }
    
    /// <summary>
    /// 额外攻击属性（百分比等等）
    /// </summary>
    /// <param name="itemData"></param>
    /// <param name="confData"></param>
    /// <param name="bi"></param>
    /// <returns></returns>
    protected string getForgeAddTxt(string type, cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
    {
        // Returns the forge bonus text for an attribute, or empty when either config is missing or
        // clientGeneralConfig maps the name to empty. The base bonus uses forge level 13 at most;
        // above 13 the "forge_sp_att" bonus is appended in red as a tenth of its value, so 35
        // gives "+3.5%".
        type = CfgDatabase.clientGeneralConfig.GetForgeAttrName(type);
        string _color = CfgDatabase.clientGeneralConfig.GetColorByType("forge_att");
        if (itemData == null || confData == null || type == string.Empty)
        {
            return string.Empty;
        }

        int forgeLv = 0;
        string valueStr = string.Empty;
        if (bi.info.flvl != 0)
        {
            forgeLv = (int)bi.info.flvl;
        }
        if (confData.ContainsKey("forge_att"))
        {
            cfg_item_forge_att forgeConfig = confData.forge_att[0];
            int tlv = forgeLv;
            if (forgeLv > 13)
            {
                tlv = 13;
            }
            int add = UIUtility.GetForgeAttLvlAdd(type, tlv);
            if (forgeConfig.ContainsKey(type))
            {
                int value = forgeConfig[type] + add;
                if (value != 0)
                {
                    valueStr = SystemManager.database.GetLanguagePark("tips_attr_name", "forge_add");
                    valueStr = DebugTrace.Printf(valueStr, value.ToString());
                    valueStr = "[" + _color + "]" + valueStr;
                }
            }
        }
        if (forgeLv > 13)
        {
            if (confData.ContainsKey("forge_sp_att"))
            {
                string name = string.Empty;
                cfg_att_base tat = confData.GetAtt("forge_sp_att");
                name = tat.datas[0].tpStr;
                int value = UIUtility.GetSpForgeAttLvlAdd(name, forgeLv);
                int val = tat[name] + value;
                if (val != 0)
                {
                    string t = valueStr;
                    valueStr = t + "  [ff0000]+" + (val * 0.1f) + "%[-]";
                }
            }
        }
        else
        {
            valueStr += "[-]";
        }
        return valueStr;
    }
	/// <summary>
	/// Returns the forge config value for the mapped name plus the bonus for the item's forge
	/// level, or 0 when the name, configs or key are missing; unlike getForgeAddTxt, the level is
	/// used without a cap at 13.
	/// </summary>
	protected int getForgeAddValue(string type, cfg_var_base itemData, cfg_item_equip confData, BagItem bi)
	{
		int result					= 0;
		type                        = CfgDatabase.clientGeneralConfig.GetForgeAttrName(type);
        string _color               = CfgDatabase.clientGeneralConfig.GetColorByType("forge_att");
        if (itemData == null || confData == null || type == string.Empty)
        {
            return 0;
        }
        
        int forgeLv                 = 0;
        string valueStr             = string.Empty;
        if (bi.info.flvl != 0)
        {
            forgeLv                 = (int)bi.info.flvl;
        }
        if (confData.ContainsKey("forge_att"))
        {
            cfg_item_forge_att forgeConfig  = confData.forge_att[0]; 
            int add = UIUtility.GetForgeAttLvlAdd(type, forgeLv);
            if (forgeConfig.ContainsKey(type))
            {
                result       = forgeConfig[type] + add;
            }
            if (result != 0)
            {
				return result;
            }
        }
		return result;
	}
    /// <summary>
    /// Adds the extra attribute bonus, computed with the config's "lv" or 1 when absent, then the
    /// forge level bonus, from flvl when nonzero and otherwise the item's "flvl". isthousand then
    /// divides by ten with integer division. Example: 100 with an extra bonus of 10 and a forge
    /// bonus of 25 gives 135, or 13 with isthousand.
    /// </summary>
    protected int getFlvlAndExattUp(cfg_var_base itemData, cfg_item_equip confData, string name, int val, bool isexatt = false, bool isthousand = false, int flvl = 0)
    {
        int exatt       = 0;
        if (isexatt)
        {
            exatt                = 1;
            if (confData.ContainsKey("lv"))
            {
                exatt                = confData.GetInt("lv");
            }
            int addv             = UIUtility.ExattAdd(val, exatt, name);
            val += addv;
        }
        int lv = flvl;
        if (lv == 0 && itemData.ContainsKey("flvl"))
        {
            lv                  = itemData.GetInt("flvl");
        }
        if (lv > 0)
        {
            int add = UIUtility.GetForgeAttLvlAdd(name, lv);
            val += add;
        }
        if (isthousand)
        {
            val /= 10;
        }
        return val;
    }
    /// <summary>
    /// Makes a tp 9 row from the "base_attr_name" caption; negative values lose their sign, so -30
    /// reads as 30.
    /// </summary>
    protected Variant createEqpNormalData(string key, int val, int index = 0)
    {
        string valueStr             = string.Empty;
        if (val < 0)
        {
            val                     = -val;
        }
        string result               = string.Empty;
        result                      = UIUtility.TransPermillageData(key, val);

        valueStr                    = SystemManager.database.GetLanguagePark("base_attr_name", key);
        valueStr                    = DebugTrace.Printf(valueStr, result);
        string _color               = CfgDatabase.clientGeneralConfig.GetColorByType("base_att");
        return APP.createGroup("tp", 9,
                                      "data", APP.createGroup("txt", valueStr, "line", 0, "icon", 1), "index", index);
    }

    /// <summary>
    /// Returns the extra main value for a key, or 0 while _mainAdd is null.
    /// </summary>
    private int getAddMainById(string id)
    {
        if (_mainAdd != null)
        {
            return (int)_mainAdd[id];
        }
        return 0;
    }
   
    #endregion
    #endregion
}
