/*
 * Drives a settings pad with three tabbed sub-panels: general system options, auto-play options
 * and offline-robot options. It also has a popup for picking a line. Awake copies stored values
 * from the three dictionaries and the cache in GameDataManager.systemData into the widgets, then
 * fills every label from the language table. Start sends a line-info request, and line_info_res
 * builds the line list from an s2c_line_info_res. Widget callbacks find the changed control
 * through UIToggle.current, UIButton.current or UIProgressBar.current and use its GameObject name
 * as the settings key, writing the dictionaries and PlayerPrefs. Offline-robot values arrive in
 * RefreshOffLineOption, which opens the isSendMessage gate that SendOptionChanged needs before it
 * sends anything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NetSocket;

/// <summary>
/// Overrides the PadBase lifecycle (Awake, Start, OnEnable, OnDisable, ShowPad) and exposes public
/// click handlers that the NGUI widgets call.
/// </summary>
public class pad_system : PadBase
{
    /// <summary>
    /// SwitchToggle shows exactly one of these three sub-panels at a time.
    /// </summary>
    public GameObject PanelSystem;
    public GameObject PanelAfk;
    public GameObject PanelOffLine;
    /// <summary>
    /// Line-choice popup. While it is active, OnClickClose does not close the pad.
    /// </summary>
    public GameObject PanelChose;

    /// <summary>
    /// Red-dot markers. The friend marker is driven by setBuddyRedPoint, and the offline marker is
    /// hidden once the offline tab is opened.
    /// </summary>
    public GameObject titlemailred;
    public GameObject titlefriendred;
    public GameObject OfflineRed;
    //设置面板部分
    public UIToggle showLevel3;
    /// <summary>
    /// The four show-level toggles correspond to the cached "ShowLevel" values "3", "2", "1" and
    /// "0"; OnClickToggle recovers the digit by stripping "ShowLevel" from the toggle's name.
    /// </summary>
    public UIToggle showLevel2;
    public UIToggle showLevel1;
    public UIToggle showLevel0;
    /// <summary>
    /// Its 0..1 value maps to a player count of value * 50 in OnClickSlider, so the full slider is
    /// 50.
    /// </summary>
    public UISlider showPlayerNum;
    public UILabel showPlayerLabel;
    public UILabel ShowSceneDrawLabel;
    //挂机设置面板部分
    public UIToggle autoHp;
    public UIToggle autoMp;
    public UIToggle autoBuyAll;
    public UISlider autoHpValue;
    public UISlider autoMpValue;
    public UIToggle autoPickAll;
    public UIToggle autoPickAllEqp;
    public UIToggle autoPickExt;
    public UIToggle autoPickExtpurple;
    public UIToggle autoPickStone;
    public UIToggle autoPickMater;
    public UIToggle autoPickDrugs;
    public UIToggle autoPickOther;
    public UIToggle autoUseAngerySkil;
    public UIToggle autoRespawn;
    public UIToggle autoReauto;
    /// <summary>
    /// Shows the chosen line through the "system1" template, as the zero-based index plus one.
    /// </summary>
    public UILabel lineText;



    /// <summary>
    /// Music and sound toggles and volume sliders read from and write to _systemData under their
    /// own names.
    /// </summary>
    public UIToggle music;
    public UIToggle sound;
    public UISlider musicValue;
    public UISlider soundValue;

    /// <summary>
    /// Both labels show the same bag count of ReSpawnItem, written together by UpdateItemNum.
    /// </summary>
    public UILabel ItemText;
    public UILabel ItemText2;

    public UILabel characterName;

    public UISprite headIcon;


    /// <summary>
    /// Zero-based index of the chosen line. It is loaded from _autoData["autoMap"] and written back
    /// there by OnClickChose.
    /// </summary>
    public int choseIndex = 0;

    /// <summary>
    /// Set by the first line_info_res. After that, responses only refresh the busy state of the
    /// entries already created.
    /// </summary>
    bool hasInit = false;
    /// <summary>
    /// Parent of the line entries that are cloned from template_chose. Its UITable lays them out.
    /// </summary>
    public GameObject ChoselineParent;
    public template_choseline template_chose;
    /// <summary>
    /// Item id looked up by the "live" feature. It is only assigned when _autoData exists, so
    /// otherwise it stays 0 for the count labels and OnClickBuy.
    /// </summary>
    uint ReSpawnItem;

    /// <summary>
    /// InitData runs before the labels are translated, so the widgets already hold their stored
    /// values when the pad first appears. Afterwards, the extra-function node and the
    /// change-account button are hidden.
    /// </summary>
    protected override void Awake()
    {
        InitData();
        initLabel();
        ShowAdditionalFunc(false);
        changeAccountBtn.SetActive(false);
    }

    protected override void Start()
    {
        // Sends one request per Start. The list itself is built later in line_info_res.
        requestLineData();
    }

    //系统界面的文字翻译
    public UILabel[] SystemTitle;
    public Transform LeftUpLabParent;
    public Transform LeftLabParent;
    public Transform RightOptionParent;
    /// <summary>
    /// Each helper assumes its label array is long enough for every index it writes. A shorter
    /// array throws IndexOutOfRangeException and stops the rest of the translation.
    /// </summary>
    void initLabel()
    {
        initTitleLabel();
        intitSystemLabel();
        initafkLabel();
        initOffLabel();
    }

    //挂机界面的文字翻译
    [Header("读表")]
    public UILabel[] afklab;
    /// <summary>
    /// Needs at least 29 entries. Indices 0-20 and 25-28 are written here, and 21-24 keep whatever
    /// text the prefab holds.
    /// </summary>
    void initafkLabel()
    {
        //3种药水数量
        afklab[0].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab35"); 
        afklab[1].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab34");
        afklab[2].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab36");


        afklab[3].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab5");
        afklab[4].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab6");
        afklab[5].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab7");
        afklab[6].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab8");
        afklab[7].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab9");
        afklab[8].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab10");
        afklab[9].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab15");
        afklab[10].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab11");
        afklab[11].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab12");
        afklab[12].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab13");
        afklab[13].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab16");
        afklab[14].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab14");
        afklab[15].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab17");
        afklab[16].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab18");
        afklab[17].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab19");
        afklab[18].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab21");
        afklab[19].text = SystemManager.database.GetLanguagePark("systembox", "item_cnt");
        afklab[20].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab20");

        // Builds the key from the index: i = 25 reads "systempanellab40" and i = 28 reads
        // "systempanellab43".
        for (int i = 25; i < 29; i++)
        {
            afklab[i].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab" + (i + 15));
        }
    }
    /// <summary>
    /// Needs seven entries, which is the size SetPrefab gives the array.
    /// </summary>
    void initTitleLabel()
    {
        SystemTitle[0].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab0");
        SystemTitle[1].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab1");
        SystemTitle[2].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab22");

        SystemTitle[3].text = SystemManager.database.GetLanguagePark("systempanel", "systemleftlab0");
        SystemTitle[4].text = SystemManager.database.GetLanguagePark("systempanel", "systemleftlab1");
        SystemTitle[5].text = SystemManager.database.GetLanguagePark("systempanel", "systemleftlab2");
        SystemTitle[6].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab4");
    }
    public UILabel[] SystemLabs;
    public Transform SystemLabParent;
    /// <summary>
    /// Needs 18 SystemLabs entries and 3 language_label entries. SetPrefab resizes SystemLabs to 18
    /// but only fills slots 0-13, so 14-17 must be assigned in the inspector.
    /// </summary>
    void intitSystemLabel()
    {
         SystemLabs[0].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab22");
         SystemLabs[1].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab27");
         SystemLabs[2].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab30");
         SystemLabs[3].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab23");
         SystemLabs[4].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab24");
         SystemLabs[5].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab25");
         SystemLabs[6].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab26");
         SystemLabs[7].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab28");
         SystemLabs[8].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab29");
         SystemLabs[9].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab31");
         SystemLabs[10].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab32");
         SystemLabs[11].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab33");
         SystemLabs[12].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab64");


        SystemLabs[13].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab35");
        SystemLabs[14].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab36");
        SystemLabs[15].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab37");
        SystemLabs[16].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab38");
        SystemLabs[17].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab39");


        language_label[0].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab41");
        language_label[1].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab42");
        language_label[2].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab43");
    }
    
    public UIToggle ProtectToggle;
    public UIToggle[] OffLinePickToggles;
    public UIToggle FightToggle;
    public UIToggle SellToggle;

    /// <summary>
    /// The three labels for the language options handled by OnClickChangeLan.
    /// </summary>
    public UILabel[] language_label;


    //离线的界面的文字翻译
    public UILabel[] offLabs;
    public Transform offAreaList;
    public Transform offBgList;
    /// <summary>
    /// Writes indices 0-20, matching the 21-slot array that SetPrefab creates.
    /// </summary>
    void initOffLabel()
    {
        offLabs[0].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab2");
        offLabs[1].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab8");
        offLabs[2].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab17");
        offLabs[3].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab57");
        offLabs[4].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab7");
        offLabs[5].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab10");
        offLabs[6].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab62");
        offLabs[7].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab15");
        offLabs[8].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab11");
        offLabs[9].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab12");
        offLabs[10].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab13");
        offLabs[11].text = SystemManager.database.GetLanguagePark("systempanel", "systempanellab16");
        offLabs[12].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_system_7");
        offLabs[13].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab58");
        offLabs[14].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab59");
        offLabs[15].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab63");
        offLabs[16].text = SystemManager.database.GetLanguagePark("syetempanel", "systemlab1");
        offLabs[17].text = SystemManager.database.GetLanguagePark("uisystem", "systemlab61");
        offLabs[18].text = SystemManager.database.GetLanguagePark("ui_text", "pcharge_buy");


        offLabs[19].text = SystemManager.database.GetLanguagePark("guaji", "1");
        offLabs[20].text = SystemManager.database.GetLanguagePark("guaji", "2");

    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Builds the sprite name from the character's sex and career values, e.g. sex 1 and carr 2
        // give "head_1_2".
        headIcon.spriteName = "head_" + PlayerManager.characterInfo.sex + "_" + PlayerManager.characterInfo.carr;
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Releases the "settingbg" asset through LuaHelper each time the pad is disabled.
        LuaHelper.UnloadObject("settingbg", false);
    }

    //***************************************point********************************

    public void OnClickBuy()
    {
        // Buys one ReSpawnItem from market type 1. The callback refreshes the count labels once
        // the purchase reports back.
        TempShop shop = new TempShop();
        shop.buyType = "shop";
        shop.tpid = ReSpawnItem;
        shop.mktp = 1;
        shop.gift_cid = -1;
        shop.cnt = 1;
        shop.buyCallback = delegate ()
        {
            UpdateItemNum();
        };
        UIToolTipManager.Instance.ShowShopSecondPad(true, shop);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void OnClickChose()
    {
        // Does nothing when _autoData is missing, so the popup stays open.
        if (GameDataManager.systemData._autoData!=null)
        {  
           GameDataManager.systemData._autoData["autoMap"] = choseIndex;
           lineText.text =  DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "system1"), new string[] { (choseIndex + 1).ToString() });
           PlayerPrefs.SetString("autoMap", choseIndex.ToString());
           NGUITools.SetActive(PanelChose, false);
        }
    }

    /// <summary>
    /// On the first response, creates nor_line entries and checks the one at choseIndex. On later
    /// responses, it reuses the existing entries and copies line_busy by position. line_busy must
    /// therefore hold at least as many values as entries exist, and the number of entries is fixed
    /// by the first response.
    /// </summary>
    public void line_info_res(NetSocket.Request.s2c_line_info_res msg)
    {
        if (!hasInit)
        {
          
            for (int i = 0; i < msg.nor_line; i++)
            {
                var t = GameObject.Instantiate(template_chose);
                t.transform.parent = ChoselineParent.transform;
                // Resets the clone's scale after it is reparented under the table.
                t.transform.localScale = Vector3.one;
                t.index = i;
                t.busy = msg.line_busy[i];
                if (choseIndex == i)
                    t.GetComponent<UIToggle>().value = true;
                else
                    t.GetComponent<UIToggle>().value = false;
                t.gameObject.SetActive(true);
                t.UpdateState();
            }
            // Asks the UITable to lay out the new children on its next update.
            ChoselineParent.GetComponent<UITable>().repositionNow = true;
            hasInit = true;
        }
        else
        {
            var data = ChoselineParent.GetComponentsInChildren<template_choseline>();
            for (int i = 0; i < data.Length; i++)
            {
                data[i].busy = msg.line_busy[i];
                data[i].UpdateState();
            }
        }
    }
    void requestLineData()
    {
        NetSocket.Request.c2s_get_line_info req = new NetSocket.Request.c2s_get_line_info();
        NetworkManager.ClientHandle.Send(req);
    }

    public void OnClickCloseLine()
    {
        // Closes without writing choseIndex anywhere, so the stored line is unchanged.
        NGUITools.SetActive(PanelChose, false);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void OnClickOpenLine()
    {
        NGUITools.SetActive(PanelChose, true);
        if (GameDataManager.systemData._autoData != null)
        {
            // Reloads the stored line each time the popup opens, so a selection that was never
            // confirmed is discarded.
            choseIndex = GameDataManager.systemData._autoData["autoMap"]._int;
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
       
    }

    /// <summary>
    /// Each block runs only if its dictionary or cache entry exists. Widgets whose data is missing
    /// keep their prefab values.
    /// </summary>
    void InitData()
    {
        if (GameDataManager.systemData._defaultData != null)
        {
            autoHp.value = GameDataManager.systemData._defaultData["autoHp"]._bool;
            autoMp.value = GameDataManager.systemData._defaultData["autoMp"]._bool;
            autoBuyAll.value = GameDataManager.systemData._defaultData["autoBuyAll"]._bool;
            autoHpValue.value = GameDataManager.systemData._defaultData["autoHpValue"]._float;
            autoMpValue.value = GameDataManager.systemData._defaultData["autoMpValue"]._float;
        }
        if (GameDataManager.systemData._autoData != null)
        {
            autoPickAllEqp.value = GameDataManager.systemData._autoData["autoPickAllEqp"]._bool;
            autoPickExt.value = GameDataManager.systemData._autoData["autoPickExt"]._bool;
            autoPickExtpurple.value = GameDataManager.systemData._autoData["autoPickExtpurple"]._bool;
            autoPickStone.value = GameDataManager.systemData._autoData["autoPickStone"]._bool;
            autoPickMater.value = GameDataManager.systemData._autoData["autoPickMater"]._bool;
            autoPickOther.value = GameDataManager.systemData._autoData["autoPickOther"]._bool;
            autoPickDrugs.value = GameDataManager.systemData._autoData["autoPickDrugs"]._bool;
            autoUseAngerySkil.value = GameDataManager.systemData._autoData["autoUseAngerySkil"]._bool;
            autoReauto.value = GameDataManager.systemData._autoData["autoReauto"]._bool;
            autoRespawn.value = GameDataManager.systemData._autoData["autoRespawn"]._bool;
            lineText.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "system1"), new string[] { (GameDataManager.systemData._autoData["autoMap"]._int + 1).ToString() });
            this.choseIndex = GameDataManager.systemData._autoData["autoMap"]._int;
            // The respawn item is resolved here, and only when _autoData exists, before the first
            // count refresh.
            ReSpawnItem = CfgDatabase.clientGeneralConfig.get_itemId_byFeatures("live");
            UpdateItemNum();
        }

        if (GameDataManager.systemData._systemData != null)
        {
            music.value = GameDataManager.systemData._systemData["music"]._bool;
            sound.value = GameDataManager.systemData._systemData["sound"]._bool;
            // The stored volume is the raw slider value, as OnClickSlider stores it without
            // scaling.
            musicValue.value = GameDataManager.systemData._systemData["musicValue"]._float;
            soundValue.value = GameDataManager.systemData._systemData["soundValue"]._float;
        }
        // With no cached show level, level 2 is selected. A cached value other than "0" to "3"
        // selects no toggle.
        if (GameDataManager.systemData.get_cache_data("ShowLevel").IsNullOrEmpty())
        {
            showLevel2.value = true;
        }
        else
        {
            string levelStr = GameDataManager.systemData.get_cache_data("ShowLevel");
            if (levelStr == "3")
                showLevel3.value = true;
            else if (levelStr == "2")
                showLevel2.value = true;
            else if (levelStr == "1")
                showLevel1.value = true;
            else if (levelStr == "0")
                showLevel0.value = true;
        }
        if (GameDataManager.systemData.get_cache_data("ShowPlayerNum").IsNullOrEmpty())
        {
            // With no saved count, the slider is set to 0.5f. The saved branch divides by 50, so a
            // saved count of 25 becomes 0.5, matching the *100/2 in OnClickSlider.
            showPlayerNum.value = 0.5f;
        }
        else
        {
            var playerNum = GameDataManager.systemData.get_cache_data("ShowPlayerNum").ToInt() / 50f;
            showPlayerNum.value = playerNum;
        }
        characterName.text = PlayerManager.characterInfo.name;
    }

    /// <summary>
    /// Refreshes the name label in the same way as the end of InitData, for use after the character
    /// name changes elsewhere.
    /// </summary>
    public void setCharacterName()
    {
        characterName.text = PlayerManager.characterInfo.name;
    }

    /// <summary>
    /// 更新显示等级选项状态
    /// </summary>
    public void UpdateSettingLevelToggle()
    {
        // Clears the other three toggles before setting the matching one. An unknown or empty
        // value leaves every toggle unchanged.
        string settingLevel = GameDataManager.systemData.get_cache_data("ShowLevel");
        if (settingLevel == "3")
        {
            showLevel0.Set(false);
            showLevel1.Set(false);
            showLevel2.Set(false);
            showLevel3.Set(true);
        }
        else if (settingLevel == "2")
        {
            showLevel0.Set(false);
            showLevel1.Set(false);
            showLevel3.Set(false);
            showLevel2.Set(true);
        }
        else if (settingLevel == "1")
        {
            showLevel0.Set(false);
            showLevel2.Set(false);
            showLevel3.Set(false);
            showLevel1.Set(true);
        }
        else if (settingLevel == "0")
        {
            showLevel1.Set(false);
            showLevel2.Set(false);
            showLevel3.Set(false);
            showLevel0.Set(true);
        }
    }

    public void UpdateItemNum() {

        // The count is looked up by casting ReSpawnItem to int, and the same text is written to
        // both labels.
        ItemText.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "system2"), new string[] { PlayerManager.bagPacks.GetItemCount((int)ReSpawnItem).ToString() });
        ItemText2.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "system2"), new string[] { PlayerManager.bagPacks.GetItemCount((int)ReSpawnItem).ToString() });
    }

    public void OnClickAll()
    {
        // value is the stored autoPickAll state before this click. Turning it on from false sets
        // all-equipment, stone, material and other to on in the data and widgets, and sets the ext
        // pair to off in the data.
        if (UIButton.current.name == "autoPickAll")
        {
            bool value = GameDataManager.systemData._autoData["autoPickAll"]._bool;
            GameDataManager.systemData._autoData["autoPickAllEqp"] = !value;
            GameDataManager.systemData._autoData["autoPickExt"] = value;
            GameDataManager.systemData._autoData["autoPickExtpurple"] = value;
            GameDataManager.systemData._autoData["autoPickStone"] = !value;
            GameDataManager.systemData._autoData["autoPickMater"] = !value;
            GameDataManager.systemData._autoData["autoPickOther"] = !value;

            autoPickAllEqp.value = !value;
            if (value)
            {
                autoPickExt.value = !value;
                autoPickExtpurple.value = !value;
            }
            autoPickStone.value = !value;
            autoPickMater.value = !value;
            autoPickOther.value = !value;
            autoPickDrugs.value = !value;
            GameDataManager.systemData._autoData["autoPickAll"] = !value;
            // bool.ToString writes "True" or "False", unlike the lowercase text that OnClickToggle
            // writes.
            PlayerPrefs.SetString("autoPickAll", (!value).ToString());
        }

        if (UIButton.current.name == "autoPickAllEqp")
        {
            bool value = GameDataManager.systemData._autoData["autoPickAllEqp"]._bool;
            PlayerPrefs.SetString("autoPickAllEqp", (!value).ToString());
            // Turning all-equipment on from a stored false also sets both ext flags on in the data
            // and the widgets.
            if (!value)
            {
                GameDataManager.systemData._autoData["autoPickExt"] = true;
                GameDataManager.systemData._autoData["autoPickExtpurple"] = true;
                autoPickExt.value = true;
                autoPickExtpurple.value = true;
            }


        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void OnClickToggle()
    {
        // Reacts only to the toggle being switched on, so the toggle that loses the group
        // selection does nothing. The name "ShowLevel1" is cached as "1" and passed on as the
        // integer 1.
        if (UIToggle.current.name.Contains("ShowLevel") && UIToggle.current.value == true)
        {
            DebugTrace.Log("ShowLevel----" + UIToggle.current.name.Replace("ShowLevel", string.Empty));
            GameDataManager.systemData.set_cache_data("ShowLevel", UIToggle.current.name.Replace("ShowLevel", string.Empty), null);
            GameManager.Instance.UpdateSettingInfo(UIToggle.current.name.Replace("ShowLevel", string.Empty).ToInt());
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }

        // A name may match keys in several dictionaries, and each matching dictionary receives the
        // new value.
        if (GameDataManager.systemData._defaultData.ContainsKey(UIToggle.current.name))
            GameDataManager.systemData._defaultData[UIToggle.current.name] = UIToggle.current.value;

        if (GameDataManager.systemData._autoData.ContainsKey(UIToggle.current.name))
        {
            if (UIToggle.current.name == "autoReauto")
                GameDataManager.systemData.autoReauto = UIToggle.current.value;

            GameDataManager.systemData._autoData[UIToggle.current.name] = UIToggle.current.value; 
        }


        if (GameDataManager.systemData._systemData.ContainsKey(UIToggle.current.name))
            GameDataManager.systemData._systemData[UIToggle.current.name] = UIToggle.current.value;

        // The audio manager uses stop flags, so they hold the inverse of the toggle.
        if (UIToggle.current.name == "music")
            GameManager.audioManager.BlMusicStop = !UIToggle.current.value;
        if (UIToggle.current.name == "sound")
            GameManager.audioManager.BlSoundStop = !UIToggle.current.value;
        //拾取攻略；
        if (UIToggle.current.name == "autoPickDrugs")
            GameDataManager.systemData._autoData["autoPickDrugs"] = UIToggle.current.value;
        if (UIToggle.current.name == "autoPickStone")
            GameDataManager.systemData._autoData["autoPickStone"] = UIToggle.current.value;

        // The rage-skill toggle also writes the "autoUseCloakSkil" key with the same value.
        if (UIToggle.current.name == "autoUseAngerySkil")
            GameDataManager.systemData._autoData["autoUseCloakSkil"] = UIToggle.current.value;
        if (UIToggle.current.name == "autoPickOther")
        {
            // The "other" toggle also drives the gold-pickup flag, and both are persisted.
            GameDataManager.systemData._autoData["autoPickGold"] = UIToggle.current.value;
            GameDataManager.systemData._autoData["autoPickOther"] = UIToggle.current.value;
            PlayerPrefs.SetString("autoPickGold", UIToggle.current.value.ToString());
            PlayerPrefs.SetString("autoPickOther", UIToggle.current.value.ToString());

        }

        // All-equipment and the ext pair are kept opposite: turning all-equipment on clears both
        // ext flags and the pick-all flag.
        if (UIToggle.current.name == "autoPickAllEqp")
        {
            GameDataManager.systemData._autoData["autoPickExt"] = !UIToggle.current.value;
            GameDataManager.systemData._autoData["autoPickExtpurple"] = !UIToggle.current.value;
            autoPickExt.value = !UIToggle.current.value;
            autoPickExtpurple.value = !UIToggle.current.value;
            GameDataManager.systemData._autoData["autoPickAll"] = !UIToggle.current.value;
        }
        // Switching an ext option on clears all-equipment and pick-all. Switching it off changes
        // neither.
        if (UIToggle.current.name == "autoPickExt" && UIToggle.current.value)
        {
            GameDataManager.systemData._autoData["autoPickAllEqp"] = !UIToggle.current.value;
            GameDataManager.systemData._autoData["autoPickAll"] = !UIToggle.current.value;
            autoPickAllEqp.value = !UIToggle.current.value;
            autoPickAll.value = !UIToggle.current.value;
            GameDataManager.systemData._autoData["autoPickExt"] = UIToggle.current.value;
        }
        if (UIToggle.current.name == "autoPickExtpurple" && UIToggle.current.value)
        {
            GameDataManager.systemData._autoData["autoPickAllEqp"] = !UIToggle.current.value;
            GameDataManager.systemData._autoData["autoPickExtpurple"] = UIToggle.current.value;
            autoPickAllEqp.value = !UIToggle.current.value;
            autoPickAll.value = !UIToggle.current.value;
        }

        // After any of the five category toggles changes, pick-all follows the current value only
        // if all five widgets agree; otherwise it is forced off. For example, with stone,
        // material, other and drugs on, turning all-equipment on sets pick-all on, and turning
        // stone off then sets it off.
        if (UIToggle.current.name == "autoPickAllEqp" || UIToggle.current.name == "autoPickStone" || UIToggle.current.name == "autoPickMater" || UIToggle.current.name == "autoPickOther" || UIToggle.current.name == "autoPickDrugs")
        {
            if (autoPickAllEqp.value == autoPickStone.value && autoPickStone.value == autoPickMater.value && autoPickMater.value == autoPickOther.value && autoPickDrugs.value == autoPickStone.value)
            {
                GameDataManager.systemData._autoData["autoPickAll"]=UIToggle.current.value;
                autoPickAll.value = UIToggle.current.value;
                PlayerPrefs.SetString("autoPickAll",UIToggle.current.value.ToString().ToLower());
            }
            else
            {
                GameDataManager.systemData._autoData["autoPickAll"] = false;
                autoPickAll.value = false;
                PlayerPrefs.SetString("autoPickAll", "false");
            }
        }

        // Every toggle is persisted under its own name as lowercase "true" or "false".
        PlayerPrefs.SetString(UIToggle.current.name, UIToggle.current.value.ToString().ToLower());
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void OnClickSlider()
    {
        if (UIProgressBar.current.name == "ShowPlayerNum")
        {
            // Maps the 0..1 slider to a count by value * 100 / 2, truncated: 0.5 gives 25 and 0.73
            // gives 36.
            int showCount = (int)((UIProgressBar.current).value * 100 / 2);
            GameManager.Instance.OnMaxSettingShowChange(showCount);
            GameDataManager.systemData.set_cache_data("ShowPlayerNum", showCount.ToString(), null);
            showPlayerLabel.text = showCount.ToString();
            // Returns early, so the count is kept only in the cache and never in PlayerPrefs.
            return;
        }
        else if (UIProgressBar.current.name == "ShowSceneDraw")
        {
            // The label shows the value times ten, truncated (0.73 shows 7). The camera receives
            // the raw value, and the code falls through to the PlayerPrefs write below.
            int sceneDraw = (int)((UIProgressBar.current).value * 10);
            CameraController.Instance.CameraSceneDraw(UIProgressBar.current.value);
            ShowSceneDrawLabel.text = sceneDraw.ToString();
        }
        // The HP and MP thresholds are also mirrored to fields on systemData, alongside the
        // _defaultData entry.
        if (GameDataManager.systemData._defaultData.ContainsKey(UIProgressBar.current.name))
        {
            if (UIProgressBar.current.name == "autoHpValue")
                GameDataManager.systemData.autoHp = UIProgressBar.current.value;
            if (UIProgressBar.current.name == "autoMpValue")
                GameDataManager.systemData.autoMp = UIProgressBar.current.value;
            GameDataManager.systemData._defaultData[UIProgressBar.current.name] = UIProgressBar.current.value;
        }
        if (GameDataManager.systemData._systemData.ContainsKey(UIProgressBar.current.name))
            GameDataManager.systemData._systemData[UIProgressBar.current.name] = UIProgressBar.current.value;

        if (UIProgressBar.current.name == "musicValue")
        {
            GameManager.audioManager.MusicVolume = UIProgressBar.current.value;
        }

        if (UIProgressBar.current.name == "soundValue")
        {
            GameManager.audioManager.SoundVolume = UIProgressBar.current.value;

        }
        // Persists the raw slider value as text under the slider's name.
        PlayerPrefs.SetString(UIProgressBar.current.name, UIProgressBar.current.value.ToString());
    }

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            // Each time the pad is shown, the friend red dot and the respawn item count are
            // refreshed. The count is refreshed through GUIManager.SystemPanel, not through this
            // instance directly.
            setBuddyRedPoint();           
            GUIManager.SystemPanel.UpdateItemNum();
        }
    }
    /// <summary>
    /// The offline save button. It is disabled by RefreshOffLineOption and SaveSetting, and enabled
    /// by SetOptionBtnStatus after a change when the level allows.
    /// </summary>
    public UIButton SetOptionBtn;
    public void SwitchToggle()
    {
        // Only the switch-on of a toggle in group 208 is handled, so the tab being deselected
        // causes no work.
        if (UIToggle.current.value == true && UIToggle.current.group == 208)
        {
            if (UIToggle.current.name == "BtnSystem")
            {
                PanelSystem.SetActive(true);
                PanelAfk.SetActive(false);
                PanelOffLine.SetActive(false);
            }
            else if (UIToggle.current.name == "BtnAfk")
            {
                PanelSystem.SetActive(false);
                PanelAfk.SetActive(true);
                PanelOffLine.SetActive(false);
            }
            else if (UIToggle.current.name == "OffLineAfk")
            {
                // Opening the offline tab calls init_offline_robot, gives addItem the value 57,
                // and clears both the tab's red dot and the main GUI's system-setting red dot.
                GameDataManager.playerFunData.init_offline_robot();
                PanelSystem.SetActive(false);
                PanelAfk.SetActive(false);
                PanelOffLine.SetActive(true);
                addItem.SetValue(57);
                OfflineRed.SetActive(false);
                GUIManager.MainGUIPanel.SetSystemSettingRed(false);
            }
        }

    }


    /// <summary>
    /// 剩余时间标签；
    /// </summary>

    public UILabel TimeLabel;

    /// <summary>
    /// 是否是发送消息的时候；
    /// </summary>
    private bool isSendMessage = false;

    public void OnClickClose()
    {
        // Ignored while the line popup is open, so that popup must be closed with OnClickCloseLine
        // first.
        if (!PanelChose.activeSelf)
            ShowPad(false);
    }

    public void OnClickChangeRole()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // Switching role runs SystemManager's OnClickChangeRole as a coroutine started through
        // SystemManager.instance.
        SystemManager.instance.StartCoroutines(SystemManager.instance.OnClickChangeRole(SystemManager.charCreateLevel, false));
    }

    public void OnClickChangeAccount()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        PlatformSdkManager.Instance.OnClickLogout();
    }

    public void OnClickOutOfBug()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    public void OnClickChangeName()
    {
        // Renaming is VIP-only. Other players get a dialog whose confirm action opens the
        // "openui_shop_3" link.
        if (PlayerManager.characterInfo.isVip)
        {
            GUIManager.ChangeNamePanel.ShowPad(true, 0);
        }
        else {
            UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("lan_panel", "system3"), delegate()
            {

                UrlTrigger.Linkfun("openui_shop_3");
            },
            null, true, "VIP", SystemManager.database.GetLanguagePark("lan_panel", "system4"));
        }
    }
    /// <summary>
    /// 当这些Toggle发生改变时；
    /// </summary>
    public void OffLineTogglesSetting()
    {
        // OffLinePickToggles holds the categories first and the pick-all toggle last. The loops
        // stop at Length - 1, and CheckAllPick addresses index 6. Turning pick-all on checks every
        // category. Turning it off clears them only if all were checked; otherwise it returns at
        // once, which also skips the save-button update below.
        if (UIToggle.current.name == "autoPickAll")
        {
            if (UIToggle.current.value)
            {
                for (int i = 0; i < OffLinePickToggles.Length - 1; i++)
                {
                    if (OffLinePickToggles[i].value != UIToggle.current.value)
                        OffLinePickToggles[i].Set(UIToggle.current.value);

                }
            }
            else
            {
                for (int i = 0; i < OffLinePickToggles.Length - 1; i++)
                {
                    if (!OffLinePickToggles[i].value)
                        return;
                }
                for (int i = 0; i < OffLinePickToggles.Length - 1; i++)
                {
                    OffLinePickToggles[i].Set(false);
                }
            }
        }
        if (UIToggle.current.name == "autoPickBlueEqp")
        {
            CheckAllPick();
        }

        if (UIToggle.current.name == "autoPickPurpleEqp")
        {
            CheckAllPick();
        }

        if (UIToggle.current.name == "autoPickOrangeEqp")
        {
            CheckAllPick();
        }

        if (UIToggle.current.name == "autoPickStone")
        {
            CheckAllPick();
        }

        if (UIToggle.current.name == "autoPickMater")
        {
            CheckAllPick();
        }

        if (UIToggle.current.name == "autoPickDrugs")
        {
            CheckAllPick();
        }

        // The respawn toggle is sent immediately as change type 3. SendOptionChanged drops it
        // until RefreshOffLineOption has opened the gate.
        if (UIToggle.current.name == "autoRespawn")
        {
            SendOptionChanged(3);
        }

        // After the first server refresh, any handled change re-evaluates the save button against
        // the player's level.
        if (isSendMessage)
            SetOptionBtnStatus();
    }

    /// <summary>
    /// 检测是否全选；
    /// 当所有复选框勾中时，全选复选框自动选中；
    /// </summary>
    private void CheckAllPick()
    {
        // Counts checked categories, excluding the last entry. Pick-all is set on at six or more,
        // which with six categories means all of them.
        int checkNum = 0;
        for (int i = 0; i < OffLinePickToggles.Length - 1; i++)
        {
            if (OffLinePickToggles[i].value)
                checkNum++;
        }

        if (checkNum >= 6)
            OffLinePickToggles[6].Set(true);
        else
            OffLinePickToggles[6].Set(false);
    }

    public void RefreshOffLineOption(NetSocket.Request.s2c_ply_msg msg)
    {
        // Keeps the gate closed while the toggles take server values, so any SendOptionChanged or
        // OffLineTogglesSetting call made meanwhile neither sends nor enables the save button.
        isSendMessage = false;
        RefreshTimeLabel(msg);
        ProtectToggle.Set((msg.offline_robot_buyhp != 0) ? true : false);
        // Expects exactly 8 quality entries. Toggles 0-2 read entries 0-2 and toggles 3-5 read
        // entries 4-6. Entries 3 and 7 are ignored, matching the fixed zeros that
        // SendOptionChanged(2) writes at those positions.
        if (msg.offline_robot_pick_qual != null && msg.offline_robot_pick_qual.Count == 8)
        {
            OffLinePickToggles[0].Set((msg.offline_robot_pick_qual[0] == 0) ? false : true);
            OffLinePickToggles[1].Set((msg.offline_robot_pick_qual[1] == 0) ? false : true);
            OffLinePickToggles[2].Set((msg.offline_robot_pick_qual[2] == 0) ? false : true);
            OffLinePickToggles[3].Set((msg.offline_robot_pick_qual[4] == 0) ? false : true);
            OffLinePickToggles[4].Set((msg.offline_robot_pick_qual[5] == 0) ? false : true);
            OffLinePickToggles[5].Set((msg.offline_robot_pick_qual[6] == 0) ? false : true);
            CheckAllPick();
        }
        else
        {
            // If there is no list or its length is wrong, every toggle is checked and the defaults
            // are sent. The method then returns with the gate still closed, leaving the fight and
            // sell toggles untouched.
            for (int i = 0; i < OffLinePickToggles.Length; i++)
            {
                OffLinePickToggles[i].Set(true);
            }
            SendSettingFirst();
            GameDataManager.playerFunData.init_offline_robot();
            return;
        }
        FightToggle.Set((msg.offline_robot_respawn != 0) ? true : false);
        SellToggle.Set((msg.offline_robot_sale != 0) ? true : false);
        // From here on, changes are sent, but the save button stays disabled until a toggle
        // handler enables it.
        isSendMessage = true;
        SetOptionBtn.isEnabled = false;
    }

    public void RefreshTimeLabel(NetSocket.Request.s2c_ply_msg msg)
    {
        // offline_time is divided by 60 and shown with the minute string, so it is treated as
        // seconds. From 60 minutes upward, whole hours are shown: 5400 gives 90 minutes, shown as
        // 1 hour. A negative value leaves the label as it was.
        if (msg.offline_time >= 0)
        {
            string hour = SystemManager.database.GetLanguagePark("time", "hour");
            string min = SystemManager.database.GetLanguagePark("time", "min");
            int minus = msg.offline_time / 60;
            if (minus >= 60)
                TimeLabel.text = string.Format("{0}{1}", (minus / 60), hour);
            else
                TimeLabel.text = string.Format("{0}{1}", (minus), min);
        }
    }

    /// <summary>
    /// 设置按钮的状态；
    /// </summary>
    void SetOptionBtnStatus()
    {
        // The button is enabled only at or above the offline opening level from the server config.
        int openLevel = CfgDatabase.svrGeneralConfig.GetOffLineOpenLevel();
        if (PlayerManager.characterInfo.level >= openLevel)
        {
            SetOptionBtn.isEnabled = true;
        }
        else
        {
            SetOptionBtn.isEnabled = false;
        }
    }

    /// <summary>
    /// Type 1 sends the HP-buy toggle, 2 the pick list, 3 respawn and 4 sale. Other values, and any
    /// call before RefreshOffLineOption has opened the gate, send nothing.
    /// </summary>
    public void SendOptionChanged(uint ChangeType)
    {
        if (!isSendMessage)
            return;
        if (ChangeType == 1)
        {
            GameDataManager.playerFunData.set_offline_robot_buyhp(ProtectToggle.value);
        }
        else if (ChangeType == 2)
        {
            // Builds eight entries: a checked toggle contributes its fixed code and an unchecked
            // one contributes 0, while positions 3 and 7 are always 0. For example, only toggles 2
            // and 4 checked gives 0,0,5,0,0,32,0,0.
            List<uint> list = new List<uint>();
            list.Add((uint)((!OffLinePickToggles[0].value) ? 0 : 3));
            list.Add((uint)((!OffLinePickToggles[1].value) ? 0 : 4));
            list.Add((uint)((!OffLinePickToggles[2].value) ? 0 : 5));
            list.Add(0);
            list.Add((uint)((!OffLinePickToggles[3].value) ? 0 : 2));
            list.Add((uint)((!OffLinePickToggles[4].value) ? 0 : 32));
            list.Add((uint)((!OffLinePickToggles[5].value) ? 0 : 16));
            list.Add(0);
            GameDataManager.playerFunData.set_offline_robot_pick_qual(list);
        }
        else if (ChangeType == 3)
        {
            GameDataManager.playerFunData.set_offline_robot_respawn(FightToggle.value);
        }
        else if (ChangeType == 4)
        {
            GameDataManager.playerFunData.set_offline_robot_sale(SellToggle.value);
        }
    }

    /// <summary>
    /// 保存离线挂机信息；
    /// </summary>
    public void SaveSetting()
    {
        // Sends all four option groups, then disables the button. The button is disabled even when
        // the closed gate meant nothing was sent.
        SendOptionChanged(1);
        SendOptionChanged(2);
        SendOptionChanged(3);
        SendOptionChanged(4);
        SetOptionBtn.isEnabled = false;
    }

    /// <summary>
    /// Bag item shown on the offline panel. SwitchToggle gives it the value 57, and OnClickFun buys
    /// its tpid.
    /// </summary>
    [SerializeField]
    private GuiBagItem addItem;
    public void OnClickFun()
    {
        GuiBagItem item = addItem;
        TempShop shop = new TempShop();
        shop.buyType = "shop";
        shop.tpid = item.bagItem.info.tpid;
        shop.npcid = 0;
        // Uses market type 7 when IsMultiType returns 16, and market type 1 otherwise. No count or
        // callback is set, unlike OnClickBuy.
        if (CfgDatabase.svrMarketConfig.IsMultiType((int)item.bagItem.info.tpid) == 16)
            shop.mktp = 7;
        else
            shop.mktp = 1;
        shop.gift_cid = -1;
        UIToolTipManager.Instance.ShowShopSecondPad(true, shop);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 第一次打开界面没有数据时发送的一些状态；
    /// </summary>
    public void SendSettingFirst()
    {
        // Sent when the server has no valid pick list. It sets HP buying on, a fixed pick list,
        // respawn off and sale on, and marks the offline robot as enabled.
        GameDataManager.playerFunData.set_offline_robot_buyhp(true);
        List<uint> list = new List<uint>();
        list.Add(0);
        list.Add(0);
        list.Add(5);
        list.Add(0);
        list.Add(2);
        list.Add(32);
        list.Add(0);
        list.Add(0);
        GameDataManager.playerFunData.set_offline_robot_pick_qual(list);
        GameDataManager.playerFunData.set_offline_robot_respawn(false);
        GameDataManager.playerFunData.set_offline_robot_sale(true);
        GameDataManager.playerFunData.set_is_offline_robot(true);
    }
    /// <summary>
    /// Extra switch that lets the friend red dot be suppressed even when the friend panel wants
    /// one.
    /// </summary>
    public bool _showFriendRed = true;

    public void setBuddyRedPoint()
    {
        bool show = GUIManager.FriendPanel.IsNeedShowRed();
        // The dot is shown only when the friend panel needs it and _showFriendRed is true.
        bool narrow = show && _showFriendRed;
        titlefriendred.SetActive(narrow);
    }
    public void OnClickFB()
    {
        // Each of these three buttons passes a fixed key to the platform user-center call.
        PlatformSdkManager.Instance.OnClickUserCenter("FB");
    }
    public void OnClickSite()
    {
        PlatformSdkManager.Instance.OnClickUserCenter("Official");
    }
    public void OnClickOpenCustomService()
    {
        PlatformSdkManager.Instance.OnClickUserCenter("UserCenter");
    }
    void ShowAdditionalFunc(bool isShow)
    {
        if (isShow)
        {
            // Addresses the node by child order (first, first, fourth), so reordering the
            // PanelSystem hierarchy changes which object is shown or hidden.
            PanelSystem.transform.GetChild(0).GetChild(0).GetChild(3).gameObject.SetActive(true);
        }
        else
        {
            PanelSystem.transform.GetChild(0).GetChild(0).GetChild(3).gameObject.SetActive(false);
        }
    }
    [ContextMenu("SetPrefab")]
    public void SetPrefab()
    {
        // Context-menu helper that rebuilds the label arrays from fixed child paths. The left-up
        // children fill SystemTitle from 0 and the left children fill it from 3, which assumes at
        // most three of each, since slot 6 is then taken from RightOptionParent.
        SystemTitle = new UILabel[7];
        for (int i = 0; i < LeftUpLabParent.childCount; i++)
        {
            SystemTitle[i] = LeftUpLabParent.GetChild(i).GetChild(1).GetComponent<UILabel>();
        }

        for (int i = 0; i < LeftLabParent.childCount; i++)
        {
            SystemTitle[i + 3] = LeftLabParent.GetChild(i).GetChild(0).GetComponent<UILabel>();
        }
        SystemTitle[6] = RightOptionParent.GetChild(0).GetChild(1).GetComponent<UILabel>();

        // Array.Resize keeps any existing entries, so slots 14-17 that were set in the inspector
        // survive while 0-13 are reassigned here.
        Array.Resize(ref SystemLabs, 18);
        SystemLabs[0] = SystemLabParent.GetChild(0).GetChild(0).GetChild(1).GetComponent<UILabel>();
        SystemLabs[1] = SystemLabParent.GetChild(1).GetChild(0).GetChild(1).GetComponent<UILabel>();
        SystemLabs[2] = SystemLabParent.GetChild(2).GetChild(0).GetChild(1).GetComponent<UILabel>();

        SystemLabs[3] = SystemLabParent.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetComponent<UILabel>();
        SystemLabs[4] = SystemLabParent.GetChild(0).GetChild(1).GetChild(1).GetChild(1).GetComponent<UILabel>();
        SystemLabs[5] = SystemLabParent.GetChild(0).GetChild(1).GetChild(2).GetChild(1).GetComponent<UILabel>();
        SystemLabs[6] = SystemLabParent.GetChild(0).GetChild(1).GetChild(3).GetChild(1).GetComponent<UILabel>();

        SystemLabs[7] = SystemLabParent.GetChild(1).GetChild(1).GetChild(0).GetChild(1).GetComponent<UILabel>();
        SystemLabs[8] = SystemLabParent.GetChild(1).GetChild(1).GetChild(1).GetChild(1).GetComponent<UILabel>();

        SystemLabs[9] = SystemLabParent.GetChild(2).GetChild(1).GetChild(0).GetComponent<UILabel>();
        SystemLabs[10] = SystemLabParent.GetChild(2).GetChild(2).GetChild(0).GetComponent<UILabel>();

        SystemLabs[11] = SystemLabParent.GetChild(3).FindChild("btnChangeRole").GetChild(1).GetComponent<UILabel>();
        SystemLabs[12] = SystemLabParent.GetChild(3).FindChild("btnOutOfBug").GetChild(1).GetComponent<UILabel>();
        SystemLabs[13] = SystemLabParent.GetChild(3).FindChild("btnChangeAccount").GetChild(1).GetComponent<UILabel>();


        // Creates a new 21-slot array, dropping earlier assignments, to match the indices written
        // by initOffLabel.
        offLabs = new UILabel[21];
        offLabs[0] = offAreaList.GetChild(0).GetChild(0).GetChild(1).GetComponent<UILabel>();
        offLabs[1] = offAreaList.GetChild(1).GetChild(0).GetChild(1).GetComponent<UILabel>();
        offLabs[2] = offAreaList.GetChild(2).GetChild(0).GetChild(1).GetComponent<UILabel>();
        offLabs[3] = offAreaList.GetChild(3).GetChild(0).GetChild(1).GetComponent<UILabel>();
        offLabs[4] = offAreaList.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetComponent<UILabel>();
        offLabs[5] = offAreaList.GetChild(1).GetChild(1).GetChild(0).GetChild(1).GetComponent<UILabel>();
        offLabs[6] = offAreaList.GetChild(1).GetChild(1).GetChild(1).GetChild(1).GetComponent<UILabel>();
        offLabs[7] = offAreaList.GetChild(1).GetChild(1).GetChild(2).GetChild(1).GetComponent<UILabel>();
        offLabs[8] = offAreaList.GetChild(1).GetChild(1).GetChild(3).GetChild(1).GetComponent<UILabel>();
        offLabs[9] = offAreaList.GetChild(1).GetChild(1).GetChild(4).GetChild(1).GetComponent<UILabel>();
        offLabs[10] = offAreaList.GetChild(1).GetChild(1).GetChild(5).GetChild(1).GetComponent<UILabel>();
        offLabs[11] = offAreaList.GetChild(1).GetChild(1).GetChild(6).GetChild(1).GetComponent<UILabel>();
        offLabs[12] = offAreaList.GetChild(2).GetChild(1).GetChild(0).GetChild(1).GetComponent<UILabel>();
        offLabs[13] = offAreaList.GetChild(3).GetChild(1).GetChild(0).GetChild(1).GetComponent<UILabel>();
        offLabs[14] = offBgList.GetChild(0).GetComponent<UILabel>();
        offLabs[15] = offBgList.GetChild(1).GetComponent<UILabel>();
        offLabs[16] = offBgList.GetChild(2).GetComponent<UILabel>();
        offLabs[17] = offBgList.GetChild(4).GetChild(0).GetComponent<UILabel>();
        offLabs[18] = offAreaList.GetChild(2).GetChild(1).GetChild(0).GetChild(3).GetChild(1).GetComponent<UILabel>();
        offLabs[19] = offAreaList.GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetComponent<UILabel>();
        offLabs[20] = offAreaList.GetChild(2).GetChild(1).GetChild(0).GetChild(4).GetComponent<UILabel>();
    }
    public void OnClickChangeLan()
    {
        // Handles only the switch-on of a toggle in group 111. The names "cn", "en" and "tai"
        // store "CN", "EN" and "TAI" under "LanguageType" before the language is reset.
        if (UIToggle.current.value == true && UIToggle.current.group == 111)
        {
            if (UIToggle.current.name == "cn")
            {
                PlayerPrefs.SetString("LanguageType", "CN");
                LocalizationManager.Instance.ReSetLanguage();
            }
            else if (UIToggle.current.name == "en")
            {
                PlayerPrefs.SetString("LanguageType", "EN");
                LocalizationManager.Instance.ReSetLanguage();
            }
            else if (UIToggle.current.name == "tai")
            {
                PlayerPrefs.SetString("LanguageType", "TAI");
                LocalizationManager.Instance.ReSetLanguage();
            }
        }
    }
    /// <summary>
    /// Hidden in Awake.
    /// </summary>
    public GameObject changeAccountBtn;
    public GameObject changeLan;

    private bool first;
    private bool toggleLock;
}
