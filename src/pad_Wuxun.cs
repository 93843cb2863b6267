/*
 * Drives the Wuxun rank panel: it builds a stat table for every nobility level, shows the current
 * and next-level stats and the upgrade requirements, and also shows combat power, the worn
 * equipment slots, a rotatable character model and the skill and preview tabs. ShowPad(true) or a
 * tab change leads into refrshpanel. It runs nobilityShow first, which fills _nobilityData and
 * TempNowATTlist from config plus worn-equipment totals, and only then SetCondition, SetRoleName,
 * SetATT, GetForce and SetEquipments, all of which index those lists by the player's noblv.
 * GetForce clears TempNowATTlist, so it must run after the tables are built and before the next
 * rebuild. Toggle callbacks switch the left tabs (group 152) and the bottom tabs (group 153).
 * LateUpdate keeps the model's render queue aligned with the panel's draw call.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using NetSocket.Request;

public class pad_Wuxun : PadBase
{

    /// <summary>
    /// Used as a divisor and modulus on noblv: noblv % 5 sets how many stars are lit, and noblv / 5
    /// picks the preview model key. For example, noblv 12 lights 2 stars and maps to model key 2.
    /// </summary>
    private const int sublvl = 5; //5级武勋一个等级
    /// <summary>
    /// 主背景
    /// </summary>
    public UITexture MainBg;
    /// <summary>
    /// 勋章的左边那2颗星星
    /// </summary>
    public UISprite[] StarList;


    /// <summary>
    /// Looked up lazily in OnDragObject, because the rotation component lives inside the model that
    /// is spawned later under modelParent.
    /// </summary>
    private UIDragRotation _dragRotate;
    private Transform coreModel;
    public Transform modelWorld;

    //与NGUIRoleModel的共用角色
    public GuiModelBag modelParent;

    /// <summary>
    /// Parent transform for the light particle that Awake starts.
    /// </summary>
    public Transform effectParent;

    /// <summary>
    /// 升级
    /// </summary>
    public GameObject btn_UpGrade;
    /// <summary>
    /// 升级置灰
    /// </summary>
    public GameObject btn_UpGradeGr;
    /// <summary>
    /// 破限
    /// </summary>
    public GameObject btn_GoToBroken;

    /// <summary>
    /// 界面左边的2个页签开关
    /// </summary>
    public UIToggle[] togs;
    /// <summary>
    /// 界面中下的三个页签开关
    /// </summary>
    public UIToggle[] bottomTogs;
    /// <summary>
    /// 界面左边的泰坦界面
    /// </summary>
    public GameObject Taitan;
    /// <summary>
    /// 界面左边的破限页
    /// </summary>
    public GameObject TaitanBroken;
    /// <summary>
    /// 界面中的突破界面
    /// </summary>
    public GameObject UpGradePage;
    /// <summary>
    /// 界面中下的技能界面
    /// </summary>
    public GameObject SkillPage;
    /// <summary>
    /// 界面中下的泰坦预览界面
    /// </summary>
    public GameObject PreviewPage;
    /// <summary>
    /// 复用list时的bottom
    /// </summary>
    public Transform PreviewList;
    /// <summary>
    /// 界面右边的破限
    /// </summary>
    public WuxunBroken WuxunBroken;
    /// <summary>
    /// 官职三个页签上的小红点
    /// </summary>
    public GameObject[] WuXunRed;

    /// <summary>
    /// titleName through titleName4 get their text from the wuxunpanel keys wuxunlab to wuxunlab4
    /// in InitLab; SetCondition later rewrites titleName3 when the requirement shown is transfer
    /// progress.
    /// </summary>
    public UILabel titleName;
    public UILabel titleName1;
    public UILabel titleName2;
    public UILabel titleName3;
    public UILabel titleName4;
    /// <summary>
    /// 预览item上的标签，目前中文版没有
    /// </summary>
    public UILabel lab_preview;
    /// <summary>
    /// 提上限界面具体的数值
    /// </summary>
    public UILabel[] lab_labels;
    /// <summary>
    /// 读表填的
    /// </summary>
    [Header("读表")]
    public UILabel[] liftlabel;
    /// <summary>
    /// Passed to AdjustForIpx in Awake.
    /// </summary>
    [Header("X适配")]
    public UIAnchor anchorFit;


    private int lastModelID;//客户端没有做减法的的等级
    /// <summary>
    /// Taken from SkillPage in Awake and filled by SetCurSkill when the skill tab opens.
    /// </summary>
    private TaitanSkillPage TaianSkillPage;
    /// <summary>
    /// Collected once in Awake; SetTaitanPage indexes it by preview key, so it needs at least as
    /// many items as TaitanModels has entries.
    /// </summary>
    private PreviewItem[] PreviewItems;
    /// <summary>
    /// One display entry for level 0 and then one for each later level whose config has att
    /// entries. Callers index it directly by noblv, which lines up only while every level from 1 up
    /// adds an entry.
    /// </summary>
    private List<Nobdata> _nobilityData = new List<Nobdata>();
    /// <summary>
    /// Raw stat dictionaries, in the same order as _nobilityData; GetForce reads the current
    /// level's entry and then clears the whole list.
    /// </summary>
    private List<Dictionary<string, int>> TempNowATTlist = new List<Dictionary<string, int>>();
    private List<Dictionary<string, int>> TempNextATTlist = new List<Dictionary<string, int>>();

    /// <summary>
    /// 界面左边的页签，泰坦和破限
    /// </summary>
    int CurrentIndex = -1;


    /// <summary>
    /// Created once in SetEquipments with five slots per side; AddEquipments and DelEquipments do
    /// nothing while either array is still null.
    /// </summary>
    GuiBagItem[] WxEquipmentItemsLeft;
    GuiBagItem[] WxEquipmentItemsRight;
    public GameObject EqpListRight;
    public GameObject EqpLisLeft;
    public UIAtlas roleAltas;

    public UILabel labRoleName;
    public GameObject AttList;
    public GameObject BgList;

    /// <summary>
    /// 需要等级
    /// </summary>
    public UILabel NeedLvl;
    /// <summary>
    /// 需要武勋
    /// </summary>
    public UILabel NeedNob;
    
    /// <summary>
    /// Shows combat power as one tagged glyph per digit, built in GetForce.
    /// </summary>
    public UILabel Zdl;
    /// <summary>
    /// 名称
    /// </summary>
    public UILabel lvlname = null;

    /// <summary>
    /// 能否突破
    /// </summary>
    bool IsCanUpgrade = false;
    /// <summary>
    /// 第一次开启界面图标额外特效，突破进度进度条，武勋值变化特效
    /// </summary>
    bool firstopen = true;
    bool isfirstChange = true;
    /// <summary>
    /// Lets InitTaitanPage hide surplus preview items only on its first call.
    /// </summary>
    private bool _firstInitTaitanData = true;

    bool isMax;
    /// <summary>
    /// 开始突破的特效
    /// </summary>
    public GameObject Effect;
    /// <summary>
    /// Filled by GetTaitanModels, with keys 0,1,2… (one per block of sublvl levels); it must be set
    /// before the preview tab opens or GetCurTaitanIcon is called.
    /// </summary>
    private Dictionary<int, cfg_general_nobility_skill> TaitanModels = null;
    /// <summary>
    /// Also filled by GetTaitanModels, keyed by the raw index in the skill list.
    /// </summary>
    private Dictionary<int, cfg_general_nobility_skill> TaitanDatas = null;

    protected override void Awake()
    {
        // The base Awake runs before the labels and listeners are set up.
        base.Awake();

        // Fills every static label from the language tables once, so OnEnable does not need to
        // redo it.
        InitLab();
        // Drags on the model area are forwarded to the model's own rotation component through
        // OnDragObject.
        UIEventListener.Get(modelParent.gameObject).onDrag += OnDragObject;
        PreviewItems = PreviewList.GetComponentsInChildren<PreviewItem>();
        TaianSkillPage = SkillPage.transform.GetComponent<TaitanSkillPage>();

        // 设置光特效层级
        GameManager.particle.PlayParticleWithName("js_jm_tx", effectParent, 0, null);
        // Applies the anchor adjustment to anchorFit once, at startup.
        AdjustForIpx(anchorFit);
    }
    /// <summary>
    /// 获取库文字
    /// </summary>
    private void InitLab()
    {
        //读表标签

        liftlabel[0].text = liftlabel[1].text = SystemManager.database.GetLanguagePark("att_mod_name", "nobpt");

        // titleName to titleName4 take keys wuxunlab to wuxunlab4 in order.
        titleName.text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab");
        titleName1.text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab1");
        titleName2.text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab2");
        titleName3.text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab3");
        titleName4.text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab4");

        // Both upgrade buttons share one caption, which is read from each button's first child
        // UILabel.
        btn_UpGrade.transform.GetChild(0).GetComponent<UILabel>().text =
          btn_UpGradeGr.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab5");

        btn_GoToBroken.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab6");
        lab_preview.text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab7");

        // Bottom tab i reads key wuxunlab(10+i): tab 0 reads wuxunlab10 and tab 2 reads
        // wuxunlab12. The first two UILabels under each tab get the same text, so each tab needs
        // at least two.
        for (int i = 0; i < bottomTogs.Length; i++)
        {
            var labels = bottomTogs[i].GetComponentsInChildren<UILabel>();
            labels[0].text = labels[1].text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab" + (10 + i));
        }
        // The wuxunlab9 caption is set only when exactly one value label is configured.
        if (lab_labels.Length == 1)
        {
            lab_labels[0].text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab9");
        }
    }
    void OnDragObject(GameObject go, Vector2 deltaPos)
    {
        // The lookup includes inactive children and is retried on every drag until a model with
        // the component has been spawned.
        if (_dragRotate == null)
        {
            _dragRotate = modelParent.GetComponentInChildren<UIDragRotation>(true);
        }
        if (_dragRotate != null)
        {
            _dragRotate.OnDragObject(deltaPos);
        }
    }
    protected override void OnEnable()
    {
        base.OnEnable();
        // The background loads through a callback, so MainBg may stay empty briefly; OnDisable
        // unloads the same "bg1" key.
        LuaHelper.LoadTexture("bg1", (tx) =>
        {
            this.MainBg.mainTexture = tx;
        });
        // CurrentIndex is -1 only before the first OnDisable, so the first enable skips this.
        // Later enables refresh the left tab that OnDisable reset to 0.
        if (CurrentIndex != -1)
        {
            RefreshTaitan(CurrentIndex);
        }

        // Shows or hides the equipment columns depending on whether the player meets the open
        // level and transfer level.
        ToggleBagItems();
    }
    protected override void OnDisable()
    {
        base.OnDisable();

        // Clears both left tabs and forces the rank view back on, so the panel always reopens on
        // the rank page.
        togs[0].Set(false);
        togs[1].Set(false);
        Taitan.gameObject.SetActive(true);
        TaitanBroken.SetActive(false);
        // Setting 0 rather than -1 makes the next OnEnable refresh the rank page.
        CurrentIndex = 0;
        isfirstChange = true;
        LuaHelper.UnloadObject("bg1", false);

    }

    public void AddModeToPanel()
    {
        // Spawns the character model from the player's current career, sex, clothing and weapon,
        // then attaches the rank effect for the current noblv and camp.
        modelParent.SpawnGuiCharModel(modelParent.transform, PlayerManager.characterInfo.carr, (int)PlayerManager.characterInfo.sex, PlayerManager.characterInfo.clothing, PlayerManager.characterInfo.weapon_right_, 150, PlayerManager.characterInfo.isEduCloth, PlayerManager.characterInfo.isEduWeapon);

        if (PlayerManager.characterInfo != null)
        {
            modelParent.AddWuxunEffectToModel((int)PlayerManager.characterInfo.noblv, (int)PlayerManager.characterInfo.camp);
        }
    }
    public void AddModeToPanel(int id)
    {
        // Builds the same model and effect as the parameterless overload.
        modelParent.SpawnGuiCharModel(modelParent.transform, PlayerManager.characterInfo.carr, (int)PlayerManager.characterInfo.sex, PlayerManager.characterInfo.clothing, PlayerManager.characterInfo.weapon_right_, 150, PlayerManager.characterInfo.isEduCloth, PlayerManager.characterInfo.isEduWeapon);

        if (PlayerManager.characterInfo != null)
        {
            modelParent.AddWuxunEffectToModel((int)PlayerManager.characterInfo.noblv, (int)PlayerManager.characterInfo.camp);
        }
    }

    public void deleteModelOnPanel()
    {
        // Removes the spawned model and anything else parented under modelParent.
        NGUITools.DestroyChildren(modelParent.transform);
    }
    void LateUpdate()
    {
        // Runs every frame after updates so that draw-call reordering in that frame is picked up.
        SetUpRenderQueue();
    }

    /// <summary>
    /// Gives the 3D model under modelParent the same render queue as this panel's NGUI draw call,
    /// so the model sorts with the panel's widgets.
    /// </summary>
    public void SetUpRenderQueue()
    {
        if (modelParent != null && modelParent.gameObject.activeSelf)
        {

            UIDrawCall mainDrawcall = null;
            for (int idx = 0, max = UIDrawCall.activeList.size; idx < max; idx++)
            {
                // Matches by the panel name "Pad_wuxun"; if several draw calls match, the last one
                // in the active list wins.
                if (UIDrawCall.activeList[idx].panel.name == "Pad_wuxun")
                    mainDrawcall = UIDrawCall.activeList[idx];
            }
            // When the panel has no active draw call yet, nothing is changed this frame.
            if (mainDrawcall != null)
            {
                int queue = mainDrawcall.finalRenderQueue;
                // Mesh, skinned mesh, legacy particle and particle-system renderers all receive
                // the same queue value.
                foreach (SkinnedMeshRenderer r in modelParent.GetComponentsInChildren<SkinnedMeshRenderer>())
                    r.material.renderQueue = queue;

                foreach (MeshRenderer r1 in modelParent.GetComponentsInChildren<MeshRenderer>())
                    r1.material.renderQueue = queue;
                foreach (ParticleRenderer pr in modelParent.GetComponentsInChildren<ParticleRenderer>())
                    pr.material.renderQueue = queue;
                foreach (ParticleSystem pr in modelParent.GetComponentsInChildren<ParticleSystem>())
                    pr.GetComponent<Renderer>().material.renderQueue = queue;
            }
        }
    }


    /// <summary>
    /// 读武勋表
    /// </summary>
    protected void nobilityShow()
    {
        // Rebuilds the level table from scratch. For each level from 0 to noblelvl, it merges that
        // level's config att with the worn-equipment totals from getwhEqpAtt, turns the result
        // into display rows, and computes the gain to the next level.
        if (_nobilityData.Count > 0)
        {
            _nobilityData.Clear();
        }
        
        TempNowATTlist.Clear();
        // Config rows keyed by nobility level.
        cfg_general_nobility_dict Nb_data = CfgDatabase.svrGeneralConfig.GetNobilityData();
        int listIdx = 0;
        int lvl;
        // Equipment totals are computed once and reused for every level.
        Dictionary<string, int> equipAtt = getwhEqpAtt();
        // The loop bound is inclusive, so noblelvl + 1 levels are visited.
        int maxLvl = CfgDatabase.clientGeneralConfig.GetCommonConfInt("noblelvl");
        for (int i = 0; i <= maxLvl; i++)
        {
            var attdic = new Dictionary<string, int>();
            var nextatt = new Dictionary<string, int>();
            var data = new Nobdata();
            var item = null as cfg_general_nobility;
            var nextItem = null as cfg_general_nobility;
            // Level 0 never takes a config row, so item is always null on the level-0 path.
            if (Nb_data.ContainsKey(i) && i != 0)
            {
                item = Nb_data[i];
            }
            // The next level's row is only looked up while i is below 40; above that nextItem
            // stays null and no next-level gains are built.
            if (i < 40)
            {
                nextItem = Nb_data[i + 1];
            }


            // Level 0 is a baseline with every rank stat at zero, plus whatever the equipment
            // gives.
            if (i == 0)
            {
                if (item == null)
                {// 下阶数
                    attdic.Add("atk_in_add", 0);
                    attdic.Add("def_in_add", 0);
                    attdic.Add("hp_in_add", 0);
                    attdic.Add("mp_add", 0);
                    attdic.Add("matk_in_add", 0);
                    attdic.Add("mdef_in_add", 0);
                    attdic.Add("direct_sub_all_atk", 0);

                    // atk_max and atk_min exist only in the equipment totals, so they are added
                    // here as new keys. For example, equipment with atk_max 120 and def_in_add 30
                    // gives atk_max 120, def_in_add 30 and atk_in_add 0.
                    foreach (KeyValuePair<string, int> v in equipAtt)
                    {
                        string key = v.Key;
                        if (attdic.ContainsKey(key))
                        {
                            attdic[key] += equipAtt[key];
                        }
                        else
                        {
                            attdic.Add(key, equipAtt[key]);
                        }
                    }
                    data.atts = getAtt(attdic);
                    TempNowATTlist.Add(attdic);
                    if (nextItem != null)
                    {
                        // Only the first att entry of the next level is used.
                        var att = nextItem.att[0];
                        foreach (KeyValuePair<string, int> v in equipAtt)
                        {
                            string key = v.Key;
                            // atk_in_add is not carried over as its own key; instead the next
                            // level's atk_in_add is folded into atk_max and atk_min.
                            if ("atk_in_add" == key)// atk 总属性由
                            {
                                continue;
                            }
                            else if ("atk_max" == key || "atk_min" == key)
                            {// 攻击是由5级累计
                                // For example, equipment atk_max 120 with a next-level atk_in_add
                                // of 15 gives nextatt atk_max 135.
                                nextatt[key] = equipAtt[key] + att["atk_in_add"];
                            }
                            else if (att.ContainsKey(key))
                            {
                                nextatt[key] = att[key] + equipAtt[key];
                            }
                            else
                            {
                                // Stats the next level does not define keep the equipment value,
                                // so their gain works out to zero.
                                nextatt.Add(key, equipAtt[key]);
                            }
                        }
                        // getNextAtt subtracts attdic from nextatt key by key to get the gains
                        // shown with the arrow.
                        data.nextatts = getNextAtt(attdic, nextatt);

                    }
                    // The level-0 entry keeps default fields, so its needlvl and nobpt are 0;
                    // SetCondition relies on entry 0's needlvl.
                    _nobilityData.Add(data);
                }
            }
            else
            {
                if (item == null) { Debug.LogError(i); }
                    // The required player level is the min of the first attchk entry, or 0 when
                    // the row has none.
                    if (item.attchk.Count > 0)
                    {
                        lvl = item.attchk[0].min;
                    }
                    else
                    {
                        lvl = 0;
                    }
                    // listIdx starts at 0 for level 1, so data.index runs one behind the level.
                    data.index = listIdx++;
                    data.needlvl = lvl;
                    data.lvl = item.lvl;
                    data.nobpt = item.nobpt;
                    data.star = item.star;

                    // A level without att entries adds no entry to either list, which would shift
                    // later list positions out of line with levels.
                    if (item.att.Count > 0)
                    {
                        var att = item.att[0];
                        // Only keys present in the equipment totals are written, so a level stat
                        // outside the eight seeded keys (or extra keys added by equipment) is not
                        // shown.
                        foreach (string v in equipAtt.Keys)
                        {
                            if (v == "atk_in_add")//atk 总属性由
                            {
                                // atk_in_add takes only the equipment value; the level's own
                                // atk_in_add goes into atk_max and atk_min instead.
                                attdic[v] = equipAtt[v];
                            }
                            else if ("atk_max" == v || "atk_min" == v) // 攻击是由5级累计 
                            {
                                // The level's atk_in_add is added to both attack bounds. For
                                // example, equipment 100/80 with a level atk_in_add of 20 gives
                                // 120/100.
                                if (attdic.ContainsKey(v))
                                {
                                    attdic[v] = equipAtt[v] + att["atk_in_add"];
                                }
                                else
                                {
                                    attdic.Add(v, equipAtt[v] + att["atk_in_add"]);
                                }
                            }
                            else if (att.ContainsKey(v))
                            {
                                // Other shared stats are the sum of the equipment value and the
                                // level value.
                                attdic[v] = equipAtt[v] + att[v];
                            }
                            else
                            {
                                // Stats the level does not define fall back to the equipment value
                                // alone.
                                if (attdic.ContainsKey(v))
                                {
                                    attdic[v] = equipAtt[v];
                                }
                                else
                                {
                                    attdic.Add(v, equipAtt[v]);
                                }
                            }


                        }
                        // The display rows and the raw dictionary are appended together, keeping
                        // _nobilityData and TempNowATTlist aligned.
                        data.atts = getAtt(attdic);
                        TempNowATTlist.Add(attdic);
                        if (nextItem != null)
                        {
                            // The next-level values are built the same way as in the level-0
                            // branch, using the following row's first att entry.
                            var ne_att = nextItem.att[0];
                            foreach (KeyValuePair<string, int> v in equipAtt)
                            {
                                string key = v.Key;
                                if ("atk_in_add" == key)// atk 总属性由
                                {
                                    continue;
                                }
                                else if ("atk_max" == key || "atk_min" == key)
                                {// 攻击是由5级累计
                                    nextatt[key] = equipAtt[key] + ne_att["atk_in_add"];
                                }
                                else if (ne_att.ContainsKey(key))
                                {
                                    nextatt[key] = ne_att[key] + equipAtt[key];
                                }
                                else
                                {
                                    nextatt.Add(key, equipAtt[key]);
                                }
                            }
                            data.nextatts = getNextAtt(attdic, nextatt);
                        }
                        // Only levels with att entries reach this Add.
                        _nobilityData.Add(data);
                    }
            }
        }
    }

    /// <summary>
    /// Adds up the stats of the worn equipment into a dictionary seeded with eight keys. It returns
    /// the zero-seeded dictionary when the equipment list is null.
    /// </summary>
    private Dictionary<string, int> getwhEqpAtt()
    {
        Dictionary<string, int> result = new Dictionary<string, int>();
        // The seeded keys decide which base and refine stats count, because those are only added
        // to keys that already exist.
        result.Add("atk_max", 0);
        result.Add("atk_min", 0);
        result.Add("def_in_add", 0);
        result.Add("hp_in_add", 0);
        result.Add("mp_add", 0);
        result.Add("matk_in_add", 0);
        result.Add("mdef_in_add", 0);
        result.Add("direct_sub_all_atk", 0);
        List<EquipInfo> eqpList = PlayerManager.characterInfo.GetEquipArr();
        if (eqpList == null)
            return result;

        for (int i = 0; i < eqpList.Count; i++)
        {
            // Items whose template id has no config entry are skipped.
            cfg_var_base baseEqpInfo = CfgDatabase.svrItemConfig.get_item_conf(eqpList[i].tpid);
            if (baseEqpInfo == null)
                continue;

            uint strlvl = 0;
            if (eqpList[i].flvl > 0)
                strlvl = eqpList[i].flvl;

            {
                cfg_var_base eqpInfo = baseEqpInfo;
                // Only slots with pos 16 and above count, the same positions that AddEquipments
                // maps to slots.
                if (eqpInfo.GetInt("pos") > 15)//十位以上的装备才会参与计算
                {
                    // Each member of the item config is inspected by name.
                    List<string> allname = eqpInfo.GetAllMemberNames();
                    for (int j = 0; j < allname.Count; j++)
                    {
                        var tag = allname[j];
                        // 加装备基础属性
                        if (tag == "normal_att" || tag == "unstack_att")
                        {
                            var att = eqpInfo.GetAtt(tag);
                            for (int k = 0; k < att.datas.Count; k++)
                            {
                                var name = att.datas[k].tpStr;
                                if (result.ContainsKey(name))
                                {
                                    result[name] += att[name];
                                }
                            }
                        }
                        else if (result.ContainsKey(tag))
                        {
                            result[tag] += eqpInfo.GetInt(tag);
                        }
                    }
                    int add_att_lvl = 0;
                    int add_att = 0;
                    // 加装备额外属性
                    if (eqpInfo.ContainsKey("add_att_grp"))
                    {
                        List<cfg_item_add_att> add_attArray = CfgDatabase.svrItemConfig.get_add_attArray(eqpInfo);
                        add_att_lvl = CfgDatabase.svrItemConfig.get_add_att_lvl_by_id(eqpInfo.GetInt("add_att_grp"));
                        for (int j = 0; j < add_attArray.Count; ++j)
                        {
                            var att = add_attArray[j].att[0];
                            add_att = att.add * add_att_lvl + att.base_;
                            var name = att.name;
                            if (result.ContainsKey(name))
                            {
                                result[name] += add_att;
                            }
                            else
                            {
                                result[name] = add_att;
                            }
                        }
                    }
                    // 加装备精炼属性
                    if (eqpInfo.ContainsKey("eqp_fh_grp") && eqpList[i].fh > 0)
                    {
                        List<Cross.Variant> fh_soul_att_info = CfgDatabase.svrItemConfig.GetfhSoulAttInfo(eqpInfo.GetInt("pos"), (int)eqpList[i].fh);
                        if (fh_soul_att_info.Count > 0)
                        {
                            for (int j = 0; j < fh_soul_att_info.Count; j++)
                            {
                                if (result.ContainsKey((string)fh_soul_att_info[j]["name"]))
                                {
                                    result[(string)fh_soul_att_info[j]["name"]] += fh_soul_att_info[j]["value"]._int;
                                }
                            }
                        }
                    }
                    // 套装会影响实际属性，但是武勋属性显示是否要修改根据需求来定
                    if (eqpInfo.ContainsKey("forge_att"))
                    {

                    }
                }
            }
        }

        return result;
    }
    /// <summary>
    /// Turns a stat dictionary into display rows ordered by the att_sort config list. Keys missing
    /// from that list get attSort.Count+1, so they sort after every listed key.
    /// </summary>
    public List<ArrDescr> getAtt(Dictionary<string, int> atts)
    {
        // The sort list is read on every call.
        var attSort = CfgDatabase.clientGeneralConfig.GetCommonConfStrListForce("att_sort");

        List<ArrDescr> result = new List<ArrDescr>();
        int index = 0;
        string str;
        string str2;
        int atkInAdd = 0;
        foreach (KeyValuePair<string, int> v in atts)
        {
            string key = v.Key;
            ArrDescr des = new ArrDescr();
            // atk_in_add and atk_min never get rows of their own; atk_max produces the single
            // combined attack row.
            if ("atk_in_add" == key)// atk 总属性由
            {
                continue;
            }
            else if ("atk_min" == key)
            {// 攻击是由攻击下限计算
                continue;
            }
            else if ("atk_max" == key)
            {
                // The attack row sorts at atk_in_add's position in att_sort. If that key is
                // missing, IndexOf gives -1 and the row sorts first.
                index = attSort.IndexOf("atk_in_add");
                if (atts.ContainsKey("atk_in_add"))
                {
                    // atkInAdd is added to both attack bounds.
                    atkInAdd = atts["atk_in_add"];
                }
                var atk_max = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred("atk_max", atts["atk_max"]);
                var atk_mix = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred("atk_mix", atts["atk_min"]);

                str = (((int)atk_max) + atkInAdd).ToString();
                // The row's value comes from atk_min plus atkInAdd; for example, a converted
                // atk_min of 100 with atkInAdd 0 shows "100".
                str2 = (((int)atk_mix) + atkInAdd).ToString();

                str2 = str2;

                var dis = SystemManager.database.GetLanguagePark("wuxun_att_name", "atk_in_add");
                des.str = dis;
                // A trailing "%" moves from the stat name to the value: a name "Crit%" with value
                // 5 becomes the name "Crit" and the value "5%".
                if (dis.Substring(dis.Length - 1, 1) == "%")
                {
                    des.str = dis.Substring(0, dis.Length - 1);
                    des.str2 = str2 + "%";
                }
                else
                {
                    des.str2 = str2;
                }
                des.index = index;
                result.Add(des);
            }
            else
            {
                index = attSort.IndexOf(key);
                // Keys not in att_sort get Count+1, which places them after every listed key.
                if (index == -1)
                {
                    index = attSort.Count + 1;
                }

                str = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(key, atts[key]).ToString();
                str2 = SystemManager.database.GetLanguagePark("wuxun_att_name", key);

                des.str = str2;
                if (str2.EndsWith("%"))
                {
                    des.str = str2.Substring(0, str2.Length - 1);
                    des.str2 = str + "%";
                }
                else
                {
                    des.str2 = str;
                }
                des.index = index;
                result.Add(des);
            }
        }
        // List.Sort is not stable, so several unlisted keys that share Count+1 can come out in any
        // order.
        result.Sort((small, big) => { return small.index.CompareTo(big.index); });
        return result;
    }
    /// <summary>
    /// Produces arrow rows for the gain from atts to nextatts, formatted the same way as getAtt.
    /// </summary>
    public List<ArrDescr> getNextAtt(Dictionary<string, int> atts, Dictionary<string, int> nextatts)
    {
        var attSort = CfgDatabase.clientGeneralConfig.GetCommonConfStrListForce("att_sort");

        List<ArrDescr> result = new List<ArrDescr>();
        Dictionary<string, int> _tnAtts = new Dictionary<string, int>();
        int index = 0;
        string str;
        string str2;
        foreach (KeyValuePair<string, int> v in nextatts)
        {
            // Only keys present in both dictionaries get a difference; for example, def 30 now and
            // 45 next gives 15.
            if (atts.ContainsKey(v.Key))
            {
                _tnAtts.Add(v.Key, v.Value - atts[v.Key]);
            }
        }
        int atkInAdd = 0;
        foreach (KeyValuePair<string, int> v in _tnAtts)
        {
            string key = v.Key;
            ArrDescr des = new ArrDescr();

            if ("atk_in_add" == key)// atk 总属性由
            {
                continue;
            }
            else if ("atk_min" == key)
            {// 攻击是由5级累计
                continue;
            }
            else if ("atk_max" == key)
            {
                index = attSort.IndexOf("atk_in_add");
                // nextatt never contains atk_in_add, so atkInAdd normally stays 0 here and the
                // attack row shows the atk_min gain.
                if (_tnAtts.ContainsKey("atk_in_add"))
                {
                    atkInAdd = _tnAtts["atk_in_add"];
                }
                var atk_max = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred("atk_max", _tnAtts["atk_max"]);
                var atk_mix = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred("atk_mix", _tnAtts["atk_min"]);

                str = (((int)atk_max) + atkInAdd).ToString();
                str2 = (((int)atk_mix) + atkInAdd).ToString();

                str2 = str2;

                var dis = SystemManager.database.GetLanguagePark("wuxun_att_name", "atk_in_add");
                des.str = dis;
                if (dis.Substring(dis.Length - 1, 1) == "%")
                {
                    des.str = dis.Substring(0, dis.Length - 1);
                    des.str2 = str2 + "%";
                }
                else
                {
                    des.str2 = str2;
                }
                des.index = index;
                result.Add(des);
            }
            else
            {
                index = attSort.IndexOf(key);
                if (index == -1)
                {
                    index = attSort.Count + 1;
                }
                str = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(key, _tnAtts[key]).ToString();
                str2 = SystemManager.database.GetLanguagePark("wuxun_att_name", key);

                des.str = str2;
                if (str2.EndsWith("%"))
                {
                    des.str = str2.Substring(0, str2.Length - 1);
                    des.str2 = str + "%";
                }
                else
                {
                    des.str2 = str;
                }
                des.index = index;
                result.Add(des);
            }
        }
        result.Sort((small, big) => { return small.index.CompareTo(big.index); });
        return result;
    }

    /// <summary>
    /// 关闭界面，添加3D模型
    /// </summary>
    public void OnClickClose()
    {
        // Only hides the pad through ShowPad(false).
        ShowPad(false);
    }

    public void OnClick_btn()
    {
        // noblv indexes _nobilityData directly, so chlvl + 1 is the next level's entry; the list
        // must already be built by nobilityShow.
        int chlvl = (int)PlayerManager.characterInfo.noblv;
        int maxLvl = CfgDatabase.clientGeneralConfig.GetCommonConfInt("noblelvl");
        // At or above noblelvl no request is sent.
        if (chlvl < maxLvl)
        {
            if (PlayerManager.characterInfo.level >= _nobilityData[chlvl + 1].needlvl && PlayerManager.characterInfo.nobpt >= _nobilityData[chlvl + 1].nobpt)
            {
                IsCanUpgrade = true;
            }
            else
            {
                IsCanUpgrade = false;
            }
        }
        else
        {
            IsCanUpgrade = false;
        }

        if (IsCanUpgrade)
        {
            // Sends player message type 10 once the level and point requirements both pass on the
            // client; the panel itself is not refreshed here.
            c2s_ply_msg req = new c2s_ply_msg();
            req.tp = 10;
            NetworkManager.ClientHandle.Send(req);
            // The click sound plays only when the request is sent.
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }



    public override void ShowPad(bool isShow)
    {
        /** 刷新C#属性 */
        base.ShowPad(isShow);

        // On show, equipment data on characterInfo is refreshed before refrshpanel rebuilds the
        // tables.
        if (isShow)
        {
            if (PlayerManager.characterInfo != null)
                PlayerManager.characterInfo.UpdateEqp();
            refrshpanel();
            
        }
    }



    /// <summary>
    /// 左边页签改变，从1到2或者从2到1
    /// </summary>
    public void LeftToggleValueChanege()
    {
        // Reacts only to a group-152 toggle being turned on, so the matching turn-off event is
        // ignored.
        if (UIToggle.current.value && UIToggle.current.group == 152)
        {
            if (UIToggle.current.name == "BtnWuxun")
            {
                // Clicking the tab that is already active returns early and skips the refresh.
                if (CurrentIndex == 0) return;
                Taitan.gameObject.SetActive(true);
                TaitanBroken.SetActive(false);
                CurrentIndex = 0;
            }
            else if (UIToggle.current.name == "Btnbroken")
            {
                if (CurrentIndex == 1) return;
                Taitan.gameObject.SetActive(false);
                TaitanBroken.SetActive(true);
                CurrentIndex = 1;
            }
            RefreshTaitan(CurrentIndex);

        }
    }
    public void RefreshTaitan(int curIdx)
    {
        // 0 refreshes the rank page and 1 the breakthrough page; other values do nothing.
        if (curIdx == 0)
        {
            refrshpanel();
        }
        else if (curIdx == 1)
        {
            reFreshBroken();
        }
    }
    public void SetEquipments()
    {
        // Below level 90 the slots are never created, so AddEquipments and DelEquipments stay
        // inert.
        if (PlayerManager.characterInfo.level < 90)
            return;
        if (WxEquipmentItemsLeft == null)
        {
            // Five vertical slots per side, spaced 75 apart and starting from the bottom, created
            // only once.
            WxEquipmentItemsLeft = GuiBagItemTools.instance.CreateGuiBagItems(EqpLisLeft.transform, 5, 75, BagItemDiret.vertical, BagItemStartingPoint.down);
            for (int i = 0; i < WxEquipmentItemsLeft.Length; i++)
            {
                // The quality frame is almost transparent on every slot.
                WxEquipmentItemsLeft[i].uiQual.alpha = 0.02f;
            }
        }

        if (WxEquipmentItemsRight == null)
        {
            WxEquipmentItemsRight = GuiBagItemTools.instance.CreateGuiBagItems(EqpListRight.transform, 5, 75, BagItemDiret.vertical, BagItemStartingPoint.down);
            for (int i = 0; i < WxEquipmentItemsRight.Length; i++)
            {
                WxEquipmentItemsRight[i].uiQual.alpha = 0.02f;
            }
        }
        // A null equipment index leaves the slots empty and skips the background pass.
        if (PlayerManager.bagPacks.EquipmentPackIndexs == null)
            return;
        foreach (KeyValuePair<uint, EquipmentItem> _tempIndex in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            if (_tempIndex.Value.baseItemTemp != null)
            {
                // Each equipped item is marked as on the body before it is placed in a slot.
                _tempIndex.Value.posType = PositionType.Body;
                AddEquipments(_tempIndex.Value);
            }
        }
        creatItemBg();
    }

    private void creatItemBg()
    {

        // Placeholder art for each slot; the pairs left 2–3, right 1–2 and right 3–4 share a
        // sprite, matching the paired positions 18, 21 and 22 in AddEquipments.
        WxEquipmentItemsLeft[0].SetBackground("武器",roleAltas);//武器
        WxEquipmentItemsLeft[1].SetBackground("衣服",roleAltas);
        WxEquipmentItemsLeft[2].SetBackground("护手",roleAltas);
        WxEquipmentItemsLeft[3].SetBackground("护手",roleAltas);
        WxEquipmentItemsLeft[4].SetBackground("鞋子",roleAltas);//鞋子

        WxEquipmentItemsRight[0].SetBackground("项链",roleAltas);
        WxEquipmentItemsRight[1].SetBackground("耳环",roleAltas);
        WxEquipmentItemsRight[2].SetBackground("耳环",roleAltas);
        WxEquipmentItemsRight[3].SetBackground("戒子",roleAltas);
        WxEquipmentItemsRight[4].SetBackground("戒子", roleAltas);


    }

    public void setCharacterName()
    {
        // Sets only the name; SetRoleName also sets the colored rank title.
        labRoleName.text = PlayerManager.characterInfo.name;
    }
    public void SetRoleName()
    {
        labRoleName.text = PlayerManager.characterInfo.name;
        // The color is looked up with index noblv - 1 for the player's camp.
        string c = CfgDatabase.clientGeneralConfig.getNobilityColor((int)PlayerManager.characterInfo.camp, (int)PlayerManager.characterInfo.noblv - 1);

        string wxlvlname;
        int maxlvl = CfgDatabase.clientGeneralConfig.GetCommonConfInt("noblelvl");
        // At max level with breakthrough levels, the title uses noblv + break level × 5; for
        // example, noblelvl 35 with break level 2 looks up 45.
        if (PlayerManager.characterInfo.noblv == maxlvl && GameDataManager.playerFunData.Nobility_break_lvl > 0)
        {//最后的等级替换
            wxlvlname = UIUtility.GetWuXunNameByLvl((int)PlayerManager.characterInfo.noblv + (int)GameDataManager.playerFunData.Nobility_break_lvl * 5, PlayerManager.characterInfo.camp);
        }
        else
        {
            wxlvlname = UIUtility.GetWuXunNameByLvl((int)PlayerManager.characterInfo.noblv, PlayerManager.characterInfo.camp);
        }
        // An empty title falls back to the wuxun1 text, without the color prefix.
        if (!string.IsNullOrEmpty(wxlvlname))
        {
            lvlname.text = c + wxlvlname; ;
        }
        else
        {
            lvlname.text = SystemManager.database.GetLanguagePark("lan_panel", "wuxun1");
        }
    }

    public void SetATT()
    {
        // noblv is clamped to the last entry, so players past the table see the top level's stats.
        int id = (int)PlayerManager.characterInfo.noblv;
        if (PlayerManager.characterInfo.noblv >= _nobilityData.Count)
        {
            id = _nobilityData.Count - 1;
        }
        Nobdata data = _nobilityData[id];
        for (int i = 0; i < data.atts.Count; i++)
        {
            // Row i needs child 0 for the name, child 1 for the value and child 2 for the gain,
            // and AttList needs at least atts.Count rows.
            AttList.transform.GetChild(i).GetChild(0).GetComponent<UILabel>().text = data.atts[i].str;
            AttList.transform.GetChild(i).GetChild(1).GetComponent<UILabel>().text = data.atts[i].str2;
            if (data.nextatts != null)
            {
                // Gains are paired with stats by list position.
                AttList.transform.GetChild(i).GetChild(2).GetComponent<UILabel>().text = string.Format("[00ff00]    ↑ {0}", data.nextatts[i].str2);
            }
            else
            {
                // The top entry has no next-level data, so the gain label is cleared.
                AttList.transform.GetChild(i).GetChild(2).GetComponent<UILabel>().text = string.Empty;
            }
        }
        // Surplus rows are hidden and needed rows are shown again.
        for (int i = 0; i < AttList.transform.childCount; i++)
        {
            // Rows past the stat count are hidden and the others are shown again.
            if (i > data.atts.Count - 1)
            {
                AttList.transform.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                AttList.transform.GetChild(i).gameObject.SetActive(true);
            }

        }
        int BgCount;
        // One background stripe covers two rows, rounded up: 7 rows need 4 stripes and 6 rows need
        // 3.
        if (data.atts.Count % 2 != 0)
        {
            BgCount = (data.atts.Count + 1) / 2;
        }
        else
        {
            BgCount = data.atts.Count / 2;
        }

        for (int i = 0; i < BgList.transform.childCount; i++)
        {


            if (i + 1 > BgCount)
            {
                BgList.transform.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                BgList.transform.GetChild(i).gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 中下三个标签，突破，技能，预览
    /// </summary>
    public void ChangeBottomLeftTog()
    {
        // Reacts only to a group-153 toggle being turned on; the name selects which of the three
        // pages is shown.
        if (UIToggle.current.value && UIToggle.current.group == 153)
        {
            if (UIToggle.current.name == "UpGradeBtn")
            {
                UpGradePage.SetActive(true);
                SkillPage.SetActive(false);
                PreviewPage.SetActive(false);
                // isfirstChange is set back to true in OnDisable.
                isfirstChange = false;
                lvlname.gameObject.SetActive(true);
            }
            else if (UIToggle.current.name == "SkillBtn")
            {
                UpGradePage.SetActive(false);
                SkillPage.SetActive(true);
                PreviewPage.SetActive(false);
                SetCurSkill();
                lvlname.gameObject.SetActive(true);
            }
            else if (UIToggle.current.name == "PreviewBtn")
            {
                // The rank title is hidden on the preview tab only.
                lvlname.gameObject.SetActive(false);
                UpGradePage.SetActive(false);
                SkillPage.SetActive(false);
                PreviewPage.SetActive(true);
                // GetTaitanModels must already have filled TaitanModels, because SetTaitanPage
                // reads its Count.
                InitTaitanPage();
                SetTaitanPage(TaitanModels);
            }
        }
    }

    public void OnClickGoToUpGrade()
    {
        // Selects the upgrade tab, refreshes equipment data through refreshmodel and shows the
        // rank title again.
        bottomTogs[0].Set(true);
        refreshmodel();
        lvlname.gameObject.SetActive(true);
    }

    public void OnClickGoToBroken()
    {
        // Selects the second left tab, the breakthrough page.
        togs[1].Set(true);
    }

    private void SetCurSkill()
    {
        // Skills for the current noblv and career, with 5 passed as the last argument.
        Cross.Variant skilldata = CfgDatabase.svrGeneralConfig.GetNobilitySkillListByPanel(PlayerManager.characterInfo.noblv, (uint)PlayerManager.characterInfo.carr, 5);
        TaianSkillPage.SetSkills(skilldata);
    }

    private void InitTaitanPage()
    {
        // If TaitanModels is still null on the first call, the flag is cleared anyway and surplus
        // items are never hidden later.
        if (_firstInitTaitanData)
        {
            if (TaitanModels != null)
            {
                for (int i = 0; i < PreviewItems.Length; i++)
                {
                    // Preview items past the number of models are hidden.
                    if (i >= TaitanModels.Count)
                        PreviewItems[i].gameObject.SetActive(false);
                }
            }
            _firstInitTaitanData = false;
        }
    }

    private void SetTaitanPage(Dictionary<int, cfg_general_nobility_skill> data)
    {
        // Reads data[i] for i from 0 to Count-1, which depends on the contiguous keys 0,1,2… that
        // GetTaitanModels produces.
        for (int i = 0; i < TaitanModels.Count; i++)
        {
            PreviewItems[i].SetData(data[i], i, PlayerManager.characterInfo.noblv, data[i].noblvl, false);
            if (i == 0)
            {
                // The first preview shows its model and starts selected; every other toggle is
                // turned off.
                PreviewItems[i].OnClickShowModel();
                PreviewItems[i].GetComponent<UIToggle>().Set(true);
            }
            else
            {
                PreviewItems[i].GetComponent<UIToggle>().Set(false);
            }
        }
    }

    /// <summary>
    /// 进度条
    /// </summary>
    public void SetCondition()
    {
        // Sets the requirement labels, the button states, the lit stars and the ready effect from
        // the current noblv.
        string colorStr = string.Empty;
        string needStr = string.Empty;
        int chlvl = (int)PlayerManager.characterInfo.noblv;
        int cond = 0;
        // Below the last entry the next-level requirements are shown; at the last entry the
        // breakthrough button replaces both upgrade buttons.
        if (chlvl < _nobilityData.Count - 1)
        {
            if (PlayerManager.characterInfo.level < _nobilityData[chlvl + 1].needlvl)
            {
                colorStr = "[FF2728]";
            }
            else
            {
                // cond counts how many of the two requirements are met, from 0 to 2.
                cond++;
                colorStr = "[00ff00]";
            }
            if (PlayerManager.characterInfo.nobpt < _nobilityData[chlvl + 1].nobpt)
            {
                needStr = "[FF2728]";
            }
            else
            {
                cond++;
                needStr = "[00ff00]";
            }

            // The active upgrade button appears only when both level and points reach the next
            // entry; otherwise the greyed button shows.
            if (PlayerManager.characterInfo.nobpt < _nobilityData[chlvl + 1].nobpt || PlayerManager.characterInfo.level < _nobilityData[chlvl + 1].needlvl)
            {
                btn_UpGrade.SetActive(false);
                btn_UpGradeGr.SetActive(true);
                btn_GoToBroken.SetActive(false);
            }
            else
            {
                btn_UpGrade.SetActive(true);
                btn_UpGradeGr.SetActive(false);
                btn_GoToBroken.SetActive(false);
            }
            // Shown as current/required, red when short and green when met; for example, level 55
            // against 60 shows in red.
            NeedLvl.text = colorStr + PlayerManager.characterInfo.level.ToString() + "/" + _nobilityData[chlvl + 1].needlvl.ToString();
            NeedNob.text = needStr + PlayerManager.characterInfo.nobpt.ToString() + "/" + _nobilityData[chlvl + 1].nobpt.ToString();

            //10级开始是进度不是等级
            if (_nobilityData[0].needlvl < _nobilityData[chlvl + 1].needlvl && _nobilityData[1].needlvl > _nobilityData[chlvl + 1].needlvl)
            {
                if (_nobilityData[chlvl + 1].needlvl > PlayerManager.characterInfo.carrlvl)
                {
                    colorStr = "[FF2728]";
                }
                else
                {
                    colorStr = "[00ff00]";
                }
                titleName3.text = SystemManager.database.GetLanguagePark("newpanel", "qzlevel");
                // Replaces the level fraction with the text for key transfar_ followed by the
                // needed progress.
                NeedLvl.text = colorStr + SystemManager.database.GetLanguagePark("transfer", "transfar_" + _nobilityData[chlvl + 1].needlvl); // 武勋提升到十级开始，需求转职进度
            }
            else
            {
                titleName3.text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab3");
            }
        }
        else
        {//突破
            btn_UpGrade.SetActive(false);
            btn_UpGradeGr.SetActive(false);
            btn_GoToBroken.SetActive(true);
            // At the top the level slot shows fixed text and only the current points are shown.
            NeedLvl.text = SystemManager.database.GetLanguagePark("lan_panel", "wuxun3");
            NeedNob.text = PlayerManager.characterInfo.nobpt.ToString();
        }

        //获取前段的等级
        int n_lvl = (int)(PlayerManager.characterInfo.noblv % sublvl);
        // noblv 7 lights 2 stars; noblv 10 gives 0 but above zero, so every star is lit; noblv 0
        // lights none.
        if (PlayerManager.characterInfo.noblv > 0 && n_lvl == 0)
        {
            for (int i = 0; i < StarList.Length; i++)
            {
                StarList[i].spriteName = "星星";
            }
        }
        else
        {
            //初始化星星状态   
            for (int i = 0; i < StarList.Length; i++)
            {
                if (i < n_lvl)
                {
                    StarList[i].spriteName = "星星";
                }
                else
                {
                    StarList[i].spriteName = "星星-灰化";
                }
            }
        }
        // The start effect shows only when both requirements are met; at the top level cond stays
        // 0.
        if (cond == 2)
        {
            Effect.SetActive(true);

        }
        else
        {
            Effect.SetActive(false);
        }
    }

    /// <summary>
    /// Places an item in its slot by pos: 16, 17 and 19 go to left slots 0, 1 and 4; 20 goes to
    /// right 0; 18, 21 and 22 each have a pair of slots. Other pos values change no slot.
    /// </summary>
    public void AddEquipments(BagItem equip)
    {
        if (WxEquipmentItemsLeft == null || WxEquipmentItemsRight == null)
        {
            return;
        }


        int eLv = equip.GetBaseItemTempValueInt("pos");
        switch (eLv)
        {
            case 16: WxEquipmentItemsLeft[0].SetValue(equip); break;
            case 17: WxEquipmentItemsLeft[1].SetValue(equip); break;
            case 18:// 多个指环兼容处理，把这段处理调换下位置
                // If at least one slot of the pair is empty, a re-sent item goes back to the slot
                // already holding its id, checking the second slot first; otherwise it takes the
                // first empty slot. With left 2 empty and left 3 holding id 9, id 9 stays in left
                // 3 and id 5 goes to left 2.
                if (WxEquipmentItemsLeft[2].bagItem == null || WxEquipmentItemsLeft[3].bagItem == null)
                {
                    if (WxEquipmentItemsLeft[3].bagItem != null && WxEquipmentItemsLeft[3].bagItem.info.id == equip.info.id)// 如果探测到本就有的，视为切换，切到另一个位置
                    {
                        WxEquipmentItemsLeft[3].SetValue(equip);
                    }
                    else if (WxEquipmentItemsLeft[2].bagItem != null && WxEquipmentItemsLeft[2].bagItem.info.id == equip.info.id)
                    {
                        WxEquipmentItemsLeft[2].SetValue(equip);
                    }
                    else if (WxEquipmentItemsLeft[2].bagItem == null)
                    {
                        WxEquipmentItemsLeft[2].SetValue(equip);
                    }
                    else if (WxEquipmentItemsLeft[3].bagItem == null)
                    {
                        WxEquipmentItemsLeft[3].SetValue(equip);
                    }
                }
                else
                {
                    // When both slots are full, only a slot already holding the same id is
                    // updated; an item with a new id is ignored.
                    if (WxEquipmentItemsLeft[2].bagItem.info.id == equip.info.id)
                    {
                        WxEquipmentItemsLeft[2].SetValue(equip);
                    }
                    else if(WxEquipmentItemsLeft[3].bagItem.info.id == equip.info.id)
                    {
                        WxEquipmentItemsLeft[3].SetValue(equip);
                    }
                }
                break;
            case 19: WxEquipmentItemsLeft[4].SetValue(equip); break;
            case 20: WxEquipmentItemsRight[0].SetValue(equip); break;
            case 21: // 多个指环兼容处理，把这段处理调换下位置
                // Same pairing rule as pos 18, applied to right slots 1 and 2.
                if (WxEquipmentItemsRight[1].bagItem == null || WxEquipmentItemsRight[2].bagItem == null)
			    {
				    if (WxEquipmentItemsRight[2].bagItem != null && WxEquipmentItemsRight[2].bagItem.info.id == equip.info.id)// 如果探测到本就有的，视为切换，切到另一个位置
				    {
					    WxEquipmentItemsRight[2].SetValue(equip);
				    }
				    else if (WxEquipmentItemsRight[1].bagItem != null && WxEquipmentItemsRight[1].bagItem.info.id == equip.info.id)
				    {
					    WxEquipmentItemsRight[1].SetValue(equip);
				    }
				    else if (WxEquipmentItemsRight[1].bagItem == null)
				    {
					    WxEquipmentItemsRight[1].SetValue(equip);
				    }
				    else if (WxEquipmentItemsRight[2].bagItem == null)
				    {
					    WxEquipmentItemsRight[2].SetValue(equip);
				    }
                }
                else
                {
                    if (WxEquipmentItemsRight[1].bagItem.info.id == equip.info.id)
                    {
                        WxEquipmentItemsRight[1].SetValue(equip);
                    }
                    else if (WxEquipmentItemsRight[2].bagItem.info.id == equip.info.id)
			        {
				        WxEquipmentItemsRight[2].SetValue(equip);
			        }
                }
                break;
            case 22:
                // Same pairing rule applied to right slots 3 and 4.
                if (WxEquipmentItemsRight[3].bagItem == null || WxEquipmentItemsRight[4].bagItem == null)
                {
                    if (WxEquipmentItemsRight[4].bagItem != null && WxEquipmentItemsRight[4].bagItem.info.id == equip.info.id)// 如果探测到本就有的，视为切换，切到另一个位置
                    {
                        WxEquipmentItemsRight[4].SetValue(equip);
                    }
                    else if (WxEquipmentItemsRight[3].bagItem != null && WxEquipmentItemsRight[3].bagItem.info.id == equip.info.id)
                    {
                        WxEquipmentItemsRight[3].SetValue(equip);
                    }
                    else if (WxEquipmentItemsRight[3].bagItem == null)
                    {
                        WxEquipmentItemsRight[3].SetValue(equip);
                    }
                    else if (WxEquipmentItemsRight[4].bagItem == null)
                    {
                        WxEquipmentItemsRight[4].SetValue(equip);
                    }
                }
                else
                {
                    if (WxEquipmentItemsRight[3].bagItem.info.id == equip.info.id)
                    {
                        WxEquipmentItemsRight[3].SetValue(equip);
                    }
                    else if (WxEquipmentItemsRight[4].bagItem.info.id == equip.info.id)
                    {
                        WxEquipmentItemsRight[4].SetValue(equip);
                    }
                }
                break;
        }

        // The placeholder backgrounds are reapplied after every placement.
        WxEquipmentItemsLeft[0].SetBackground("武器",roleAltas);//武器
        WxEquipmentItemsLeft[1].SetBackground("衣服",roleAltas);
        WxEquipmentItemsLeft[2].SetBackground("护手",roleAltas);
        WxEquipmentItemsLeft[3].SetBackground("护手",roleAltas);
        WxEquipmentItemsLeft[4].SetBackground("鞋子",roleAltas);//鞋子

        WxEquipmentItemsRight[0].SetBackground("项链",roleAltas);
        WxEquipmentItemsRight[1].SetBackground("耳环",roleAltas);
        WxEquipmentItemsRight[2].SetBackground("耳环",roleAltas);
        WxEquipmentItemsRight[3].SetBackground("戒子",roleAltas);
        WxEquipmentItemsRight[4].SetBackground("戒子", roleAltas);
    }

    /// <summary>
    /// Empties the slot for the item's pos; for paired positions both slots are checked and any
    /// that hold the same id are cleared.
    /// </summary>
    public void DelEquipments(BagItem equip)
    {
        if (WxEquipmentItemsLeft == null || WxEquipmentItemsRight == null)
        {
            return;
        }


        int eLv = equip.GetBaseItemTempValueInt("pos");
        switch (eLv)
        {
            case 16: WxEquipmentItemsLeft[0].SetValue(null); break;
            case 17: WxEquipmentItemsLeft[1].SetValue(null); break;
            case 18:
                if (WxEquipmentItemsLeft[2].bagItem != null && WxEquipmentItemsLeft[2].bagItem.info.id == equip.info.id)
                {
                    WxEquipmentItemsLeft[2].SetValue(null);
                }
                if (WxEquipmentItemsLeft[3].bagItem != null && WxEquipmentItemsLeft[3].bagItem.info.id == equip.info.id)
                {
                    WxEquipmentItemsLeft[3].SetValue(null);
                }
                break;
            case 19: WxEquipmentItemsLeft[4].SetValue(null); break;
            case 20: WxEquipmentItemsRight[0].SetValue(null); break;
            case 21:
                if (WxEquipmentItemsRight[1].bagItem != null && WxEquipmentItemsRight[1].bagItem.info.id == equip.info.id)
                {
                    WxEquipmentItemsRight[1].SetValue(null);
                }
                if (WxEquipmentItemsRight[2].bagItem != null && WxEquipmentItemsRight[2].bagItem.info.id == equip.info.id)
                {
                    WxEquipmentItemsRight[2].SetValue(null);
                }
                break;
            case 22:
                if (WxEquipmentItemsRight[3].bagItem != null && WxEquipmentItemsRight[3].bagItem.info.id == equip.info.id)
                {
                    WxEquipmentItemsRight[3].SetValue(null);
                }
                if (WxEquipmentItemsRight[4].bagItem != null && WxEquipmentItemsRight[4].bagItem.info.id == equip.info.id)
                {
                    WxEquipmentItemsRight[4].SetValue(null);
                }
                break;
        }
    }
    public void ResfreshPanel(uint id)
    {
        // The id is looked up in both the bag index and the equipment index, and any match is
        // cleared from its slot before the full refresh puts current equipment back through
        // SetEquipments.
        if (PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(id))
        {
            DelEquipments(PlayerManager.bagPacks.BagItemPackIndexs[id]);
        }

        if (PlayerManager.bagPacks.EquipmentPackIndexs.ContainsKey(id))
        {
            DelEquipments(PlayerManager.bagPacks.EquipmentPackIndexs[id]);
        }
        refrshpanel();
    }
    public void ReSetlist()
    {
        if (AttList != null)
        {
        }
        return;
    }
    public void GetForce()
    {
        string resultz = string.Empty;
        // noblv is clamped to the last entry, as in SetATT.
        int id = (int)PlayerManager.characterInfo.noblv;
        if (id >= _nobilityData.Count)
        {
            id = _nobilityData.Count - 1;
        }
        // Combat power comes from the raw stats of the current level, so TempNowATTlist must have
        // been filled by nobilityShow in the same refresh.
        string zhanli = UIUtility.GetAttToCombpt(TempNowATTlist[id]).ToString();
        for (int i = 0; i < zhanli.Length; i++)
        {
            // Each digit is wrapped as a glyph tag, so 1234 becomes "[z1][z2][z3][z4]".
            resultz = resultz + "[z" + zhanli[i] + "]";
        }
        Zdl.text = resultz;
        // Cleared after use; nobilityShow also clears it before rebuilding.
        TempNowATTlist.Clear();
    }
    public void refrshpanel()
    {
        // Does nothing while the pad is hidden. nobilityShow runs first because the later steps
        // index the lists it builds, and SetEquipments runs last.
        if (IsShow())
        {
            nobilityShow();
            SetCondition();
            SetRoleName();
            ReSetlist();
            SetATT();
            GetForce();
            refreshmodel();
            SetEquipments();
        }
    }

    public void reFreshBroken()
    {
        // Delegates to WuxunBroken.RefreshPage.
        this.WuxunBroken.RefreshPage();
        return;
    }
    /// <summary>
    /// 模型刷新
    /// </summary>
    void refreshmodel()
    {
        // Only acts while shown; the first call clears firstopen, and each call refreshes the
        // equipment data on characterInfo.
        if (IsShow())
        {

            //第一次开启界面时候需要播放的内容
            if (firstopen)
            {
                firstopen = false;
            }

            if (PlayerManager.characterInfo != null)
                PlayerManager.characterInfo.UpdateEqp();
        }
    }

    public void OnBuyItem()
    {
        // Clears the shared pad cache and callback and sets needCallBack before opening the shop
        // on the BindDiamond page.
        PadBase.cachePb = null;
        PadBase.callback = null;
        PadBase.needCallBack = true;
        GUIManager.PadShop.ShowPad(true, (int)GameConstants.ShopPageType.BindDiamond);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public override bool CheckRedPoint()
    {
        // All dots are hidden first; only the first two can be turned back on here.
        for (int i = 0; i < WuXunRed.Length; i++)
        {
            WuXunRed[i].SetActive(false);
        }
        // When the system named here is not open, every dot stays hidden and the result is false.
        bool openWuxun = UIUtility.GetOpenFlagByName("武勋系统");
        if (!openWuxun)
            return false;
        // Builds the level table on demand, which also fills TempNowATTlist.
        if (_nobilityData == null || _nobilityData.Count == 0)
            nobilityShow();
        if (_nobilityData.Count == 0)
            return false;

        int id = (int)PlayerManager.characterInfo.noblv;
        // When the next level is affordable, dot 0 lights and the breakthrough check is skipped.
        if (id < CfgDatabase.clientGeneralConfig.GetCommonConfInt("noblelvl") && PlayerManager.characterInfo.level >= _nobilityData[id + 1].needlvl
            && PlayerManager.characterInfo.nobpt >= _nobilityData[id + 1].nobpt)
        {
            WuXunRed[0].SetActive(true);
            return true;
        }
        // Otherwise dot 1 and the result both follow WuxunBroken.CheckRed.
        bool nobReturn = WuxunBroken.CheckRed();
        WuXunRed[1].SetActive(nobReturn);
        return nobReturn;
    }

    public void OnClickBtnRemark()
    {
        // Shows the help text and plays the click sound.
        UIToolTipManager.Instance.ShowHelpTip(SystemManager.database.GetLanguagePark("wuxun", "tips"));
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 武勋当前阶段满级后的下一阶段
    /// </summary>
    /// <param name="carr"></param>
    public void GetTaitanModels(uint carr)
    {
        // Both dictionaries are replaced on each call. With 12 skill entries, TaitanModels gets
        // keys 0, 1 and 2 (entries 0, 5 and 10), while TaitanDatas gets keys 0 to 11.
        TaitanModels = new Dictionary<int, cfg_general_nobility_skill>();//模型数据
        TaitanDatas = new Dictionary<int, cfg_general_nobility_skill>();//属性数据
        List<cfg_general_nobility_skill> data = CfgDatabase.svrGeneralConfig.GetNobilitySkillListByCarrNoCache(carr);
        for (int i = 0; i < data.Count; i++)
        {
            if (i == 0)
            {
                TaitanModels.Add(i, data[0]);
                TaitanDatas.Add(i, data[0]);
            }
            else if (i % sublvl == 0)
            {
                TaitanModels.Add(i / sublvl, data[i]);//1，2，3……
                TaitanDatas.Add(i, data[i]);
            }
            else
                TaitanDatas.Add(i, data[i]);
        }
    }

    /// <summary>
    /// 获得当前泰坦的icon
    /// </summary>
    /// <returns></returns>
    public string GetCurTaitanIcon()
    {
        // The key is noblv / 5 (noblv 12 gives 2); at max level key 7 is used instead, and a
        // missing key returns an empty string. TaitanModels must not be null.
        int index = (int)(PlayerManager.characterInfo.noblv / sublvl);
        int maxLvl = CfgDatabase.clientGeneralConfig.GetCommonConfInt("noblelvl");
        if (PlayerManager.characterInfo.noblv == maxLvl)
        {
            index = 7;
        }
        if (TaitanModels.ContainsKey(index))
            return TaitanModels[index].icon;
        else
            return string.Empty;
    }

    private void ToggleBagItems()
    {
        // Shows the equipment columns' parent object only when the player's level and transfer
        // level meet the open requirements for this page.
        var openData = SystemManager.database.getOpenSystemPageDataById(3, (int)UIJumpTable.WUXUN);
        bool isEnough = UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, openData.OpenLevel,
            PlayerManager.characterInfo.carrlvl, openData.OpenCarrlvl);
        if (isEnough)
            EqpLisLeft.transform.parent.gameObject.SetActive(true);
        else
            EqpLisLeft.transform.parent.gameObject.SetActive(false);

    }
}
