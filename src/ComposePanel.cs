/*
 * Runs a crafting panel from client compose config held in _composeConf: a tab picks one of eight
 * groups, InitPanelByName builds that group's category rows and recipe entries, and choosing an
 * entry lets InitCompCenterPanelByRecipe fill the product, up to five material slots, gold cost
 * and success rate. OnClickComp checks gold, yb and materials and sends c2s_itm_merge; CompSuccess
 * and CompFail repeat the request while the count label is above 1. showSign flags on the config
 * entries, set through CheckCanComp by InitAllSign or InitPartSign, drive the red dots that
 * UpdatePanelSign draws. getComposeConf must fill _composeConf before any list or sign method
 * runs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using NetSocket.Request;
public class ComposePanel : PadBase
{

    public UITexture Bg;
    public GameObject[] TogglesObj;
    public UIGrid ToggleGrid;
    public UITexture LeftTripod;
    /// <summary>
    /// Parent of the category rows that InitPanelByName clones from goComps. In each row, child 0
    /// is the header, whose children 0 and 1 are shown when the row is expanded and collapsed
    /// respectively; child 1 holds the recipe entries under its own child 0; child 2 is the row's
    /// red-dot marker. OnTweenFinished and UpdatePanelSign rely on this layout.
    /// </summary>
    public Transform tfListFather;
    public GameObject goComps;
    public GameObject goGoods;
    /// <summary>
    /// Holds the GameObject name of the selected tab toggle, not an index. ChangeToggle matches it
    /// against toggle names, and InitPanelByName and GetGroupIndexByName map it to a group index.
    /// The default "BtnStone" maps to group 0.
    /// </summary>
    string currentPage = "BtnStone";

    /// 合成成功后要合成的物品.
    public GuiBagItem gbiProduceItem;
    public UILabel labProduceItemname;
    public UILabel labListType;

    public Transform tfNeedMaterials;
    /// 需要的材料
    public GuiBagItem[] gbisNeedMateria = new GuiBagItem[5];
    public UILabel labCostCionNum;
    public UILabel labRate;
    public UILabel labDesc;
    public GameObject goAddRate;
    public GameObject goCompMul;
    public UILabel labAddRateDesc;//按靈氣合成的屬性增加描述
    public UILabel labCompNum;
    public UIToggle utAddRate;//按鈕:靈氣
    public Transform tfSelectTtems;
    public GameObject goDialogPanel;
    /// <summary>
    /// Created on the first ShowSelectItems call and reused after that. ShowSelectItems clears
    /// every entry each time and then fills at most 10 of them.
    /// </summary>
    private GuiBagItem[] gbisSelectItems;
    public UILabel labSelectItemsName;
    public UIScrollView usvRightPanel;
    public GameObject PutOnLabel;
    public Transform tfLeftOption;

    public TitleShow _titleShow = null;
    public GameObject buttonCompose;
    public UILabel uilable1;
    public UILabel uilable2;
    public UILabel uilable3;
    public UILabel uititle;

    /// <summary>
    /// Zero means no recipe is chosen, and the handlers that read it return early on zero.
    /// InitCompCenterPanelByRecipe compares against it to detect a switch to a different recipe. On
    /// a switch it clears the yb toggle, and it updates this field before calling OnClickMax, which
    /// reads it.
    /// </summary>
    private uint currentRecipe = 0;

    [Header("X适配")]
    public UIAnchor anchorFit;

    /// <summary>
    /// Puts the panel into an empty state before any recipe is chosen. The product slot and all
    /// five material slots are cleared, with their overlays hidden, and the fixed labels are filled
    /// from language keys.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        // 初始化功能选项的选择.
        goAddRate.SetActive(false);
        utAddRate.value = false;

        gbiProduceItem.SetValue(null);
        UpdateOptionSign();
        for (int i = 0; i < gbisNeedMateria.Length; ++i)
        {
            gbisNeedMateria[i].SetValue(null);
            // Children 1 to 4 of each material slot are overlays. Child 1 is shown for an unfilled
            // matched slot, child 2 when the material has a fun link, and child 3 when the
            // material config marks it isBuy. Child 4 carries the composeget text. All four start
            // hidden here.
            tfNeedMaterials.GetChild(i).GetChild(1).gameObject.SetActive(false);
            tfNeedMaterials.GetChild(i).GetChild(2).gameObject.SetActive(false);
            tfNeedMaterials.GetChild(i).GetChild(3).gameObject.SetActive(false);
            tfNeedMaterials.GetChild(i).GetChild(4).gameObject.SetActive(false);
        }
        PutOnLabel.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("composepanel", "composemsg");

        uilable1.text = SystemManager.database.GetLanguagePark("composepanel", "composelab1");
        uilable2.text = SystemManager.database.GetLanguagePark("composepanel", "composelab2");
        uilable3.text = SystemManager.database.GetLanguagePark("composepanel", "composelab3");
        uititle.text = SystemManager.database.GetLanguagePark("composeItem", "itemName1");
        // Captions are written only when exactly eight toggles exist. Toggle i uses key "itemName"
        // + (i + 2), so toggle 0 reads itemName2 and toggle 7 reads itemName9, while itemName1 is
        // used for uititle above. Child 0/0 and child 2 of each toggle both get the same text.
        if (TogglesObj.Length == 8)
        {
            for (int i = 0; i < TogglesObj.Length; i++)
            {
                TogglesObj[i].transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("composeItem", "itemName" + (i + 2));
                TogglesObj[i].transform.GetChild(2).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("composeItem", "itemName" + (i + 2));
            }
        }
        AdjustForIpx(anchorFit);
    }
    protected override void OnEnable()
    {
        base.OnEnable();
        // The textures load asynchronously, and each callback skips a null result, so a failed
        // load keeps whatever texture the widget had. OnDisable unloads the same two names. Toggle
        // visibility is checked again on every enable, so level changes since the last open are
        // picked up.
        LuaHelper.LoadTexture("bg1",(tex)=> {
            if(tex != null)
                Bg.mainTexture = tex;
        });
        LuaHelper.LoadTexture("tripod",(tex)=> {
            if (tex != null)
                LeftTripod.mainTexture = tex;
        });
        CheckToggleShow();
    }

    /// <summary>
    /// A single flag, read only at index 0. When it is false, tab 6 is hidden in CheckToggleShow
    /// and group 6 is skipped in CheckRedPoint. SetServerDay writes straight into this array with
    /// no bounds check.
    /// </summary>
    private bool[] serverday = new bool[1] ;
    public void SetServerDay(int index,bool open)
    {
        serverday[index] = open;
    }
    /// <summary>
    /// Toggle i is shown only when the player's level and carrlvl meet the open-page data for id
    /// (3, i + 1). The toggle order must therefore match those page ids.
    /// </summary>
    private void CheckToggleShow()
    {
        OpenSystemPageData data = SystemManager.database.getOpenSystemPageDataById(3, 1);
        for (int i = 0; i < TogglesObj.Length ; i++)
        {
            data = SystemManager.database.getOpenSystemPageDataById(3, (i + 1));
            if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, data.OpenLevel, PlayerManager.characterInfo.carrlvl, data.OpenCarrlvl))
            {
                TogglesObj[i].SetActive(false);
            }
            else
            {
                TogglesObj[i].SetActive(true);
            }
        }
        // Runs after the level loop, so a false serverday[0] hides toggle 6 even when its level
        // check passed.
        if (!serverday[0])
        {
            TogglesObj[6].SetActive(false);
        }
        ToggleGrid.enabled = true;
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        LuaHelper.UnloadObject("tripod", false);
        LuaHelper.UnloadObject("bg1", false);
    }

    /// <summary>
    /// The order matters. getComposeConf builds _composeConf only on its first successful call.
    /// FillItemAndRecipeInfo then indexes those entries by material tpid, and InitAllSign computes
    /// every showSign flag from them.
    /// </summary>
    public void InitData()
    {
        getComposeConf();
        FillItemAndRecipeInfo();
        InitAllSign();
    }

    /// <summary>
    /// When shown, the list for currentPage is rebuilt. InitPanelByName itself selects the first
    /// recipe through OnClickComposeItem, so currentRecipe here holds that selection, or the
    /// previous value if the group produced no entries. The centre panel is then filled again for
    /// it, and the table is repositioned after DelayAction(3). ChangeToggle and UpdatePanelSign
    /// come last so the tab state and red dots reflect the rebuilt list.
    /// </summary>
    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            if (currentPage != string.Empty)
            {
                InitPanelByName(currentPage);
                if (currentRecipe != 0)
                {
                    InitCompCenterPanelByRecipe(currentRecipe);
                    DelayAction(3, () => { tfListFather.GetComponent<UITable>().repositionNow = true; });
                }
            }
            ChangeToggle();
            UpdatePanelSign();
        }
    }

    /// <summary>
    /// Only stores the name. Nothing is rebuilt until the next ShowPad or ChangeToggle.
    /// </summary>
    public void SetCurToggle(string type)
    {
        currentPage = type;
    }

    /// 只用于切换面板时的刷新.
    public void ChangeToggle()
    {
        for (int i = 0; i < TogglesObj.Length; i++)
        {
            UIToggle toggle = TogglesObj[i].GetComponent<UIToggle>();
            if (toggle.name == currentPage)
            {
                toggle.Set(true);
            }
        }
    }
    /// 所有选项卡都要设置这个回调.
    public void SwitchToggle()
    {
        // NGUI fires this callback for both the toggle turning on and the one turning off. The
        // check keeps only a toggle in group 205 becoming on. The list is rebuilt only when the
        // page actually changes, but the sound and the scroll reset to the top happen on every
        // such click.
        if (UIToggle.current.value && UIToggle.current.group == 205)
        {
            if (currentPage != UIToggle.current.name)
            {
                currentPage = UIToggle.current.name;
                InitPanelByName(currentPage);
            }
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            usvRightPanel.SetDragAmount(0, 0, false);
        }
    }

    /// <summary>
    /// The group index of the list currently built. InitCompCenterPanelByRecipe reads it for the
    /// group 1 festival rate text and the group 7 noblv rule.
    /// </summary>
    int currIndex;
    /// <summary>
    /// Rebuilt on every InitCompCenterPanelByRecipe call, with one entry per matched-equipment
    /// slot, in cost_eqp order.
    /// </summary>
    private List<info_itemchk> matchItem = new List<info_itemchk>();
    /// <summary>
    /// The material slot that the selection dialog will fill. ShowSelectItems sets it and
    /// OnClickSelectItem writes into it.
    /// </summary>
    private int selectItemPutInPosIndex;
    private int CheckNumb;
    // 切换面板之后初始化右边列表.
    private void InitPanelByName(string name)
    {
        int index = 0;
        string title = string.Empty;
        // The compose button is re-enabled first because the branches below can only disable it.
        // The per-recipe rules in InitCompCenterPanelByRecipe then adjust it again for the
        // selected recipe.
        buttonCompose.GetComponent<BoxCollider>().enabled = true;
        buttonCompose.GetComponent<UIButton>().state = UIButtonColor.State.Normal;
        if (name == "BtnStone")
        {
            index = 0;
            title = SystemManager.database.GetLanguagePark("lan_panel", "compose1");
        }
        else if (name == "BtnMount")
        {
            index = 1;
            title = SystemManager.database.GetLanguagePark("lan_panel", "compose2");
        }
        else if (name == "BtnArmor")
        {
            index = 2;
            title = SystemManager.database.GetLanguagePark("lan_panel", "compose3");
        }
        else if (name == "BtnInnerArmor")
        {
            index = 3;
            title = SystemManager.database.GetLanguagePark("lan_panel", "compose4");
        }
        else if (name == "BtnEquipmentUp")
        {
            index = 4;
            title = SystemManager.database.GetLanguagePark("lan_panel", "compose5");
        }
        else if (name == "BtnOther")
        {
            index = 5;
            title = SystemManager.database.GetLanguagePark("lan_panel", "compose6");
        }
        else if (name == "BtnHiddenWeapon")
        {
            index = 6;
            title = SystemManager.database.GetLanguagePark("lan_panel", "compose7");
        }
        else if (name == "BtnEquWuxun")
        {
            index = 7;
            title = SystemManager.database.GetLanguagePark("lan_panel", "compose8");
            // noblv / 5 + 1 uses integer division. noblv 9 gives 2, which disables composing in
            // this group, and noblv 10 gives 3, which leaves it enabled.
            int noblv = (int)PlayerManager.characterInfo.noblv / 5 + 1;
            if (noblv < 3)
            {
                buttonCompose.GetComponent<BoxCollider>().enabled = false;
                buttonCompose.GetComponent<UIButton>().state = UIButtonColor.State.Disabled;
            }
        }
        if (name == "BtnMount")
        {
            labDesc.transform.localPosition = new Vector3(0, -163f);
        }
        else
        {
            labDesc.transform.localPosition = new Vector3(0, -38f);
        }
        labListType.text = title;
        //destroy and create all items
        for (int i = 0; i < tfListFather.childCount; i++)
        {
            GameObject.Destroy(tfListFather.GetChild(i).gameObject);
        }
        currIndex = index;
        // Each category row is a goComps clone named by its index i, which OnTweenFinished parses
        // back with Convert.ToInt32. Rows are 52 units apart from -27.2, so row 2 sits at y =
        // -131.2. Rows after the fifth get UICenterOnClick on their Title.
        for (int i = 0; i < _composeConf[index].items.Count; i++)
        {
            GameObject goComp = GameObject.Instantiate(goComps);
            if (i > 4)
                goComp.transform.FindChild("Title").gameObject.AddComponent<UICenterOnClick>();
            goComp.transform.parent = tfListFather;
            goComp.transform.localPosition = new Vector3(0f, -i * 52 - 27.2f, 0f);
            goComp.transform.localScale = Vector3.one;
            goComp.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("composeItemName", _composeConf[index].items[i].name);
            goComp.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("composeItemName", _composeConf[index].items[i].name);
            goComp.transform.GetChild(2).gameObject.SetActive(_composeConf[index].items[i].showSign);
            goComp.name = i.ToString();
            goComp.SetActive(true);
            // A category with no recipe entries is hidden. Its j loop never runs, so none of the
            // per-group rules below can show it again.
            if(_composeConf[index].items[i].info.Count==0)
            {
                goComp.SetActive(false);
            }
            for (int j = 0; j < _composeConf[index].items[i].info.Count; j++)
            {
                // Each recipe entry is a goGoods clone named by its recipe id, which
                // OnClickComposeItem converts back to uint. Entries are 53 units apart starting at
                // -5, so entry 3 sits at y = -164.
                GameObject goGood = GameObject.Instantiate(goGoods);
                goGood.transform.parent = goComp.transform.GetChild(1).GetChild(0);
                goGood.transform.localPosition = new Vector3(0f, -j * 53 - 5, 0f);
                goGood.transform.localScale = Vector3.one;
                goGood.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("composeItemName", _composeConf[index].items[i].info[j].name);
                goGood.name = _composeConf[index].items[i].info[j].recipe.ToString();
                goGood.transform.GetChild(2).gameObject.SetActive(_composeConf[index].items[i].info[j].showSign);
                goGood.SetActive(true);
                // PutOnLabel is hidden for every entry. Only groups 2, 3 and 6 set it active again
                // below.
                PutOnLabel.SetActive(false);
                // Selecting the first entry of the first category here is what sets currentRecipe
                // and fills the centre panel whenever a group is opened.
                if (i == 0 && j == 0)
                {
                    OnClickComposeItem(goGood);
                }
                // 坐骑.
                if (index == 1)
                {
                    if (_composeConf != null)
                    {
                        int level = 0;
                        int carrlvl = 0;
                        if (_composeConf[index].items[i].attchk[0].name == "carrlvl")
                        {
                            carrlvl = _composeConf[index].items[i].attchk[0].min;
                        }
                        else
                        {
                            level = _composeConf[index].items[i].attchk[0].min;
                        }
                        if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, level, PlayerManager.characterInfo.carrlvl, carrlvl) && !_composeConf[index].items[i].info[j].showSign)
                        {
                            goComp.SetActive(false);
                        }
                        else
                        {
                            goComp.SetActive(true);
                        }
                    }
                }
                // 灵宝根据装备在背包里有无决定显示个数.
                else if (index == 0)
                {
                    if (j > 3)
                    {
                        uint recipe = _composeConf[index].items[i].info[j].recipe;
                        cfg_item_itm_merge_grp group = getComposeItemData(recipe);
                        if (group.cost_itm.Count > 0)
                        {
                            for (int k = 0; k < group.cost_itm.Count; k++)
                            {
                                if (PlayerManager.bagPacks.GetItemCount(group.cost_itm[k].itmid) > 0)
                                {
                                    goGood.SetActive(true);
                                    break;
                                }
                                else
                                {
                                    goGood.SetActive(false);
                                }
                            }
                        }
                    }
                    ((UITable)goGood.transform.parent.GetComponent(typeof(UITable))).enabled = true;
                }
                // 装备.
                else
                {
                    // With nothing at pos 8 in EquipmentPackIndexs, only entry 0 and red-dotted
                    // entries are shown. Otherwise, a tpid from the "zhanjia" list is searched
                    // among the equipment, and the last match in enumeration order wins because
                    // break only leaves the inner loop. Its last decimal digit is the highest
                    // visible entry: tpid 12345 keeps entries 0 to 5. With no match, visibility is
                    // left as is.
                    if (index == 2) // 衣服特殊处理.
                    {
                        PutOnLabel.SetActive(true);
                        bool slotFilled = false;
                        //像根据背包里的衣服调整能约合成的件数,需要判断当前背包里的衣服pos为8的是什么等级的
                        Dictionary<uint, EquipmentItem>.Enumerator etor0 = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
                        while (etor0.MoveNext())
                        {
                            if (etor0.Current.Value.GetBaseItemTempValueInt("pos") == 8)
                            {
                                slotFilled = true;
                            }
                        }
                        etor0.Dispose();
                        if (!slotFilled)
                        {
                            if (j > 0)
                            {
                                if (!_composeConf[index].items[i].info[j].showSign)
                                {
                                    goGood.SetActive(false);
                                }
                            }
                            continue;
                        }
                        List<int> zhanjia = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("zhanjia");
                        Dictionary<uint, EquipmentItem>.Enumerator etor = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
                        int tpid1 = -1;
                        while (etor.MoveNext())
                        {
                            uint tpid = etor.Current.Value.info.tpid;
                            for (int k = 0; k < zhanjia.Count; k++)
                            {
                                if (tpid == zhanjia[k])
                                {
                                    tpid1 = (int)tpid;
                                    break;
                                }
                            }
                        }
                        etor.Dispose();
                        if (tpid1 >= 0)
                        {
                            string key = tpid1.ToString();
                            int number = Convert.ToInt32(key.Remove(0, key.Length - 1));
                            if (i >= 0)
                            {
                                if (j > number)
                                {
                                    goGood.SetActive(false);
                                }
                                else
                                {
                                    goGood.SetActive(true);
                                }
                            }
                        }
                    }
                    else if (index == 3)
                    {
                        // 内甲
                        PutOnLabel.SetActive(true);
                        bool slotFilled = false;
                        Dictionary<uint, EquipmentItem>.Enumerator etor = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
                        while (etor.MoveNext())
                        {
                            if (etor.Current.Value.GetBaseItemTempValueInt("pos") == 4)
                            {
                                slotFilled = true;
                            }
                        }
                        etor.Dispose();
                        if (!slotFilled && !_composeConf[index].items[i].info[j].showSign)
                        {
                            if (j > 0)
                            {
                                goGood.SetActive(false);
                            }
                            continue;
                        }

                        List<int> neijia = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("neijia");
                        etor = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
                        int tpid1 = -1;
                        while (etor.MoveNext())
                        {
                            uint tpid = etor.Current.Value.info.tpid;
                            for (int k = 0; k < neijia.Count; k++)
                            {
                                if (tpid == neijia[k])
                                {
                                    tpid1 = (int)tpid;
                                    break;
                                }
                            }
                        }
                        etor.Dispose();
                        if (tpid1 >= 0)
                        {
                            string key = tpid1.ToString();
                            int number = Convert.ToInt32(key.Remove(0, key.Length - 1));
                            if (i >= 0)
                            {
                                if (j > number)
                                {
                                    goGood.SetActive(false);
                                }
                                else
                                {
                                    goGood.SetActive(true);
                                }
                            }
                        }
                    }
                    else if (index == 4)
                    {
                        int level = 0;
                        int carrlvl = 0;
                        if (_composeConf != null)
                        {
                            if (_composeConf[index].items[i].attchk[0].name == "carrlvl")
                            {
                                carrlvl = _composeConf[index].items[i].attchk[0].min;
                            }
                            else
                            {
                                level = _composeConf[index].items[i].attchk[0].min;
                            }
                            if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, level, PlayerManager.characterInfo.carrlvl, carrlvl))
                            {
                                goComp.SetActive(false);
                            }
                            else
                            {
                                goComp.SetActive(true);
                            }
                        }
                    }
                    else if (index == 5)
                    {
                        int level = 0;
                        int carrlvl = 0;
                        if (_composeConf != null)
                        {
                            if (_composeConf[index].items[i].attchk[0].name == "carrlvl")
                            {
                                carrlvl = _composeConf[index].items[i].attchk[0].min;
                            }
                            else
                            {
                                level = _composeConf[index].items[i].attchk[0].min;
                            }
                            if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, level, PlayerManager.characterInfo.carrlvl, carrlvl))
                            {
                                goComp.SetActive(false);
                            }
                            else
                            {
                                goComp.SetActive(true);
                            }
                        }

                        //戎装的某个部位通过人物身上的戎装改变显示
                        if (i == 2)
                        {
                            if (PlayerManager.characterInfo.pro_shield == null)
                                continue;
                            int line = (int)PlayerManager.characterInfo.pro_shield.line;
                            if (line >= 9)
                            {
                                if (j > 3)
                                {
                                    goGood.SetActive(false);
                                }
                            }
                            else if (line >= 7)
                            {
                                if (j > 2)
                                {
                                    goGood.SetActive(false);
                                }
                            }
                            else if (line >= 5)
                            {
                                if (j > 1)
                                {
                                    goGood.SetActive(false);
                                }
                            }
                            else
                            {
                                if (j > 0)
                                {
                                    goGood.SetActive(false);
                                }
                            }
                        }
                    }
                    else if (index == 6)
                    {
                        // 裤鞋
                        PutOnLabel.SetActive(true);
                        bool slotFilled = false;
                        Dictionary<uint, EquipmentItem>.Enumerator etor = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
                        while (etor.MoveNext())
                        {
                            if (etor.Current.Value.GetBaseItemTempValueInt("pos") == 14)
                            {
                                slotFilled = true;
                            }
                        }
                        etor.Dispose();
                        if (!slotFilled)
                        {
                            if (j > 1)
                            {
                                goGood.SetActive(false);
                            }
                            continue;
                        }

                        List<int> anqi = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("anqi");
                        etor = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
                        int tpid1 = -1;
                        while (etor.MoveNext())
                        {
                            uint tpid = etor.Current.Value.info.tpid;
                            for (int k = 0; k < anqi.Count; k++)
                            {
                                if (tpid == anqi[k])
                                {
                                    tpid1 = (int)tpid;
                                    break;
                                }
                            }
                        }
                        etor.Dispose();
                        if (tpid1 >= 0)
                        {
                            string key = tpid1.ToString();
                            int number = Convert.ToInt32(key.Remove(0, key.Length - 2));
                            if (i >= 0)
                            {
                                if (j > number)
                                {
                                    goGood.SetActive(false);
                                }
                                else
                                {
                                    goGood.SetActive(true);
                                }
                            }
                        }
                    }
                    else if (index == 7)
                    {
                        int level = 0;
                        int carrlvl = 0;
                        if (_composeConf != null)
                        {
                            if (_composeConf[index].items[i].attchk[0].name == "carrlvl")
                            {
                                carrlvl = _composeConf[index].items[i].attchk[0].min;
                            }
                            else
                            {
                                level = _composeConf[index].items[i].attchk[0].min;
                            }
                            if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, level, PlayerManager.characterInfo.carrlvl, carrlvl))
                            {
                                goComp.SetActive(false);
                            }
                            else
                            {
                                goComp.SetActive(true);
                            }
                        }
                    }
                }
            }
            // Set once per category so the UITable lays out the rows again on its next update
            // after entries were added or hidden.
            tfListFather.GetComponent<UITable>().repositionNow = true;
        }

        // Plays the first category's Title tween forward after a DelayAction so the first row
        // opens. The delay also lets the rows destroyed above leave the hierarchy before
        // GetChild(0) is read.
        DelayAction(1, () => { tfListFather.GetChild(0).transform.FindChild("Title").gameObject.GetComponent<UIPlayTween>().Play(true); });
    }

    public void OnClickClose()
    {
        ShowPad(false);
    }

    //所有左手边的tween动画打开结束的回调
    public void OnTweenFinished(GameObject forward)
    {
        string index = forward.name;
        int localindex = Convert.ToInt32(index);
        if (forward.transform.GetChild(1).localScale.y > 0.5f)
        {
            forward.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
            forward.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
            if (forward.transform.GetChild(1).GetChild(0).childCount > 0)
            {
                forward.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<UIToggle>().value = true;
                OnClickComposeItem(forward.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
            }
            //毕竟tween动画可以反选，所以需要判定不为点击项并且准备显示的项将其设置为关闭
            for (int i = 0; i < tfListFather.childCount; i++)
            {
                if (i != localindex && tfListFather.GetChild(i).GetChild(1).gameObject.activeInHierarchy)
                {
                    tfListFather.GetChild(i).GetChild(0).GetComponent<UIPlayTween>().Play(false);
                    tfListFather.GetChild(i).GetChild(0).GetChild(0).gameObject.SetActive(false);
                    tfListFather.GetChild(i).GetChild(0).GetChild(1).gameObject.SetActive(true);
                }

            }
        }
        else
        {
            forward.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
            forward.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
        }
        DelayAction(1, () => { tfListFather.GetComponent<UITable>().repositionNow = true; });
    }

    // 合成器左边单个合成物品标签点击.
    public void OnClickComposeItem(GameObject go)
    {
        // The entry's name is the recipe id written by InitPanelByName. A name that isn't an
        // unsigned number makes Convert.ToUInt32 throw.
        InitCompCenterPanelByRecipe(Convert.ToUInt32(go.name));
    }

    public void OnComposeValueChange(UILabel lab,UIToggle ui)
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// 初始化合成的面板.
    /// </summary>
    /// <param name="recipe">Recipe.</param>
    private void InitCompCenterPanelByRecipe(uint recipe)
    {
        // The yb toggle is cleared only when switching to another recipe. Refreshing the same
        // recipe, as UpdatePanelShow does, keeps the player's choice.
        if (recipe != currentRecipe)
        {
            utAddRate.value = false;
        }
        goDialogPanel.SetActive(false);
        goAddRate.SetActive(false);
        gbiProduceItem.SetValue(null);

        for (int i = 0; i < gbisNeedMateria.Length; ++i)
        {
            gbisNeedMateria[i].SetValue(null);
            tfNeedMaterials.GetChild(i).GetChild(1).gameObject.SetActive(false);
            tfNeedMaterials.GetChild(i).GetChild(2).gameObject.SetActive(false);
            tfNeedMaterials.GetChild(i).GetChild(3).gameObject.SetActive(false);
            tfNeedMaterials.GetChild(i).GetChild(4).gameObject.SetActive(false);
            tfNeedMaterials.GetChild(i).GetChild(3).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("composepanel", "composebuy");
            tfNeedMaterials.GetChild(i).GetChild(4).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("composepanel", "composeget");
        }

        List<info_itemchk> needitems = new List<info_itemchk>();
        List<info_itemchk> appointitems = new List<info_itemchk>();
        matchItem = new List<info_itemchk>();
        info_itemchk temp;
        int needeqpcount = 0;
        cfg_item_itm_merge_grp compitem = getComposeItemData(recipe);
        labCostCionNum.text = _setPrice(compitem.gold);
        // The displayed rate is the stored value divided by 10. With yb checked, the first rate_yb
        // bonus is added before dividing, so rate 500 plus bonus 200 shows 70%. OnClickCheckBox
        // repeats this same formula when the toggle changes.
        if (utAddRate.value)
        {
            labRate.text = SystemManager.database.GetLanguagePark("lan_panel", "compose10") + (compitem.rate_yb[0].rate + compitem.rate) / 10 + "%";
        }
        else
        {
            labRate.text = SystemManager.database.GetLanguagePark("lan_panel", "compose10") + (compitem.rate) / 10 + "%";
        }
        //坐骑处理
        if (currIndex == 1)
        {
            if (GUIManager.FestivalPanel.CheckActIsOpen(4))
            {
                string temp1 = SystemManager.database.GetLanguagePark("Probability", "zuoqi");
                labRate.text = labRate.text + temp1;
            }
        }
        // The yb option only appears for recipes that have a rate_yb entry. Its text is formatted
        // with that entry's cost_yb and the boosted total rate / 10, which is why OnClickComp and
        // CheckEffect can read rate_yb[0] when the toggle is on.
        if (compitem.rate_yb.Count > 0)
        {
            goAddRate.SetActive(true);
            labAddRateDesc.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "compose11"),
                new string[] { compitem.rate_yb[0].cost_yb.ToString(), ((compitem.rate_yb[0].rate + compitem.rate) / 10).ToString() });
        }
        compose_info ci = GetCompose_confByRecipe(recipe);
        if (ci != null)
        {
            labDesc.text = SystemManager.database.GetLanguagePark("compose", ci.desc);
            // The compose button depends on ci.desc and noblv / 5 + 1. "showDesc80" needs 5, which
            // is noblv 20 or more, and otherwise keeps the state set earlier. "showDesc70" needs
            // 3, which is noblv 10 or more, and re-enables when met. Any other desc enables the
            // button except in group 7 below 3. noblv 14 gives 3, which passes showDesc70 and
            // fails showDesc80.
            if (ci.desc == "showDesc80")
            {
                int noblvl = (int)PlayerManager.characterInfo.noblv / 5 + 1;
                if (noblvl < 5)
                {
                    buttonCompose.GetComponent<BoxCollider>().enabled = false;
                    buttonCompose.GetComponent<UIButton>().state = UIButtonColor.State.Disabled;
                }
            }
            else if (ci.desc == "showDesc70")
            {
                int noblvl = (int)PlayerManager.characterInfo.noblv / 5 + 1;
                if (noblvl < 3)
                {
                    buttonCompose.GetComponent<BoxCollider>().enabled = false;
                    buttonCompose.GetComponent<UIButton>().state = UIButtonColor.State.Disabled;
                }
                else
                {
                    buttonCompose.GetComponent<BoxCollider>().enabled = true;
                    buttonCompose.GetComponent<UIButton>().state = UIButtonColor.State.Normal;
                }
            }
            else
            {
                bool open = currIndex != 7 || (int)PlayerManager.characterInfo.noblv / 5 + 1 >= 3;
                buttonCompose.GetComponent<BoxCollider>().enabled = open;
                buttonCompose.GetComponent<UIButton>().state = open ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
            }
            if (string.IsNullOrEmpty(ci.desc))
            {
                PutOnLabel.SetActive(false);
            }
        }
        else
        {
            labDesc.text = string.Empty;
        }
        gbiProduceItem.SetValue((int)ci.itemid, BagItemType.NONE_BAG_TYPE);
        // The product name is prefixed with the colour for the product's "qual" value, taken from
        // the bag item that SetValue just created from ci.itemid.
        labProduceItemname.text = UIUtility.GetItemColorbyQual(gbiProduceItem.bagItem.GetBaseItemTempValueInt("qual")) + gbiProduceItem.bagItem.itemName;
        if (compitem.cost_eqp.Count > 0)
        {
            for (int i = 0; i < compitem.cost_eqp.Count; i++)
            {
                // Each cost_eqp entry with a match list adds cnt matched slots. Slot m takes its
                // tpid from n_match_1[0].match_chk[m], so match_chk needs at least cnt entries:
                // cnt 2 uses match_chk[0] and [1]. Each cfgchk value becomes one fixed slot, and
                // both kinds carry the entry's cnt as their required count.
                needeqpcount = compitem.cost_eqp[i].cnt;
                string des = compitem.cost_eqp[i].desc;
                List<cfg_item_cost_eqp> cost_eqps = compitem.cost_eqp;
                cfg_item_cost_eqp info_cost_eqp = cost_eqps[i];
                if (info_cost_eqp.n_match_1.Count > 0)
                {
                    for (int m = 0; m < needeqpcount; m++)
                    {
                        temp = new info_itemchk();
                        temp.cnt = (uint)info_cost_eqp.cnt;//数量现在以1底  (4.22  18-27)
                        temp.tpid = (uint)info_cost_eqp.n_match_1[0].match_chk[m].cfgchk[0].val;
                        matchItem.Add(temp);
                    }
                }
                if (info_cost_eqp.cfgchk.Count > 0)//1个单独控制+背包有
                {
                    for (int j = 0; j < info_cost_eqp.cfgchk.Count; j++)
                    {
                        temp = new info_itemchk();
                        temp.cnt = (uint)info_cost_eqp.cnt;
                        temp.tpid = (uint)info_cost_eqp.cfgchk[j].val;
                        appointitems.Add(temp);
                    }
                }
            }
        }
        if (compitem.cost_itm.Count > 0)
        {
            for (int i = 0; i < compitem.cost_itm.Count; i++)
            {
                temp = new info_itemchk();
                temp.tpid = (uint)compitem.cost_itm[i].itmid;
                temp.cnt = (uint)compitem.cost_itm[i].cnt;
                needitems.Add(temp);
            }
        }
        bool space = true;
        int count = 0;
        // Fixed slots come first and start from the tpid icon. The first equipment in
        // EquipmentPackIndexs with that tpid replaces the icon, and the count text shows "1/cnt"
        // if one was found or "0/cnt" if not.
        if (appointitems.Count > 0)
        {
            for (int i = 0; i < appointitems.Count; i++)
            {
                gbisNeedMateria[count].SetValue((int)appointitems[i].tpid);
                bool found = false;
                foreach (KeyValuePair<uint, EquipmentItem> eqp in PlayerManager.bagPacks.EquipmentPackIndexs)
                {
                    if (eqp.Value.info.tpid == appointitems[i].tpid)
                    {
                        gbisNeedMateria[count].SetValue(eqp.Value);
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    gbisNeedMateria[count].ShowSpecialNum("1" + "/" + appointitems[i].cnt);
                }
                else
                {
                    gbisNeedMateria[count].ShowSpecialNum("0" + "/" + appointitems[i].cnt);
                }
                count++;
            }
            space = false;
        }
        // The first matched slot is filled with the bag item when the bag has that tpid, and
        // clicking it reopens the selection dialog. Later matched slots, and any slot whose tpid
        // the bag lacks, keep a hidden icon with child 1 shown. A hidden icon on a slot that has a
        // bagItem is what OnClickComp and CheckEffect treat as a missing material.
        if (matchItem.Count > 0)
        {
            for (int i = 0; i < matchItem.Count; i++)
            {
                gbisNeedMateria[count].SetValue(null);
                gbisNeedMateria[count].SetValue((int)matchItem[i].tpid);
                int itemHave = PlayerManager.bagPacks.GetItemCount((int)matchItem[i].tpid);//有的道具数量
                BagItem bagitem = PlayerManager.bagPacks.GetItemDataBytpid(matchItem[i].tpid);
                if (bagitem != null && itemHave > 0)
                {
                    if (i > 0)
                    {
                        int repeateq = 0;
                        for (int j = 0; j < i; j++)
                        {
                            if (matchItem[i].tpid == matchItem[j].tpid)
                            {
                                repeateq++;
                            }
                        }
                        gbisNeedMateria[count].SetIconShow(false);
                        tfNeedMaterials.GetChild(count).GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        gbisNeedMateria[count].SetValue(PlayerManager.bagPacks.GetItemDataBytpid(matchItem[i].tpid));
                        gbisNeedMateria[count].posType = PositionType.None;
                        tfNeedMaterials.GetChild(count).GetChild(1).gameObject.SetActive(false);
                        gbisNeedMateria[count].SetIconShow(true);
                        space = false;
                        gbisNeedMateria[count].ActionOnClick = OnClickAddEqp;
                    }
                    count++;
                }
                else
                {
                    gbisNeedMateria[count].SetIconShow(false);
                    tfNeedMaterials.GetChild(count).GetChild(1).gameObject.SetActive(true);
                    space = false;
                    gbisNeedMateria[count].ActionOnClick = OnClickAddEqp;
                    count++;
                }
            }
        }
        // Plain cost items come last, and each shows owned versus required counts from the bag.
        if (needitems.Count > 0)
        {
            for (int i = 0; i < needitems.Count; i++)
            {
                gbisNeedMateria[count].SetValue((int)needitems[i].tpid);
                gbisNeedMateria[count].SetItemNum(PlayerManager.bagPacks.GetItemCount((int)needitems[i].tpid), (int)needitems[i].cnt);
                count++;
            }
        }
        // Overlays are chosen from the per-tpid material config. A non-empty fun shows child 2,
        // which leads to OnClickFun, and isBuy controls child 3, which leads to OnClickBuy. Slots
        // without a config entry keep the overlays hidden by the reset at the top.
        for (int i = 0; i < gbisNeedMateria.Length; ++i)
        {
            if (gbisNeedMateria[i].bagItem != null)
            {
                EquipInfo bagEquipSingle = gbisNeedMateria[i].bagItem.info;
                var materialConf = CfgDatabase.clientGeneralConfig.GetComposeMaterialConf();
                cfg_client_general_composeMaterial_itm materialItem;
                if (materialConf.TryGetValue((int)bagEquipSingle.tpid, out materialItem))
                {
                    if (!string.IsNullOrEmpty(materialItem.fun))
                    {
                        tfNeedMaterials.GetChild(i).GetChild(2).gameObject.SetActive(true);
                    }
                    tfNeedMaterials.GetChild(i).GetChild(3).gameObject.SetActive(materialItem.isBuy);
                }
            }
        }

        // currentRecipe is updated before OnClickMax because OnClickMax reads it. For a multi
        // recipe the label is then set to "1", so a newly chosen recipe starts at a count of one.
        // Refreshing the same recipe leaves the count alone.
        if (currentRecipe != recipe)
        {
            goCompMul.SetActive(ci.multi);

            currentRecipe = recipe;

            if (ci.multi)
            {
                OnClickMax();
                labCompNum.text = "1";
            }
        }

        // Runs last because it reads the slot contents filled above.
        CheckEffect();
    }

    /// <summary>
    /// Amounts above 10000 are divided by 10000 as a float and given the compose12 suffix, so 25000
    /// shows "2.5" with the suffix. Exactly 10000 prints "10000".
    /// </summary>
    private string _setPrice(int price)
    {
        if (price > 10000)
        {
            return (price / 10000f).ToString() + SystemManager.database.GetLanguagePark("lan_panel", "compose12");
        }
        else
        {
            return price.ToString();
        }
    }

    // 组合合成的数量.
    public void OnClickAdd()
    {
        if (currentRecipe == 0)
        {
            return;
        }

        // A recipe with no plain-item costs keeps max at -1 here; it is raised to 1 below.
        int max = -1;
        // The cap is the smallest owned / needed ratio over cost_itm, using integer division.
        // Owning 10 of an item that needs 3 and 5 of one that needs 2 gives min(3, 2) = 2. A cap
        // of 0 is raised to 1, so the label never drops below 1, and each cnt must be positive.
        cfg_item_itm_merge_grp ciy = getComposeItemData(currentRecipe);
        if (ciy.cost_itm.Count > 0)
        {
            for (int i = 0; i < ciy.cost_itm.Count; i++)
            {
                int itmid = ciy.cost_itm[i].itmid;
                int cnt = ciy.cost_itm[i].cnt;
                if (max == -1)
                {
                    max = PlayerManager.bagPacks.GetItemCount(itmid) / cnt;
                }
                else
                {
                    if (max > PlayerManager.bagPacks.GetItemCount(itmid) / cnt)
                    {
                        max = PlayerManager.bagPacks.GetItemCount(itmid) / cnt;
                    }
                }
            }
            if (max == 0)
            {
                max = 1;
            }
        }

        if (max < 1)
        {
            max = 1;
        }
        // labCompNum must hold digits. The count goes up by one and is clamped to the cap, so at
        // the cap, pressing add leaves it unchanged.
        int count = Convert.ToInt32(labCompNum.text);
        count++;
        if (count > max)
        {
            labCompNum.text = max.ToString();
        }
        else
        {
            labCompNum.text = count.ToString();
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    public void OnClickReduce()
    {
        // The count goes down by one but never below 1.
        int count = Convert.ToInt32(labCompNum.text);
        count--;
        if (count >= 1)
        {
            labCompNum.text = count.ToString();
        }
        else
        {
            labCompNum.text = "1";
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    public void OnClickMax()
    {
        if (currentRecipe == 0)
        {
            return;
        }

        // Uses the same cap computation as OnClickAdd and writes the result straight to the label.
        int max = -1;
        cfg_item_itm_merge_grp ciy = getComposeItemData(currentRecipe);
        if (ciy.cost_itm.Count > 0)
        {
            for (int i = 0; i < ciy.cost_itm.Count; i++)
            {
                int itmid = ciy.cost_itm[i].itmid;
                int cnt = ciy.cost_itm[i].cnt;
                if (max == -1)
                {
                    max = PlayerManager.bagPacks.GetItemCount(itmid) / cnt;
                }
                else
                {
                    if (max > PlayerManager.bagPacks.GetItemCount(itmid) / cnt)
                    {
                        max = PlayerManager.bagPacks.GetItemCount(itmid) / cnt;
                    }
                }
            }
            if (max == 0)
            {
                max = 1;
            }
        }
        // A recipe with no plain-item costs keeps max at -1 above; it is raised to 1 here.
        if (max < 1)
        {
            max = 1;
        }
        labCompNum.text = max.ToString();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    // 合成.
    public void OnClickComp()
    {
        List<uint> needequip = new List<uint>();
        List<msg_modcnts> needItems = new List<msg_modcnts>();
        int ybid = 0;
        cfg_item_itm_merge_grp item = getComposeItemData(currentRecipe);
        // These checks must stay in step with CheckEffect, which repeats them without messages.
        // The yb balance is checked only when the boost toggle is on.
        if (PlayerManager.characterInfo.gold < item.gold)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "compose13"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }

        if (utAddRate.value == true)
        {
            if (PlayerManager.characterInfo.yb < item.rate_yb[0].cost_yb)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "compose14"), PopTipMsgType.SYSMSG_TYPE_RB1);
                return;
            }
        }

        // A slot with a bagItem but a hidden icon is a matched slot the player hasn't filled, and
        // it blocks the merge. Slots holding equipment contribute their instance id to the
        // request.
        for (int i = 0; i < gbisNeedMateria.Length; ++i)
        {
            if (gbisNeedMateria[i].bagItem != null)
            {
                if (!gbisNeedMateria[i].isShowIcon && gbisNeedMateria[i].bagItem != null)//判断需要道具
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "compose15"), PopTipMsgType.SYSMSG_TYPE_RB1);
                    return;
                }
                if (gbisNeedMateria[i].bagItem.type == BagItemType.Equement)
                {
                    needequip.Add(gbisNeedMateria[i].bagItem.info.id);
                }
            }
        }
        if (item.cost_itm.Count > 0)//判断背包道具足够么
        {
            for (int i = 0; i < item.cost_itm.Count; i++)
            {
                int tpid = item.cost_itm[i].itmid;
                int cnt = item.cost_itm[i].cnt;
                if (PlayerManager.bagPacks.GetItemCount(tpid) < cnt)
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "compose16"), PopTipMsgType.SYSMSG_TYPE_RB1);
                    return;
                }
                // The required count is split across bag stacks in BagItemPackIndexs order.
                // Needing 5 with stacks of 3 and 4 sends the whole first stack (3), then 2 from
                // the second, and stops.
                int hascnt = 0;//背包里有多个传一个发过去就可以了
                foreach (KeyValuePair<uint, BagItem> bag in PlayerManager.bagPacks.BagItemPackIndexs)
                {
                    if (bag.Value.info.tpid == tpid)
                    {
                        if (bag.Value.info.cnt >= cnt - hascnt)
                        {
                            msg_modcnts modcnt = new msg_modcnts();
                            modcnt.id = bag.Value.info.id;
                            modcnt.cnt = (uint)(cnt - hascnt);
                            needItems.Add(modcnt);
                            break;
                        }
                        else
                        {
                            msg_modcnts modcnt = new msg_modcnts();
                            modcnt.id = bag.Value.info.id;
                            modcnt.cnt = bag.Value.info.cnt;
                            hascnt += (int)bag.Value.info.cnt;
                            needItems.Add(modcnt);
                        }
                    }
                }
            }
        }

        if (utAddRate.value == true)
        {
            ybid = item.rate_yb[0].id;
        }

        // The merge request is sent without waiting for a reply here. CompSuccess or CompFail then
        // continue any multi-count sequence.
        itm_merge(currentRecipe, needequip, needItems, null, ybid);
        GameManager.audioManager.PlayAndCacheSoundWithName("jm_zzqh_1");
    }

    /// <summary>
    /// Shows Effect only when OnClickComp's checks would all pass: enough gold, enough yb if
    /// boosting, every shown slot filled, and enough plain items. It is refreshed at the end of
    /// each centre-panel rebuild.
    /// </summary>
    public void CheckEffect()
    {
        List<uint> needequip = new List<uint>();
        List<msg_modcnts> needItems = new List<msg_modcnts>();
        int ybid = 0;
        cfg_item_itm_merge_grp item = getComposeItemData(currentRecipe);
        if (PlayerManager.characterInfo.gold < item.gold)
        {
            Effect.SetActive(false);
            return;
        }

        if (utAddRate.value == true)
        {
            if (PlayerManager.characterInfo.yb < item.rate_yb[0].cost_yb)
            {
                Effect.SetActive(false);
                return;
            }
        }

        for (int i = 0; i < gbisNeedMateria.Length; ++i)
        {
            if (gbisNeedMateria[i].bagItem != null)
            {
                if (!gbisNeedMateria[i].isShowIcon && gbisNeedMateria[i].bagItem != null)//判断需要道具
                {
                    Effect.SetActive(false);
                    return;
                }
                if (gbisNeedMateria[i].bagItem.type == BagItemType.Equement)
                {
                    needequip.Add(gbisNeedMateria[i].bagItem.info.id);
                }
            }
        }
        if (item.cost_itm.Count > 0)//判断背包道具足够么
        {
            for (int i = 0; i < item.cost_itm.Count; i++)
            {
                int tpid = item.cost_itm[i].itmid;
                int cnt = item.cost_itm[i].cnt;
                if (PlayerManager.bagPacks.GetItemCount(tpid) < cnt)
                {
                    Effect.SetActive(false);
                    return;
                }
            }
        }
        Effect.SetActive(true);
    }

    public void CompSuccess()
    {
        doCompMul();
        // Registers a callback with bagPacks that rebuilds the current list, so entry visibility
        // follows the changed equipment.
        PlayerManager.bagPacks.SetEqpChangeBack(() => { InitPanelByName(currentPage); });
        GUIManager.effectManager.ShowEffect("合成成功", true);
    }
    public void CompFail()
    {
        doCompMul();
        GUIManager.effectManager.ShowEffect("合成失败", false);
    }

    /// <summary>
    /// Runs after each merge result. With label N above 1, it lowers the label by one and sends
    /// again, so a start of 3 sends three requests in total. If OnClickComp rejects a step, no
    /// further result arrives and the chain stops. At "1", a pending toRefresh schedules
    /// refreshPanel after 0.2 s.
    /// </summary>
    private void doCompMul()
    {
        // 一键合成.
        if (labCompNum.text == "1" && toRefresh)
        {
            // Invoke resolves the method by its name string, so renaming refreshPanel breaks this
            // call silently.
            base.Invoke("refreshPanel", 0.2f);
            toRefresh = false;
        }
        // The chain only continues for a selected multi recipe whose count widget is visible.
        if (currentRecipe == 0 || labCompNum.text == "0" || !goCompMul.activeInHierarchy)
        {
            return;
        }
        if (labCompNum.text == "1")
        {
            labCompNum.text = "1";
            return;
        }
        if (Convert.ToInt32(labCompNum.text) - 1 == 0)
        {
            labCompNum.text = "1";
        }
        else
        {
            labCompNum.text = (Convert.ToInt32(labCompNum.text) - 1).ToString();
        }
        OnClickComp();
    }

    /// <summary>
    /// Scans groups, categories and entries in order and returns the first entry with this recipe,
    /// or null when no entry has it. If a recipe appears in two groups, the earlier group's entry
    /// is used.
    /// </summary>
    private compose_info GetCompose_confByRecipe(uint recipe)
    {
        for (int i = 0; i < _composeConf.Count; i++)
        {
            for (int j = 0; j < _composeConf[i].items.Count; j++)
            {
                for (int k = 0; k < _composeConf[i].items[j].info.Count; k++)
                {
                    if (_composeConf[i].items[j].info[k].recipe == recipe)
                    {
                        return _composeConf[i].items[j].info[k];
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// (当面板打开时，材料发生变化时)刷新面板显示.
    /// </summary>
    public void UpdatePanelShow()
    {
        // Refreshes only while the panel is active, so material changes that happen while it is
        // hidden are picked up by the next ShowPad.
        if (gameObject.activeInHierarchy)
        {
            InitCompCenterPanelByRecipe(currentRecipe);
        }
    }

    //是否添加了指向锁的图标
    public void OnClickFun(GuiBagItem gbi)
    {
        // Works only for materials listed in the compose material config with a non-empty fun.
        // PadBase's static callback is set to reopen this panel, replacing any pending callback.
        // "showOri" opens the item-origin tooltip, and any other value is followed as a link.
        cfg_client_general_composeMaterial_itm_dict materialConf = CfgDatabase.clientGeneralConfig.GetComposeMaterialConf();
        cfg_client_general_composeMaterial_itm materialItem;
        if (materialConf.TryGetValue((int)gbi.bagItem.info.tpid, out materialItem))
        {
            if (!string.IsNullOrEmpty(materialItem.fun))
            {
                string Link = materialItem.fun;

                PadBase.needCallBack = true;
                PadBase.cachePb = null;
                PadBase.callback =
                    delegate
                    {
                        ShowPad(true);
                    };

                if (Link == "showOri")
                {
                    UIToolTipManager.Instance.ShowItemOrigian(true, gbi.bagItem);
                }
                else
                {
                    UrlTrigger.Linkfun(Link);
                }
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            }
        }
    }
    //是否添加了指向地图中的某个NPC
    public void OnClickBuy(GuiBagItem gbi)
    {
        TempShop tempShop = new TempShop();
        tempShop.buyType = "shop";
        tempShop.tpid = gbi.bagItem.info.tpid;
        tempShop.npcid = 0;
        // The shop type defaults to ShangCheng, or Pet when the market multi-type equals
        // HuaCheJuan. A tpid listed in the "ybBuy" config always ends as ShangCheng, overriding
        // the Pet choice.
        if (CfgDatabase.svrMarketConfig.IsMultiType((int)gbi.bagItem.info.tpid) == (int)PropsType.HuaCheJuan)
        {
            tempShop.mktp = ShopType.Pet;
        }
        else
        {
            tempShop.mktp = ShopType.ShangCheng;
        }

        List<int> temp = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("ybBuy");
        for (int i = 0; i < temp.Count; i++)
        {
            if (temp.Contains((int)gbi.bagItem.info.tpid))
            {
                tempShop.mktp = ShopType.ShangCheng;
            }
        }
        tempShop.gift_cid = -1;

        UIToolTipManager.Instance.ShowShopSecondPad(true, tempShop);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    //是否添加了直接链接到某个系统如问道
    public void OnClickFastGet(GuiBagItem gbi)
    {
        // Like OnClickFun, but it needs no fun value: any configured material follows its fastget
        // link, with the same reopen callback.
        cfg_client_general_composeMaterial_itm_dict materialConf = CfgDatabase.clientGeneralConfig.GetComposeMaterialConf();
        cfg_client_general_composeMaterial_itm materialItem;
        if (materialConf.TryGetValue((int)gbi.bagItem.info.tpid, out materialItem))
        {
            PadBase.needCallBack = true;
            PadBase.cachePb = null;
            PadBase.callback = null;
            PadBase.callback = new System.Action(
                delegate
                {
                    ShowPad(true);
                });

            UrlTrigger.Linkfun(materialItem.fastget);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    public void OnClickAddEqp(GuiBagItem gbi)
    {
        ShowSelectItems(gbi);
    }

    public void OnClickCheckBox()
    {
        // Only toggles in group 0 are handled. The rate label is recomputed with the same formula
        // as InitCompCenterPanelByRecipe, and reading rate_yb[0] relies on the option only being
        // shown for recipes that have it.
        if (UIToggle.current.group == 0)
        {
            if (currentRecipe == 0)
            {
                return;
            }
            cfg_item_itm_merge_grp item = getComposeItemData(currentRecipe);
            if (UIToggle.current.value)
            {
                labRate.text = SystemManager.database.GetLanguagePark("lan_panel", "compose10") + (item.rate_yb[0].rate + item.rate) / 10 + "%";
            }
            else
            {
                labRate.text = SystemManager.database.GetLanguagePark("lan_panel", "compose10") + (item.rate) / 10 + "%";
            }
        }
    }

    private void ShowSelectItems(GuiBagItem gbi)
    {
        if (gbi == null || gbi.bagItem == null)
        {
            return;
        }
        bool space = true;
        // The slot's parent name is its index; it picks the target slot, and GetNeedItem maps it
        // to the cost_eqp entry the choices come from.
        selectItemPutInPosIndex = Convert.ToInt32(gbi.transform.parent.name);
        goDialogPanel.SetActive(true);
        if (gbisSelectItems == null)
        {
            gbisSelectItems = GuiBagItemTools.instance.CreateGuiBagItems(tfSelectTtems, 5, 75f, 2, 79f);
        }
        for (int i = 0; i < gbisSelectItems.Length; ++i)
        {
            gbisSelectItems[i].SetValue(null);
        }
        labSelectItemsName.text = UIUtility.GetItemColorbyQual(gbi.bagItem.GetBaseItemTempValueInt("qual")) + SystemManager.database.GetLanguagePark("itemname", gbi.bagItem.info.tpid.ToString());
        int count = 0;
        // Candidates are equipment first, then bag items, whose tpid is in GetNeedItem's list for
        // the target slot. Any instance already placed in one of the material slots is skipped,
        // and the dialog takes at most 10 entries.
        Dictionary<uint, EquipmentItem>.Enumerator etor = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
        while (etor.MoveNext())
        {
            EquipmentItem info = etor.Current.Value;
            if (count == 10)
            {
                break;
            }
            List<uint> needitemtpids = GetNeedItem(currentRecipe, selectItemPutInPosIndex);
            for (int i = 0; i < needitemtpids.Count; i++)
            {
                if (info.info.tpid == needitemtpids[i])
                {
                    for (int m = 0; m < gbisNeedMateria.Length; m++)
                    {
                        if (gbisNeedMateria[m].bagItem != null && gbisNeedMateria[m].bagItem.info.id == info.info.id)
                        {
                            space = false;
                            continue;
                        }
                    }
                    if (space)
                    {
                        gbisSelectItems[count].SetValue(info);
                        gbisSelectItems[count].ActionOnClick = OnClickSelectItem;
                        count++;
                    }
                    space = true;
                }
            }

        }
        etor.Dispose();
        Dictionary<uint, BagItem>.Enumerator ator = PlayerManager.bagPacks.BagItemPackIndexs.GetEnumerator();
        while (ator.MoveNext())
        {
            BagItem info = ator.Current.Value;
            if (count == 10)
            {
                break;
            }
            List<uint> needitemtpids = GetNeedItem(currentRecipe, selectItemPutInPosIndex);
            for (int i = 0; i < needitemtpids.Count; i++)
            {
                if (info.info.tpid == needitemtpids[i])
                {
                    for (int m = 0; m < gbisNeedMateria.Length; m++)
                    {
                        if (gbisNeedMateria[m].bagItem != null && gbisNeedMateria[m].bagItem.info.id == info.info.id)
                        {
                            space = false;
                            continue;
                        }
                    }
                    if (space)
                    {
                        gbisSelectItems[count].SetValue(info);
                        gbisSelectItems[count].ActionOnClick = OnClickSelectItem;
                        count++;
                    }
                    space = true;
                }
            }
        }
        ator.Dispose();
    }

    /// <summary>
    /// Returns every tpid in the first n_match_1 of the cost_eqp entry behind slot index: fixed
    /// slots come first, then cnt matched slots per cost_eqp entry with a match list.
    /// </summary>
    private List<uint> GetNeedItem(uint recipe, int index)
    {
        List<uint> tpids = new List<uint>();
        cfg_item_itm_merge_grp cong = getComposeItemData(recipe);
        // First removes all fixed slots from the index, then walks the entries with match lists.
        // With cost_eqp A holding one cfgchk and no match list, and B with cnt 2 and a match list,
        // index 2 becomes 1, falls inside B's 0–1 range and returns B's tpids. Index 0 becomes -1
        // and returns an empty list.
        int slot = index;
        for (int e = 0; e < cong.cost_eqp.Count; e++)
        {
            slot -= cong.cost_eqp[e].cfgchk.Count;
        }
        for (int e = 0; e < cong.cost_eqp.Count; e++)
        {
            if (cong.cost_eqp[e].n_match_1.Count == 0)
            {
                continue;
            }
            if (slot >= 0 && slot < cong.cost_eqp[e].cnt)
            {
                List<cfg_item_match_chk> chk1 = cong.cost_eqp[e].n_match_1[0].match_chk;
                for (int i = 0; i < chk1.Count; i++)
                {
                    tpids.Add((uint)chk1[i].cfgchk[0].val);
                }
                break;
            }
            slot -= cong.cost_eqp[e].cnt;
        }
        return tpids;
    }

    public void OnClickSelectItem(GuiBagItem gbi)
    {
        if (gbi.bagItem == null)
        {
            return;
        }
        // The chosen item fills the target slot and stays clickable for reselection. Hiding child
        // 1 removes the slot's missing-material marker.
        gbisNeedMateria[selectItemPutInPosIndex].SetValue(gbi.bagItem);
        gbisNeedMateria[selectItemPutInPosIndex].posType = PositionType.None;
        gbisNeedMateria[selectItemPutInPosIndex].ActionOnClick = OnClickAddEqp;
        tfNeedMaterials.GetChild(selectItemPutInPosIndex).GetChild(1).gameObject.SetActive(false);
        goDialogPanel.SetActive(false);
    }

    public void OnClickDialogClose()
    {
        goDialogPanel.SetActive(false);
    }
    /// 帮助单击.
    public void OnClickRemark()
    {
        if (currentRecipe == 0)
        {
            return;
        }

        // The help text key is built from the current group and the type of the selected recipe's
        // entry: group 2 with type 3 reads "helpmod2_3". If the recipe isn't found in the group,
        // type 0 is used. "[br]" in the text becomes a newline.
        int type = GetGroupIndexByName(currentPage);
        uint id = 0;
        bool f = false;
        for (int i = 0; i < _composeConf[type].items.Count; ++i)
        {
            for (int j = 0; j < _composeConf[type].items[i].info.Count; ++j)
            {
                if (_composeConf[type].items[i].info[j].recipe == currentRecipe)
                {
                    id = _composeConf[type].items[i].info[j].type;
                    f = true;
                    break;
                }
            }
            if (f)
            {
                break;
            }
        }

        string key = "helpmod" + GetGroupIndexByName(currentPage) + "_" + id;
        string tipMsg = SystemManager.database.GetLanguagePark("compose", key).Replace("[br]", "\n");
        UIToolTipManager.Instance.ShowHelpTip(tipMsg);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// Written by GetGroupIndexByName on each call. A name that matches none of the cases returns
    /// the value left by the previous call.
    /// </summary>
    int index = 0;
    private int GetGroupIndexByName(string name)
    {
        if (name == "BtnStone")
        {
            index = 0;
        }
        else if (name == "BtnMount")
        {
            index = 1;
        }
        else if (name == "BtnArmor")
        {
            index = 2;
        }
        else if (name == "BtnInnerArmor")
        {
            index = 3;
        }
        else if (name == "BtnEquipmentUp")
        {
            index = 4;
        }
        else if (name == "BtnOther")
        {
            index = 5;
        }
        else if (name == "BtnHiddenWeapon")
        {
            index = 6;
        }
        else if (name == "BtnEquWuxun")
        {
            index = 7;
        }
        return index;
    }

    /// <summary>
    /// Builds a reverse index from every material tpid to the places that use it: matched tpids,
    /// fixed cfgchk tpids and cost_itm ids. Each place is a RecipePos holding the group, category
    /// and entry indices of a recipe, and InitPartSign uses it. Recipes without merge config are
    /// skipped, and a tpid used twice by one recipe gets two entries.
    /// </summary>
    public void FillItemAndRecipeInfo()
    {
        RecipePos rp = null;
        for (int i = 0; i < _composeConf.Count; i++)
        {
            for (int j = 0; j < _composeConf[i].items.Count; j++)
            {
                for (int k = 0; k < _composeConf[i].items[j].info.Count; k++)
                {
                    uint recipe = _composeConf[i].items[j].info[k].recipe;
                    cfg_item_itm_merge_grp cyg = getComposeItemData(recipe);
                    if (cyg == null)
                    {
                        continue;
                    }
                    if (cyg.cost_eqp.Count > 0)
                    {
                        for (int l = 0; l < cyg.cost_eqp.Count; l++)
                        {
                            cfg_item_cost_eqp icy = cyg.cost_eqp[l];
                            if (icy.n_match_1.Count > 0)
                            {
                                for (int m = 0; m < icy.n_match_1.Count; m++)
                                {
                                    for (int n = 0; n < icy.n_match_1[m].match_chk.Count; n++)
                                    {
                                        rp = new RecipePos();
                                        rp.recipe = recipe;
                                        rp.faIndex1 = i;
                                        rp.faIndex2 = j;
                                        rp.faIndex3 = k;
                                        uint itmid = (uint)icy.n_match_1[m].match_chk[n].cfgchk[0].val;
                                        if (ItemAndRecipe.ContainsKey(itmid))
                                        {
                                            ItemAndRecipe[itmid].Add(rp);
                                        }
                                        else
                                        {
                                            ItemAndRecipe[itmid] = new List<RecipePos>();
                                            ItemAndRecipe[itmid].Add(rp);
                                        }
                                    }
                                }
                            }
                            if (icy.cfgchk.Count > 0)
                            {
                                for (int o = 0; o < icy.cfgchk.Count; o++)
                                {
                                    rp = new RecipePos();
                                    rp.recipe = recipe;
                                    rp.faIndex1 = i;
                                    rp.faIndex2 = j;
                                    rp.faIndex3 = k;
                                    uint itmid = (uint)icy.cfgchk[o].val;
                                    if (ItemAndRecipe.ContainsKey(itmid))
                                    {
                                        ItemAndRecipe[itmid].Add(rp);
                                    }
                                    else
                                    {
                                        ItemAndRecipe[itmid] = new List<RecipePos>();
                                        ItemAndRecipe[itmid].Add(rp);
                                    }
                                }
                            }
                        }
                    }
                    if (cyg.cost_itm.Count > 0)
                    {
                        for (int p = 0; p < cyg.cost_itm.Count; p++)
                        {
                            rp = new RecipePos();
                            rp.recipe = recipe;
                            rp.faIndex1 = i;
                            rp.faIndex2 = j;
                            rp.faIndex3 = k;
                            uint itmid = (uint)cyg.cost_itm[p].itmid;
                            if (ItemAndRecipe.ContainsKey(itmid))
                            {
                                ItemAndRecipe[itmid].Add(rp);
                            }
                            else
                            {
                                ItemAndRecipe[itmid] = new List<RecipePos>();
                                ItemAndRecipe[itmid].Add(rp);
                            }
                        }
                    }
                }
            }
        }
    }

    public Dictionary<uint, List<RecipePos>> ItemAndRecipe = new Dictionary<uint, List<RecipePos>>();

    /// <summary>
    /// Null until getComposeConf succeeds. Group indices 0 to 7 follow the tab-name mapping in
    /// InitPanelByName and GetGroupIndexByName, and the tab transforms under tfLeftOption follow
    /// the same order.
    /// </summary>
    public List<compose_conf> _composeConf = null;
    /// 初始化.
    public void InitAllSign()
    {
        for (int i = 0; i < _composeConf.Count; i++)
        {
            _composeConf[i].showSign = false;
            for (int j = 0; j < _composeConf[i].items.Count; j++)
            {
                _composeConf[i].items[j].showSign = false;
                for (int k = 0; k < _composeConf[i].items[j].info.Count; k++)
                {
                    uint recipe = _composeConf[i].items[j].info[k].recipe;
                    cfg_item_itm_merge_grp cyg = getComposeItemData(recipe);
                    bool canComp = CheckCanComp(cyg);
                    if (i == 2)
                    {
                        // CheckOpen returns 2 when nothing qualifies, so entries 3 and later lose
                        // their flag in that case.
                        if (CheckOpen("zhanjia", 8) < k)
                        {
                            canComp = false;
                        }
                    }
                    else if (i == 3)
                    {
                        if (CheckOpen("neijia", 4) < k)
                        {
                            canComp = false;
                        }
                    }
                    if (canComp)
                    {
                        int level = 0;
                        int carrlvl = 0;
                        if (_composeConf[i].items[j].attchk != null)
                        {
                            if (_composeConf[i].items[j].attchk[0].name == "carrlvl")
                            {
                                carrlvl = _composeConf[i].items[j].attchk[0].min;
                            }
                            else
                            {
                                level = _composeConf[i].items[j].attchk[0].min;
                            }
                            if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, level, PlayerManager.characterInfo.carrlvl, carrlvl))
                            {
                                canComp = false;
                            }
                        }
                    }
                    _composeConf[i].items[j].info[k].showSign = canComp;
                    if (canComp)
                    {
                        _composeConf[i].showSign = true;
                        _composeConf[i].items[j].showSign = true;
                    }

                }
            }
        }
        UpdatePanelSign();
    }
    //打开战甲是那个类型的
    //type:zhanjia neijia
    private int CheckOpen(string type, int pos)
    {
        bool slotFilled = false;
        Dictionary<uint, EquipmentItem>.Enumerator etor = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
        while (etor.MoveNext())
        {
            KeyValuePair<uint, EquipmentItem> info = etor.Current;
            if (info.Value.GetBaseItemTempValueInt("pos") == pos)
            {
                slotFilled = true;
            }
        }
        etor.Dispose();
        if (!slotFilled)
        {
            return 2;
        }


        List<int> neijia = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce(type);
        etor = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
        int tpid1 = -1;
        while (etor.MoveNext())
        {
            uint tpid = etor.Current.Value.info.tpid;
            for (int i = 0; i < neijia.Count; i++)
            {
                if (tpid == neijia[i])
                {
                    tpid1 = (int)tpid;
                    break;
                }
            }
        }
        etor.Dispose();
        if (tpid1 >= 0)
        {
            string key = tpid1.ToString();
            int number = Convert.ToInt32(key.Remove(0, key.Length - 1));
            return number;
        }
        else
        {
            return 2;
        }
    }
    /// 为局部指定tpid物品设置显示状态.
    public void InitPartSign(uint tpid)
    {
        if (_composeConf != null)
        {
            if (ItemAndRecipe.ContainsKey(tpid))
            {
                for (int i = 0; i < ItemAndRecipe[tpid].Count; i++)
                {
                    RecipePos rp = ItemAndRecipe[tpid][i];
                    cfg_item_itm_merge_grp cyg = getComposeItemData(rp.recipe);
                    bool canComp = CheckCanComp(cyg);
                    if (canComp && !_composeConf[rp.faIndex1].items[rp.faIndex2].info[rp.faIndex3].showSign)
                    {
                        toRefresh = true;
                    }
                    _composeConf[rp.faIndex1].items[rp.faIndex2].info[rp.faIndex3].showSign = canComp;
                }
            }
            InitAllSign();
        }
    }
    /// 顶部image的显示与隐藏.
    public void UpdatePanelSign()
    {
        // Drawn only while active. Every group's tab marker is set, and tfLeftOption needs at
        // least as many children as groups. Category and entry markers are drawn only for the
        // current group, and each is checked against the child counts so a shorter built list
        // doesn't overrun.
        if (gameObject.activeInHierarchy)
        {
            for (int i = 0; i < _composeConf.Count; i++)
            {
                tfLeftOption.GetChild(i).GetChild(1).gameObject.SetActive(_composeConf[i].showSign);
                if (currentPage != string.Empty && (i == GetGroupIndexByName(currentPage)))
                {
                    for (int j = 0; j < _composeConf[i].items.Count; j++)
                    {
                        if (j < tfListFather.childCount)
                        {
                            tfListFather.GetChild(j).GetChild(2).gameObject.SetActive(_composeConf[i].items[j].showSign);
                            for (int k = 0; k < _composeConf[i].items[j].info.Count; k++)
                            {
                                if (k < tfListFather.GetChild(j).GetChild(1).GetChild(0).childCount)
                                {
                                    tfListFather.GetChild(j).GetChild(1).GetChild(0).GetChild(k).GetChild(2).gameObject.SetActive(_composeConf[i].items[j].info[k].showSign);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    public void UpdateOptionSign()
    {
        if (gameObject.activeInHierarchy)
        {
        }
    }

    /// <summary>
    /// Returns true when both kinds of cost can be covered. Fixed cfgchk equipment passes with one
    /// equipped instance when cnt is 1, or with a bag count of at least cnt; any fixed miss returns
    /// false at once. Matched tpids are tallied once per list occurrence, and equipment and bag
    /// stacks then each reduce the tally. A positive sum of what remains returns false, and plain
    /// items need their full count.
    /// </summary>
    public bool CheckCanComp(cfg_item_itm_merge_grp compitem)
    {
        if (compitem == null)
        {
            return false;
        }
        if (compitem != null && compitem.cost_eqp.Count > 0)
        {
            Dictionary<uint, int> needCountEqp = new Dictionary<uint, int>();
            bool enough = false;
            for (int i = 0; i < compitem.cost_eqp.Count; i++)
            {
                cfg_item_cost_eqp cost_devour_eqp = compitem.cost_eqp[i];
                if (cost_devour_eqp.n_match_1.Count > 0)
                {
                    for (int m = 0; m < cost_devour_eqp.n_match_1.Count; m++)
                    {
                        // Each n_match_1 entry's tpids are counted once.
                        for (int j = 0; j < cost_devour_eqp.n_match_1[m].match_chk.Count; j++)
                        {
                            uint tpid = (uint)cost_devour_eqp.n_match_1[m].match_chk[j].cfgchk[0].val;
                            if (needCountEqp.ContainsKey(tpid))
                            {
                                needCountEqp[tpid]++;
                            }
                            else
                            {
                                needCountEqp.Add(tpid, 1);
                            }
                        }
                    }
                }
                if (cost_devour_eqp.cfgchk.Count > 0)
                {
                    for (int j = 0; j < cost_devour_eqp.cfgchk.Count; j++)
                    {
                        enough = false;
                        int count = cost_devour_eqp.cnt;
                        int tpid = cost_devour_eqp.cfgchk[j].val;
                        foreach (KeyValuePair<uint, EquipmentItem> eqp in PlayerManager.bagPacks.EquipmentPackIndexs)
                        {
                            if (eqp.Value.info.tpid == tpid && count == 1)
                            {
                                enough = true;
                                break;
                            }
                        }
                        if (!enough)
                        {
                            if (PlayerManager.bagPacks.GetItemCount(tpid) >= count)
                            {
                                enough = true;
                            }
                        }
                        if (!enough)
                        {
                            return false;
                        }

                    }
                }
            }
            //去除已经固定位置的材料，按照tpid将其它物品对应进行消除
            uint[] keys = needCountEqp.Keys.ToArray();
            // For a match list {A, B} where one A is equipped and no B is owned, A drops from 1 to
            // 0 and B stays 1. The remaining sum is 1, so the recipe counts as not craftable.
            for (int i = 0; i < keys.Length; i++)
            {
                foreach (KeyValuePair<uint, EquipmentItem> eqp in PlayerManager.bagPacks.EquipmentPackIndexs)
                {
                    if (eqp.Value.info.tpid == keys[i])
                    {
                        needCountEqp[keys[i]]--;
                        if (needCountEqp[keys[i]] <= 0)
                        {
                            break;
                        }
                    }
                }
                foreach (KeyValuePair<uint, BagItem> bag in PlayerManager.bagPacks.BagItemPackIndexs)
                {
                    if (bag.Value.info.tpid == keys[i] && PlayerManager.bagPacks.GetItemCount((int)bag.Value.info.tpid) >= needCountEqp[keys[i]])
                    {
                        needCountEqp[keys[i]]--;
                        if (needCountEqp[keys[i]] <= 0)
                        {
                            break;
                        }
                    }
                }
            }


            int notempty = 0;
            foreach (uint tpid in needCountEqp.Keys)
            {
                notempty += needCountEqp[tpid];
            }
            enough = notempty > 0 ? false : true;
            if (!enough)
            {
                return false;
            }
        }
        //判断是否决定显示需怎让子项的红点影藏或显示
        if (compitem != null && compitem.cost_itm.Count > 0)
        {
            for (int i = 0; i < compitem.cost_itm.Count; i++)
            {
                int tpid = compitem.cost_itm[i].itmid;
                int cnt = compitem.cost_itm[i].cnt;
                if (PlayerManager.bagPacks.GetItemCount(tpid) < cnt)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 以 itm_merge_grp.cfg 为主键取得大组信息.
    /// </summary>
    /// <returns>The data.</returns>
    /// <param name="recipe">Recipe.</param>
    public cfg_item_itm_merge_grp getComposeItemData(uint recipe)
    {
        // Returns null for a recipe without merge config, which FillItemAndRecipeInfo and
        // CheckCanComp handle but the click handlers do not.
        return CfgDatabase.svrItemConfig.getComposeItemData(recipe);
    }
    /// <summary>
    /// 发送合成消息.
    /// </summary>
    /// <param name="id">recipe.</param>
    /// <param name="cost_eqps">材料的灵宝id.</param>
    /// <param name="cost_itms">材料的道具tpid.</param>
    /// <param name="rate_itms">添加成功率道具tpid.</param>
    /// <param name="rate_yb_id">添加成功率道具id.</param>
    public void itm_merge(uint id, List<uint> cost_eqps, List<msg_modcnts> cost_itms, List<msg_modcnts> rate_itms = null, int rate_yb_id = 0)
    {
        // The recipe is stored in bagPacks.cur_recipe before sending. Null lists and a zero
        // rate_yb_id leave the message's own defaults in place.
        c2s_itm_merge compose = new c2s_itm_merge();
        compose.id = id;
        PlayerManager.bagPacks.cur_recipe = (int)id;
        if (null != cost_eqps)
        {
            compose.cost_eqps = cost_eqps;
        }
        if (null != cost_itms)
        {
            compose.cost_itms = cost_itms;
        }
        if (null != rate_itms)
        {
            compose.rate_itms = rate_itms;
        }
        if (0 != rate_yb_id)
        {
            compose.rate_yb_id = rate_yb_id;
        }
        NetworkManager.ClientHandle.Send(compose);
    }
    /// <summary>
    /// 从conf配置文件中获取conf数据.
    /// </summary>
    public void getComposeConf()
    {
        // Built only once. Later calls return immediately even if the player's camp, carr or sex
        // change. A null config leaves _composeConf null, so the next call tries again.
        if (_composeConf == null)
        {
            var temp = CfgDatabase.clientGeneralConfig.get_compose_conf_atts(PlayerManager.characterInfo.camp, (uint)PlayerManager.characterInfo.carr, (int)PlayerManager.characterInfo.sex);
            if (temp == null)
            {
                _composeConf = null;
            }
            else
            {
                _composeConf = new List<compose_conf>();
                int v = 0;
                for (v = 0; v < temp.Count; v++)
                {
                    compose_conf ctmp = new compose_conf();
                    ctmp.attchk = temp[v].attchk;
                    ctmp.items = get_compose_conf_items(temp[v].items);
                    ctmp.tp = (uint)temp[v].tp;
                    // optm and cb_optm are taken from whichever tmchk entries contain those keys.
                    // A later entry overwrites an earlier one.
                    if (temp[v].tmchk.Count > 0)
                    {
                        ctmp.tmchk = new compose_tmchk();
                        List<cfg_tmchk> tmchk = temp[v].tmchk;
                        for (int j = 0; j < tmchk.Count; j++)
                        {
                            if (tmchk[j].ContainsKey("optm"))
                            {
                                ctmp.tmchk.optm = tmchk[j].optm;
                            }
                            if (tmchk[j].ContainsKey("cb_optm"))
                            {
                                ctmp.tmchk.cb_optm = tmchk[j].cb_optm;
                            }
                        }
                    }
                    _composeConf.Add(ctmp);
                }
            }
        }
    }

    /// <summary>
    /// Converts the config into runtime entries, copying a field only when it is positive or
    /// non-empty so defaults stay otherwise. An empty attchk stays null: InitAllSign checks for
    /// that, while the group 1, 4, 5 and 7 rules in InitPanelByName read attchk[0] directly.
    /// </summary>
    private List<compose_items> get_compose_conf_items(List<cfg_client_general_compose_items> items)
    {
        List<compose_items> resultItems = new List<compose_items>();
        for (int i = 0; i < items.Count; i++)
        {
            compose_items ci = new compose_items();
            if (items[i].attchk.Count > 0)
            {
                ci.attchk = items[i].attchk;
            }
            ci.id = (uint)items[i].id;
            ci.name = items[i].name;
            ci.info = new List<compose_info>();
            for (int j = 0; j < items[i].info.Count; j++)
            {
                compose_info infos = new compose_info();
                cfg_client_general_compose_items_info infosFromConf = items[i].info[j];
                if (infosFromConf.itemid > 0)
                {
                    infos.itemid = (uint)infosFromConf.itemid;
                }
                if (infosFromConf.multi == true)
                {
                    infos.multi = infosFromConf.multi;
                }
                if (!string.IsNullOrEmpty(infosFromConf.name))
                {
                    infos.name = infosFromConf.name;
                }
                if (infosFromConf.recipe > 0)
                {
                    infos.recipe = (uint)infosFromConf.recipe;
                }
                if (infosFromConf.type >= 0)
                {
                    infos.type = (uint)infosFromConf.type;
                }
                if (!string.IsNullOrEmpty(infosFromConf.desc))
                {
                    infos.desc = infosFromConf.desc;
                }
                if (infosFromConf.itemchk.Count > 0)
                {
                    infos.itemchk = new List<info_itemchk>();
                    for (int k = 0; k < infosFromConf.itemchk.Count; k++)
                    {
                        info_itemchk ii = new info_itemchk();
                        cfg_client_general_itemchk itemchkFromConf = infosFromConf.itemchk[k];
                        if (itemchkFromConf.cnt > 0)
                        {
                            ii.cnt = (uint)itemchkFromConf.cnt;
                        }
                        if (itemchkFromConf.tpid > 0)
                        {
                            ii.tpid = (uint)itemchkFromConf.tpid;
                        }
                        infos.itemchk.Add(ii);
                    }
                }
                if (infosFromConf.attchk.Count > 0)
                {
                    infos.attchk = infosFromConf.attchk;
                }
                ci.info.Add(infos);
            }
            resultItems.Add(ci);
        }
        return resultItems;
    }

    /// <summary>
    /// Loads config and recomputes all flags, so it can run while the panel has never been opened.
    /// It returns true if a flagged group's page requirement is met. Group 6 is skipped when
    /// serverday[0] is false, matching the tab that CheckToggleShow hides.
    /// </summary>
    public override bool CheckRedPoint()
    {
        getComposeConf();
        if (_composeConf == null)
        {
            return false;
        }
        if (!UIUtility.GetOpenFlagByName("制造"))
        {
            return false;
        }
        InitAllSign();
        for (int i = 0; i < _composeConf.Count; i++)
        {
            OpenSystemPageData data = SystemManager.database.getOpenSystemPageDataById(3, (i + 1));
            if (!serverday[0])
            {
                if (i == 6)
                {
                    continue;
                }
            }
            if (_composeConf[i].showSign)
            {
                if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, data.OpenLevel, PlayerManager.characterInfo.carrlvl, data.OpenCarrlvl))
                {
                    return true;
                }
            }
        }
        return false;
    }

    //用于重新刷新面板里的东西
    public bool toRefresh = false;
    /// <summary>
    /// Called by name through Invoke in doCompMul, so the method name must not change.
    /// </summary>
    public void refreshPanel()
    {
        InitPanelByName(currentPage);
    }

    /// <summary>
    /// Switched on and off only by CheckEffect, as the ready-to-compose indicator.
    /// </summary>
    public GameObject Effect;

}
