/*
 * Shows a tooltip panel for a cloak bag item and lets the player put that cloak on the skill bar.
 * Show stores the item's template id, builds the description and requirement text from the item's
 * server config, fills the icon and coloured title, opens the panel, and then shows or hides the
 * use button depending on activation. Clicking the use button closes the panel, adds the stored id
 * as a skill on the main panel's skill bar, refreshes the skill panel and saves the id in
 * PlayerPrefs. Show must run before a click, because the click handler relies on the id and
 * activation flag it sets.
 */
using System.Collections.Generic;
using UnityEngine;
using Cross;

public class CloakTips : MonoBehaviour {
	public UILabel								labTitle;
	public UILabel								topText;
	public UILabel								artText;
    public GuiBagItem guiBagItem;
    public UIScrollView exScrollView;
    public UILabel uiLabExplanDescribe;
    public GameObject ButtonUse;
    public UILabel buttonName;
    /// <summary>
    /// Assigned only in SetPanel; SetIcon and SetTitle read it, so they must not run before
    /// SetPanel has stored an item.
    /// </summary>
    private BagItem currentBagItem;
    
    /// <summary>
    /// Inverse of the activa argument to SetActiva: true means the cloak is not activated, and
    /// OnClickButton then returns without doing anything.
    /// </summary>
    bool isSetActiva = false;

    string btnName;
    /// <summary>
    /// Template id of the item passed to Show; used for the skill added on click, the PlayerPrefs
    /// key and the cloakname lookup in InitItemData.
    /// </summary>
    private int id;
    public UILabel lableActiva;


    /// <summary>
    /// Set to the component whose Awake ran most recently; Instance is null until some Awake has
    /// run.
    /// </summary>
    public static CloakTips _instance;

    public static CloakTips Instance {
        get {
            return _instance;
        }
    }

	void Awake() {
        _instance = this;
        // The click handler is attached once per Awake, so every press of ButtonUse reaches
        // OnClickButton.
        UIEventListener.Get(ButtonUse).onClick += OnClickButton;
    }

    public void OnCloseTips() {
        gameObject.SetActive(false);
    }

    public void OnClickButton(GameObject go) {
        // Blocks equipping while the cloak is not activated, even though SetActiva also hides the
        // button in that case.
        if (isSetActiva) return;
        OnCloseTips();
        GUIManager.MainGUIPanel.playerskillusec.isSetCloak = true;
        // Only touches skillPiFengStr when its singleton exists: it clears IsReadyToset and calls
        // LockImgSystem(false) before the skill is added.
        if (skillPiFengStr.Instance != null) {
            skillPiFengStr.Instance.IsReadyToset = false;
            skillPiFengStr._instance.LockImgSystem(false);
        }
        GUIManager.MainGUIPanel.playerskillusec.AddSkill(id, 0, false);
        GUIManager.SkillPanel.SetNowCloakItem();
        // The key joins server id, character id and a fixed suffix, for example sid "s1" and cid
        // 100 give "s1_100Pos4Skillid", so each character on each server keeps its own saved cloak
        // id.
        PlayerPrefs.SetInt(SystemManager.sid + "_" + PlayerManager.characterInfo.cid + "Pos4Skillid", id);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void Show(BagItem bagItem, bool isShow, bool activa) {
		if (isShow) {
            // id is set first because SetItemTips leads to InitItemData, which reads id for the
            // cloak name; SetPanel then activates the panel, the scroll view is reset after the
            // text has changed, and SetActiva runs last.
            id = (int)bagItem.info.tpid;
            SetItemTips(bagItem);
			SetPanel(bagItem);
            exScrollView.ResetPosition();
            SetActiva(activa);
		}
		else {
			gameObject.SetActive(false);
		}
	}
    /// <summary>
    /// 设置激活部分
    /// </summary>
    /// <param name="activa">true 是活激 false 禁止</param>
    public void SetActiva(bool activa) {
        // The flag is stored inverted: activa false gives true, which shows the not-activating
        // text and hides the use button.
        isSetActiva = !activa;
        if (isSetActiva) {
            lableActiva.text = SystemManager.database.GetLanguagePark("MisTileChapter", "noActivating");
            ButtonUse.SetActive(false);
        } else {
            lableActiva.text = string.Empty;
            btnName = SystemManager.database.GetLanguagePark("newpanel", "skill0");
            buttonName.text = btnName;
            ButtonUse.SetActive(true);
        }
    }
	/// <summary>
	/// The parameter shadows the guiBagItem field of type GuiBagItem; SetIcon uses the field, while
	/// this method stores the parameter as currentBagItem before building icon and title and
	/// showing the panel.
	/// </summary>
	public void SetPanel(BagItem guiBagItem) {
		currentBagItem = guiBagItem;
		SetIcon();
		SetTitle();
		gameObject.SetActive(true);
	}

	public void SetIcon() {
		guiBagItem.SetValue(currentBagItem);
        
        // posType is reset to None after SetValue has filled the slot from the item.
        guiBagItem.posType = PositionType.None;
	}
	
	public void SetTitle() {
		// Without baseItemTemp the title is left untouched, so it keeps whatever text it had
		// before.
		if (currentBagItem.baseItemTemp != null) {
			// When tp is 3 the title holds only the quality colour prefix and the NGUI "[-]"
			// closer, with no name; otherwise the localized name keyed by tpid sits between them.
			if(currentBagItem.baseItemTemp.GetInt("tp") == 3) {
				labTitle.text = UIUtility.GetItemColorbyQual((int)currentBagItem.info.qual) +"[-]";
			}
			else 
				labTitle.text = UIUtility.GetItemColorbyQual((int)currentBagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", currentBagItem.info.tpid.ToString()) +"[-]";
		}
	}

    public void SetItemTips(BagItem data) {
        // Returns quietly on a null item, on a missing config, or on a tp that is not positive; in
        // those cases the text labels keep their previous contents.
        if (data == null) return;
        cfg_var_base confData = CfgDatabase.svrItemConfig.get_item_conf(data.info.tpid);
        if (confData == null) return;
        if (0 < confData.GetInt("tp")) {
            List<Variant> multidata = createItmData(data.baseItemTemp, confData, data);
            InitItemData(multidata,confData);
        }
    }


    private void InitItemData(List<Variant> data, cfg_var_base conf) {
        topText.text = string.Empty;
        uiLabExplanDescribe.text = string.Empty;
        // The last non-null entry with tp 3 supplies the description, and literal backslash-n
        // sequences become real line breaks; in the shown code only createItemDescData builds tp 3
        // entries.
        for (int i = 0; data != null && i < data.Count; i++) {
            if (data[i] != null && (int)data[i]["tp"] == 3) {
                uiLabExplanDescribe.text = data[i]["data"]["desc"]._str.Replace(@"\n", System.Environment.NewLine);
            }
        }
        // Builds a two-line header: the green type name looked up by the config's type, then the
        // red cloak name looked up by id.
        if (conf.ContainsKey("type")) {
            topText.text += SystemManager.database.GetLanguagePark("newpanel", "skill1") + 
                " [00ff00]"+SystemManager.database.GetLanguagePark("typedes",conf.GetInt("type").ToString())+"[-]"+"\n"
                +SystemManager.database.GetLanguagePark("newpanel", "skill2") +
                " [ff0000]" + SystemManager.database.GetLanguagePark("cloakname" , id.ToString()); 
        }
        // Only the first attchk entry that has a min adds a line; for example, at level 30 with
        // min 40 it shows "[ff0000]40", and at level 40 or above it shows green.
        if (conf.ContainsKey("attchk")) {
            List<cfg_item_attchk> attChecks = conf.GetItemAttchks("attchk");
            for (int i = 0; i < attChecks.Count; i++  ) {
                if (attChecks[i].ContainsKey("min")) {
                    topText.text += "\n" + SystemManager.database.GetLanguagePark("newpanel", "skill3") + (PlayerManager.characterInfo.level < attChecks[i].min ? "[ff0000]": "[00ff00]") + attChecks[i].min;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns null when itemData is null; otherwise the list holds the view entry (if any), then
    /// the description entry, then the sundry entry, and either of the last two may be null.
    /// </summary>
    private List<Variant> createItmData(cfg_var_base itemData, cfg_var_base confData, BagItem bi) {
        if (itemData == null) { return null; }
        List<Variant> dataBodys = new List<Variant>();
        Variant sssss = createItemDescData(itemData, confData);

        Variant descData = createEqpSundryData(itemData, bi,confData);
        Variant viewData = createViewData(confData, bi);
        if (viewData != null) {
            dataBodys.Add(viewData);
        }
        dataBodys.Add(sssss);
        dataBodys.Add(descData);

        return dataBodys;
    }

    /// <summary>
    /// The item's own desc takes precedence over the config's desc; if neither gives text, null is
    /// returned, and InitItemData skips null entries.
    /// </summary>
    private Variant createItemDescData(cfg_var_base itemData, cfg_var_base confData) {
        Variant data = new Variant();
        string desc = string.Empty;
        if (itemData.ContainsKey("desc")) {
            string itemDEsc = UIUtility.GetHtmlText("itemname", itemData.GetStr("desc"));
            desc = itemDEsc;
        } else if (confData.ContainsKey("desc")) {
            string confDEsc = UIUtility.GetHtmlText("itemname", confData.GetStr("desc"));
            desc = confDEsc;
        }
        if (desc != string.Empty) {
            return APP.createGroup(new object[] {
				"tp",3,
				"data",APP.createGroup(new object[] {
					"desc",desc
				})
			});//使用静态方法生成数据结构
        }
        return null;
    }

    /// <summary>
    /// Returns null when either config is null; otherwise it collects sell price, durability,
    /// description, time and binding fields into a tp 4 group.
    /// </summary>
    protected Variant createEqpSundryData(cfg_var_base itemData, BagItem bi, cfg_var_base confData = null) {
        cfg_var_base capItemData = CfgDatabase.svrItemConfig.get_item_conf(bi.info.tpid);

        if (confData == null || itemData == null) {
            return null;
        } else {

            string stringColorString;

            Variant descData = new Variant();



            // The gold value is chosen in this order: sellprice if present, then gold when usegold
            // and gold are both present, otherwise -1 when sellable is 0 or absent; a nonzero
            // sellable leaves gold unset.
            if (confData.ContainsKey("sellprice")) {
                descData["gold"] = confData.GetInt("sellprice");

            } else if (confData.ContainsKey("usegold") && confData.ContainsKey("gold")) {
                descData["gold"] = confData.GetInt("gold");
            } else {
                if (confData.ContainsKey("sellable") == true) {
                    if (confData.GetInt("sellable") == 0) {
                        Variant tempV = new Variant();
                        tempV = -1;
                        descData["gold"] = tempV;
                    }
                } else {
                    Variant tempV = new Variant();
                    tempV = -1;
                    descData["gold"] = tempV;
                }
            }
            // Durability is added only when the config's dura is positive; the current value comes
            // from the item when it has one, otherwise it equals the maximum.
            if (confData.ContainsKey("dura") && confData.GetInt("dura") > 0) {
                if (itemData.ContainsKey("dura")) {
                    descData["curdura"] = itemData.GetInt("dura");
                    descData["maxdura"] = confData.GetInt("dura");
                } else {
                    descData["curdura"] = confData.GetInt("dura");
                    descData["maxdura"] = confData.GetInt("dura");
                }
            }
            stringColorString = CfgDatabase.clientGeneralConfig.GetColorByType("eqp_desc");
            // A description is added only for tp 3 items, and only when the looked-up text is
            // non-empty and differs from the literal desc_<tpid>, for example "desc_501" for tpid
            // 501.
            if (capItemData.GetInt("tp") == 3) {
                string defDesc = string.Format("desc_{0}", bi.info.tpid);

                if (itemData.ContainsKey("desc")) {
                    string itemDesc = SystemManager.database.GetLanguagePark("itemname",itemData.GetStr("desc"));
                    if (itemDesc != string.Empty && itemDesc != defDesc) {
                        descData["desc"] = itemDesc;
                    }
                } else if (confData.ContainsKey("desc")) {
                    string confDesc = SystemManager.database.GetLanguagePark("itemname",confData.GetStr("desc"));
                    if (confDesc != string.Empty && confDesc != defDesc) {
                        descData["desc"] = confDesc;
                    }
                } else {
                    string spdefDesc = SystemManager.database.GetLanguagePark("itemname", string.Format("desc_{0}", bi.info.tpid));
                    if (spdefDesc != string.Empty && spdefDesc != defDesc) {
                        descData["desc"] = spdefDesc;
                    }
                }
            }
            
            // Time fields are copied only when they are positive, so zero means the key is left
            // out entirely.
            if (itemData.ContainsKey("client_time") && itemData.GetInt("client_time") > 0) {
                descData["client_time"] = itemData.GetInt("client_time");
            }
            if (bi.info.expire > 0) {
                descData["time"] = bi.info.expire;
            }
            if (itemData.ContainsKey("avatar_expire") && bi.info.avatar_expire > 0) {
                descData["avatar_expire_time"] = bi.info.avatar_expire;
            }

            bool isbnd = bi.info.bnd;
            string boundStr = string.Empty;
            // Only a bound item produces text, since attchk alone adds nothing; a nonzero pick
            // uses the "bond" text, while zero or no pick uses "pickbond", wrapped in a colour tag
            // and followed by a line break.
            if (confData.ContainsKey("attchk") || isbnd) {
                if (isbnd) {
                    string bndDesc = string.Empty;
                    if (itemData.ContainsKey("pick")) {
                        if (itemData.GetInt("pick") != 0) {
                            bndDesc = SystemManager.database.GetLanguagePark("equip", "bond");
                        } else {
                            bndDesc = SystemManager.database.GetLanguagePark("equip", "pickbond");
                        }
                    } else {
                        bndDesc = SystemManager.database.GetLanguagePark("equip", "pickbond");
                    }
                    boundStr += "[a64c2e]" + bndDesc + "[-]";
                    boundStr += "<br/>";
                }
            }
            if (boundStr != string.Empty) {
                descData["bond"] = boundStr;
            }

            return APP.createGroup(new object[] {
				"tp",4,
				"data",descData
			});//使用静态方法生成数据结构
        }
    }


    protected Variant createViewData(cfg_var_base confData, BagItem bi) {
        if (confData != null) {
            Variant viewData = null;

            if (viewData != null) {
                return APP.createGroup(new object[] {
				"tp",5,
				"data",APP.createGroup(new object[] {
					"info",viewData
				})
			});//使用静态方法生成数据结构
            }
        }
        return null;
    }

}
