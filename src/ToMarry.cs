/*
 * Runs a Unity panel for a paired-character relationship. It fills labels from the language tables
 * and shows the partner's head sprite and 3D model, the grade and level, the power, the attribute
 * rows and a progress bar. It also offers ring changing or buying, three paid interactions, and a
 * private sub-panel whose teleport is gated by a stored time. Outside code pushes data in through
 * the public setters, and the click handlers read the cached costs and interaction list back.
 * setptBar stores whether progress is full in pt and setMarryStone reads it, so progress data must
 * arrive before material data for the upgrade effect to be right.
 */
using System.Collections.Generic;
using UnityEngine;
using Mogo.Util;
using Cross;
using System;

/// <summary>
/// Serialized fields are wired in the inspector. Private fields keep costs, interaction data, the
/// last shown characters and countdown state between calls.
/// </summary>
public class ToMarry : MonoBehaviour
{
#region
    /// <summary>
    /// In each button, child 0 is the tips button, child 1 the description label and child 2 the
    /// action button. The child names are the strings that ToMarryOnClick dispatches on.
    /// </summary>
    public GameObject[] InteractionBtns;  //亲密度  任务
    /// <summary>
    /// Set3DChaShow spawns only into Models[0], using the husband data.
    /// </summary>
    public GuiModelBag[] Models;          //头像模型
    public UISlider MarryProgress;        //进度条
    public UILabel MarryProValue;         //进度条值
    public GuiBagItem Ringitem;           //戒指物品信息
    public UILabel MarryPower;            //战力
    public Transform MarryAttParent;      //结婚属性Parent
    public UILabel CurLevel;              //当前等级
    public UILabel NextLevel;             //下一等级
    public UILabel CurGradeSp;            //当前结婚  阶级
    public UILabel CurLevelSp;            //等级值（阶

    /// <summary>
    /// modelNames[0] receives the husband's name in Set3DChaShow.
    /// </summary>
    public UILabel[] modelNames;          //头顶名字
    public GameObject ChangeRingPage;     //切换戒指界面
    /// <summary>
    /// For ring i, OpenRingPlaneState uses child i as the ring icon and child i + 2 as its replace
    /// or buy button.
    /// </summary>
    public Transform ChangeRingList;      //获得的戒指列表
    public UILabel NeedItem;              //需要材料
    public UILabel NeedLevel;             //需要等级
    public UITexture bg;
    public UITexture bg1;
    public GameObject AddNeedItem;        //添加材料
    public GameObject SerectPanel;        //隐私界面
    public UISprite Transbtn;             //传送
    public UISprite SwitchBg;
    public GameObject UpdateEff;          //材料进度未达成，显示底图
    public UISprite headSpr;              //头像
    public UILabel marryName;             //羁绊对象名字
    [SerializeField]
    [Header("读表字段State")]
    public UILabel[] initInfoLab;
    public UILabel lvlLab;               //等级
#endregion

    /// <summary>
    /// Server-sent interaction list stored by SetInteractInfo; the tips cases read entries 0, 1 and
    /// 2 for hand, hug and kiss.
    /// </summary>
    private List<Variant> _interactArr = new List<Variant>();  //亲密度数组
    /// <summary>
    /// Compared with the player's yb in openkissPlane; set through setCurYb.
    /// </summary>
    private int _curKissNeedYB;              //亲密
    /// <summary>
    /// Compared with the player's bndyb in openhugPlane.
    /// </summary>
    private int _curhugNeedbndYB;            //喜爱
    /// <summary>
    /// Compared with the player's gold in openhandPlan.
    /// </summary>
    private int _curhandNeedgold;            //默契

    /// <summary>
    /// Indexed by shownCount - 1 in OpenRingPlaneState, together with SwitchBgpos.
    /// </summary>
    private int[] widths = new int[2] { 130, 233 };
    private Vector3[] SwitchBgpos = new Vector3[2] { new Vector3(227.2f, 0f, 0f), new Vector3(298.6f, 0f, 0f) };
    /// <summary>
    /// Set by setptBar to whether nowpt has reached nowneedpt; read by setMarryStone to choose the
    /// upgrade effect.
    /// </summary>
    bool pt = false;
    /// <summary>
    /// Previous characters passed to Set3DChaShow, compared so an unchanged model is not spawned
    /// again.
    /// </summary>
    private charaInfo tempHusbandData;
    private charaInfo tempWifeData;

    /// <summary>
    /// True only while setMarryStone has a material to show; the "buyStone" case returns early
    /// otherwise.
    /// </summary>
    private bool canbuystone = false;
    private uint timerid;
    /// <summary>
    /// True while no countdown is running; SetTimer clears it so a second open of the sub-panel
    /// starts no second timer.
    /// </summary>
    private bool isdoing = true;

    //================================界面刷新======================================
    void OnEnable()
    {
        // Both textures are delivered through callbacks that skip null results; OnDisable unloads
        // the same two names.
        LuaHelper.LoadTexture("jhxlbg", _setTexture);
        LuaHelper.LoadTexture("marrydiban", cc =>
        {
            if (cc != null) { bg1.mainTexture = cc; }
        });
        InitInfoLabel();
    }
    void OnDisable()
    {
        // Hiding the private sub-panel here means the page always reopens with it closed.
        LuaHelper.UnloadObject("jhxlbg", false);
        LuaHelper.UnloadObject("marrydiban", false);
        if (SerectPanel.activeInHierarchy)
            SerectPanel.SetActive(false);
    }
    /// <summary>
    /// 初始化貌似都是固定的写表就好0-"banlv":"品阶",1-"luck":"灵气2-"peach":"桃花",3-"heart":"心愿",4-"limit":"彩蛋"
    /// </summary>
    private void InitInfoLabel()
    {
        initInfoLab[0].text = SystemManager.database.GetLanguagePark("marry", "banlv");
        // Starts at 1 because index 0 uses its own key; for example initInfoLab[3] gets
        // "rightlabel_3".
        for (int i = 1; i < initInfoLab.Length; i++)
        {
            initInfoLab[i].text = SystemManager.database.GetLanguagePark("marry", "rightlabel_" + i);
        }
        lvlLab.text = SystemManager.database.GetLanguagePark("newpanel", "level1");
    }
    //设置纹理
    private void _setTexture(Texture2D texture)
    {
        if (texture != null)
            bg.mainTexture = texture;
    }
    //刷新世界场景详细信息亲密度
    public void setCurYb(int price)
    {
        _curKissNeedYB = price;
    }
    //刷新世界场景详细信息喜爱
    public void setCurbndYb(int price)
    {
        _curhugNeedbndYB = price;
    }
    //刷新世界场景详细信息默契
    public void setCurbndGold(int price)
    {
        _curhandNeedgold = price;
    }

    public void OpenRingPlaneState()
    {
        //刷新获得戒指状态
        List<int> commonGenProtId = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("MarryRing");
        int shownCount = 0;
        for (int i = 0; i < commonGenProtId.Count; i++)
        {
            int id = commonGenProtId[i];
            // The button is named with the ring id so OnClickBuyRing and OnClickChange can parse
            // it back with Convert.ToUInt32.
            ChangeRingList.GetChild(i + 2).name = id.ToString();
            // Owned rings get the "replace" text and others the "buy" text; OnClickChangeBtn later
            // compares the label against the same "buy" text to choose the action.
            if (PlayerManager.bagPacks.GetItemCount(id) > 0)
            {
                ChangeRingList.GetChild(i + 2).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "replace");
            }
            else
                ChangeRingList.GetChild(i + 2).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "buy");

            // Rings whose id is not above the tpid equipped in marryeqp[0] are hidden, so the list
            // offers only higher ids.
            if (GameDataManager.marryData.marryeqp[0].tpid >= id)
            {
                ChangeRingList.GetChild(i).gameObject.SetActive(false);
                ChangeRingList.GetChild(i + 2).gameObject.SetActive(false);
            }
            else
            {
                ChangeRingList.GetChild(i).gameObject.SetActive(true);
                ChangeRingList.GetChild(i + 2).gameObject.SetActive(true);
                ChangeRingList.GetChild(i).GetComponent<GuiBagItem>().SetValue(id);
                shownCount++;
            }
        }

        // shownCount counts the rings still shown; widths and SwitchBgpos only hold entries for one or
        // two, so shownCount above two indexes out of range. With none (best ring already equipped)
        // the background is hidden.
        SwitchBg.gameObject.SetActive(shownCount > 0);
        if (shownCount > 0)
        {
            // Example: config ids 101, 102 and 103 with 102 equipped leave only 103 shown, so
            // shownCount is 1, the width is 130 and the position x is 227.2.
            SwitchBg.width = widths[shownCount - 1];
            SwitchBg.transform.localPosition = SwitchBgpos[shownCount - 1];
        }
    }

    //设置头像
    public void OnSetHeadSprit(uint sex, uint carr, string name)
    {
        // For example, sex 1 and carr 2 give the sprite "head_1_2".
        headSpr.spriteName = "head_" + sex + "_" + carr;
        marryName.text = name;
    }

    //===================================戒指更换界面========================================
    /// <summary>
    /// 戒指更换按钮
    /// </summary>
    /// <param name="go"></param>
    public void OnClickChangeBtn(GameObject go)
    {
        // The label text written by OpenRingPlaneState decides the action, so both places must
        // keep using the same language key.
        if (go.transform.GetChild(0).GetComponent<UILabel>().text == SystemManager.database.GetLanguagePark("newpanel", "buy"))
        {
            OnClickBuyRing(go);
        }
        else
            OnClickChange(go);
    }
    //购买戒指
    void OnClickBuyRing(GameObject go)
    {
        // go.name holds the ring id written in OpenRingPlaneState.
        uint tpId = Convert.ToUInt32(go.name);
        cfg_var_base data = CfgDatabase.svrItemConfig.get_item_conf(tpId);
        TempShop info = new TempShop();
        info.buyType = "shop";
        info.npcid = 0;
        info.usegold = false;
        info.gift_cid = -1;
        info.cnt = 1;
        info.tpid = tpId;
        // After a successful purchase the same button goes through OnClickChange, so the bought
        // ring is equipped at once.
        info.buyCallback = () => { OnClickChange(go); };
        // When the item config is missing, mktp keeps its default; otherwise a "yb" key selects 1
        // and its absence selects 7.
        if (data != null)
        {
            if (data.ContainsKey("yb"))
            {
                info.mktp = 1;
            }
            else
            {
                info.mktp = 7;
            }
        }
        UIToolTipManager.Instance.ShowShopSecondPad(true, info);
    }
    /// <summary>
    /// 更换戒指
    /// </summary>
    /// <param name="go"></param>
    void OnClickChange(GameObject go)
    {
        uint tpId = Convert.ToUInt32(go.name);
        // The change request takes the bag instance id, so the template id from the button name is
        // resolved through the bag first.
        uint id = PlayerManager.bagPacks.GetItemDataBytpid(tpId).info.id;
        GameDataManager.marryData.ChangeRing(id);
        // OpenRingPage toggles, so when reached from a button on the open ring page this call
        // closes it.
        OpenRingPage();
    }
    /// <summary>
    /// 开关戒指界面
    /// </summary>
    public void OpenRingPage()
    {
        // Nothing happens unless the marry panel is showing.
        if (!GUIManager.MarryPanel.IsShow()) { return; }
        if (ChangeRingPage.activeInHierarchy) { ChangeRingPage.SetActive(false); }
        else
        {
            ChangeRingPage.SetActive(true);
            // The list is rebuilt on every open, so ownership and the equipped ring are current.
            OpenRingPlaneState();
        }
    }
    //=======================================进度界面============================================
    /// <summary>
    /// 刷新 羁绊任务数据
    /// </summary>
    /// <param name="obj"></param>
    public void ReflshMarryLvl(NetSocket.Request.s2c_marry_res obj)
    {
         // Updates that arrive while the page is inactive are dropped rather than queued.
         if(!GUIManager.MarryPanel.ToMarryPage.activeInHierarchy) { return; }
        // curLvl is the number of levels per grade. For example, with 10, level 7 gives grade 1
        // step 7, level 20 gives grade 2 step 10, and level 23 gives grade 3 step 3.
        int curLvl = CfgDatabase.clientGeneralConfig.GetCommonConfInt("curlvl");
        int grade = 1;
        int number = obj.lvl % curLvl;
        if (obj.lvl <= curLvl)
        {
            number = obj.lvl;
        }
        else if (obj.lvl > curLvl)
        {
            if (number == 0)
            {
                number = curLvl;
                grade = obj.lvl / curLvl;
            }
            else
            {
                grade = obj.lvl / curLvl + 1;
            }
        }
        CurGradeSp.text = SystemManager.database.GetLanguagePark("marryshow", grade + "_lvl");
        CurLevelSp.text = number.ToString();
        // At 60 the next-rank label shows the "none" text instead of a "marryRank_" entry.
        if (obj.lvl == 60)//最高级
        {
           CurLevel.text = SystemManager.database.GetLanguagePark("marry", "marryRank_" + obj.lvl);
            NextLevel.text = SystemManager.database.GetLanguagePark("nobility_str", "none");
        }
        else
        {
            //刷新 目前结婚的属性
            CurLevel.text = SystemManager.database.GetLanguagePark("marry", "marryRank_" + obj.lvl);
            //刷新 下一阶级的属性
            NextLevel.text = SystemManager.database.GetLanguagePark("marry", "marryRank_" + (obj.lvl + 1));
        }
    }
    /// <summary>
    /// 刷新当前属性
    /// </summary>
    /// <param name="lvlinfo"></param>
    public void setcurPropertyInfo(Variant lvlinfo)
    {
        if (lvlinfo!=null)
        {
            string pwr = string.Empty;
            // Each character of the score is wrapped in its own tag, so "305" becomes
            // "[z3][z0][z5]".
            for (int i = 0; i < lvlinfo["score"]._str.Length; i++)
            {
                char c = lvlinfo["score"]._str[i];
                pwr += string.Format("[z{0}]", c);
            }
            MarryPower.text = pwr;

            // Rows are filled only when the child count equals the list length; any mismatch
            // leaves every row unchanged. Each row's own label takes "desc" and its child 0 takes
            // "tmpNum".
            if (lvlinfo.ContainsKey("nowlvl") && MarryAttParent.childCount == lvlinfo["nowlvl"].Count)
            {
                for (int i = 0; i < lvlinfo["nowlvl"].Count; i++)
                {
                    //初始化指定当前属性
                    MarryAttParent.GetChild(i).GetComponent<UILabel>().text = lvlinfo["nowlvl"][i]["desc"]._str;
                    MarryAttParent.GetChild(i).GetChild(0).GetComponent<UILabel>().text = lvlinfo["nowlvl"][i]["tmpNum"]._str;
                }
            }
        }
        //显示进度条
        if (lvlinfo != null && lvlinfo.ContainsKey("nowpt") && lvlinfo.ContainsKey("nowneedpt"))
        {
            setptBar(lvlinfo);
        }
    }
    /// <summary>
    /// 刷新下一阶级属性
    /// </summary>
    /// <param name="lvlinfo"></param>
    public void setnextPropertyInfo(Variant lvlinfo)
    {
        // Uses the same count check as setcurPropertyInfo and writes only child 1 of each row, so
        // the two calls fill different parts of the same rows.
        if (lvlinfo != null && lvlinfo.ContainsKey("nextlvl") && MarryAttParent.childCount == lvlinfo["nextlvl"].Count)
        {
            for (int i = 0; i < lvlinfo["nextlvl"].Count; i++)
            {
                //初始化指定属性
                MarryAttParent.GetChild(i).GetChild(1).GetComponent<UILabel>().text = string.Format(SystemManager.database.GetLanguagePark("newpanel", "newAtt"), lvlinfo["nextlvl"][i]["desc"]._str);
            }
        }
    }
    /// <summary>
    /// 刷新 世界场景界面 双方进度条
    /// </summary>
    /// <param name="lvlinfo">当前进度与最大进度</param>
    public void setptBar(Variant lvlinfo)
    {
        if (lvlinfo != null)
        {
            // For example, nowpt 30 and nowneedpt 120 give a value of 0.25 and the text "30/120".
            MarryProgress.value = lvlinfo["nowpt"]._float / lvlinfo["nowneedpt"]._float;
            MarryProValue.text = lvlinfo["nowpt"]._str + "/" + (string)lvlinfo["nowneedpt"];
            if (lvlinfo["nowpt"]._float >= lvlinfo["nowneedpt"]._float)
            {
                pt = true;
            }
            else
                pt = false;
        }
    }
    //================================亲密度界面======================================
    /// <summary>
    /// 显示羁绊关系夫妻双角色形象
    /// </summary>
    /// <param name="husbandData"></param>
    /// <param name="wifeData"></param>
    public void Set3DChaShow(charaInfo husbandData, charaInfo wifeData)
    {
        if (Models != null && Models.Length > 0)
        {
            // The first call sets the name and spawns the model. Later calls redo only what
            // changed.
            if (tempHusbandData != null)
            {
                if (tempHusbandData.Name != husbandData.Name)
                {
                    modelNames[0].text = husbandData.Name;
                }
                // A new model is spawned only when career, sex, cloth or weapon differ; a name
                // change alone touches just the label.
                if (tempHusbandData.carr != husbandData.carr || tempHusbandData.sex != husbandData.sex || tempHusbandData.clothid != husbandData.clothid || tempHusbandData.weapoinid != husbandData.weapoinid)
                {
                    Models[0].SpawnGuiCharModel(Models[0].transform, husbandData.carr, (int)husbandData.sex, (int)husbandData.clothid, husbandData.weapoinid, 150);
                }
            }
            else
            {
                modelNames[0].text = husbandData.Name;
                Models[0].SpawnGuiCharModel(Models[0].transform, husbandData.carr, (int)husbandData.sex, (int)husbandData.clothid, husbandData.weapoinid, 150);
            }

            tempHusbandData = husbandData;
            tempWifeData = wifeData;
        }
    }
    /// <summary>
    /// 设置所有需要回馈亲密相关信息
    /// </summary>
    /// <param name="interactArr">表里的亲密度</param>
    /// <param name="arr">服务器下发的亲密度</param>
    public void SetInteractInfo(List<Variant> interactArr, List<Variant> Arr)
    {
        // The server list is kept for the tips cases, while interactArr supplies each button's
        // "desc" and "state". interactArr needs at least as many entries as there are buttons.
        _interactArr = new List<Variant>();
        _interactArr = Arr;
        if (InteractionBtns == null || InteractionBtns.Length == 0) { return; }
        for (int i = 0; i < InteractionBtns.Length; i++)
        {
            var interact = interactArr[i];
            //亲密度
            InteractionBtns[i].transform.GetChild(1).GetComponent<UILabel>().text = interact["desc"]._str;
            //任务   id  name
              Transform Tips = InteractionBtns[i].transform.GetChild(0);
              // The tips click is wired only when the server list has entries, because the tips
              // cases index into it.
              if (_interactArr!=null && _interactArr.Count > 0)
              {
                  // Assigning a fresh onClick list before adding keeps repeated calls from
                  // stacking handlers.
                  Tips.GetComponent<UIButton>().onClick = new List<EventDelegate>();
                  // Tips and go are declared inside the loop, so each closure captures its own
                  // button.
                  EventDelegate.Add(Tips.GetComponent<UIButton>().onClick, new EventDelegate(() =>
                  {
                      ToMarryOnClick(Tips.name, null);
                  }));
              }
            Transform go = InteractionBtns[i].transform.GetChild(2);
              go.GetComponent<UIButton>().onClick = new List<EventDelegate>();
              EventDelegate.Add(go.GetComponent<UIButton>().onClick, new EventDelegate(() =>
              {
                  ToMarryOnClick(go.name, null);
              }));
            //亲密按钮激活    冒泡问题
            if (!interact["state"]._bool)
            {
                go.GetComponent<UIButton>().isEnabled = true;
            }
        }
    }

    /// <summary>
    /// 羁绊相互作用按钮事件
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="data"></param>
    public void ToMarryOnClick(string msg, UnityEngine.Object data = null)
    {
        // The tips cases require the server list to hold at least three entries, in hand, hug,
        // kiss order.
        switch (msg)
        {
            case "hand":
                openhandPlan();
                break;
            case "hug":
                openhugPlane();
                break;
            case "kiss":
                openkissPlane();
                break;
            case "handTips":
                UIToolTipManager.Instance.ShowRichTip(true, _interactArr[0]["tips"]._str);
                break;
            case "hugTips":
                UIToolTipManager.Instance.ShowRichTip(true, _interactArr[1]["tips"]._str);
                break;
            case "kissTips":
                UIToolTipManager.Instance.ShowRichTip(true, _interactArr[2]["tips"]._str);
                break;
            case "buyStone":
                // canbuystone is set by setMarryStone, so this button works only while a material
                // is listed.
                if (!canbuystone) { return; }
                TempShop info = new TempShop();
                info.buyType = "shop";
                info.npcid = 0;
                info.usegold = false;
                info.gift_cid = -1;
                info.cnt = 1;
                info.tpid = 325;
                info.mktp = 1;
                // After the purchase, the marry panel's setMarryStone runs to refresh the material
                // display.
                info.buyCallback = BuyStoneBack;
                UIToolTipManager.Instance.ShowShopSecondPad(true, info);
                break;
            case "clkupdatelvl"://打开任务界面
                GUIManager.MarryPanel.isUpdata();
                break;
        }
    }
    //购买材料回调函数
    private void BuyStoneBack()
    {
        GUIManager.MarryPanel.setMarryStone();
    }
    //羁绊相互作用按钮事件
    public void OnclickbuyStone()
    {
        ToMarryOnClick("buyStone");
    }
    /// <summary>
    /// 任务信息
    /// </summary>
    public void OnclickUpdata()
    {
        ToMarryOnClick("clkupdatelvl");
    }
    private void openhandPlan()
    {
        // The cost is formatted into the language text. A cost equal to the player's gold counts
        // as not enough; for example, a cost of 500 with 500 gold shows the tip.
        string confirmText = SystemManager.database.GetLanguagePark("marry", "dokiss2");

        confirmText = DebugTrace.Printf(confirmText, new string[] { _curhandNeedgold.ToString() });
        if (_curhandNeedgold >= PlayerManager.characterInfo.gold)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("mail", "mail_4"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        else
            UIToolTipManager.Instance.ShowDialogTip(confirmText, openhandbox, null, false, SystemManager.database.GetLanguagePark("ui_text", "mb_itemusebox_1"), SystemManager.database.GetLanguagePark("ui_text", "mb_itemusebox_0"));
    }
    private void openhandbox()
    {
        // Entries 0, 1 and 2 of the dialog config give the ids sent for hand, hug and kiss,
        // matching the three confirm paths.
        var againcreateData = CfgDatabase.svrGeneralConfig.GetMarrydlg().ValueList;
        GameDataManager.marryData.LoversInteract((uint)againcreateData[0].id);
    }
    private void openhugPlane()
    {
        string confirmText = SystemManager.database.GetLanguagePark("marry", "dokiss1");
        confirmText = DebugTrace.Printf(confirmText, new string[] { _curhugNeedbndYB.ToString() });
        if (_curhugNeedbndYB >= PlayerManager.characterInfo.bndyb)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "tool56"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        else
            UIToolTipManager.Instance.ShowDialogTip(confirmText, openhugbox, null, false, SystemManager.database.GetLanguagePark("ui_text", "mb_itemusebox_1"), SystemManager.database.GetLanguagePark("ui_text", "mb_itemusebox_0"));
    }
    private void openhugbox()
    {
        var againcreateData = CfgDatabase.svrGeneralConfig.GetMarrydlg().ValueList;
        GameDataManager.marryData.LoversInteract((uint)againcreateData[1].id);
    }
    private void openkissPlane()
    {
        string confirmText = SystemManager.database.GetLanguagePark("marry", "dokiss");

        confirmText = DebugTrace.Printf(confirmText, new string[] { _curKissNeedYB.ToString() });

        // A shortage here shows a dialog whose confirm action opens the shop pad on toggle 2,
        // unlike the plain tips used for hand and hug.
        if (_curKissNeedYB >= PlayerManager.characterInfo.yb)
        {
            UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney"), () =>
            {
                GUIManager.PadShop.SetCurrentToggle(2);
                GUIManager.PadShop.ShowPad(true);
            }, null, true, string.Empty, string.Empty);
        }
        else
            UIToolTipManager.Instance.ShowDialogTip(confirmText, openkissbox, null, false, SystemManager.database.GetLanguagePark("UIMBCheck", "ok"), SystemManager.database.GetLanguagePark("UIMBCheck", "cancel"));
    }
    private void openkissbox()
    {
        var againcreateData = CfgDatabase.svrGeneralConfig.GetMarrydlg().ValueList;
        GameDataManager.marryData.LoversInteract((uint)againcreateData[2].id);
    }
    /// <summary>
    /// Ringitem is filled from tpid alone.
    /// </summary>
    public void SetRingShow(bool isWife, int tpid)
    {
        if (tpid == 46003) { }
        Ringitem.SetValue(tpid);
    }

    //设置材料
    public void setMarryStone(string item, string lvl, bool levelReached = false)
    {
        if (string.IsNullOrEmpty(item))
        {
            NeedItem.text = SystemManager.database.GetLanguagePark("nobility_str", "none");
            canbuystone = false;
            AddNeedItem.SetActive(false);
            // With no material needed, the upgrade effect depends only on a full progress bar;
            // with a material it also needs levelReached.
            if (pt)
            {
                SetBtnEff(true);
            }
            else
                SetBtnEff(false);
        }
        else
        {
            // A non-empty item makes the buy button usable and shows the add-material object.
            NeedItem.text = item;
            canbuystone = true;
            AddNeedItem.SetActive(true);
            if (levelReached && pt)
            {
                SetBtnEff(true);
            }
            else
                SetBtnEff(false);
        }

        // The level text is set in both cases.
        NeedLevel.text = lvl;
    }

    public void SetBtnEff(bool show)
    {
        UpdateEff.SetActive(show);
    }

    /// <summary>
    /// 打开隐私界面
    /// </summary>
    public void OnClickOpenSerectPanel()
    {
        SerectPanel.SetActive(true);
        // The PlayerPrefs key is the character id plus "trans" and holds the next allowed teleport
        // time in seconds. A missing key reads as 0, so the teleport is allowed.
        int nexttm = PlayerPrefs.GetInt(PlayerManager.characterInfo.cid + "trans");
        // Server time is divided by 1000 to get seconds, matching the stored value.
        int curtm = (int)(NetSocket.Connection.cur_server_tm / 1000);
        SetTimer(nexttm, curtm);
        if (curtm >= nexttm)
            Transbtn.transform.GetComponent<UIButton>().isEnabled = true;
        else
            Transbtn.transform.GetComponent<UIButton>().isEnabled = false;
    }

    public void SetTimer(int nexttm, int curtm)
    {
        // The closure passes the current count to DoTimer and then decrements it. For example, 3
        // seconds left gives ticks of 3, 2, 1, 0 and then -1, and only the -1 tick stops the
        // timer.
        int nexttime = nexttm - curtm;
        if (nexttime > 0 && isdoing)
        {
            isdoing = false;
            timerid = TimerHeap.AddTimer(0, 1000, () =>
            {
                DoTimer(nexttime);
                nexttime--;
            });
        }
    }

    void DoTimer(int time)
    {
        if (time >= 0)
        {
        }
        else
        {
            // Deleting the timer and setting isdoing lets the next sub-panel open start a new
            // countdown.
            TimerHeap.DelTimer(timerid);
            isdoing = true;
            Transbtn.transform.GetComponent<UIButton>().isEnabled = true;
        }
    }

    /// <summary>
    /// 羁绊空间传送点
    /// </summary>
    public void OnClickTrans()
    {
        int nexttm = PlayerPrefs.GetInt(PlayerManager.characterInfo.cid + "trans");
        int curtm = (int)(NetSocket.Connection.cur_server_tm / 1000);
        // The stored time is checked again here, so the request is refused whenever the time has
        // not yet been reached, whatever the button state.
        if (curtm >= nexttm)
        {
            // The marry panel handles the action by its string key, and the sub-panel closes
            // afterwards.
            GUIManager.MarryPanel.marryInfoEventCallBack("btn_lovers_trans");
            OnClickCloseSerect();
        }
    }

    /// <summary>
    /// 羁绊空间留言
    /// </summary>
    public void OnClickWhisper()
    {
        // Like the other sub-panel buttons, this forwards a key to the marry panel and closes the
        // sub-panel.
        GUIManager.MarryPanel.marryInfoEventCallBack("btn_lovers_whisper");
        OnClickCloseSerect();
    }

    public void OnClickConcentric()
    {
        GUIManager.MarryPanel.marryInfoEventCallBack("btn_lovers_team");
        OnClickCloseSerect();
    }

    public void OnClickLog()
    {
        GUIManager.MarryPanel.marryInfoEventCallBack("btn_lovers_logs");
        OnClickCloseSerect();
    }

    public void OnClickLook()
    {
        GUIManager.MarryPanel.marryInfoEventCallBack("btn_look");
        OnClickCloseSerect();
    }

    public void OnClickCloseSerect()
    {
        SerectPanel.SetActive(false);
    }
}
