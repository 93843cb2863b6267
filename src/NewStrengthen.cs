/*
 * Drives the equipment strengthening view for ten slots, each a slot index 0–9 mapped to a server
 * position code by two dictionaries. RefreshData loads the player's strengthen levels into equipLv
 * and the score labels and sums them. It then refreshes the selected slot's level text
 * (SyncCurEqp), the upgrade arrows (HandleUpTips) and the cost and attribute panel (ShowCurInfo).
 * Toggle clicks change curIndex and curPos and redraw only the selected slot. The two strengthen
 * buttons send a forge request for curPos with cost type 1 or 2. HandleUpTips also turns the forge
 * panel's red point on when any arrow is lit.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
public class NewStrengthen : MonoBehaviour {

	[Header("Left part")]
	public GameObject[] arrows;
	public UILabel[] scores;
    public UILabel totalLab;

	[Header("Right part")]
	public GuiBagItem[] costItems;
	public GameObject[] addItems;
	public UILabel[] costNums;
	public UILabel[] attLab;
    public UILabel curLevel;
    public UILabel nextLevel;
    public UILabel shownName;
    public UISprite shownSprite;
    public UILabel shownLv;
    public UILabel costGold;
    public UILabel lvlLimit;

    [Header("读表")]
    public UILabel[] lab_labels;
    /// <summary>
    /// Holds slot names in slot-index order and is also the name source for SyncCurEqp and
    /// GetEquipName.
    /// </summary>
    public UILabel[] lab_equips;

	/// <summary>
	/// Inverse tables between slot index and server position; both are built together in
	/// InitPosDic.
	/// </summary>
	private Dictionary<int,int> indexToPos;
	private Dictionary<int,int> posToIndex;

    /// <summary>
    /// Strengthen level per slot index; slots with no server entry stay 0.
    /// </summary>
    private int[] equipLv;
    private int totalLv;
    private int curPos;
    /// <summary>
    /// Starts at 0, so the weapon slot is shown until a toggle selects another.
    /// </summary>
    private int curIndex;

    public NewStrengthen()
    {
        equipLv = new int[10];
    }

    private void Awake() 
    {
        // HandleUpTips can also build the tables lazily, so this check avoids rebuilding them.
        if (posToIndex == null)
            InitPosDic();

        InitLabel();
    }

	void InitLabel(){
        // Labels are filled only when the arrays have exactly the expected sizes; otherwise they
        // keep their authored text.
        if (lab_labels.Length == 4)
        {
            this.lab_labels[0].text = SystemManager.database.GetLanguagePark("composepanel", "composelab1");
            this.lab_labels[1].text = SystemManager.database.GetLanguagePark("composepanel", "composelab1");
            this.lab_labels[2].text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab2");
            this.lab_labels[3].text = SystemManager.database.GetLanguagePark("smithy", "cantforge4");
        }
        if (lab_equips.Length == 10)
        {
            // Keys follow the slot order of InitPosDic rather than numeric order, e.g. index 4
            // (finger) reads d6 and index 9 (shoes) reads d5.
            lab_equips[0].text = SystemManager.database.GetLanguagePark("pos", "d1");
            lab_equips[1].text = SystemManager.database.GetLanguagePark("pos", "d2");
            lab_equips[2].text = SystemManager.database.GetLanguagePark("pos", "d3");
            lab_equips[3].text = SystemManager.database.GetLanguagePark("pos", "d4");
            lab_equips[4].text = SystemManager.database.GetLanguagePark("pos", "d6");
            lab_equips[5].text = SystemManager.database.GetLanguagePark("pos", "d7");
            lab_equips[6].text = SystemManager.database.GetLanguagePark("pos", "d9");
            lab_equips[7].text = SystemManager.database.GetLanguagePark("pos", "d10");
            lab_equips[8].text = SystemManager.database.GetLanguagePark("pos", "d8");
            lab_equips[9].text = SystemManager.database.GetLanguagePark("pos", "d5");
        }
    }

    void OnEnable()
    {
        RefreshData();
        // The forge panel's right side stays hidden while this view is active and is restored in
        // OnDisable.
        GUIManager.ForgePanel.ShowRightPanel(false);
    }

    void OnDisable()
    {
        GUIManager.ForgePanel.ShowRightPanel(true);
    }

    void InitPosDic()
	{
		// Both tables must stay inverses: a slot added to one needs its partner in the other, and
		// Add throws on a duplicate key.
		indexToPos = new Dictionary<int, int>();
		indexToPos.Add(0, (int)msg_posdef.spos_weapon);
		indexToPos.Add(1, (int)msg_posdef.spos_body);
		indexToPos.Add(2, (int)msg_posdef.spos_hand);
		indexToPos.Add(3, (int)msg_posdef.spos_hand2);
		indexToPos.Add(4, (int)msg_posdef.spos_finger);
		indexToPos.Add(5, (int)msg_posdef.spos_finger2);
		indexToPos.Add(6, (int)msg_posdef.spos_ear);
		indexToPos.Add(7, (int)msg_posdef.spos_ear2);
		indexToPos.Add(8, (int)msg_posdef.spos_neck);
		indexToPos.Add(9, (int)msg_posdef.spos_shoes);

		posToIndex = new Dictionary<int, int>();
		posToIndex.Add((int)msg_posdef.spos_weapon, 0);
		posToIndex.Add((int)msg_posdef.spos_body, 1);
		posToIndex.Add((int)msg_posdef.spos_hand, 2);
		posToIndex.Add((int)msg_posdef.spos_hand2, 3);
		posToIndex.Add((int)msg_posdef.spos_finger, 4);
		posToIndex.Add((int)msg_posdef.spos_finger2, 5);
		posToIndex.Add((int)msg_posdef.spos_ear, 6);
		posToIndex.Add((int)msg_posdef.spos_ear2, 7);
		posToIndex.Add((int)msg_posdef.spos_neck, 8);
		posToIndex.Add((int)msg_posdef.spos_shoes, 9);
	}

    public void RefreshData()
    {
        totalLv = 0;
        // Every slot is reset first so a slot missing from strengthen_info shows 0 and no arrow.
        for (int i = 0; i < 10; i++ )
        {
            equipLv[i] = 0;
            scores[i].text = "+ " + 0;
            arrows[i].SetActive(false);
        }
        foreach (msg_strengthen_lv streng in PlayerManager.characterInfo.strengthen_info)
        {
            // Positions outside the ten slots are skipped and add nothing to totalLv.
            if (!posToIndex.ContainsKey((int)streng.pos))
                continue;
            equipLv[posToIndex[(int)streng.pos]] = (int)streng.lvl;
            scores[posToIndex[(int)streng.pos]].text = "+ " + streng.lvl;
            // e.g. entries with levels 3 and 5 give totalLv 8.
            totalLv += (int)streng.lvl;
        }
        totalLab.text = SystemManager.database.GetLanguagePark("smithy", "cantforge3") + totalLv;

        curPos = indexToPos[curIndex];
        // These calls read equipLv, so they must run after the loop above.
        SyncCurEqp();
        HandleUpTips();
        ShowCurInfo();
    }

    public void OnChangeEquipTog()
    {
        // A toggle switch fires for the one being unchecked too; only the newly checked toggle in
        // group 81 is handled.
        if (!UIToggle.current.value)
            return;

        if (UIToggle.current.group == 81)
        {
            switch (UIToggle.current.name)
            {
                case "Weapon":
                    shownSprite.spriteName = "武器";
                    curIndex = 0;
                    break;
                case "Cloth":
                    shownSprite.spriteName = "衣服";
                    curIndex = 1;
                    break;
                case "Hand":
                    shownSprite.spriteName = "护手";
                    curIndex = 2;
                    break;
                case "Hand2":
                    shownSprite.spriteName = "护手";
                    curIndex = 3;
                    break;
                case "Ring":
                    shownSprite.spriteName = "戒子";
                    curIndex = 4;
                    break;
                case "Ring2":
                    shownSprite.spriteName = "戒子";
                    curIndex = 5;
                    break;
                case "EarRing":
                    shownSprite.spriteName = "耳环";
                    curIndex = 6;
                    break;
                case "EarRing2":
                    shownSprite.spriteName = "耳环";
                    curIndex = 7;
                    break;
                case "Necklace":
                    shownSprite.spriteName = "项链";
                    curIndex = 8;
                    break;
                case "Shoes":
                    shownSprite.spriteName = "鞋子";
                    curIndex = 9;
                    break;
                // An unknown toggle name keeps the previous slot and sprite, so the redraw shows
                // the old slot.
                default:
                    break;
            }
            curPos = indexToPos[curIndex];
            SyncCurEqp();
            ShowCurInfo();
        }
    }

    void SyncCurEqp()
    {
        // e.g. level 4 with forgelvl 10 shows current 4 and next 5.
        curLevel.text = equipLv[curIndex] + string.Empty;
        int maxLvl = CfgDatabase.clientGeneralConfig.GetCommonConfInt("forgelvl");
        // At the configured maximum nextLevel shows the current level.
        if (equipLv[curIndex] < maxLvl)
        {
            nextLevel.text = string.Empty + (equipLv[curIndex] + 1);
        }
        else
        {
            nextLevel.text = equipLv[curIndex] + string.Empty;
        }
        if (LocalizationManager.Instance.LanguageType == LanguageType.English)
        {
            // English reads a per-index key, e.g. "enp9" for shoes; other languages reuse the slot
            // name already in lab_equips.
            shownName.text = SystemManager.database.GetLanguagePark("pos", "enp" + curIndex);
        }
        else
        {
            shownName.text = lab_equips[curIndex].text;
        }
        shownLv.text = "Lv." + equipLv[curIndex];
    }

    void ShowCurInfo()
    {
        // Config for the slot's current level; when none exists the method returns and the panel
        // keeps its previous values.
        Cross.Variant info = CfgDatabase.svrGeneralConfig.GetStrengthenConf(curPos, equipLv[curIndex]);
        if (info == null)
            return;

        attLab[0].text = SystemManager.database.GetLanguagePark("att_mod_name","hpadd") + " +" + (string)info["att1"];
        attLab[1].text = SystemManager.database.GetLanguagePark("att_mod_name","hpadd") + " +" + (string)info["att2"];
        // Index 0 and 8 (weapon, neck) use the role18 label, 1, 2, 3 and 9 use mdef_add, and the
        // rest (4–7) use role19.
        if (curIndex == 0 || curIndex == 8) {
            attLab[2].text = SystemManager.database.GetLanguagePark("lan_panel","role18") + " +" + (string)info["att3"];
            attLab[3].text = SystemManager.database.GetLanguagePark("lan_panel","role18") + " +" + (string)info["att4"];
        } else if (curIndex == 1 || curIndex == 2 || curIndex == 3 || curIndex == 9) {
            attLab[2].text = SystemManager.database.GetLanguagePark("att_mod_name","mdef_add") + " +" + (string)info["att3"];
            attLab[3].text = SystemManager.database.GetLanguagePark("att_mod_name","mdef_add") + " +" + (string)info["att4"];
        } else {
            attLab[2].text = SystemManager.database.GetLanguagePark("lan_panel","role19") + " +" + (string)info["att3"];
            attLab[3].text = SystemManager.database.GetLanguagePark("lan_panel","role19") + " +" + (string)info["att4"];
        }
        costGold.text = string.Empty + (string)info["gold"];
        // Each itms entry is [item id, needed count]; the text is NGUI-coloured green when the bag
        // holds enough, red otherwise, e.g. 3 owned of 5 shows red "3/5".
        for (int i = 0; i < info["itms"].Count; i++) {
            costItems[i].SetValue((int)info["itms"][i][0]);
            int count = PlayerManager.bagPacks.GetItemCount((int)info["itms"][i][0]);
            if (count >= (int)info["itms"][i][1]) {
                costNums[i].text = "[40BA3D]" + count + "/" + (string)info["itms"][i][1];
            } else {
                costNums[i].text = "[d61414]" + count + "/" + (string)info["itms"][i][1];
            }
        }
        // With one cost entry the second item is hidden and the first is placed at a fixed spot;
        // otherwise the parent UITable re-lays out both.
        if(info["itms"].Count == 1)
        {
            costItems[1].gameObject.SetActive(false);
            costItems[0].transform.localPosition = new Vector2(130f, -35f); 
        }
        else
        {
            costItems[1].gameObject.SetActive(true);
            costItems[0].transform.parent.GetComponent<UITable>().repositionNow = true;
        }

        // check level limit
        int transLvl = 0;
        if (PlayerManager.characterInfo.carrlvl > 0) {
            // Integer division groups carrlvl in threes: 1–3 give 0, 4–6 give 100, 7 gives 200.
            transLvl = (PlayerManager.characterInfo.carrlvl - 1) / 3 * 100;
        }
        string blockColor;
        // Gold when level plus transLvl exceeds the slot level, red otherwise; e.g. level 80 with
        // carrlvl 4 gives 180 > 150, gold.
        if (PlayerManager.characterInfo.level + transLvl > equipLv[curIndex]) {
            blockColor = "[E9CE7D]";
        } else {
            blockColor = "[d61414]";
        }
        // The limit text describes the next level, one above the current one.
        int shownLvl = equipLv[curIndex] + 1;
        var attchk = info["attchk"];
        // From 200 up, each hundred levels is shown as a reset tier. For example 257 gives resetTier =
        // (257-101)/100 = 1 and a displayed level of 157.
        if (shownLvl >= 200) {
            int resetTier = (shownLvl - 100 - 1) / 100;
            int shownFatalLvl = shownLvl - resetTier * 100;
            lvlLimit.text = blockColor + SystemManager.database.GetLanguagePark("ui_text","multilevel_title1") + 
                SystemManager.database.GetLanguagePark("resetlevel", "lvl_" + resetTier) + " " +
                DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), shownFatalLvl.ToString());
        } else if ((int)attchk != 0) {
            lvlLimit.text = blockColor + SystemManager.database.GetLanguagePark("ui_text","multilevel_title1") + 
                SystemManager.database.GetLanguagePark("transfer", "transfar_" + (string)attchk) + " " +
                DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), shownLvl.ToString());
        } else {
            lvlLimit.text = blockColor + SystemManager.database.GetLanguagePark("ui_text","multilevel_title1") + 
                DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), shownLvl.ToString());
        }
    }

    /// <summary>
    /// Lights the arrow of each slot whose next step is affordable, mirrors that into the red point
    /// and returns true if any arrow is lit. Arrows are not cleared here: RefreshData clears them
    /// first, and a slot matching neither branch keeps its earlier state.
    /// </summary>
    bool HandleUpTips()
    {
		if (posToIndex == null || indexToPos == null) {
			InitPosDic();
		}
		var lStrInfo =  PlayerManager.characterInfo.strengthen_info;
        // When strengthen_info lacks entries for all ten slots, every slot is first checked
        // against its level-1 config; a missing config returns false before the red point is
        // updated.
        if (lStrInfo.Count != 10)
        {
            for (int i = 0; i < 10; i++)
            {
                Cross.Variant cv = CfgDatabase.svrGeneralConfig.GetStrengthenConf(indexToPos[i], 1);
                if(cv == null)
                    return false;
                for (int j = 0; j < cv["itms"].Count; j++)
                {
                    int count = PlayerManager.bagPacks.GetItemCount((int)cv["itms"][j][0]);
                    if (count >= (int)cv["itms"][j][1])
                    {
                        // The arrow lights only on the last item entry, so every item count and
                        // the gold must suffice; this pass checks items and gold only.
                        if (j == cv["itms"].Count - 1 && PlayerManager.characterInfo.gold >= (long)cv["gold"])
                        {
                            arrows[i].SetActive(true);
                        }
                    }
                    else
                    {
                        arrows[i].SetActive(false);
                        break;
                    }

                }
                
            }
        }
        // Slots with a server entry are rechecked against the config for their next level,
        // overriding the first pass for those slots.
        for (int i = 0; i < lStrInfo.Count; i++)
        {
			int pos = (int)lStrInfo[i].pos;
			if (!posToIndex.ContainsKey(pos)) {
				continue;
			}
            Cross.Variant cv = CfgDatabase.svrGeneralConfig.GetStrengthenConf(pos, (int)lStrInfo[i].lvl + 1);
			if (cv == null) {
				// No config for the next level turns that slot's arrow off.
				arrows[posToIndex[pos]].SetActive(false);
				continue;
			}

            for (int j = 0; j < cv["itms"].Count; j++)
            {
                int count = PlayerManager.bagPacks.GetItemCount((int)cv["itms"][j][0]);
                // Same rule as ShowCurInfo: the cap is counted from carrlvl 1.
                int transLvl = PlayerManager.characterInfo.carrlvl > 0 ? (PlayerManager.characterInfo.carrlvl - 1) / 3 * 100 : 0;
                // e.g. level 50, carrlvl 0 and slot level 50: 50 > 50 fails, so the arrow goes
                // off.
                if (count >= (int)cv["itms"][j][1] && PlayerManager.characterInfo.level + transLvl > equipLv[posToIndex[pos]])
                {
                    if (j == cv["itms"].Count - 1 && PlayerManager.characterInfo.gold >= (long)cv["gold"])
                    {
                        arrows[posToIndex[pos]].SetActive(true);
                    }
                }
                else
                {
                    arrows[posToIndex[pos]].SetActive(false);
                    break;
                }
               
            }
            
        }


        //after checked, set red point
        GUIManager.ForgePanel.newStrengthenRed.SetActive(false);
        // The red point is first cleared, then set on by the first lit arrow found.
        foreach (var arrow in this.arrows)
        {
            if (arrow.activeSelf)
            {
                GUIManager.ForgePanel.newStrengthenRed.SetActive(true);
                return true;
            }
        }
		return false;
    }

    public string GetEquipName(int pos)
    {
        if (posToIndex.ContainsKey(pos))
            return lab_equips[posToIndex[pos]].text;
        // An unknown position falls back to its number as text, e.g. 42 gives "42".
        return string.Empty + pos;
    }

    public bool CheckRedPoint()
    {
        return HandleUpTips();
    }

    public void OnClickStrengthen()
    {
        // Both buttons act on curPos; only costtp differs (1 here, 2 for one-key).
        eqp_strengthen(curPos, 1);
    }

    public void OnClickOnekey()
    {
        eqp_strengthen(curPos, 2);
    }
    private void eqp_strengthen(int pos,int costtp)
    {
        NetSocket.Request.c2s_eqp_forge send = new NetSocket.Request.c2s_eqp_forge();
		// Strengthening reuses c2s_eqp_forge with the STRENGTHEN subtype and sends position and
		// cost type instead of an equipment id.
		send.tp = (uint)NetSocket.Request.EqpForgeSubTp.STRENGTHEN;
        send.pos = (uint)pos;
        send.costtp = (uint)costtp;
        NetworkManager.ClientHandle.Send(send);
    }
}
