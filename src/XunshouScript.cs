/*
 * Drives a panel for the player's pet-breeder progress: when shown, it reads the breeder level and
 * points from PlayerManager.characterInfo, looks up client and server breeder config for the
 * current level, the next level and the next grade, and fills labels, star sprites, two model
 * slots and an attribute table. SetPetInfo is the central refresh; it calls ShowPetAwd for the
 * reward buttons, _setStar, _setNeedlevel and _setNeedbreeder for the requirement labels, and ends
 * with setPetShowData. setPetShowData builds the cached attribute lists once through petAttrShow
 * and passes the rows for the level to SetPetAttrInfo. Button handlers send c2s_ply_msg requests
 * with tp 31 to level up or claim a reward, and drag callbacks rotate the spawned models. The last
 * spawned model ids and the previous star count persist between refreshes, so models are respawned
 * and the star effect played only when they change.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
using NetSocket.Request;
using LitJson;
using Debug = UnityEngine.Debug;

/// <summary>
/// Panel component built on PadBase; ShowPad(true) is the entry point that triggers a full refresh
/// from the player's stored breeder state.
/// </summary>
public class XunshouScript : PadBase
{
    public UITexture MainBg;
	public Transform attrlist;

	public UILabel curPetlvl;
	public UILabel NextPetName;
    public UILabel Gradetxt;
    public UILabel leveltxt;

    public Transform StarList;

    public UILabel needlevel;
    public UILabel needpet_breeder_pt;
    string curPetName;
    string nextPetName;

	public GuiModelBag Modelpos;
	public GuiModelBag Modelpos2;
    public GuiBagItem Curorb;
	public GameObject ReceiveBtn;

    public GameObject previewGo;

	public GameObject nextmodel;
	public UILabel nextmodelpanel;
    public GameObject curPet;

	public UILabel CurPetPicName;
    public UILabel uilable2l;
    public UILabel uilable4l;
    public UILabel uilable5l;
    public UILabel uilable6l;
    public UILabel uilable1r;
    public UILabel uilable2r;
    public UILabel uilable3r;
    public UILabel uilable4r;
    public UILabel uilable5r;
    public UILabel uilable6r;
    public UILabel uilable7r;
    public UILabel[] leftLab;

    UIDragRotation Modelrotation;
    UIDragRotation Mode2rotation;

    UIDragRotation Mode3rotation;
    public UILabel PopWindowlab0;
    public UILabel PopWindowlab1;
    public UILabel PopWindowlab2;

    [Header("X适配")]
    public UIAnchor anchorfit;

    protected List<Variant> _petValueItemArr = null;//道具列表

    /// <summary>
    /// Set in SetPetInfo from the first pet entry's jptpid; 0 means no current pet and selects the
    /// "nopet" text branch when the name label is built.
    /// </summary>
    protected uint _curPetTpid = 0;//当前宠物道具ID

    /// <summary>
    /// Starts true and is set to false once no next-grade config exists; nothing shown sets it
    /// back, so from then on the next-grade model is no longer spawned.
    /// </summary>
    private bool hasnextmodel = true;//是否有下级宠物模型
    /// <summary>
    /// Grade of the current config, or 0 when there is none; getPetLevel derives the reward level
    /// from it, so it must be set before ShowPetAwd or GetPet run.
    /// </summary>
    int _grade = 0;//宠物阶级

    /// <summary>
    /// Ids of the models currently spawned in each slot; -1 guarantees the first refresh spawns,
    /// and later refreshes skip spawning when the config id is unchanged.
    /// </summary>
    int _lastCurModelID = -1;
    int _lastNextModelID = -1;


    /// <summary>
    /// Stays null until petAttrShow fills it, and that null is the only signal that the cache still
    /// needs building; it is indexed by breeder level minus one.
    /// </summary>
    List<Nobdata> _petAttrData = null;//宠物属性数据
    List<Nobdata> _petNextAttrData = new List<Nobdata>();

    /// <summary>
    /// Star count shown by the last _setStar call, or -1 when nothing has been shown since the pad
    /// opened; the level-up star effect plays only when a known previous count changes.
    /// </summary>
    int starNum = -1;

    public Transform StarEffectTrs;
    public UISpriteAnimation StarEffect;
    public GameObject Effect;
    public GameObject jiahao;
    public GameObject goToTips;
    public GuiBagItem Item;
    public UILabel ItemName;

    protected override void Awake()
    {
        // The static label texts are looked up once from the language tables here, so they are not
        // refreshed while the pad is open.
        base.Awake();

        uilable2l.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab2");
        uilable4l.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab3");
        uilable5l.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab4");
        uilable6l.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab5");
        uilable1r.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab6");
        uilable2r.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab7");
        uilable3r.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab8");
        uilable4r.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab9");
        uilable5r.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab10");
        uilable6r.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab11");
        uilable7r.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab13");
        leftLab[0].text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab16");
        leftLab[1].text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab16");
        if (null != PopWindowlab0)
        {
            PopWindowlab0.text = SystemManager.database.GetLanguagePark("tooltippanel", "getpath");
        }
        if (null != PopWindowlab1)
        {
            PopWindowlab1.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab14");
        }
        if (null != PopWindowlab2)
        {
            PopWindowlab2.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab15");
        }

        previewGo.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_chainfo_156");
        nextmodelpanel.text = SystemManager.database.GetLanguagePark("pos", "p13") + SystemManager.database.GetLanguagePark("ui_text", "mdlg_chainfo_156");
        AdjustForIpx(anchorfit, null);
    }
    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            // UpdatePetInfo ends with the same setPetShowData call, so the attribute table is
            // filled twice on open; this first call also makes sure the attribute cache exists.
            setPetShowData(PlayerManager.characterInfo.pet_breeder_lvl, PlayerManager.characterInfo.pet_breeder_pt);
            UpdatePetInfo();

            // Drag events on the two model slots are forwarded to handlers that lazily attach a
            // rotation component to the spawned model.
            UIEventListener.Get(Modelpos.gameObject).onDrag += OnDragObject;
            UIEventListener.Get(Modelpos2.gameObject).onDrag += OnDragObject2;
        }
        else
        {
            // Resetting to -1 makes the next open count as a first display, so the star effect
            // does not play merely because the pad was reopened.
            starNum = -1;
        }
    }

    //宠物刷新购买道具列表
    public void RefreshPetValueShowBuyItem()
    {
        List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item> cfg_petItemList = CfgDatabase.clientGeneralConfig.getMdlg_Chainof_show_item("pet");
        if (cfg_petItemList != null)
        {
            RefreshPetShowBuyItem(cfg_petItemList);
        }
    }

    public void RefreshPetShowBuyItem(List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item> arr)
    {
        if (arr == null || arr.Count == 0)
        {
            return;
        }
    }


    protected override void OnEnable()
    {
        base.OnEnable();

        // The background texture arrives through a callback and is released again by name in
        // OnDisable, so the load and the unload must use the same key.
        LuaHelper.LoadTexture("bg1",
            (texture) =>
            {
                MainBg.mainTexture = texture;
            }
            );
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        LuaHelper.UnloadObject("bg1", false);
    }

    public void UpdatePetInfo()
    {
        RefreshPetValueShowBuyItem();
        SetPetInfo((int)PlayerManager.characterInfo.pet_breeder_lvl, PlayerManager.characterInfo.pet_breeder_pt);
    }

    /// <summary>
    /// Reads server config for lvl and lvl + 1 and client config for lvl; the lvl + 1 server entry
    /// supplies the requirements for the next level.
    /// </summary>
    public void SetPetInfo(int lvl, int pt)
    {

        uint allgrade;
        var svrconf = CfgDatabase.svrGeneralConfig.GetPet_breeder(lvl);


        var clientConf = CfgDatabase.clientGeneralConfig.GetPetBreederConf((uint)lvl);
        var svrconf2 = CfgDatabase.svrGeneralConfig.GetPet_breeder(lvl + 1);


        if (svrconf != null)
        {
            if (lvl > 0 && Modelpos != null && clientConf != null && clientConf.pet.Count > 0)
            {
                // The model comes from the first pet entry of the level's client config and is
                // respawned only when its id differs from the one already shown.
                int modelid = clientConf.pet[0].tpid;
                if (_lastCurModelID != modelid)
                {
                    // This one model id is spawned with 80 instead of 200 as the third argument;
                    // all other spawn arguments are the same as in the general case.
                    if (modelid == 44610)
                    {
                        Modelpos.SpawnNuiModel(Modelpos.transform, modelid, 80, -150, null, -50f);
                        _lastCurModelID = modelid;
                    }
                    else
                    {
                        Modelpos.SpawnNuiModel(Modelpos.transform, modelid, 200, -150, null, -50f);
                        _lastCurModelID = modelid;
                    }
                }
            }
        }




        // Level 0, or a level with no client config, falls into the empty state below: orb hidden,
        // grade 0, no stars, no picture name.
        if (clientConf != null && lvl != 0)
        {
            Curorb.gameObject.SetActive(true);
            Curorb.SetValue(clientConf.pet[0].lsbztpid);//成长品质
            _curPetTpid = (uint)clientConf.pet[0].jptpid;//宠物的TPID
            allgrade = (uint)clientConf.grade;//阶级
            _grade = clientConf.grade;
            Gradetxt.text = allgrade + SystemManager.database.GetLanguagePark("lan_panel", "xunshou1");//宠物阶级（*阶）
            // Level within the current grade is lvl - minlvl + 1; for example, with minlvl 6 and
            // lvl 8 the label shows 3 and three stars are lit.
            leveltxt.text = "[fff004]" + (lvl - clientConf.minlvl + 1) + SystemManager.database.GetLanguagePark("lan_panel", "xunshou2");
            _setStar((uint)(lvl - clientConf.minlvl + 1));

            CurPetPicName.gameObject.SetActive(true);

            CurPetPicName.text = SystemManager.database.GetLanguagePark("petname", clientConf.pet[0].tpid.ToString());
            CurPetPicName.MakePixelPerfect();

        }
        else
        {
            Curorb.gameObject.SetActive(false);
            _curPetTpid = 0;//宠物的TPID
            allgrade = 0;//阶级
            _grade = 0;
            Gradetxt.text = "0" + SystemManager.database.GetLanguagePark("lan_panel", "xunshou1");//宠物阶级（*阶）
            leveltxt.text = "[fff004]0" + SystemManager.database.GetLanguagePark("lan_panel", "xunshou2");
            _setStar(0);
            CurPetPicName.text = string.Empty;
            CurPetPicName.gameObject.SetActive(false);
        }
        //刷新奖励
        ShowPetAwd();

        //宠物名字
        string str1 = SystemManager.database.GetLanguagePark("mdlg_chainfo", "pet_name");
        string aarr1 = string.Empty;
        if (_curPetTpid != 0)
        {
            aarr1 = SystemManager.database.GetLanguagePark("itemname", _curPetTpid.ToString());
            string sColor;
            //配置表中有配置颜色,就用配置中的，没有就用该物品对应的品质颜色
            if (!string.IsNullOrEmpty(svrconf.color))
            {
                sColor = svrconf.color;
            }
            else
            {
                var jpconf = CfgDatabase.svrItemConfig.get_item_conf(_curPetTpid);
                sColor = UIUtility.GetItemColorbyQual(jpconf.GetInt("qual"), false);
            }
            str1 = sColor + aarr1;

            curPetlvl.text = allgrade + SystemManager.database.GetLanguagePark("ui_text", "mdlg_chainfo_198");
        }
        else
        {
            curPetlvl.text = SystemManager.database.GetLanguagePark("mdlg_chainfo", "nopet");
            CurPetPicName.text = string.Empty;
        }

        //下级模型设定
        string aarr2 = string.Empty;
        // Next-grade config is looked up by grade + 1; a null result means the current grade is
        // the last, which triggers the maxed-out branch below.
        var nextclientconf = CfgDatabase.clientGeneralConfig.GetPetBreederConfBygrade(allgrade + 1);
        if (nextclientconf != null)
        {
            // Client config five levels ahead, the same five-per-grade step getPetLevel uses; for
            // example, lvl 3 looks up lvl 8.
            var clientConf2 = CfgDatabase.clientGeneralConfig.GetPetBreederConf((uint)(lvl + 5));
            if (hasnextmodel)
            {
                if (Modelpos2 != null && clientConf2 != null && clientConf2.pet.Count > 0)
                {
                    if (_lastNextModelID != clientConf2.pet[0].tpid)
                    {
                        Modelpos2.SpawnNuiModel(Modelpos2.transform, clientConf2.pet[0].tpid, 200, -150, null, 0f);
                        _lastNextModelID = clientConf2.pet[0].tpid;
                    }


                    // The freshly spawned next model is hidden at once; it only appears when
                    // OpenNextPetModel or OnclickModelRight activates the slot.
                    Modelpos2.gameObject.SetActive(false);
                    CloseNextPetModel();
                }

            }
            str1 = SystemManager.database.GetLanguagePark("mdlg_chainfo", "pet_name");
            aarr2 = SystemManager.database.GetLanguagePark("itemname", nextclientconf.pet[0].jptpid.ToString());
            var jpconf = CfgDatabase.svrItemConfig.get_item_conf((uint)nextclientconf.pet[0].jptpid);
            string sColor = UIUtility.GetItemColorbyQual(jpconf.GetInt("qual"), false);
            // The coloured next-pet name is stored in the field, while the visible label below
            // shows only the next grade number.
            nextPetName = sColor + aarr2;
            NextPetName.text = "[fff004]" + (allgrade + 1).ToString() + SystemManager.database.GetLanguagePark("ui_text", "mdlg_chainfo_198");
        }
        else
        {
            // At the final grade both requirement labels are put into their max state and the
            // preview is hidden.
            hasnextmodel = false;
            previewGo.SetActive(false);

            NextPetName.text = string.Empty;
            _setNeedlevel(0, true);
            _setNeedbreeder(0, true);
        }

        // Requirements for the next level come only from the first attchk entry: "level" compares
        // against the character level, "carrlvl" against the transfer level; with no lvl + 1
        // config the labels keep their earlier text.
        if (svrconf2 != null)
        {
            //需要等级

            if (svrconf2.attchk.Count > 0 && svrconf2.attchk[0].name == "level")
            {
                _setNeedlevel((uint)svrconf2.attchk[0].min);
            }
            //用transfer表
            else if (svrconf2.attchk.Count > 0 && svrconf2.attchk[0].name == "carrlvl")
            {
                _setNeedlevel((uint)svrconf2.attchk[0].min, false, true);
            }

            //需要训兽度
            if (svrconf2.pet_breeder_pt > 0)
            {
                _setNeedbreeder(svrconf2.pet_breeder_pt);
            }


        }
        //训兽度
        setPetShowData(PlayerManager.characterInfo.pet_breeder_lvl, PlayerManager.characterInfo.pet_breeder_pt);
    }

    private void ShowPetAwd()
    {
        // Reward state is keyed by getPetLevel, the first level of the current grade; for example,
        // _grade 3 matches entries with level 11.
        int Curpetlevel = (int)PlayerManager.characterInfo.pet_breeder_lvl;
        if (Curpetlevel == 0)
        {

            curPet.SetActive(false);
            ReceiveBtn.SetActive(false);
            return;
        }
        if (PlayerManager.characterInfo.pet_breeder_awd != null && PlayerManager.characterInfo.pet_breeder_awd.Count >= 0)
        {
            for (int i = 0; i < PlayerManager.characterInfo.pet_breeder_awd.Count; i++)
            {
                var temp = PlayerManager.characterInfo.pet_breeder_awd[i];

                if (getPetLevel() == temp.level)
                {
                    // awd 0 shows the pet but no claim button, awd 1 shows both and so also blocks
                    // UpPetBreederLevel, and awd 2 hides both.
                    if (temp.awd == 0)
                    {
                        curPet.SetActive(true);
                        ReceiveBtn.SetActive(false);
                    }
                    else if (temp.awd == 1)
                    {
                        curPet.SetActive(true);
                        ReceiveBtn.SetActive(true);
                    }
                    else if (temp.awd == 2)
                    {
                        curPet.SetActive(false);
                        ReceiveBtn.SetActive(false);
                    }
                }
            }
        }
    }

    protected void petAttrShow()
    {
        //判断是否有数据，没有的话就创建并加载

        if (_petAttrData == null)
        {
            _petAttrData = new List<Nobdata>();
            _petNextAttrData = new List<Nobdata>();
            // Builds both attribute caches in one pass over every breeder config, in config order,
            // so list positions stand for breeder levels.
            List<cfg_general_pet_breeder> att = CfgDatabase.svrGeneralConfig.GetAllPetConf();
            Nobdata data = new Nobdata();
            for (int i = 0; i < att.Count; i++)
            {
                cfg_general_pet_breeder gta = att[i];
                data = new Nobdata();
                if (i == 0)
                {
                    //显示说明
                    if (gta != null)
                    {
                        Dictionary<string, int> dic = new Dictionary<string, int>();
                        dic.Add("atk_in_add", 0);
                        dic.Add("def_in_add", 0);
                        dic.Add("hp_in_add", 0);
                        dic.Add("mp_add", 0);
                        dic.Add("atk_rate_in_add", 0);
                        dic.Add("miss_rate_in_add", 0);
                        data.atts = GUIManager.WuxunPanel.getAtt(dic);
                        data.Combpt = UIUtility.GetAttToCombpt(dic, null);
                    }
                    _petAttrData.Add(data);
                    //显示加成
                    {

                        cfg_general_pet_breeder temp = att[0];

                        Dictionary<string, int> dic = new Dictionary<string, int>();
                        if (temp.att.Count > 0)
                        {
                            dic = temp.att[0].GetDict();
                        }
                        data.atts = GUIManager.WuxunPanel.getAtt(dic);
                        data.Combpt = UIUtility.GetAttToCombpt(dic, null);
                        _petNextAttrData.Add(data);
                    }
                }
                else
                {
                    //当前级属性加成
                    if (gta != null && gta.att.Count > 0)
                    {
                        cfg_general_att temp = gta.att[0];
                        var dic = temp.GetDict();
                        data.atts = GUIManager.WuxunPanel.getAtt(dic);
                        data.Combpt = UIUtility.GetAttToCombpt(dic, null);
                        _petAttrData.Add(data);
                    }

                    //下级属性加成
                    if (i < att.Count - 1)
                    {
                        var nextData = new Nobdata();
                        cfg_general_pet_breeder temp = att[i + 1];

                        Dictionary<string, int> dic = new Dictionary<string, int>();
                        if (temp.att.Count > 0)
                        {
                            dic = temp.att[0].GetDict();
                        }
                        nextData.atts = GUIManager.WuxunPanel.getAtt(dic);
                        nextData.Combpt = UIUtility.GetAttToCombpt(dic, null);
                        _petNextAttrData.Add(nextData);
                    }
                }

            }


        }
    }

    /// <summary>
    /// Picks the current row and the next row for a level; for lvl 3 these are _petAttrData[2] and
    /// _petNextAttrData[2], while levels 0 and 1 both read index 0 of each list.
    /// </summary>
    private void setPetShowData(uint lvl, int pt)
    {
        if (_petAttrData == null)
            petAttrShow();

        Nobdata temp = null;
        Nobdata tempnext = null;
        //设置属性数据
        if (lvl > 0)
        {
            //当前和下级属性条件
            temp = (_petAttrData[(int)lvl - 1]);
            // The bound check leaves tempnext null at the top level, so the next-value column is
            // left empty.
            if (lvl - 1 < _petNextAttrData.Count)
            {
                tempnext = (_petNextAttrData[(int)lvl - 1]);
            }
        }
        else if (lvl == 0)//初始数据
        {
            temp = (_petAttrData[0]);
            tempnext = (_petNextAttrData[0]);
        }


        SetPetAttrInfo(temp, tempnext);
    }
    /// <summary>
    /// Each child of attrlist is a row whose first three children are labels for name, current
    /// value and next value; rows are filled in the order of temp.atts.
    /// </summary>
    private void SetPetAttrInfo(Nobdata temp, Nobdata next = null)
    {
        for (int i = 0; i < temp.atts.Count; i++)
        {
            if (attrlist != null)
            {
                attrlist.GetChild(i).GetChild(0).GetComponent<UILabel>().text = temp.atts[i].str;
                attrlist.GetChild(i).GetChild(1).GetComponent<UILabel>().text = temp.atts[i].str2;
                if (next != null)
                {
                    // next.atts is read at the same index as temp.atts, so the next row must have
                    // at least as many entries as the current one.
                    attrlist.GetChild(i).GetChild(2).GetComponent<UILabel>().text = "[00ff00]" + string.Format(SystemManager.database.GetLanguagePark("lan_panel", "xunshou3") + "：{0})", next.atts[i].str2);// "(下级:{0})"
                }
                else
                {
                    attrlist.GetChild(i).GetChild(2).GetComponent<UILabel>().text = string.Empty;
                }
            }
        }
        //隐藏当前显示条目之外的的所有条目
        for (int i = temp.atts.Count; i < attrlist.childCount; i++)
        {
            attrlist.GetChild(i).gameObject.SetActive(false);
        }
    }



    /// <summary>
    /// Lights the first litStars children of StarList and greys the rest; litStars must not exceed
    /// the child count, or GetChild fails.
    /// </summary>
    void _setStar(uint litStars)
    {
        for (int i = 0; i < litStars; ++i)
        {
            StarList.GetChild(i).GetComponent<UISprite>().spriteName = "星星";
        }

        for (int i = (int)litStars; i < StarList.childCount; ++i)
        {
            StarList.GetChild(i).GetComponent<UISprite>().spriteName = "星星-灰化";
        }

        // The effect plays only on a real change to a non-zero count; for example, going from 2 to
        // 3 stars moves the effect onto child index 2 and replays it.
        if (starNum != -1 && starNum != litStars && litStars > 0)
        {
            StarEffectTrs.gameObject.SetActive(true);
            StarEffectTrs.parent = StarList.GetChild((int)litStars - 1);
            StarEffectTrs.localPosition = Vector3.zero;
            StarEffect.ResetToBeginning();
            StarEffect.Play();
            // Cancelling first restarts the one-second hide timer, so quick successive changes do
            // not hide the effect early.
            CancelInvoke("SetStarEffectFalse");
            Invoke("SetStarEffectFalse", 1.0f);
        }
        starNum = (int)litStars;
    }

    void SetStarEffectFalse()
    {
        StarEffectTrs.gameObject.SetActive(false);
    }

    /// <summary>
    /// With max set, only the "full" text is shown; otherwise the requirement is coloured red when
    /// unmet and green when met.
    /// </summary>
    void _setNeedlevel(uint level, bool max = false, bool isCarrlvl = false)
    {
        if (needlevel != null)
        {
            if (max)
            {
                needlevel.text = SystemManager.database.GetLanguagePark("lan_panel", "xunshou4");//"已满"
            }
            else
            {
                string color = string.Empty;
                if (isCarrlvl)
                {
                    // For the transfer requirement the caption label switches text and the value
                    // comes from the transfer language table, keyed by the required level.
                    uilable5r.text = SystemManager.database.GetLanguagePark("newpanel", "qzlevel");
                    if (level > PlayerManager.characterInfo.carrlvl)
                    {
                        color = "[d61414]";
                    }
                    else
                    {
                        color = "[2A8C0C]";
                    }
                    needlevel.text = color + SystemManager.database.GetLanguagePark("transfer", "transfar_" + level);
                }
                else
                {
                    uilable5r.text = SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab10");
                    if (level > PlayerManager.characterInfo.level)
                    {
                        color = "[d61414]";
                    }
                    else
                    {
                        color = "[2A8C0C]";
                    }
                    // Shows current level over required level; for example, level 40 against a
                    // requirement of 45 gives a red "40/45".
                    needlevel.text = color + PlayerManager.characterInfo.level + "/" + level;
                }
            }
        }
    }

    void _setNeedbreeder(int breeder, bool max = false)
    {
        // Effect is hidden first and turned on only when the player's points meet the requirement,
        // so it reflects the latest call alone.
        Effect.SetActive(false);
        if (needpet_breeder_pt != null)
        {
            if (max)
            {
                needpet_breeder_pt.text = PlayerManager.characterInfo.pet_breeder_pt + "/0";
            }
            string color = string.Empty;
            if (breeder > PlayerManager.characterInfo.pet_breeder_pt)
            {
                color = "[ff0000]";
            }
            else
            {
                color = "[00ff00]";
                Effect.SetActive(true);
            }
            // In the max case breeder is 0, so the label ends as green "points/0" and the effect
            // shows whenever the points are not negative.
            needpet_breeder_pt.text = color + PlayerManager.characterInfo.pet_breeder_pt + "/" + breeder;
        }
    }

    public void UpPetBreederLevel()
    {
        // An active claim button means an unclaimed reward, which blocks the level-up request and
        // shows a tip instead.
        if (ReceiveBtn.activeSelf)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "xunshou5"), PopTipMsgType.SYSMSG_TYPE_MIDMSG); //"需要领取奖励才能进化宠物！"
        }
        else
        {
            // Level-up request: tp 31 with subtp 1; the panel itself changes nothing here, and the
            // refresh depends on UpdatePetInfo being called again.
            c2s_ply_msg proto = new c2s_ply_msg();
            proto.tp = 31;
            proto.subtp = 1;
            NetworkManager.ClientHandle.Send(proto);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
    }
    //获取宠物奖励
    public void GetNoPet()
    {
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("xunshoupanel", "xunshoulab17"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);  
    }

    /// <summary>
    /// Claim request: tp 31 with subtp 2, carrying the level from getPetLevel so the server knows
    /// which reward entry to settle.
    /// </summary>
    public void GetPet()
    {
        c2s_ply_msg proto = new c2s_ply_msg();
        proto.tp = 31;
        proto.subtp = 2;
        proto.level = getPetLevel();
        NetworkManager.ClientHandle.Send(proto);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    //设置想发服务器的等级
    uint getPetLevel()
    {
        // First level of the current grade, at five levels per grade: grade 3 gives 11; grade 0
        // gives -4, which the uint cast turns into 4294967292.
        return (uint)((_grade - 1) * 5 + 1);
    }

    //关闭面板
    public void ClosePanel()
    {
        ShowPad(false);
    }

    //向右拉宠物模型
    public void OnclickModelRight()
    {
        Modelpos2.gameObject.SetActive(true);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    //向左收回宠物模型
    public void OnclickModelleft()
    {
        Modelpos2.gameObject.SetActive(false);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    //勾上之后才会出现宠物模型
    public void OpenNextPetModel()
    {
        nextmodel.SetActive(true);
        Modelpos2.gameObject.SetActive(true);
    }

    /// <summary>
    /// Restores the state in which only the current model is shown; SetPetInfo calls this after
    /// every next-model spawn.
    /// </summary>
    public void CloseNextPetModel()
    {
        Modelpos.gameObject.SetActive(true);
        Modelpos2.gameObject.SetActive(false);
        nextmodel.SetActive(false);
    }

    public override bool CheckRedPoint()
    {
        // The red point is suppressed entirely while the feature's open flag is off.
        bool isOpen = UIUtility.GetOpenFlagByName("驯兽师");
        if (!isOpen)
            return false;
        //获取等级
        int grade = (int)PlayerManager.characterInfo.pet_breeder_lvl;
        uint allgrade;
        var clientConf = CfgDatabase.clientGeneralConfig.GetPetBreederConf((uint)grade);
        // As in SetPetInfo, the requirements come from the server config one level above the
        // current one.
        var svrconf = CfgDatabase.svrGeneralConfig.GetPet_breeder(grade + 1);
        if (clientConf != null && grade != 0)
        {
            allgrade = (uint)clientConf.grade;
        }
        else
        {
            allgrade = 0;
        }
        //下级宠物配置
        var nextclientconf = CfgDatabase.clientGeneralConfig.GetPetBreederConfBygrade(allgrade + 1);
        if (nextclientconf != null)
        {
            RoleInfo characterInfo = PlayerManager.characterInfo;

            try
            {
                // Returns true only when a next grade exists and the next level's first
                // requirement is a character level with a positive point cost that the player
                // meets on both counts; a transfer-level requirement never lights the red point.
                if (svrconf != null
                    && svrconf.attchk.Count > 0
                    && svrconf.attchk[0].name == "level"
                    && svrconf.pet_breeder_pt > 0
                    && characterInfo.level >= svrconf.attchk[0].min
                    && characterInfo.pet_breeder_pt >= svrconf.pet_breeder_pt)
                {
                    return true;
                }
            }
            catch
            {
                Debug.Log(string.Empty);
            }

        }

        return false;
    }

    /// <summary>
    /// Opens the go-to tip with one fixed item shown in the slot and its name in a fixed colour.
    /// </summary>
    public void BuyItem()
    {
        goToTips.SetActive(true);
        Item.SetValue(351);
        ItemName.text = "[ff9500]" + SystemManager.database.GetLanguagePark("itemname", "351");
    }

    public void CloseGotoTips()
    {
        goToTips.SetActive(false);
    }

    /// <summary>
    /// 前往商城购买
    /// </summary>
    public void BuyItemFirst()
    {
        // Clears any cached cachePb and callback pair and sets needCallBack before opening the
        // shop pad with argument 4.
        if (cachePb != null)
        {
            cachePb = null;
            callback = null;
        }
        needCallBack = true;
        CloseGotoTips();
        GUIManager.PadShop.ShowPad(true, 4);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void BuyItemAtk()
    {
        if (cachePb != null)
        {
            cachePb = null;
            callback = null;
        }
        needCallBack = true;
        CloseGotoTips();
    }

    public void Goto()
    {
        needCallBack = true;
        // Both selector properties of the target pad are set before it is shown, so they are in
        // place when the target pad is opened.
        GUIManager.GetTreasure.OpenType = 2;
        GUIManager.GetTreasure.SmallType = 2;
        GUIManager.GetTreasure.ShowPad(true);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OnClickHelp()
    {
        UIToolTipManager.Instance.ShowHelpTip(SystemManager.database.GetLanguagePark("xswenhao", "1"));
    }



    void OnDragObject(GameObject go, Vector2 deltaPos)
    {
        // The rotation component is attached to the first child of the slot on the first drag and
        // cached; if that model object is destroyed, Unity's overloaded null comparison reports
        // the field as null and the next drag attaches a new one.
        if (Modelrotation == null && Modelpos.transform.childCount > 0)
        {
            Modelrotation = Modelpos.transform.GetChild(0).gameObject.AddComponent<UIDragRotation>();
        }
        if (Modelrotation != null)
        {
            Modelrotation.OnDragObject(deltaPos);
        }
    }
    void OnDragObject2(GameObject go, Vector2 deltaPos)
    {
        // Same lazy attachment as OnDragObject, but for the next-grade model slot and its own
        // cached component.
        if (Mode2rotation == null && Modelpos2.transform.childCount > 0)
        {
            Mode2rotation = Modelpos2.transform.GetChild(0).gameObject.AddComponent<UIDragRotation>();
        }
        if (Mode2rotation != null)
        {
            Mode2rotation.OnDragObject(deltaPos);
        }
    }

    public void OpenXunShouTip()
    {

        // Shows a help tip read from the Pettips language table and plays the same click sound as
        // the other buttons.
        UIToolTipManager.Instance.ShowHelpTip(SystemManager.database.GetLanguagePark("Pettips", "tips_1"));
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
}
