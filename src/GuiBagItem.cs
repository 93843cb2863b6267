/*
 * Drives one NGUI item slot. Given a BagItem, an item id, a skill or a reward variant, it fills in
 * the background, icon, count label and quality frame. It also fills a bind icon, a star, an order
 * label, and flvl and fh labels with animated frames, plus a red cover when the item's attchk
 * rules don't match the player. Every SetValue(BagItem) call first rebinds the four named children
 * and resets all per-item state through InitAllBinding, then stores the item and lets
 * UpdateBagItemShow redraw each part in a fixed order. Most overlay widgets are built in code on
 * first need and kept in fields, so later calls only toggle or retext them. A click runs
 * ActionOnClick if one is set, otherwise it opens the tooltip pad for bagItem.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuiBagItem : MonoBehaviour {
    /// <summary>
    /// Static, so one switch covers every slot; when true, SetValue skips the attchk comparison and
    /// the red cover stays at the alpha 0 it was reset to.
    /// </summary>
    public static bool NoCheckCarr;
    public UIAtlas defaultAtlas;
    public UIAtlas OrderAtlas;
    public GameObject eff;
    /// <summary>
    /// Set only by SetBackground with a non-null atlas; from then on ShowBackground prefers it over
    /// defaultAtlas, and InitAllBinding does not clear it, so it survives later SetValue calls.
    /// </summary>
    private UIAtlas defaultEquipAtlas;
    public BagItem bagItem;
    [HideInInspector]
    public string name;
    [HideInInspector]
    public string iconName;
    [HideInInspector]
    public string backgroundName = "物品框";
    /// <summary>
    /// Filled from info.cnt or SetItemNum; ShowItemNum reads it together with itemNeed.
    /// </summary>
    private uint itemNum;
    /// <summary>
    /// Any value above 0 switches ShowItemNum to the "have / need" format.
    /// </summary>
    private uint itemNeed;
    private string countColor;
    [HideInInspector]
    public string qualName;
    [HideInInspector]
    public bool isSelected;
    GameObject doSelected;
    [HideInInspector]
    public bool isLock;
    [HideInInspector]
    public bool isShowStar = false;
    [HideInInspector]
    public bool isShowUp = false;
    [HideInInspector]
    public bool isShowDown = false;
    [HideInInspector]
    public bool isShowstrengthenLevel = false;
    [HideInInspector]
    public bool isShowQual = true;
    [HideInInspector]
    public bool isShowIcon = true;
    [HideInInspector]
    public skillsInfo _skillinfo;
    public PositionType posType = PositionType.None;
    UISprite tfSpriteBg;
    public UISprite uiQual;
    UISprite uiSpriteIcon;
    UILabel uilabelLabelCount;
    UILabel uilabelStrengthLvl;
	UILabel uilabelAddSoulLvl;
    public GameObject lvlBg;
    Transform tfSpriteCountBg;
    public UISprite uiSpriteSelect;
    UISprite bndSprite;
    /// <summary>
    /// Separate from isLock: this flag only picks the background sprite in SetLock(bool, bool),
    /// while isLock drives the bind icon in SetLock().
    /// </summary>
    private bool _isLock;
    private UISprite starSprite;
    private UILabel orderLabl;
    public UISprite upSprite;
    [HideInInspector]
    public string upSpriteName;
    public UISpriteAnimation eff_lvl;
	public UISpriteAnimation eff_SoulLvl;
    /// <summary>
    /// Built on the first attchk mismatch and then reused; InitAllBinding and each SetValue set its
    /// alpha back to 0, so a reused slot loses the cover of its previous item.
    /// </summary>
    private UISprite ColorCover;
	
	[System.NonSerialized]
    public System.Action<GuiBagItem> ActionOnDoubleClick;
    [System.NonSerialized]
    public System.Action<GuiBagItem> ActionOnClick;
    bool ToolTextTip = false;
    void Awake()
    {
        // Binding is done here only while bagItem is still null; SetValue runs the same setup
        // again through Maincreat anyway.
        if(bagItem == null)
        {
            InitAllBinding();
            InitListener();
        }
    }

    /// <summary>
    /// Called at the start of every SetValue(BagItem), so each new value starts from the reset
    /// state InitAllBinding produces.
    /// </summary>
    public void Maincreat()
    {
        InitAllBinding();
        InitListener();
    }

    void OnEnable()
    {
    }

    public void SetSelectwh(int w ,int h)
    {
        // Does nothing unless a selection sprite was assigned; SetSelect has the same guard.
        if(uiSpriteSelect != null)
        {
            uiSpriteSelect.width = w;
            uiSpriteSelect.height = h;
        }
    }

    public void SetSelect(bool slct)
    {
        if(uiSpriteSelect != null)
        {
            uiSpriteSelect.gameObject.SetActive(slct);
        }
    }
	
	/// <summary>
	/// Looks up SpriteBg, LabelCount, SpriteCountBg and SpriteIcon by name on the first call; a
	/// missing child makes Find return null and the GetComponent call throw. It then resets every
	/// per-item flag and value.
	/// </summary>
	void InitAllBinding()
    {
        if (tfSpriteBg == null)
        {
            tfSpriteBg = this.transform.Find("SpriteBg").GetComponent<UISprite>();
        }
        if (uilabelLabelCount == null)
        {
            uilabelLabelCount = this.transform.Find("LabelCount").GetComponent<UILabel>();
        }
        if (tfSpriteCountBg == null)
        {
            tfSpriteCountBg = this.transform.Find("SpriteCountBg");
        }
        if (uiSpriteIcon == null)
        {
            uiSpriteIcon = this.transform.Find("SpriteIcon").GetComponent<UISprite>();
        }
		// The star and order widgets are kept but hidden or emptied, so SetValue can show them
		// again only when the new item's config asks for them.
		if(starSprite != null)
        {
			starSprite.cachedGameObject.SetActive(false);
		}
		if(orderLabl != null)
		{
			orderLabl.text = string.Empty;
		}
        isLock = false;
        isShowStar = false;
        isShowUp = false;
        isShowDown = false;
        isShowstrengthenLevel = false;
        isShowIcon = true;
        SetSelected(false);
        this.posType = PositionType.None;
        name = string.Empty;
        iconName = string.Empty;
        itemNum = 0;
        itemNeed = 0;
        // bagItem and both callbacks are cleared here as well, so the slot counts as empty until
        // SetValue stores a new item.
        bagItem = null;
        ActionOnClick = null;
        ActionOnDoubleClick = null;
        if(ColorCover != null)
			ColorCover.alpha = 0;
	}

	
	 public void SetValue(int itemId)
    {
        // Shorthand for a Generic bag item built from a config id.
        SetValue(itemId, BagItemType.Generic);
    }

	public void SetSkillValue(int itemId, skillsInfo obj)
    {
        SetValue(itemId, BagItemType.Skill, obj, null);
    }

    //BagItemConfig表中的ID;BagItemType背包物品类型;
    public void SetValue(int itemId, BagItemType bitype)
    {
       SetValue(itemId, bitype, null, null);
    }

    /// <summary>
    /// Builds a fresh BagItem through the type's factory, inits it with the id cast to uint and
    /// shows it; _skillinfo is replaced only when obj is non-null, so a previous skill info stays
    /// otherwise.
    /// </summary>
    public void SetValue(int itemId, BagItemType bitype,skillsInfo obj,System.Action OnClickBgAct)
	{
        BagItem bi = BagItem.Create(bitype);
        if (obj != null)
        {
            _skillinfo = obj;
        }
        bi.Init((uint)itemId);
        SetValue(bi);
    }

	public void SetValue(BagItem bi)
	{
		Maincreat();
        // Empty slot: the cleared iconName makes ShowIcon disable the icon, ShowQual drops the
        // frame to alpha 0.02, and the count text, need and selection are cleared.
        if (bi == null)
        {
            iconName = string.Empty;
            UpdateBagItemShow();
            uilabelLabelCount.text = string.Empty;
            itemNeed = 0;
			SetSelect(false);
			if(upSprite != null)
				upSprite.cachedGameObject.SetActive(false);
            return;
        }

        bagItem = bi;
        posType = bi.posType;

        // With no info the count stays 0 and isLock keeps the false set by InitAllBinding, so no
        // bind icon appears.
        if (bi.info == null)
        {
            itemNum = 0;
        }
        else
        {
            itemNum = bi.info.cnt;
            isLock = bi.info.bnd;
        }

        // Fallback icon; it stays in place when the config has no usable sprite name or the skill
        // lookup returns null.
        iconName = "defaulticon";
        // Config branch: the icon, name, star and order come from the item template. The else
        // branch uses the tpid as the name and asks the skill config for an icon.
        if(bi.ContainsBaseItemTempValue("spritename"))
        {
			if (!bi.GetBaseItemTempValueStr("spritename").IsNullOrEmpty())
			{
				if (bi.baseItemTemp.ContainsKey("itemname"))
				{
					name = bi.GetBaseItemTempValueStr("itemname");
				}
				iconName = bi.GetBaseItemTempValueStr("spritename");
			}
			// The up arrow and star are hidden first, so only an item whose template asks for them
			// shows them after the redraw.
			if(upSprite != null)
				upSprite.cachedGameObject.SetActive(false);
			if(starSprite != null)
			{
			    starSprite.cachedGameObject.SetActive(false);
			}
			if(bi.ContainsBaseItemTempValue("star"))
            {
                // The star shows only when the template value is exactly 1; the sprite is created
                // once at (-22, 22) and reused by later items.
                if (bi.GetBaseItemTempValueInt("star") == 1)
				{
				    if(starSprite == null)
				    {
				        GameObject go = new GameObject();
				        NGUITools.SetLayer(go, 23);
				        go.transform.parent = this.transform;
                        go.transform.localPosition = new Vector3(-22, 22, 0); 
				        go.transform.localScale = Vector3.one;
				        go.name = "Star";
				        starSprite = go.AddComponent<UISprite>();
				        starSprite.atlas = defaultAtlas;
				        starSprite.spriteName = "星星Star";
				        starSprite.width = 22;
				        starSprite.height = 22;
				        starSprite.depth = 12;
				    }
					if(starSprite != null)
				    {
				        starSprite.atlas = defaultAtlas;
				        starSprite.spriteName = "星星Star";
				        starSprite.MakePixelPerfect();
				        starSprite.cachedGameObject.SetActive(true);
				    }
				}
			}
			// The trimmed order text goes through changestr; any value outside its twelve known
			// strings becomes empty and no order label is shown, leaving the emptied label from
			// InitAllBinding.
			if(bi.ContainsBaseItemTempValue("order"))
			{
				//进阶等级
				string orderStr = bi.GetBaseItemTempValueStr("order").Trim();
				orderStr = changestr(orderStr);
				if (!string.IsNullOrEmpty (orderStr)) {
					SetOrderMessage(orderStr);
				}
			}
        }
        else
        {
            name = bi.info.tpid.ToString();
            string iconname = CfgDatabase.svrSkillConfig.GetSkillIconName((int)bi.info.tpid);
            if (iconname != null)
            {
                iconName = iconname;
            }
        }
		
        // Redraw runs before the attchk check, so the cover below sits on top of an already drawn
        // slot.
        UpdateBagItemShow();
	    // Cleared before the check so a slot reused for a matching item doesn't keep the cover of
	    // an earlier mismatch.
	    if (ColorCover != null)
            ColorCover.alpha = 0;
	    cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(bi.info.tpid);
		
        if (!NoCheckCarr && conf != null && conf.ContainsKey("attchk"))//职业与阵营不同颜色变红
        {
			List<Cross.Variant> list = UIUtility.GetAttchkData(cfg_root_base.ObjToVariant(conf.GetItemAttchks("attchk"), string.Empty, true), bi);
			int carr = -1;
			int camp = -1;
			int sex = -1;
			// carr and camp count only when their equal value is above 0, while sex accepts any
			// equal value including 0; a later list entry with the same name overwrites an earlier
			// one, and -1 means "no rule".
			for (int i = 0; i < list.Count; i++)
			{
				if (("carr" == (string)list[i]["name"]) && list[i].ContainsKey("equal") && list[i]["equal"]._int32 > 0 )
				{
					carr = list[i]["equal"]._int;
				}
				if (("camp" == (string)list[i]["name"]) && list[i].ContainsKey("equal") && list[i]["equal"]._int32 > 0)
				{
					camp = list[i]["equal"]._int;
				}
                if (("sex" == (string)list[i]["name"]) && list[i].ContainsKey("equal"))
				{
					sex = list[i]["equal"]._int;
				}
			}
			// Any one set rule that differs is enough. Example: a list with carr equal 2 and a
			// player carr of 1 gives carr=2, 2 != 1, so the cover shows even when camp and sex are
			// unset.
			if ((carr != -1 && PlayerManager.characterInfo.carr != carr) || (camp != -1 && PlayerManager.characterInfo.camp != camp) || (sex != -1 && sex != PlayerManager.characterInfo.sex))
			{
                // An existing cover is just made visible again; a new one is built at the slot
                // centre, 66x66 at depth 12, tinted with Color(1,0,0,1).
                if(ColorCover != null)
				   ColorCover.alpha = 1;
                else
                {
                   GameObject go = new GameObject();
                   go.layer = 23;
                   go.transform.parent = this.transform;
                   go.transform.localPosition = Vector3.zero; 
                   go.transform.localScale = Vector3.one;
                   go.name = "RedColor";
                   ColorCover = go.AddComponent<UISprite>();
                   ColorCover.atlas = defaultAtlas;
                   ColorCover.spriteName = "区分装备";
                   ColorCover.width = 66;
                   ColorCover.height = 66;
                   ColorCover.depth = 12;
                   ColorCover.color = new Color(1,0,0,1);
                }
			}
		}
    }
	
	/// <summary>
	/// Exact string match with no trimming of its own (SetValue trims before calling). Each of the
	/// twelve known values maps to the language entry "1" to "12" under "itemorder"; for example
	/// the fifth case returns GetLanguagePark("itemorder","5"). Any other input, including empty,
	/// returns string.Empty.
	/// </summary>
	public static string changestr(string strname)
	{
		string st = string.Empty;
		if(strname == "一阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","1");
		}else if(strname == "二阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","2");
		}else if(strname == "三阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","3");
		}else if(strname == "四阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","4");
		}else if(strname == "五阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","5");
		}else if(strname == "六阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","6");
		}else if(strname == "七阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","7");
		}else if(strname == "八阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","8");
		}else if(strname == "九阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","9");
		}else if(strname == "十阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","10");
		}else if(strname == "十一阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","11");
		}else if(strname == "十二阶")
		{
			st = SystemManager.database.GetLanguagePark("itemorder","12");
		}
		return st;
	}

	public void SetOrderMessage(string str)
	{
		// Built once at (-17, 22) and reused. It copies its bitmap font from the count label, so
		// InitAllBinding must have bound uilabelLabelCount before the first call.
		if(orderLabl == null)
		{
            GameObject go = new GameObject();
            NGUITools.SetLayer(go, 23);
            go.transform.parent = this.transform;
            go.transform.localPosition = new Vector3(-17,22,0); 
            go.transform.localScale = Vector3.one;
			go.name = "order";
			orderLabl = go.AddComponent<UILabel>();
			orderLabl.bitmapFont = uilabelLabelCount.bitmapFont;
            orderLabl.effectStyle = UILabel.Effect.Outline;
			orderLabl.effectColor = new Color(129 / 255f, 16 / 255f, 16 / 255f, 179 / 255f);
			orderLabl.applyGradient = true;
			orderLabl.gradientTop = new Color(255 / 255f, 237 / 255f, 180 / 255f, 255 / 255f);
			orderLabl.gradientBottom = new Color(223 / 255f, 143 / 255f, 0 / 255f, 255 / 255f);
			orderLabl.overflowMethod = UILabel.Overflow.ResizeFreely;
		}
		orderLabl.cachedGameObject.SetActive(true);
		orderLabl.text = str;
        orderLabl.MakePixelPerfect();
		// Depth is set after MakePixelPerfect on every call, keeping the label at 13, one above
		// the star and cover sprites at 12.
		orderLabl.depth = 13;
	}

	public void SetUpSpriteName(string spriteName)
	{
	   // Only renames an existing arrow; ShowUpSprite has to create it first.
	   if(upSprite != null)
		   upSprite.spriteName = spriteName;
	}

    //设置道具信息
    public void UpdateBagItemShow()
    {
        // Redraws every part from the current fields; the order matters only in that selection and
        // gray are forced off after the rest is drawn, so any refresh clears both.
        if (this.transform == null)
            return;
        ShowBackground();
        ShowIcon();
        ShowItemNum();
        ShowEffect();

        ShowQual();
        SetLock();
        ShowStar();
        ShowUp();
        ShowDown();
        SetSelected(false);
        SetIconSpriteGray(false);
        Showstrengthen();
        ShowAddSoul();
    }

    //设置物品背景
    public void ShowBackground()
    {
        // Rebinds the background if needed. A custom atlas from SetBackground wins over
        // defaultAtlas, and backgroundName comes from SetLock(bool, bool) or SetBackground.
        if (tfSpriteBg == null)
        {
            tfSpriteBg = this.transform.Find("SpriteBg").GetComponent<UISprite>();
        }
        if (defaultEquipAtlas != null)
        {
            tfSpriteBg.atlas = defaultEquipAtlas;
        }
        else
        {
            tfSpriteBg.atlas = defaultAtlas;
        }
            tfSpriteBg.spriteName = backgroundName;
        tfSpriteBg.MakePixelPerfect();
    }

    //设置物品数量
    public void ShowItemNum()
    {
        SetNumTextEffectStyle();

        // The count background shows only for counts above 1. Example: itemNum 3, itemNeed 5 gives
        // "[f90808]3 / 5"; itemNum 5, itemNeed 5 gives the [ffffff] tag instead.
        if (itemNum > 1)
        {
            if (itemNeed > 0)
            {
                if (itemNum < itemNeed)
                {
                    uilabelLabelCount.text = "[f90808]" + itemNum + " / " + itemNeed;
                }
                else
                {
					uilabelLabelCount.text = "[ffffff]" + itemNum + " / " + itemNeed;
                }
            }
            else
            {
                uilabelLabelCount.text = countColor + itemNum;
				// Large counts are shortened by integer division: 150000 becomes 150000/10000 = 15
				// followed by the "compose12" language text; 99999 is still printed in full.
				if(itemNum >= 100000)
					uilabelLabelCount.text = countColor + itemNum/10000 + SystemManager.database.GetLanguagePark("lan_panel","compose12");              //万
            }
            tfSpriteCountBg.gameObject.SetActive(true);
        }
        else
        {
			// A count of 0 or 1 still shows "have / need" text when a need is set, but without the
			// count background; with no need the label is emptied.
			if (itemNeed > 0)
			{
				if (itemNum < itemNeed)
				{
					uilabelLabelCount.text = "[f90808]" + itemNum + " / " + itemNeed;
				}
				else
				{
					uilabelLabelCount.text = "[ffffff]" + itemNum + " / " + itemNeed;
				}
			}
			else
			{
				uilabelLabelCount.text = string.Empty;
			}
            tfSpriteCountBg.gameObject.SetActive(false);
        }
    }

    public void ShowSpecialNum(string str)
    {
        // The text replaces whatever ShowItemNum wrote and the count background is always shown;
        // the next ShowItemNum call overwrites it again.
        uilabelLabelCount.text = str;
        SetNumTextEffectStyle();
        tfSpriteCountBg.gameObject.SetActive(true);
    }

    private void SetNumTextEffectStyle()
    {
        uilabelLabelCount.effectStyle = UILabel.Effect.Outline;
        uilabelLabelCount.effectColor = Color.black;
        uilabelLabelCount.effectDistance = new Vector2(0.5f, 0.5f);
    }

    //设置物品icon
    public void ShowIcon(bool isCraps = true)
    {
        // isCraps defaults to true, so SetIcon, SetIconShow and UpdateBagItemShow all put the icon
        // back at the centre; only an explicit false moves it 10 units right.
        if (isCraps == true)
        {
            uiSpriteIcon.transform.localPosition = Vector3.zero;
        }
        else
        {
            uiSpriteIcon.transform.localPosition = new Vector3(10, 0, 0);
        }
        if (isShowIcon == true)
        {
            // An empty name disables the sprite instead of loading, which is how an empty slot
            // hides its icon.
            if (iconName == string.Empty)
            {
                uiSpriteIcon.spriteName = iconName;
                uiSpriteIcon.enabled = false;
            }
            else
            {
                uiSpriteIcon.enabled = true;
                GUIManager.Instance._LoadTexture(iconName, uiSpriteIcon);
                uiSpriteIcon.MakePixelPerfect();
            }
        }
        else
        {
            // With isShowIcon false the sprite name is cleared and the sprite disabled whatever
            // iconName holds.
            uiSpriteIcon.enabled = true;
            uiSpriteIcon.spriteName = string.Empty;
            uiSpriteIcon.enabled = false;
        }
    }

    public void SetIconShow(bool show)
    {
        this.isShowIcon = show;
        ShowIcon();
    }

    //设置物品数量
    public void SetItemNum(int num, int max = 0)
    {
        // The need defaults to 0, so a call without max also leaves "have / need" mode.
        this.itemNum = (uint)num;
        this.itemNeed = (uint)max;
        ShowItemNum();
    }

    //设置物品icon
    public void SetIcon(string name)
    {
        this.iconName = name;
        ShowIcon();
    }

    //设置选中状态
    public void SetSelected(bool selected)
    {
        this.isSelected = selected;
        SetSelect(isSelected);
    }

    /*设置物品品级框*/
    public void ShowQual()
    {
        // With isShowQual false nothing changes, so a frame from an earlier item keeps its sprite
        // and alpha.
        if (isShowQual == false)
            return;
        
        // The frame is built once at 70x70, depth 6, under the overlays at 12 and above.
        if (uiQual == null)
        {
            GameObject go = new GameObject();
			go.layer = 23;
            go.transform.parent = this.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.name = "qual";
            uiQual = go.AddComponent<UISprite>();
            uiQual.atlas = defaultAtlas;
            uiQual.width = 70;
            uiQual.height = 70;
            uiQual.depth = 6;
        }
        if (bagItem == null)
        {
            // For an empty slot the frame stays active at alpha 0.02 with an empty sprite name.
            uiQual.alpha = 0.02f;
            qualName = string.Empty;
        }
        else
        {
            uiQual.alpha = 1;
            qualName = UIUtility.GetItemQualColorName((int)bagItem.info.qual);
        }
        
        uiQual.spriteName = qualName;
    }
	
	//设置是否设置绑定
    public void SetLock(bool islock, bool craps = false)
    {
        this._isLock = islock;
        if (_isLock == true)
        {
            backgroundName = "未开启";
        }
        else
        {
            backgroundName = "物品框";
        }
        if (craps == true)
        {
            backgroundName = "物品格子";
        }
        ShowBackground();
    }

    /*/设置物品背景*/
    public void SetBackground(string bgname, UIAtlas Atlas = null)
    {
        // The atlas is stored only when given, so a later call without one keeps using the earlier
        // custom atlas.
        this.backgroundName = bgname;
        if(Atlas != null)
        {
            defaultEquipAtlas = Atlas;
        }
        ShowBackground();
    }

    /*设置物品特效*/
    public void ShowEffect()
    {
    }

    public void ShowUpSprite()
    {
        // Created once at (20, 20) with depth 19 so it draws above the other overlays; SetValue
        // hides it again for an empty slot or a template item.
        if (upSprite == null)
        {
            GameObject go = new GameObject();
			go.layer = 23;
			go.name = "up";
            Transform t = go.transform;
            t.parent = this.transform;
            t.localPosition = new Vector3(20, 20, 0);
            t.localScale = Vector3.one;
            upSprite = go.AddComponent<UISprite>();
            upSprite.atlas = defaultAtlas;
            upSprite.spriteName = "箭头上";
            upSprite.width = 22;
            upSprite.height = 26;
            upSprite.depth = 19;
        }
		
		upSprite.cachedGameObject.SetActive(true);
    }
	
	/*设置绑定状态*/
    public void SetLock()
    {
        // No bind sprite is created while isLock is false; once it exists it is only toggled to
        // match isLock.
        if (bndSprite == null)
        {
            if (isLock == false)
                return;

            GameObject go = new GameObject();
			go.layer = 23;
			go.name = "lock";
            Transform t = go.transform;
            t.parent = this.transform;
            t.localPosition = new Vector3(-22, -19, 0);
            t.localScale = Vector3.one;
            bndSprite = go.AddComponent<UISprite>();
            bndSprite.atlas = defaultAtlas;
            bndSprite.spriteName = "锁";
            bndSprite.width = 19;
            bndSprite.height = 24;
            bndSprite.depth = 12;
        }
        bndSprite.cachedGameObject.SetActive(isLock);
    }

    //设置物品推荐提升显示
    public void ShowStar()
    {
    }

    public void ShowUp()
    {
    }

    public void ShowDown()
    { 
    }
	
	private void ShowAddSoul()
    {
        // The label is hidden and emptied first, so it comes back only when fh is above 0; when
        // the effect was created here, hiding the label also hides it.
        if (uilabelAddSoulLvl != null)
        {
            uilabelAddSoulLvl.gameObject.SetActive(false);
            uilabelAddSoulLvl.text = string.Empty;
        }
        if (bagItem != null && bagItem.info != null && bagItem.info.fh > 0)
        {
            if (uilabelAddSoulLvl == null)
            {
                // Made by cloning LabelCount so it shares its font and style, then placed at (29,
                // 24) with a top-right pivot.
                uilabelAddSoulLvl = GameObject.Instantiate(transform.Find("LabelCount").GetComponent<UILabel>());
                uilabelAddSoulLvl.gameObject.layer = 23;
                uilabelAddSoulLvl.transform.parent = this.transform;
                uilabelAddSoulLvl.name = "soulLvl";
                uilabelAddSoulLvl.transform.localPosition = new Vector3(29, 24, 0);
                uilabelAddSoulLvl.transform.localScale = Vector3.one;
                uilabelAddSoulLvl.width = 60;
                uilabelAddSoulLvl.height = 16;
                uilabelAddSoulLvl.pivot = UIWidget.Pivot.TopRight;
                uilabelAddSoulLvl.effectStyle = UILabel.Effect.Outline;
                uilabelAddSoulLvl.effectColor = Color.black;
                uilabelAddSoulLvl.applyGradient = true;
                uilabelAddSoulLvl.gradientTop = Color.yellow;
                uilabelAddSoulLvl.gradientBottom = Color.red;
            }
            uilabelAddSoulLvl.text = "+" + bagItem.info.fh.ToString();
            uilabelAddSoulLvl.gameObject.SetActive(true);
            // fh 6 and up adds the animation. Example: fh 10 fails >= 11, passes >= 9, so the
            // 品阶_橙_ frames play.
            if (bagItem.info.fh >= 6)
            {
                if (eff_SoulLvl == null)
                {
                    GameObject obj = new GameObject();
                    obj.layer = 23;
                    var sprite = obj.AddComponent<UISprite>();
                    sprite.atlas = GUIManager.Instance.GetPreloadedAtlas("ItemFrameEffect_Atlas");
                    sprite.depth = 12;
                    // Parented to the label, so the effect moves and hides with it.
                    sprite.cachedTransform.parent = uilabelAddSoulLvl.transform;
                    sprite.cachedTransform.localPosition = new Vector3(-28, -28, 0);
                    eff_SoulLvl = obj.AddComponent<UISpriteAnimation>();
                    eff_SoulLvl.framesPerSecond = 6;
                }
                eff_SoulLvl.gameObject.SetActive(true);
                eff_SoulLvl.gameObject.layer = 23;
                if (bagItem.info.fh >= 11)
                {
                    eff_SoulLvl.namePrefix = "品阶_黄_";
                }
                else if (bagItem.info.fh >= 9)
                {
                    eff_SoulLvl.namePrefix = "品阶_橙_";
                }
                else if (bagItem.info.fh >= 8)
                {
                    eff_SoulLvl.namePrefix = "品阶_紫_";
                }
                else if (bagItem.info.fh >= 7)
                {
                    eff_SoulLvl.namePrefix = "品阶_蓝_";
                }
                else if (bagItem.info.fh >= 6)
                {
                    eff_SoulLvl.namePrefix = "品阶_绿_";
                }
                // The frame list is rebuilt after the prefix changes so the animation plays the
                // new frames from the start.
                eff_SoulLvl.RebuildSpriteList();
                eff_SoulLvl.ResetToBeginning();
                eff_SoulLvl.Play();
            }
            else
            {
                if (eff_SoulLvl != null)
                {
                    eff_SoulLvl.gameObject.SetActive(false);
                }
            }
        }
    }
	
	void InitStrengthen()
    {
        if (uilabelStrengthLvl == null)
        {
			// Reuses an existing flvl child rather than cloning LabelCount again, so repeated
			// calls never stack labels.
			if (this.transform.Find("flvl") == null)
			{
                uilabelStrengthLvl = GameObject.Instantiate(transform.Find("LabelCount").GetComponent<UILabel>());
                uilabelStrengthLvl.gameObject.layer = 23;
                uilabelStrengthLvl.transform.parent = this.transform;
                uilabelStrengthLvl.name = "flvl";
				uilabelStrengthLvl.transform.localPosition = new Vector3(29, 29, 0);
				uilabelStrengthLvl.transform.localScale = Vector3.one;
                uilabelStrengthLvl.width = 60;
                uilabelStrengthLvl.height = 16;
				uilabelStrengthLvl.pivot = UIWidget.Pivot.TopRight;
			}
			else 
			{
				uilabelStrengthLvl = transform.Find("flvl").GetComponent<UILabel>();
			}
        }
    }
	
	public void Showstrengthen()
    {
        // Makes sure uilabelStrengthLvl exists before any branch below touches it.
        InitStrengthen();

        if (bagItem != null && bagItem.info != null)
        {
            if (bagItem.info.flvl > 0)
            {
                uilabelStrengthLvl.gameObject.SetActive(true);
                uilabelStrengthLvl.text = "+" + bagItem.info.flvl.ToString();
                // The animation starts above 6. Example: flvl 8 fails >= 9 and passes >= 7, giving
                // 品阶_绿_.
                if (bagItem.info.flvl > 6)
                {
                    if (eff_lvl == null)
                    {
                        GameObject obj = new GameObject();
						obj.layer = 23;
                        var sprite = obj.AddComponent<UISprite>();
                        sprite.atlas = GUIManager.Instance.GetPreloadedAtlas("ItemFrameEffect_Atlas");
                        sprite.depth = 12;
                        sprite.cachedTransform.parent = uilabelStrengthLvl.transform;
                        sprite.cachedTransform.localPosition = new Vector3(-28, -28, 0);
                        eff_lvl = obj.AddComponent<UISpriteAnimation>();
                        eff_lvl.framesPerSecond = 6;
                    }
                    eff_lvl.gameObject.SetActive(true);
					eff_lvl.gameObject.layer = 23;
                    if (bagItem.info.flvl >= 13)
                    {
                        eff_lvl.namePrefix = "品阶_黄_";
                    }
                    else if (bagItem.info.flvl >= 12)
                    {
                        eff_lvl.namePrefix = "品阶_橙_";
                    }
                    else if (bagItem.info.flvl >= 11)
                    {
                        eff_lvl.namePrefix = "品阶_紫_";
                    }
                    else if (bagItem.info.flvl >= 9)
                    {
                        eff_lvl.namePrefix = "品阶_蓝_";
                    }
                    else if (bagItem.info.flvl >= 7)
                    {
                        eff_lvl.namePrefix = "品阶_绿_";
                    }
                    // This second chain runs after the first and overwrites its prefix. Example:
                    // flvl 15 first gets 品阶_黄_ (>= 13), then 传奇_一_ (> 13), while flvl 13 keeps
                    // 品阶_黄_ because 13 > 13 is false.
                    if (bagItem.info.flvl >= 23)
                    {
                        eff_lvl.namePrefix = "传奇_五_";
                    }
                    else if (bagItem.info.flvl > 21)
                    {
                        eff_lvl.namePrefix = "传奇_四_";
                    }
                    else if (bagItem.info.flvl > 18)
                    {
                        eff_lvl.namePrefix = "传奇_三_";
                    }
                    else if (bagItem.info.flvl > 16)
                    {
                        eff_lvl.namePrefix = "传奇_二_";
                    }
                    else if (bagItem.info.flvl > 13)
                    {
                        eff_lvl.namePrefix = "传奇_一_";
                    }
                    eff_lvl.RebuildSpriteList();
                    eff_lvl.ResetToBeginning();
                    eff_lvl.Play();
                }
                else
                {
                    if (eff_lvl != null)
                    {
                        eff_lvl.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                uilabelStrengthLvl.gameObject.SetActive(false);
            }
        }
        else
        {
            uilabelStrengthLvl.gameObject.SetActive(false);
        }
    }
	
	public void ShowGray()
    {
    }
	
	public void SetIconSpriteGray(bool IsShowGray)
    {
        // The icon and background must already be bound; the quality frame is optional because it
        // may not exist yet.
        uiSpriteIcon.SetGray(IsShowGray);
        tfSpriteBg.SetGray(IsShowGray);
        if(uiQual!= null)
            uiQual.SetGray(IsShowGray);
    }

    public void SetBgActive(bool flag)
    {
        this.tfSpriteBg.gameObject.SetActive(flag);
    }

    //设置监听器
    public void InitListener()
    {
        // Plain assignment replaces any earlier handler, so calling this again on each SetValue
        // never adds a second click handler.
        UIEventListener.Get(this.gameObject).onClick = OnClickItem;
    }

    //-----------------------------------监听----------------------------------------//
    //监听鼠标点击
    void OnClickItem(GameObject go)
    {
        // The flag follows the tooltip manager's text-tip mode on every click.
        ToolTextTip = UIToolTipManager.Instance.getisToolTextTip;
        // A set callback takes the place of the tooltip entirely; both paths play the same sound
        // first.
        if (ActionOnClick != null)
        {
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            ActionOnClick(this);
        }
        else
        {
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            // The text-tip flag read at the top of this method is passed on to the pad together
            // with the current bagItem.
            UIToolTipManager.Instance.ShowPad(true, bagItem, ToolTextTip);
        }

    }
	
	public void SetActionOnClickNull()
	{
		ActionOnClick = null;
	}

    //通用的内容显示（有物品，有经验，有金币等）
    public void ShowAwdInfo(Cross.Variant awd, bool attchk = false)
    {
        // A null variant leaves the slot untouched.
        if (awd != null)
        {
			//是物品贴图或物品道具
			if (awd.ContainsKey("tpid"))
			{
			    // Item ids take the tpid path. Types 1 to 4 all run the same GetPackageShowData
			    // call; a missing config or any other type shows nothing.
			    cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(awd["tpid"]._uint);
                if (conf == null)
		        { return; }
                switch (conf.GetInt("tp"))
                {
                    case 1: GetPackageShowData(awd, conf, attchk) ; break;
                    case 2:
                    case 4: GetPackageShowData(awd, conf, attchk); break;
                    case 3: GetPackageShowData(awd, conf, attchk); break;
                }	
			}
			//是其他显示物品
			else 
			{
			    // Variants without tpid are currency or point rewards handled by key below.
			    GetAwdShowData(awd,null);
			}
        }
    }

    //获取物品数据
    protected void GetPackageShowData(Cross.Variant item, cfg_var_base conf,bool attchk = true)
    {
        // SetValue(int) resets the slot and builds a Generic item; the count is then set with a
        // need of 0.
        SetValue((int)item["tpid"]);
        if (item.ContainsKey("cnt"))
        {
            SetItemNum(item["cnt"]._int, 0);
        }
    }
    //获取奖励等数据
    protected void GetAwdShowData(Cross.Variant awd, cfg_var_base conf)
    {
		// Only the first matching key is used, so a variant with both exp and gold shows exp. The
		// tpid and cnt keys are written into the passed variant itself, so passing the same
		// variant to ShowAwdInfo again takes the tpid path. Example: a variant holding gold 500
		// gets tpid 453 and cnt 500 and shows a count of 500.
		if (awd.ContainsKey("exp"))
        {
            awd["tpid"] = 454;
			awd["cnt"] = awd["exp"];
			GetPackageShowData(awd, conf);
        }
        else if (awd.ContainsKey("gold"))
        {
            awd["tpid"] = 453;
			awd["cnt"] = awd["gold"];
            GetPackageShowData(awd, conf);
        }
        else if (awd.ContainsKey("gld"))
        {
            awd["tpid"] = 453;
            awd["cnt"] = awd["gld"];
            GetPackageShowData(awd, conf);
        }
		else if (awd.ContainsKey("yb"))
        {
			awd["tpid"] = 1003;
			awd["cnt"] = awd["yb"];
			GetPackageShowData(awd, conf);
		}
		else if (awd.ContainsKey("bndyb"))
        {
			awd["tpid"] = 1004;
			awd["cnt"] = awd["bndyb"];
			GetPackageShowData(awd, conf);
		}
		else if (awd.ContainsKey("openSpace"))
        {
			awd["tpid"] = 1005;
			awd["cnt"] = awd["openSpace"];
			GetPackageShowData(awd, conf);
		}
		else if (awd.ContainsKey("skexp"))
        {
			awd["tpid"] = 455;
			awd["cnt"] = awd["skexp"];
			GetPackageShowData(awd, conf);
		}
		else if (awd.ContainsKey("meript"))
        {
			awd["tpid"] = 456;
			awd["cnt"] = awd["meript"];
			GetPackageShowData(awd, conf);
		}
		else if (awd.ContainsKey("nobpt"))
        {
			awd["tpid"] = 1008;
			awd["cnt"] = awd["nobpt"];
			GetPackageShowData(awd, conf);
		}
    }
	
	public void SetActive(bool act)
    {
        // Toggles the whole slot object, children included.
        this.gameObject.SetActive(act);
    }
}
