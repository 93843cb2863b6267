/*
 * Fills a skill-book detail view and sends the player to the right place to get a missing upgrade
 * item. Setdata looks up the book's upgrade needs and tooltip text and builds a ShowBookTip in the
 * _data field. updateSkill then pushes each field through a private setter, which formats one
 * label and tags it against the player's current stats. _setneeditem stores the needed item's type
 * id in _needItemTpid, and OnClickBuySkillitem branches on that id. The click handlers share
 * static PadBase state: each stores a callback that reselects a left toggle of the skill panel,
 * then opens another pad.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerSkillsIntro : MonoBehaviour {
    public UILabel curskillName;

    public UILabel nextskillName2;

    public UILabel levelName;

    public UILabel curintro;

    public UILabel nextintro;

    public UILabel needSkexp;

    public UILabel needLevel;

    public UILabel needgold;

    public UILabel needitem;

    public GameObject jiahao;

    public GameObject goToTips;

    public GuiBagItem SkillItem;

    public UILabel SkillItemName;

    public UILabel btnName;

    public UILabel CurKilTitle;

    public UILabel NextKilTitle;

    public UILabel NeedKilTitle;

    public UILabel atkNeedLevel;

    public UILabel atkNeedItem;

    public UILabel atkNeedGold;

    public UILabel atkNeedexe;

    public UILabel PopWindowlab0;

    public UILabel PopWindowlab1;

    public UILabel PopWindowlab2;

    public UILabel PopWindowlab3;

    public UILabel[] attackPopWindow;

    /// <summary>
    /// Item type ids loaded in Awake from the general config; OnClickBuySkillitem sends any needed
    /// item whose id is in this list to the treasure pad.
    /// </summary>
    private List<int> jinengID;

    private string ItemColor;

    /// <summary>
    /// Upgrade needs for the book passed to Setdata; null when SkillPanel has none for that book
    /// and level.
    /// </summary>
    private PlayerSkills.MultiNeed upLvlData;

    /// <summary>
    /// Tooltip values built by Setdata; _setneeditem writes into this object, so it must be
    /// assigned before updateSkill runs.
    /// </summary>
    private ShowBookTip _data;

    /// <summary>
    /// Type id of the item needed for the next upgrade, or 0 for none; it picks the branch
    /// OnClickBuySkillitem takes.
    /// </summary>
    private uint _needItemTpid;

    /// <summary>
    /// Last arguments given to _setneeditem, kept so the shop purchase callback can redraw the item
    /// label with the new bag count.
    /// </summary>
    private string tmp_item;

    private uint tmp_tpid;

    public PlayerSkillsIntro() {
        this.ItemColor = string.Empty;
    }

    private void Awake() {
        // Static labels are localized once here; the four pop-window labels and attackPopWindow
        // are optional and skipped when unassigned, while the other labels must be set.
        this.CurKilTitle.text = SystemManager.database.GetLanguagePark("newpanel", "curSkill");
        this.NextKilTitle.text = SystemManager.database.GetLanguagePark("newpanel", "nextSkill");
        this.NeedKilTitle.text = SystemManager.database.GetLanguagePark("newpanel", "need_skill");
        this.btnName.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab3");
        this.atkNeedLevel.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab4");
        this.atkNeedItem.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab5");
        this.atkNeedGold.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab6");
        this.atkNeedexe.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab7");
        if (this.PopWindowlab0 != null) {
            this.PopWindowlab0.text = SystemManager.database.GetLanguagePark("tooltippanel", "getpath");
        }
        if (this.PopWindowlab1 != null) {
            this.PopWindowlab1.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab14");
        }
        if (this.PopWindowlab2 != null) {
            this.PopWindowlab2.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab15");
        }
        if (this.PopWindowlab3 != null) {
            this.PopWindowlab3.text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab-1");
        }
        if (this.attackPopWindow != null) {
            for (int i = 0; i < this.attackPopWindow.Length; i++) {
                // Label i gets key uiskil_lab plus (i + 16), so index 0 reads uiskil_lab16 and
                // index 2 reads uiskil_lab18; every entry of the array must be assigned.
                this.attackPopWindow[i].text = SystemManager.database.GetLanguagePark("uiskill", "uiskil_lab" + (i + 16));
            }
        }
        this.jinengID = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("jinengID");
    }

    /// <summary>
    /// Any caller may pass its own ShowBookTip, but the item text is written back into _data, not
    /// into data.
    /// </summary>
    public void updateSkill(ShowBookTip data) {
        this._setlevelName(data.skillname);
        this._setcurskillName(data.curskilllevel);
        this._setnextskillName2(data.nextskilllevel);
        this._setcurintro(data.curskilldcr);
        this._setnextintro(data.nextskilldcr);
        this._setneedSkexp(data.needSkexp);
        this._setneedLevel(data.needlevel);
        this._setneedgold(data.needgold);
        // The item setter also resets _needItemTpid and the tmp_ fields, so the click handlers act
        // on the data passed here most recently.
        this._setneeditem(data.needitem, data.needitemTpid);
    }

    public void Setdata(skillbooks data) {
        uint bkid = data.bkid;
        uint bk_lvl = data.bk_lvl;
        // Requirements come from the book config and its current level; the names and descriptions
        // come from SkillPanel further down.
        cfg_skill_skill_book bookCfg = CfgDatabase.svrSkillConfig.get_book_conf((int)bkid);
        this.upLvlData = GUIManager.SkillPanel.getBookUpData(bookCfg, bk_lvl);
        this._data = new ShowBookTip();
        this._data.skillname = SystemManager.database.GetLanguagePark("bookName", data.bkid.ToString());
        this._data.needitem = string.Empty;
        // Without upgrade data the need fields stay 0, so the setters show zero needs and the
        // placeholder in place of an item.
        if (this.upLvlData == null) {
            this._needItemTpid = 0u;
        }
        else {
            this._data.needSkexp = this.upLvlData.up_skexp;
            this._data.needlevel = this.upLvlData.up_level;
            this._data.needgold = this.upLvlData.gld_cost;
            // Only the first entry of needItm is used.
            if (this.upLvlData.needItm != null) {
                uint upitm = this.upLvlData.needItm[0].upitm;
                uint upitmcnt = this.upLvlData.needItm[0].upitmcnt;
                this._needItemTpid = upitm;
                this._data.needitemTpid = upitm;
            }
            else {
                this._needItemTpid = 0u;
            }
        }
        // Current and next level names and descriptions come from the book skills the skill panel
        // shows now; any string left unset keeps the TipDatas placeholder.
        List<skillsInfo> info = GUIManager.SkillPanel.getCurNeedShowBookSkill();
        TipDatas structDatas = GUIManager.SkillPanel.getSkillTipsData(data, info);
        this._data.curskilllevel = structDatas.curSkillName;
        this._data.curskilldcr = structDatas.curSkillTips;
        this._data.nextskilllevel = structDatas.nextSkillName;
        this._data.nextskilldcr = structDatas.nextSkillTips;
        this.updateSkill(this._data);
    }

    /// <summary>
    /// Branches on the needed item's type id in a fixed order. Ids 1003, 2003, 3003, 4003 and 8001
    /// open goToTips showing that item. Ids in jinengID open the treasure pad. 8002 opens it only
    /// at level 60 or above. Any other nonzero id opens a one-unit shop purchase, and an id of 0
    /// does nothing. The four fixed ids are tested before jinengID, so they win if also listed
    /// there.
    /// </summary>
    public void OnClickBuySkillitem() {
        if (this._needItemTpid == 1003u) {
            this.goToTips.SetActive(true);
            this.SkillItem.SetValue(1003);
            this.SkillItemName.text = "[ff9500]" + SystemManager.database.GetLanguagePark("itemname", "1003");
            return;
        }
        if (this._needItemTpid == 2003u) {
            this.goToTips.SetActive(true);
            this.SkillItem.SetValue(2003);
            this.SkillItemName.text = "[ff9500]" + SystemManager.database.GetLanguagePark("itemname", "2003");
            return;
        }
        if (this._needItemTpid == 3003u) {
            this.goToTips.SetActive(true);
            this.SkillItem.SetValue(3003);
            this.SkillItemName.text = "[ff9500]" + SystemManager.database.GetLanguagePark("itemname", "3003");
            return;
        }
        if (this._needItemTpid == 4003u) {
            this.goToTips.SetActive(true);
            this.SkillItem.SetValue(4003);
            this.SkillItemName.text = "[ff9500]" + SystemManager.database.GetLanguagePark("itemname", "4003");
            return;
        }
        // The uint id is widened to long before it is compared with each int entry.
        for (int i = 0; i < this.jinengID.Count; i++) {
            if ((long)((ulong)this._needItemTpid) == this.jinengID[i]) {
                // The callback is stored in static PadBase fields before the pad opens; it
                // reselects the second left toggle and shows that tab.
                PadBase.needCallBack = true;
                PadBase.callback = delegate () {
                    GUIManager.SkillPanel.LeftTog1.Set(false);
                    GUIManager.SkillPanel.LeftTog2.Set(true);
                    GUIManager.SkillPanel.LeftTog3.Set(false);
                    GUIManager.SkillPanel.LeftTog4.Set(false);
                    GUIManager.SkillPanel.showTog2();
                };
                GUIManager.GetTreasure.ShowPad(true);
                return;
            }
        }
        if (this._needItemTpid == 8002u) {
            // Below level 60, a server-error message shows instead and no pad opens.
            if (PlayerManager.characterInfo.level >= 60u) {
                PadBase.needCallBack = true;
                PadBase.callback = delegate () {
                    GUIManager.SkillPanel.LeftTog1.Set(false);
                    GUIManager.SkillPanel.LeftTog2.Set(false);
                    GUIManager.SkillPanel.LeftTog3.Set(true);
                    GUIManager.SkillPanel.LeftTog4.Set(false);
                    GUIManager.SkillPanel.showTog3();
                };
                GUIManager.GetTreasure.ShowPad(true);
                return;
            }
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-1008"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
            return;
        }
        else {
            if (this._needItemTpid == 8001u) {
                this.goToTips.SetActive(true);
                this.SkillItem.SetValue(8001);
                this.SkillItemName.text = "[ff9500]" + SystemManager.database.GetLanguagePark("itemname", "8001");
                return;
            }
            // Requests one unit from the regular shop; its callback reruns _setneeditem with the
            // saved arguments, so the item tag follows the new bag count.
            if (this._needItemTpid > 0u) {
                TempShop tempShop = new TempShop();
                tempShop.tpid = this._needItemTpid;
                tempShop.mktp = 1u;
                tempShop.gift_cid = -1;
                tempShop.cnt = 1u;
                tempShop.buyType = "shop";
                tempShop.buyCallback = delegate () {
                    this._setneeditem(this.tmp_item, this.tmp_tpid);
                };
                UIToolTipManager.Instance.ShowShopSecondPad(true, tempShop);
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            }
            return;
        }
    }

    public void CloseGotoTips() {
        this.goToTips.SetActive(false);
    }

    /// <summary>
    /// These three handlers each store a callback back to the third toggle, hide goToTips and open
    /// one pad: first recharge, shop tab 2, or the shop with toggle 3 selected.
    /// </summary>
    public void OnClickBuySkillFirst() {
        PadBase.needCallBack = true;
        PadBase.callback = delegate () {
            GUIManager.SkillPanel.LeftTog1.Set(false);
            GUIManager.SkillPanel.LeftTog2.Set(false);
            GUIManager.SkillPanel.LeftTog3.Set(true);
            GUIManager.SkillPanel.LeftTog4.Set(false);
            GUIManager.SkillPanel.showTog3();
        };
        this.CloseGotoTips();
        GUIManager.FirstRechargePanel.ShowPad(true);
    }

    public void OnClickBuySkillShop() {
        PadBase.needCallBack = true;
        PadBase.callback = delegate () {
            GUIManager.SkillPanel.LeftTog1.Set(false);
            GUIManager.SkillPanel.LeftTog2.Set(false);
            GUIManager.SkillPanel.LeftTog3.Set(true);
            GUIManager.SkillPanel.LeftTog4.Set(false);
            GUIManager.SkillPanel.showTog3();
        };
        this.CloseGotoTips();
        GUIManager.PadShop.ShowPad(true, 2);
    }

    public void OnClickBuySkillVip() {
        PadBase.needCallBack = true;
        PadBase.callback = delegate () {
            GUIManager.SkillPanel.LeftTog1.Set(false);
            GUIManager.SkillPanel.LeftTog2.Set(false);
            GUIManager.SkillPanel.LeftTog3.Set(true);
            GUIManager.SkillPanel.LeftTog4.Set(false);
            GUIManager.SkillPanel.showTog3();
        };
        this.CloseGotoTips();
        GUIManager.PadShop.SetCurrentToggle(3);
        GUIManager.PadShop.ShowPad(true);
    }

    /// <summary>
    /// Checks level_ against 45; below it a tip shows and no callback is stored, and goToTips
    /// closes in both cases.
    /// </summary>
    public void OnClickBuySkillAtk() {
        if (PlayerManager.characterInfo.level_ >= 45u) {
            PadBase.needCallBack = true;
            PadBase.callback = delegate () {
                GUIManager.SkillPanel.LeftTog1.Set(false);
                GUIManager.SkillPanel.LeftTog2.Set(false);
                GUIManager.SkillPanel.LeftTog3.Set(true);
                GUIManager.SkillPanel.LeftTog4.Set(false);
                GUIManager.SkillPanel.showTog3();
            };
            GUIManager.GetTreasure.ShowPad(true);
        }
        else {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-1400"), PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
        }
        this.CloseGotoTips();
    }

    public void OnClickBuyEXE() {
        PadBase.needCallBack = true;
        // Clears the cached pad and stores a callback to the tab active now: tab 2 when curTogID
        // is 2, otherwise tab 3.
        PadBase.cachePb = null;
        if (GUIManager.SkillPanel.curTogID == 2) {
            PadBase.callback = delegate () {
                GUIManager.SkillPanel.LeftTog1.Set(false);
                GUIManager.SkillPanel.LeftTog2.Set(true);
                GUIManager.SkillPanel.LeftTog3.Set(false);
                GUIManager.SkillPanel.LeftTog4.Set(false);
                GUIManager.SkillPanel.showTog2();
            };
        }
        else {
            PadBase.callback = delegate () {
                GUIManager.SkillPanel.LeftTog1.Set(false);
                GUIManager.SkillPanel.LeftTog2.Set(false);
                GUIManager.SkillPanel.LeftTog3.Set(true);
                GUIManager.SkillPanel.LeftTog4.Set(false);
                GUIManager.SkillPanel.showTog3();
            };
        }
        GUIManager.PadShop.ShowPad(true, 4);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    private void _setlevelName(string name) {
        if (this.levelName != null) {
            this.levelName.text = name;
        }
    }

    private void _setcurskillName(string lvl) {
        if (this.curskillName != null) {
            this.curskillName.text = lvl;
        }
    }

    private void _setnextskillName2(string lvl) {
        if (this.nextskillName2 != null) {
            this.nextskillName2.text = lvl;
        }
        // TipDatas strings default to the localized null text; a next name still equal to it is
        // blanked.
        if (this.nextskillName2.text == SystemManager.database.GetLanguagePark("newpanel", "null")) {
            this.nextskillName2.text = string.Empty;
        }
    }

    private void _setcurintro(string tro) {
        if (this.curintro != null) {
            this.curintro.text = tro;
        }
        // A description equal to the placeholder gets a zero-size collider, so the label has no
        // hit area.
        if (tro == SystemManager.database.GetLanguagePark("newpanel", "null")) {
            this.curintro.GetComponent<BoxCollider>().size = new Vector3(0f, 0f, 0f);
        }
    }

    private void _setnextintro(string tro) {
        if (this.nextintro != null) {
            this.nextintro.text = tro;
        }
        // Tests against a fixed literal, not the localized placeholder used for the current
        // description.
        if (tro.Equals("无")) {
            this.nextintro.GetComponent<BoxCollider>().size = new Vector3(0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Shows have/need: with 120 skill exp and a need of 300 it reads [f90808]120/300, and with 500
    /// it reads 500/300 without a tag.
    /// </summary>
    private void _setneedSkexp(uint skexp) {
        if (this.needSkexp != null) {
            string colorTag = string.Empty;
            if ((long)((ulong)skexp) > PlayerManager.characterInfo.skexp) {
                colorTag = "[f90808]";
            }
            this.needSkexp.text = string.Concat(new string[]
            {
                colorTag,
                PlayerManager.characterInfo.skexp.ToString(),
                "/",
                skexp.ToString()
            });
        }
    }

    private void _setneedLevel(uint level) {
        if (this.needLevel != null) {
            string colorTag = string.Empty;
            // Only the required level is shown; it is tagged when above the player's level.
            if (level > PlayerManager.characterInfo.level) {
                colorTag = "[f90808]";
            }
            this.needLevel.text = colorTag + level.ToString();
        }
    }

    private void _setneedgold(uint gold) {
        if (this.needgold != null) {
            string colorTag = string.Empty;
            if ((long)((ulong)gold) > PlayerManager.characterInfo.gold) {
                colorTag = "[f90808]";
            }
            // Amounts over 10000 are divided by 10000 with truncation and get a localized unit
            // suffix, while exactly 10000 prints in full. Only the owned part carries the tag:
            // with 25000 owned and 8000 needed it reads 2, the suffix, a slash, then 8000.
            string haveText = (PlayerManager.characterInfo.gold <= 10000L) ? (colorTag + PlayerManager.characterInfo.gold) : (string.Concat(new object[]
            {
                colorTag,
                PlayerManager.characterInfo.gold / 10000L,
                SystemManager.database.GetLanguagePark("lan_panel", "compose12")
            }));
            string needText = (gold <= 10000u) ? gold.ToString() : (gold / 10000u + SystemManager.database.GetLanguagePark("lan_panel", "compose12"));
            this.needgold.text = haveText + "/" + needText;
        }
    }

    /// <summary>
    /// Uses the [00ff00] tag when the bag holds at least one of the item and [ff0000] at zero. A
    /// tpid of 0 empties the text, so the label falls back to the localized null text and jiahao is
    /// hidden.
    /// </summary>
    private void _setneeditem(string item, uint tpid) {
        this.tmp_item = item;
        this.tmp_tpid = tpid;
        this._needItemTpid = tpid;
        this.ItemColor = "[00ff00]";
        // The bag count is read even for tpid 0; the empty check below then replaces the text.
        int itemCount = PlayerManager.bagPacks.GetItemCount((int)tpid);
        if (itemCount == 0) {
            this.ItemColor = "[ff0000]";
        }
        this._data.needitem = this.ItemColor + SystemManager.database.GetLanguagePark("itemname", tpid.ToString());
        if (tpid <= 0u) {
            this._data.needitem = string.Empty;
        }
        if (this.needitem != null) {
            this.needitem.text = this._data.needitem;
            this.jiahao.SetActive(true);
            if (this._data.needitem == string.Empty) {
                this.needitem.text = SystemManager.database.GetLanguagePark("newpanel", "null");
                this.jiahao.SetActive(false);
            }
        }
    }
}
