/*
 * Drives the marriage tree panel: tree level, experience bar, current and next attribute bonuses,
 * power score, cost texts and skill slots. SetData reads the player's tree level and experience
 * and takes the first marry-tree config entry. It uses the current and next level entries to fill
 * the labels and bar, then shows either the train controls or the upgrade button. The click
 * handlers send requests using item ids and counts cached in fields by SetData or CheckRed, so one
 * of those must run first. CheckRed repeats the next-level checks to decide whether to light a
 * red-dot marker on the marry panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cross;

public class LoveTree : MonoBehaviour
{
    public UITexture bg;
    public UITexture bg1;
    public UILabel Treelvl;
    public UILabel TreePowerVlue;
    public Transform TreeAttPanernt;
    public UISlider TreeBar;
    public UILabel TreeBatLab;
    public UILabel Marrylvl;
    public UILabel TreeCostItem;
    public UILabel HasCostLab;
    public Transform SkillList;
    public UITexture Treemodel;
    public LoveSkill[] loveSkills;
    public GameObject Upgradebtn;
    public GameObject UpDateLvl;
    public ShowMarrySkill showMarrySkill;
    public UILabel LoveTreeLab;
    public int curSkillsIdx;
    public GameObject Max;
    private float TreeMaxBarWith;
    /// <summary>
    /// Ten model positions built by initModel, one per ten-level band, indexed in _setModel.
    /// </summary>
    private List<Vector3> moedlAllPos;
    /// <summary>
    /// Ten width/height pairs parallel to moedlAllPos.
    /// </summary>
    private List<float[]> modelAllSizes;
    /// <summary>
    /// Names of textures loaded through UIUtility.LoadTexture while enabled; OnDisable unloads each
    /// one and clears the list.
    /// </summary>
    private List<string> textureName;
    public Transform MiddleParent;
    public Transform RightParent;
    public UILabel[] loveTreeLabs;
    /// <summary>
    /// Item consumed by training, read from the first cost entry; stays 0 until SetData or CheckRed
    /// runs, and while 0 both train handlers do nothing.
    /// </summary>
    private int costItemID;
    /// <summary>
    /// Item and count from the next level's first line_cost entry; OnClickUpGrade acts only when
    /// both are positive.
    /// </summary>
    private int upGradeItem;
    private int upGradeCnt;
    /// <summary>
    /// Marriage level the next tree level requires; the train handlers compare the current marriage
    /// level against it.
    /// </summary>
    private int needmarryLlv;
    /// <summary>
    /// Lets initModel build the size and position tables only once.
    /// </summary>
    private bool firstInit;
    /// <summary>
    /// Skill ids cached after the first successful fetch in SetSkills.
    /// </summary>
    private List<uint> Skills;
    /// <summary>
    /// Set true when auto training is sent and false when auto training finds no items.
    /// </summary>
    public bool isAuto;

    public LoveTree()
    {
        TreeMaxBarWith = 238f;
        this.moedlAllPos = new List<Vector3>();
        this.modelAllSizes = new List<float[]>();
        this.textureName = new List<string>();
        this.firstInit = true;
        this.Skills = new List<uint>();
    }

    /// <summary>
    /// The seven keys creatAtt always outputs, zero-filled in this order; attributes outside this
    /// list are dropped.
    /// </summary>
    private static string[] _attsSortArr = new String[] { "hp_in_add", "atk_in_add", "def_in_add", "atk_rate_in_add",
        "miss_rate_in_add", "extra_add_all_atk_val", "extra_sub_all_atk_val" };

    /// <summary>
    /// Unloads every texture recorded while enabled, so the next OnEnable starts with an empty
    /// list.
    /// </summary>
    public void OnDisable()
    {

        for (int i = 0; i < this.textureName.Count; i++)
        {
            LuaHelper.UnloadObject(this.textureName[i], false);
        }

        this.textureName.Clear();
    }

    public void OnEnable()
    {
        UIUtility.LoadTexture("lovetree_bg", this.bg, this.textureName);
        // The callback assigns only a non-null texture, so bg1 keeps its previous texture when
        // loading fails.
        LuaHelper.LoadTexture("marrydiban", delegate(Texture2D texture)
        {
            if (texture != null)
            {
                this.bg1.mainTexture = texture;
            }
        });
    }

    public void Awake()
    {
        this.initLabel();
    }

    public void initLabel()
    {
        // The label array is built from the hierarchy only when none was assigned in the
        // inspector.
        if (this.loveTreeLabs == null)
        {
            this.SetLabs();
        }

        this.loveTreeLabs[0].text = SystemManager.database.GetLanguagePark("uimarry", "uimarry_lab41");
        this.loveTreeLabs[1].text = SystemManager.database.GetLanguagePark("marry_tree", "marry_treelvl");
        this.loveTreeLabs[2].text = SystemManager.database.GetLanguagePark("marry", "hunyinlvl");
        this.loveTreeLabs[3].text = SystemManager.database.GetLanguagePark("composepanel", "composelab1");
        this.loveTreeLabs[4].text = SystemManager.database.GetLanguagePark("uimarry", "uimarry_lab30");
        this.loveTreeLabs[5].text = SystemManager.database.GetLanguagePark("uimarry", "uimarry_lab31");
        this.loveTreeLabs[6].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab11");
        this.loveTreeLabs[7].text = SystemManager.database.GetLanguagePark("lan_panel", "xunshou4");
        this.loveTreeLabs[8].text = SystemManager.database.GetLanguagePark("marry_tree", "treelabel_0");
        this.loveTreeLabs[9].text = SystemManager.database.GetLanguagePark("marry_tree", "treelabel_1");
        this.loveTreeLabs[10].text = SystemManager.database.GetLanguagePark("marry_tree", "treelabel_2");
    }

    /// <summary>
    /// Refreshes the whole panel from player data and the first marry-tree config entry; it returns
    /// early, leaving old values shown, when the tree, its level table or its cost list is empty.
    /// </summary>
    public void SetData()
    {
        // _setModel indexes the size and position tables, so they must exist before it runs.
        if (this.firstInit)
        {
            this.initModel();
        }

        int treelvl = (int) PlayerManager.characterInfo.marry_tree_lvl;
        int nowtreePt = (int) PlayerManager.characterInfo.marry_tree_exp;
        this._setModel(treelvl);
        List<cfg_general_marry_tree> cfgMarryTree = CfgDatabase.svrGeneralConfig.GetMarryTree();
        if (cfgMarryTree == null || cfgMarryTree.Count <= 0 || cfgMarryTree[0].lvlconf.Count <= 0 ||
            cfgMarryTree[0].cost.Count <= 0)
            return;
        var marryTree = cfgMarryTree[0];
        cfg_general_cost cost = marryTree.cost[0];
        costItemID = cost.itm.data[0].id;
        var costItemCnt = cost.itm.data[0].cnt;
        var addpt = cost.addpt;
        // Points gained per single item, e.g. addpt 100 for a cost of 10 items gives 10 per item.
        var onepoint = addpt / costItemCnt;
        var tolvlCnt = marryTree.lvlconf.Count;
        Variant curAtt = null;
        // lvlconf is indexed by tree level; when the level is at or past the table count, curAtt
        // stays null and the current attribute rows and power are left unchanged.
        if (treelvl < tolvlCnt)
        {
            var curlvlconf = marryTree.lvlconf[treelvl];
            if (curlvlconf.att.Count > 0)
            {
                curAtt = curlvlconf.att[0].ToVariant();
                this._setTreeAtt(curAtt);
                this._setTreeVlue(curAtt);
            }
            else
            {
                // With no attributes at this level, a single zero hp entry still fills every row,
                // because creatAtt zero-fills all seven keys, and the power shows 0.
                var curAttVar = APP.createGroup("hp_in_add", 0);
                this._setTreeAtt(curAttVar);
                this._setTreeVlue(null);
            }
        }


        // A next level exists only while treelvl + 1 is a valid index; with 11 entries (levels 0
        // to 10), level 10 falls to the max branch.
        if (treelvl + 1 < tolvlCnt)
        {
            Max.SetActive(false);
            var nextlvlconf = marryTree.lvlconf[(treelvl + 1)];
            Variant nexAtt = null;
            if (nextlvlconf.att.Count > 0)
            {
                nexAtt = nextlvlconf.att[0].ToVariant();
                // The increase labels are written only when the next level has attributes;
                // otherwise they keep earlier text.
                this._setNextTreeAtt(curAtt, nexAtt);
            }

            // Reset on each refresh so a level without a marry_lv check does not keep an earlier
            // requirement.
            this.needmarryLlv = 0;
            if (nextlvlconf.attchk.Count > 0)
            {
                var limitVar = nextlvlconf.attchk[0];
                if (limitVar.name == "marry_lv")
                {
                    this.needmarryLlv = limitVar.min;
                    this._setNeedMarryLvl(needmarryLlv);
                }
            }

            var isToOpen = false;
            // The bar updates only when costpt passes cfg_root_base.ContainsValue; the upgrade
            // opens only with enough points and the required marriage level.
            if (cfg_root_base.ContainsValue(nextlvlconf.costpt))
            {
                var totalCostPt = nextlvlconf.costpt;
                var costLvlUpItemCnt = totalCostPt / onepoint;
                _setTreeBar(nowtreePt, totalCostPt);
                if (nowtreePt >= totalCostPt && GUIManager.MarryPanel.GetMarryLevel() >= needmarryLlv)
                    isToOpen = true;
            }

            // When the upgrade is open, the next level's upgrade item and count are shown and the
            // button enabled; otherwise the train controls return with a cost of one training
            // item.
            if (nextlvlconf.line_cost.Count > 0)
            {
                int tmpItemID = nextlvlconf.line_cost[0].itm[0].id;
                int tmpItemCnt = nextlvlconf.line_cost[0].itm[0].cnt;
                upGradeCnt = tmpItemCnt;
                upGradeItem = tmpItemID;
                if (isToOpen)
                {
                    _setTreeCostItem(tmpItemID, tmpItemCnt);
                    _setBtn(isToOpen);
                }
                else
                {
                    _setBtn(false);
                    _setTreeCostItem(costItemID, 1);
                }
            }
            else
            {
                _setBtn(false);
                _setTreeCostItem(costItemID, 1);
            }
        }
        else
        {
            // Max level: both control groups are hidden, the cost texts show the localized "none",
            // and the bar gets denominator 1, so its label reads the raw points over 1.
            this.Upgradebtn.SetActive(false);
            this.UpDateLvl.SetActive(false);
            this.Max.SetActive(true);
            this.Marrylvl.text = string.Empty;
            TreeCostItem.text = SystemManager.database.GetLanguagePark("tranlive", "none");
            HasCostLab.text = SystemManager.database.GetLanguagePark("tranlive", "none");
            _setTreeBar(nowtreePt, 1);
        }

        // Level text and skills refresh in both the next-level and max branches.
        _setTreeLvl(treelvl);
        this.SetSkills();
    }

    /// <summary>
    /// Builds ten steps scaling from half size upward, with y spread over 71 units: i = 0 gives
    /// 209x170 at y -30.9, and i = 9 gives 397.1x323 at y 33.
    /// </summary>
    private void initModel()
    {
        float originWidth = 418 ,originHeight = 340;
        float Yarea = 33 - (-38);
        for (int i = 0; i < 10; i++)
        {
            var sizeMul = 0.5f + i * 0.05f;
            modelAllSizes.Add(new float[] { originWidth * sizeMul, originHeight * sizeMul });
            var yMul = (Yarea / 10) * (i + 1);
            moedlAllPos.Add(new Vector3(-56, (-38) + yMul));
        }

        this.firstInit = false;
    }

    /// <summary>
    /// The upgrade button and the train group are shown one at a time, never together.
    /// </summary>
    private void _setBtn(bool can)
    {
        this.Upgradebtn.SetActive(can);
        this.UpDateLvl.SetActive(!can);
    }

    /// <summary>
    /// A non-positive id leaves both labels unchanged; otherwise the cost reads as the item tip
    /// plus "*count" in the item's quality colour (a negative count shows 0), and the second label
    /// shows the bag count in green.
    /// </summary>
    private void _setTreeCostItem(int tpid, int cnt)
    {
        if (tpid > 0)
        {
            var itemqual = CfgDatabase.svrItemConfig.get_item_conf((uint) tpid).GetInt("qual");
            string itemColor = UIUtility.GetItemColorbyQual(itemqual, false);
            string cntText = (cnt <= 0) ? "0" : cnt.ToString();
            TreeCostItem.text = UIUtility.CreatShowItemTIP((uint) tpid, string.Empty) + itemColor +"*"+ cntText +"[-]";
            var curHasCnt = PlayerManager.bagPacks.GetItemCount(tpid);
            HasCostLab.text = SystemManager.database.GetLanguagePark("compose", "marry_tree_1") + "[5bff2f]" + curHasCnt;
        }
    }

    private void _setTreeLvl(int lvl)
    {
        Treelvl.text = SystemManager.database.GetLanguagePark("common", "level_title") + ":" + lvl;
    }

    /// <summary>
    /// Wraps each character of the score in a [z] tag, e.g. 305 becomes "[z3][z0][z5]".
    /// </summary>
    private void _setTreePowerVlue(int scroe)
    {
        var zformat = string.Empty;
        for (int i = 0; i < scroe.ToString().Length; i++)
        {
            char n = scroe.ToString()[i];
            zformat += string.Format("[z{0}]", n);
        }

        TreePowerVlue.text = zformat;
    }

    /// <summary>
    /// Rows are written only when the panel has exactly one child per formatted attribute; child i
    /// gets the description and its first child gets the value.
    /// </summary>
    private void _setTreeAtt(Variant att)
    {
        if(att==null)
        {
            return;
        }
        var result = getAtt(creatAtt(att));
        if (result != null && this.TreeAttPanernt.childCount == result.Count)
        {
            for (int i = 0; i < result.Count; i++)
            {
                this.TreeAttPanernt.GetChild(i).GetComponent<UILabel>().text = result[i]["desc"]._str;
                this.TreeAttPanernt.GetChild(i).GetChild(0).GetComponent<UILabel>().text = "[46260b]" +
                                                                                         result[i]["tmpNum"]._str;
            }
        }
    }

    /// <summary>
    /// Shows the per-key increase to the next level, e.g. next hp 500 against current 300 shows
    /// 200; keys missing from the current level use the full next value.
    /// </summary>
    private void _setNextTreeAtt(Variant curatt, Variant nextatt)
    {
        if(nextatt==null)
        {
            return;
        }
        var materialsTotal = new Variant();
        for (int i = 0; i < nextatt.Count; i++)
        {
            string key = nextatt.StrKeys[i];
            var val = nextatt._arr[i];
            if (curatt != null && curatt.ContainsKey(key))
            {
                materialsTotal[key] = nextatt[key]._int32 - curatt[key]._int32;
            }
            else
            {
                materialsTotal[key] = nextatt[key]._int32;
            }
        }

        var result = getAtt(creatAtt(materialsTotal));
        if (result != null && this.TreeAttPanernt.childCount == result.Count)
        {
            for (int i = 0; i < result.Count; i++)
            {
                // Increases go into each row's second child through the localized "newAtt" format.
                this.TreeAttPanernt.GetChild(i).GetChild(1).GetComponent<UILabel>().text = string.Format(
                    SystemManager.database.GetLanguagePark("newpanel", "newAtt"),
                    result[i]["tmpNum"]._str);
            }
        }
    }


    /// <summary>
    /// Projects attributes onto the fixed key list: every listed key starts at 0, matching input
    /// values are added, e.g. {atk_in_add: 50, foo: 9} gives atk_in_add 50, six zeros, and foo
    /// dropped; null input returns null.
    /// </summary>
    private Variant creatAtt(Variant show_att)
    {
        if (show_att != null)
        {
            Variant result = new Variant();

            for (int i = 0; i < _attsSortArr.Length; i++)
            {
                result[_attsSortArr[i]] = 0;
            }

            for (int i = 0; i < show_att.Count; i++)
            {
                string key = show_att.StrKeys[i];
                var val = show_att._arr[i];
                if (result.ContainsKey(key))
                {
                    result[key] = result[key]._int32 + (int) val;
                }
            }

            return result;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Power is the combat-point value UIUtility derives from the attributes; a null set shows 0.
    /// </summary>
    private void _setTreeVlue(Variant att)
    {
        if (att != null)
        {
            int scroe = 0;
            var attrData = UIUtility.getAttData(att, 0);
            scroe += UIUtility.GetAttToCombpt(attrData, null);
            this._setTreePowerVlue(scroe);
        }
        else
        {
            var scroe = 0;
            this._setTreePowerVlue(scroe);
        }
    }

    /// <summary>
    /// Turns each key into a row of localized name, display value and position in the att_sort
    /// config list, then sorts the rows by that position.
    /// </summary>
    public Variant getAtt(Variant atts, int percent = 100, bool toint = false)
    {
        var sortStrs = CfgDatabase.clientGeneralConfig.GetCommonConfStrListForce("att_sort");

        Variant valList = new Variant();
        var sortIndex = 0;
        for (var index = 0; index < atts.StrKeys.Count; index++)
        {
            var key = atts.StrKeys[index];
            // Each miss sets sortIndex to Count + 1 and a hit overwrites it and stops, so keys not
            // in the list sort after all listed ones; with an empty list the loop never runs and
            // sortIndex keeps the previous key's value (0 for the first).
            for (int i = 0; i < sortStrs.Count; i++)
            {
                if (key == sortStrs[i])
                {
                    sortIndex = i;
                    break;
                }

                sortIndex = sortStrs.Count + 1;
            }

            string temVale =
                CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(key.ToString(), atts[key]._int).ToString();
            string desc = SystemManager.database.GetLanguagePark("wuxun_att_name", key);
            // When the localized name contains "%", its last character is removed and "%" is
            // appended to the value, e.g. "Crit%" with 15 becomes "Crit" and "15%".
            if (desc.IndexOf("%") > -1)
            {
                desc = desc.Substring(0, desc.Length - 1);
                temVale = temVale + "%";
            }

            valList.pushBack(APP.createGroup("desc", desc, "tmpNum", temVale, "index", sortIndex));
        }

        valList._arr.Sort((a, b) => { return a["index"]._int.CompareTo(b["index"]._int); });
        return valList;
    }

    /// <summary>
    /// Also runnable from the inspector's context menu; resolves the labels by child names, so
    /// these paths must match the prefab hierarchy.
    /// </summary>
    [ContextMenu("SetLabs")]
    public void SetLabs()
    {
        this.loveTreeLabs = new UILabel[8];
        this.loveTreeLabs[0] = this.MiddleParent.FindChild("desc").GetChild(0).GetComponent<UILabel>();
        this.loveTreeLabs[1] =
            this.RightParent.FindChild("level").GetChild(0).GetComponent<UILabel>();
        this.loveTreeLabs[2] =
            this.RightParent.FindChild("need").GetChild(0).GetComponent<UILabel>();
        this.loveTreeLabs[3] =
            this.RightParent.FindChild("need").GetChild(1).GetComponent<UILabel>();
        this.loveTreeLabs[4] =
            this.RightParent.FindChild("need").FindChild("updatelvl").FindChild("clkupdatelvl")
                .GetChild(0).GetComponent<UILabel>();
        this.loveTreeLabs[5] =
            this.RightParent.FindChild("need").FindChild("updatelvl").FindChild("auto").GetChild(0)
                .GetComponent<UILabel>();
        this.loveTreeLabs[6] =
            this.RightParent.FindChild("need").FindChild("upgrade").GetChild(0).GetComponent<UILabel>();
        this.loveTreeLabs[7] = this.transform.FindChild("max").GetComponent<UILabel>();
    }

    /// <summary>
    /// Fill is the fraction of points gathered, e.g. 150 of 300 gives 0.5 and the label "150/300".
    /// </summary>
    private void _setTreeBar(float nowpt, float costpt)
    {
        this.TreeBar.value = nowpt / costpt;

        this.TreeBatLab.text = nowpt + "/" + costpt;
    }

    /// <summary>
    /// Splits a flat marriage level into stage and sub-level, with the "curlvl" config giving the
    /// levels per stage, so that value must be non-zero. With 10: 7 gives 1 and 7, 20 gives 2 and
    /// 10, 23 gives 3 and 3. The text is red when the current marriage level is below the
    /// requirement and green otherwise.
    /// </summary>
    private void _setNeedMarryLvl(int lvl)
    {
        int levelCnt = CfgDatabase.clientGeneralConfig.GetCommonConfInt("curlvl");
        int tmpMarryLevel = 1;
        int tmpSonLevel = lvl % levelCnt;
        if (lvl <= levelCnt)
            tmpSonLevel = lvl;
        else if (lvl > levelCnt)
        {
            if (tmpSonLevel == 0)
            {
                tmpSonLevel = levelCnt;
                tmpMarryLevel = lvl / levelCnt;
            }
            else
            {
                tmpMarryLevel = lvl / levelCnt + 1;
            }
        }

        var marryLvlStr = GUIManager.MarryPanel.GetMarryLevel() < lvl ? "[ff0000]" : "[00ff00]";
        var marryLvlDes = marryLvlStr + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "marrystr"),
                              UIUtility.TransNumberToTxt(tmpMarryLevel.ToString()),
                              UIUtility.TransNumberToTxt(tmpSonLevel.ToString()));

        this.Marrylvl.text = marryLvlDes;
    }

    /// <summary>
    /// The band index is ceil(lvl / 10) - 1, so levels 1 to 10 use step 0 and 91 to 100 use step 9;
    /// the ten-entry tables cover levels 1 to 100 only, and level 0 hides the model.
    /// </summary>
    private void _setModel(int lvl)
    {
        if (lvl > 0)
        {
            UIUtility.LoadTexture("love_tree", this.Treemodel, textureName);
            this.Treemodel.gameObject.SetActive(true);
            var modelidx = (int) Math.Ceiling(lvl / 10.0) - 1;
            Treemodel.width = (int) modelAllSizes[modelidx][0];
            Treemodel.height = (int) modelAllSizes[modelidx][1];
            Treemodel.transform.localPosition = moedlAllPos[modelidx];
        }
        else
        {
            Treemodel.gameObject.SetActive(false);
        }
    }

    public void SetSkills()
    {
        // Skill slots are filled only while the panel is active in the hierarchy.
        if(!this.gameObject.activeInHierarchy)
        {
            return;
        }
        if (Skills == null || Skills.Count <= 0)
        {
            Skills = CfgDatabase.svrSkillConfig.get_loveTree_skill();
        }

        // Slots are filled only when their count matches the number of skill ids; each slot gets
        // its id and index.
        if (Skills != null && Skills.Count > 0 && loveSkills != null && loveSkills.Length == Skills.Count)
        {
            for (int i = 0; i < Skills.Count; i++)
            {
                this.loveSkills[i].SetData((int) Skills[i], i);
            }
        }
    }

    /// <summary>
    /// Sends one training request for the cached item after checking that the bag holds at least
    /// one and the marriage level is met; the auto variant differs only in passing 1 as the third
    /// argument.
    /// </summary>
    public void OnClickTrainMarryTree()
    {
        if (costItemID > 0)
        {
            var costItemCnt = PlayerManager.bagPacks.GetItemCount(costItemID);
            if (costItemCnt > 0)
            {
                if (GUIManager.MarryPanel.GetMarryLevel() >= needmarryLlv)
                {
                    GameDataManager.marryData.TrainMarryTree((uint) costItemID, 1, 0, 0);
                }
                else
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("marry_tree","marrylvl"),
                        PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0,false);
                }
            }
            else
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("rideskill","no_item"),
                    PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0,false);
            }
        }
    }

    public void OnClickTranMarryTreeAuto()
    {
        if (costItemID > 0)
        {
            var costItemCnt = PlayerManager.bagPacks.GetItemCount(costItemID);
            if (costItemCnt > 0)
            {
                if (GUIManager.MarryPanel.GetMarryLevel() >= needmarryLlv)
                {
                    isAuto = true;
                    GameDataManager.marryData.TrainMarryTree((uint) costItemID, 1, 1, 0);
                    // The red dot is rechecked after a delay of 5 through the marry panel.
                    GUIManager.MarryPanel.DelayAction(5, () =>
                    {
                        GUIManager.MarryPanel.CheckRedPoint();
                    });
                }
                else
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("marry_tree","marrylvl"),
                        PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0,false);
                }
            }
            else
            {
                isAuto = false;
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("rideskill","no_item"),
                    PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0,false);
            }
        }
    }

    /// <summary>
    /// Requires the bag to hold the full upgrade count; marriage level is not checked here, but
    /// SetData shows this button only when it is met.
    /// </summary>
    public void OnClickUpGrade()
    {
        if (upGradeCnt > 0 && upGradeItem > 0)
        {
            var costItemCnt = PlayerManager.bagPacks.GetItemCount(upGradeItem);
            if (costItemCnt >= upGradeCnt)
            {
                GameDataManager.marryData.UpGradeMarryTree(0);
                GUIManager.MarryPanel.DelayAction(5, () =>
                {
                    GUIManager.MarryPanel.CheckRedPoint();
                });
            }
            else
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("rideskill","no_item"),
                    PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0,false);
            }
        }
    }

    public void OnclickRule()
    {
        UIToolTipManager.Instance.ShowHelpTip(SystemManager.database.GetLanguagePark("compose", "marry_tree"));
    }

    /// <summary>
    /// Runs the same next-level checks as SetData without touching labels; it overwrites
    /// costItemID, upGradeItem and upGradeCnt, but its needmarryLlv is local, so the field keeps
    /// its value.
    /// </summary>
    public bool CheckRed()
    {
        int treelvl = (int) PlayerManager.characterInfo.marry_tree_lvl;
        int nowtreePt = (int) PlayerManager.characterInfo.marry_tree_exp;
        List<cfg_general_marry_tree> cfgMarryTree = CfgDatabase.svrGeneralConfig.GetMarryTree();
        if (cfgMarryTree == null || cfgMarryTree.Count <= 0 || cfgMarryTree[0].lvlconf.Count <= 0 ||
            cfgMarryTree[0].cost.Count <= 0)
            return false;
        var marryTree = cfgMarryTree[0];
        cfg_general_cost cost = marryTree.cost[0];
        costItemID = cost.itm.data[0].id;
        var costItemCnt = cost.itm.data[0].cnt;
        var addpt = cost.addpt;
        var onepoint = addpt / costItemCnt;
        var tolvlCnt = marryTree.lvlconf.Count;
        if (treelvl + 1 < tolvlCnt)
        {
            Variant nexAtt = null;
            var nextlvlconf = marryTree.lvlconf[(treelvl + 1)];
            if (nextlvlconf.att.Count > 0)
            {
                nexAtt = nextlvlconf.att[0].ToVariant();
            }

            var needmarryLlv = 0;
            if (nextlvlconf.attchk.Count > 0)
            {
                var limitVar = nextlvlconf.attchk[0];
                if (limitVar.name == "marry_lv")
                {
                    needmarryLlv = limitVar.min;
                }
            }

            var isToOpen = false;
            if (cfg_root_base.ContainsValue(nextlvlconf.costpt))
            {
                var totalCostPt = nextlvlconf.costpt;
                var costLvlUpItemCnt = totalCostPt / onepoint;
                var willCanOpen = false;
                // Items needed = ceil((totalCostPt - nowtreePt) / onepoint), and the bag must hold
                // at least that count.
                if ((totalCostPt - nowtreePt) > 0)
                {
                    willCanOpen = PlayerManager.bagPacks.GetItemCount(costItemID) >=
                                  (int) Math.Ceiling((double) (totalCostPt - nowtreePt) / onepoint);
                }

                // Example: cost 300, points 250, 10 per item needs 5 items, so with 5 in the bag
                // the upgrade counts as reachable before any training.
                if (nowtreePt >= totalCostPt || willCanOpen)
                    if (GUIManager.MarryPanel.GetMarryLevel() >= needmarryLlv)
                        isToOpen = true;
            }

            var isUpGrade = false;
            if (nextlvlconf.line_cost.Count > 0)
            {
                int tmpItemID = nextlvlconf.line_cost[0].itm[0].id;
                int tmpItemCnt = nextlvlconf.line_cost[0].itm[0].cnt;
                upGradeCnt = tmpItemCnt;
                upGradeItem = tmpItemID;
                if (isToOpen)
                {
                    // isUpGrade can be set only when isToOpen is already true, so the result
                    // equals isToOpen.
                    if (PlayerManager.bagPacks.GetItemCount(tmpItemID) >= tmpItemCnt)
                        isUpGrade = true;
                }
            }

            if (isToOpen || isUpGrade)
            {
                // Lights the fourth marker when reachable; this method never turns it off.
                GUIManager.MarryPanel.MarryRed[3].SetActive(true);
            }

            return isToOpen ? true : isUpGrade;
        }

        return false;
    }
}
