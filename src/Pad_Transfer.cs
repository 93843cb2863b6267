/*
 * Drives the class-transfer panel. When shown, it works out the next transfer tier for the
 * player's class and camp, picks the current step of that tier's story missions, and fills in the
 * attribute gains, the skill icons and up to three step slots. openCallback sets _curStep and
 * _curMaxStep, then _reflushData reads the same tier config and calls showTransferItem and
 * setMisDesc. setMisDesc clears the shared _misDatas list; getMissionContent and get_goal_detail
 * then append one entry per display line, and entries that start with a space become numbered
 * items whose "#btnMark#" tails become buttons tracked in ShownBtn. showmisstep puts the joined
 * text in the slot for the current step and toggles the finished markers, while ClearTaskBtn
 * destroys the buttons of the other slots. Disabling the panel unloads its textures and refreshes
 * the main-panel and bag indicators.
 */
using UnityEngine;
using Cross;
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;
/// <summary>
/// A PadBase panel whose contents are rebuilt each time ShowPad(true) runs. The inspector arrays
/// must fit the indexing below: skillItems needs at least four entries, TaskBtnParent needs one per
/// step index that _curStep can reach, and FirstTaskArray, SecondTaskArray and ThirdTaskArray need
/// at least one label each.
/// </summary>
public class Pad_Transfer : PadBase
{
    /// <summary>
    /// Receives the "transfer_bg" texture in OnEnable, which OnDisable unloads.
    /// </summary>
    public UITexture transbg;

    public GameObject Effect;
    public UILabel TransferTitle;
    public UILabel[] FirstTaskArray;

    public GameObject FirstFinish;
    public GameObject FirstUnFinish;
    public UILabel[] SecondTaskArray;

    public GameObject SecondFinish;
    public GameObject SecondUnFinish;
    public UILabel[] ThirdTaskArray;

    public GameObject ThirdFinish;
    public GameObject ThirdUnFinish;
    /// <summary>
    /// Template cloned by HandleBtnMark for each link button; each clone is parented, placed and
    /// then activated.
    /// </summary>
    public GameObject TaskBtn;
    /// <summary>
    /// Parents for the instantiated step buttons, indexed by _curStep, so entry 0 holds the buttons
    /// of the first slot.
    /// </summary>
    public GameObject[] TaskBtnParent;

    public UILabel[] Property;//属性标题6行
    public UILabel[] PropertyValue;//属性内容6行
    /// <summary>
    /// Filled in order by showAttAdd, one row per attribute present; icons of the rows after that
    /// are hidden.
    /// </summary>
    public UISprite[] PropertyIcon;
    public GuiBagItem[] skillItems;

    public UIGridAuto uiGridAuto;

    public UILabel TransferTitlelab;
    public UILabel TransferTitlelab1;
    public UILabel Btnlab;//提交任务文本


    public UITexture Bg;//主界面的转职背景
    public UILabel[] lab_labels;
    [Header("X适配")]
    public UIAnchor anchorFit;//X适配的锚点

    /// <summary>
    /// Live step buttons keyed by slot * 10^(i+2) + item number, where slot is _curStep + 1 and i
    /// is the marker position. For example, the first button for item 2 of slot 1 has key 1*100+2 =
    /// 102. ClearTaskBtn finds a slot's buttons by key / 100.
    /// </summary>
    private Dictionary<int, GameObject> ShownBtn = new Dictionary<int, GameObject>();
    /// <summary>
    /// Index of the step being shown, set by openCallback; a value above _curMaxStep means every
    /// step of the tier is complete.
    /// </summary>
    protected uint _curStep = 0u;
    /// <summary>
    /// Last valid step index, which is the tier's step count minus one.
    /// </summary>
    protected int _curMaxStep = 0;
    protected string _curStepStr = string.Empty;

    protected string t_trans = string.Empty;
    protected string t_timeLeft = string.Empty;
    protected string t_misLose = string.Empty;
    /// <summary>
    /// Set by getMissionContent when a time-limited mission still has time left; cleared at the
    /// start of each call.
    /// </summary>
    protected bool	_has_tm_mis ;
    protected string _newline = "\n";
    protected uint _stepNum;

    /// <summary>
    /// Display lines for the current step. An entry beginning with a space starts a numbered item;
    /// any other entry continues the item before it.
    /// </summary>
    protected List<string> _misDatas = new List<string>();
    /// <summary>
    /// The two halves of the "gotonpc" template split on "_". The NPC name goes between strarr[0]
    /// and strarr[1], so the template needs at least one underscore.
    /// </summary>
    private string[] strarr;

    /// <summary>
    /// Guards the one-time loading of the t_goal_detail_* language strings in get_goal_detail.
    /// </summary>
    protected bool _t_goal_detail_initFlag;
    protected string t_goal_detail_talk;
    protected string t_goal_detail_microclient;
    protected string t_goal_detail_itemUse;
    protected string t_goal_detail_aQuse;
    protected string t_goal_detail_kill;
    protected string t_goal_detail_kill_total;
    protected string t_goal_detail_Worldkill;
    protected string t_goal_detail_jionClan;
    protected string t_goal_detail_enterLvl;

    protected override void Awake()
    {
        base.Awake();

        AdjustForIpx(anchorFit);
    }
    #region UI操作事件

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            openCallback();
        }
    }
    //语言包显示
    private void initlab()
    {
        TransferTitlelab.text = SystemManager.database.GetLanguagePark("transferpanel", "transferpanellab1");
        TransferTitlelab1.text = SystemManager.database.GetLanguagePark("transferpanel", "transferpanellab2");
        Btnlab.text = SystemManager.database.GetLanguagePark("transferpanel", "transferpanellab3");


        // All three entries get the same button caption, and only when lab_labels holds exactly
        // three labels.
        if (lab_labels.Length == 3)
        {
            lab_labels[0].text = SystemManager.database.GetLanguagePark("transferpanel", "transferpanellab3");
            lab_labels[1].text = SystemManager.database.GetLanguagePark("transferpanel", "transferpanellab3");
            lab_labels[2].text = SystemManager.database.GetLanguagePark("transferpanel", "transferpanellab3");
        }

    }
    public void ClosePad()
    {
        ShowPad(false);
    }

    #endregion

    /// <summary>
    /// Read afresh from PlayerManager.characterInfo on each access, so tier, class and camp reflect
    /// the state at call time.
    /// </summary>
    public RoleInfo self { get { return PlayerManager.characterInfo; } }
    protected override void OnEnable()
    {
        base.OnEnable();
        // Each texture is assigned in its load callback; a null result keeps the previous texture.
        // OnDisable unloads the same two names.
        LuaHelper.LoadTexture("bg1", tex => { if (tex != null) Bg.mainTexture = tex; });
        LuaHelper.LoadTexture("transfer_bg", tex => { if (tex != null) transbg.mainTexture = tex; });
        initlab();
    }
    protected override void OnDisable()
    {
        // Unloads both textures loaded in OnEnable before refreshing the outside indicators.
        base.OnDisable();
                LuaHelper.UnloadObject("bg1");
        LuaHelper.UnloadObject("transfer_bg");

        //重新刷新转职任务按钮
        GUIManager.MainGUIPanel.TransferIconRule();
        //重新刷新传承任务按钮and传承物品数量
        GUIManager.MainGUIPanel.TransmigrationIconRule();
        //刷新背包中的传承丹是否显示
        GUIManager.BagPanel.SetTransShow();
    }

    #region 传职->推进任务进展
    public void openCallback()
    {
        // Returns early, leaving the panel as it was, when isMaxCarrlvl is true, the config is
        // missing, or the tier index lies past the config.
        if (isMaxCarrlvl())
        {
            return;
        }
        //获得当前应该做的任务步骤
        List<int> giftMask = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("Reincarnation");
        // The target tier is one above the current tier, stepped past any tier listed in
        // "Reincarnation" except the last listed one. Example: carrlvl 2 with list [3,4,7] gives
        // 3, then 4, then 5; with [4,3] it stays 3, because 3 matches only the last entry.
        // _reflushData repeats this, so both methods land on the same tier.
        int carrlvl = self.carrlvl + 1;
        for (int i = 0; i < giftMask.Count; i++)
        {
            //跳过转生对应的阶级，最后一项除外
            if (carrlvl == giftMask[i] && i != giftMask.Count - 1)
            {
                carrlvl = carrlvl + 1;
            }
        }

        cfg_client_general_camp csvTransferItemData = CfgDatabase.clientGeneralConfig.GetTransferItem((uint)self.carr, self.camp);//获取职业阵营表
        // Count <= carrlvl would put carrlvl past the end of item, so stop here.
        if (csvTransferItemData == null || csvTransferItemData.item.Count <= carrlvl)
        {
            return;
        }
        var cs_a = csvTransferItemData.item[carrlvl].mis;//根据职业转职阶级获得完成任务数组
        
        if (cs_a == null)
        {
            return;
        }

        // Steps are scanned in order. The first step in state 1 becomes _curStep and ends the
        // scan, and each state-2 step before it is counted; stepState runs twice per step. If no
        // step is in state 1, _curStep keeps its value from the previous call unless the count
        // check below replaces it.
        int _curStep_onComplete = 0;
        for (int stepindex = 0; stepindex < cs_a.Count; stepindex++)
        {
            //当前可进行的步骤
            if (stepState(stepindex, carrlvl) == 1)
            {
                _curStep = (uint)stepindex;
                break;
            }

            //统计已完成的步骤
            if (stepState(stepindex, carrlvl) == 2)
            {
                _curStep_onComplete++;
            }
        }
        _curMaxStep = cs_a.Count - 1;
        //所有转职剧情均完成可传职状态
        if (_curStep_onComplete >= _curMaxStep)
        {
            _curStep = (uint)_curStep_onComplete;
        }


        _reflushData();
    }
    //是否已无下一转职阶级
    protected bool isMaxCarrlvl()
    {
        cfg_client_general_camp cs = CfgDatabase.clientGeneralConfig.GetTransferItem((uint)self.carr, self.camp);//获取职业阵营表
        if (cs == null || (cs.item.Count > self.carrlvl + 1) && cs.item[self.carrlvl + 1] == null)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns 2 when every mission of the step is complete. Returns 1 when the step is not
    /// complete and either has no checked predecessor or its predecessor's missions are all
    /// complete. Returns 0 otherwise. A step with an empty mission-id list counts as complete.
    /// cs.item[carrlvl] and cs_a[step] are not bounds-checked, so callers pass indices already
    /// checked against the config.
    /// </summary>
    protected int stepState(int step, int carrlvl)
    {
        int camp = (int)self.camp;

        cfg_client_general_camp cs = CfgDatabase.clientGeneralConfig.GetTransferItem((uint)self.carr, (uint)camp);//获取职业阵营表
        if (cs == null)
        {
            return 0;
        }
        var cs_a = cs.item[carrlvl].mis;//根据职业转职阶级获得完成任务数组
        var misId = cs_a[step].misid;//获得记录在cs_a任务id
        int state = 0;
        bool isAllComplete = true;//当前步骤任务是否全部完成
        for (int i = 0; i < misId.Count; i++)
        {
            uint misid = (uint)misId[i];
            if (!GameDataManager.missionData.is_mis_has_complete(misid))
            {
                isAllComplete = false;
            }
        }

        //剧情任务
        //当前步骤是否有前序步骤
        var befStepisAllComplete = true;
        var beforeMissionAccept = false;
        // The predecessor is checked only when step > 0, step <= misId.Count and misId[step - 1]
        // != 0. These tests read the current step's misId list, while the missions checked come
        // from cs_a[step - 1]. In every other case the step is treated as having no predecessor.
        if (step > 0 && step <= misId.Count && misId[step - 1] != 0)
        {
            var befMisId = cs_a[step - 1].misid;
            beforeMissionAccept = true;
            for (int i = 0; i < befMisId.Count; i++)
            {
                uint misid = (uint)befMisId[i];
                if (!GameDataManager.missionData.is_mis_has_complete(misid))
                {
                    befStepisAllComplete = false;
                }
            }
        }
        else
        {
            beforeMissionAccept = false;
        }

        if (isAllComplete)
        {
            state = 2;
        }
        else
        {

            //任务未完成且前序剧情完成
            if (!isAllComplete && (!beforeMissionAccept || befStepisAllComplete))
            {
                state = 1;
            }
            //任务未完成且前序剧情没有完成
            else if (!isAllComplete && (beforeMissionAccept && !befStepisAllComplete))
            {
                state = 0;
            }
        }
        return state;
    }
    /// <summary>
    /// Splits with the project's split extension and drops empty pieces, so separators at the ends
    /// or side by side add no entries.
    /// </summary>
    protected string[] splitWithoutNull(string sou, string s)
    {
        string[] idsArr = sou.split(s);
        List<string> temList = new List<string>();

        for (int i = 0; i < idsArr.Length; i++)
        {
            if (idsArr[i] != string.Empty)
            {
                temList.Add(idsArr[i]);
            }
        }
        return temList.ToArray();
    }
    public void showTransfer(uint value)
    {
        int carr = self.carr;
        string str = SystemManager.database.GetLanguagePark("transfer", "cando_" + carr + "_" + value);
        str = CfgDatabase.clientGeneralConfig.TransToSuperText(str);
    }


    /// <summary>
    /// Repeats the tier calculation from openCallback, then fills the upgrade skill, the skills,
    /// the attribute panel and the step text. It relies on _curStep and _curMaxStep already being
    /// set by openCallback.
    /// </summary>
    public void _reflushData()
    {
        List<int> giftMask = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("Reincarnation");
        int carrlvl = self.carrlvl + 1;
        for (int i = 0; i < giftMask.Count; i++)
        {
            if (carrlvl == giftMask[i] && i != giftMask.Count - 1)
            {
                carrlvl = carrlvl + 1;
            }
        }

        int carr = self.carr;
        int camp = (int)self.camp;

        cfg_client_general_camp cs = CfgDatabase.clientGeneralConfig.GetTransferItem((uint)carr, (uint)camp);//获取职业阵营表
        if (cs == null || carrlvl < 0 || carrlvl >= cs.item.Count)
        {
            return;
        }
        var arr = cs.item[carrlvl];//根据职业转职阶级获得剧情数组
        if (arr == null)
        {
            return;
        }
        List<int> bkid;
        if (arr.bkids.Count > 0)
        {
            bkid = arr.bkids;
            // Only the first bkids entry is shown, in skillItems[0].
            SetUpSkill(bkid[0]);
        }
        List<int> skd;
        if (arr.skillid.Count > 0)
        {
            skd = arr.skillid;
            SetSkill(skd);
        }
        var misArr = arr.mis;//获得剧情任务
        //显示传职进化或换样属性
        showTransferItem((uint)carr, (uint)carrlvl, (uint)camp);
        //显示推进剧情流程任务
        setMisDesc(misArr);
    }
    public void SetUpSkill(int skill)
    {
        skillItems[0].SetValue(skill);
    }

    /// <summary>
    /// Fills skillItems[1..3] from the first three entries and hides slots with no skill; two
    /// skills show slots 1 and 2 and hide slot 3. Entries after the third are ignored.
    /// </summary>
    public void SetSkill(List<int> skills)
    {
        for (int i = 0; i < 3; i++)
        {
            if (i < skills.Count)
            {
                skillItems[i + 1].SetActive(true);
                skillItems[i + 1].SetValue(skills[i]);
            }
            else
            {
                skillItems[i + 1].SetActive(false);
            }
        }
    }
    //显示传职进化属性
    public void showTransferItem(uint carr, uint carrlvl, uint camp)
    {
        cfg_general_carr carrCfg = CfgDatabase.svrGeneralConfig.GetCarrlvl((int)carr);
        string lvlName = string.Empty;
        string strAf = string.Empty;
        //显示进化属性图标
        Cross.Variant att_lvl = new Cross.Variant();
        if (carrlvl <= 1)
        {
            att_lvl = carrCfg.carrlvl[1].att[0].ToVariant();
        }
        else if (carrlvl > 1)
        {
            Cross.Variant att_cur = carrCfg.carrlvl[(int)carrlvl].att[0].ToVariant();
            Cross.Variant att_nxt = carrCfg.carrlvl[(int)carrlvl - 1].att[0].ToVariant();
            Cross.Variant att_show = new Cross.Variant();
            // ackey and aikey are positions in StrKeys, and the same positions index the values
            // read and written.
            for (int ackey = 0; ackey < att_cur.StrKeys.Count; ackey++)
            {
                for (int aikey = 0; aikey < att_nxt.StrKeys.Count; aikey++)
                {
                    if (att_nxt.StrKeys[aikey] == att_cur.StrKeys[ackey])
                    {
                        att_cur[ackey] = (int)att_cur[ackey] - (int)att_nxt[aikey];
                        break;
                    }
                }
            }
            att_lvl = att_cur;
        }

        // The title is the class name for this camp, class and tier, followed by the tier's name;
        // both come from language keys built from those numbers.
        TransferTitle.text = SystemManager.database.GetLanguagePark("carr", "carr_" + camp + "_" + carr + "_" + carrlvl) + "  " + SystemManager.database.GetLanguagePark("transfer", "transfar_" + carrlvl);
        //显示进化属性图标

        Cross.Variant showObj = new Cross.Variant();
        // Wraps the attributes under "atts", the key showAttAdd reads; lvlName and strAf are empty
        // here.
        showObj = APP.createGroup("atts", att_lvl, "transferlvl", lvlName, "transfer_af", strAf);
        showAttAdd(carr, showObj, carrlvl);
    }
    //进化属性
    protected void showAttAdd(uint carr, Cross.Variant carrAttObj, uint carrlvl)
    {
        string strAtt = string.Empty;
        string str_lv = string.Empty;
        int i = 0;

        for (int p = 0; p < PropertyIcon.Length; p++)
        {
            PropertyIcon[p].cachedGameObject.SetActive(false);
        }
        //属性变化

        for (int k = 0; k < Pad_Cloak._attsSortArr.Length; k++)
        {
            if (carrAttObj["atts"].ContainsKey(Pad_Cloak._attsSortArr[k]))
            {
                Variant att = carrAttObj["atts"][Pad_Cloak._attsSortArr[k]];
                strAtt = string.Format("{0}", SystemManager.database.GetLanguagePark("att_mod_name", Pad_Cloak._attsSortArr[k]));
                // Attributes flagged by IsThousand are shown as value / 10 with a percent sign,
                // using integer division: 155 shows "15%".
                if (CfgDatabase.clientGeneralConfig.IsThousand(Pad_Cloak._attsSortArr[k]))
                {
                    str_lv = string.Format("{0}%", (att._int / 10));
                }
                else
                {
                    str_lv = string.Format("{0}", att._int.ToString());
                }
                PropertyIcon[i].cachedGameObject.SetActive(true);
                // Only these four keys set the sprite; any other attribute keeps whatever sprite
                // name the row had before.
                if (Pad_Cloak._attsSortArr[k].Equals("atk_in_add"))
                {
                    PropertyIcon[i].spriteName = "攻击";
                }
                else if (Pad_Cloak._attsSortArr[k].Equals("def_in_add"))
                {
                    PropertyIcon[i].spriteName = "防御";
                }
                else if (Pad_Cloak._attsSortArr[k].Equals("hp_in_add"))
                {
                    PropertyIcon[i].spriteName = "生命";
                }
                else if (Pad_Cloak._attsSortArr[k].Equals("mp_add"))
                {
                    PropertyIcon[i].spriteName = "内力";
                }
                //属性图片的调整
                PropertyIcon[i].MakePixelPerfect();
                Property[i].text = "    " + strAtt + ":";
                PropertyValue[i].text = "+" + str_lv;
                i++;
            }

        }
    }
    #endregion
    #region 传职->推进任务详细列表
    /// <summary>
    /// Collects the lines for each mission of the current step into _misDatas, numbers them and
    /// shows them through showmisstep. When _curStep is past _curMaxStep, every step is done, so it
    /// shows the finished state with the effect and stops.
    /// </summary>
    private void setMisDesc(List<cfg_client_general_mis> arr)
    {
        _misDatas.Clear();
        if (_curStep > _curMaxStep)
        {
            showmisstep(3, string.Empty, 3);
            Effect.SetActive(true);
            return;
        }

        Effect.SetActive(false);

        var gamedataMission = GameDataManager.missionData;
        // The check above keeps _curStep within arr.
        List<int> misidarr = arr[(int)_curStep].misid;
        bool hasAlreadyAcceptMis = false;//已接取任务
        bool hashavemission = false; //有新任务

        int j = 0;
        // Each check below is tested on its own, so one mission can add text under more than one
        // of them. For an accepted mission, finMission runs first, so a mission with no goal is
        // submitted before its text is built.
        foreach (int i in misidarr)
        {
            uint misId = (uint)i;
            gamedataMission.is_attchk_commit_mis(misId);
            //任务可以开始
            if (gamedataMission.is_accept_able_mis_by_id(misId))
            {
                getMissionContent(misId);
                hashavemission = true;
            }
            //当前步骤是否已经接取任务
            if (gamedataMission.is_accepted_mis(misId))
            {
                finMission(misId);
                getMissionContent(misId);
                hasAlreadyAcceptMis = true;
            }

            //已完成的任务
            if (gamedataMission.is_mis_has_complete(misId))
            {
                getMissionContent(misId);
            }
            j++;
        }


        string strMission = string.Empty;
        int count = 1;
        string _symbol = string.Empty;

        // Entries starting with a space are numbered in order as "1：", "2：" and so on, and their
        // button markers turn into buttons. Other entries get six spaces so they sit under the
        // item above. For example, three entries where only the first and third start with a space
        // become items 1 and 2, with the second indented under item 1.
        for (int i = 0; i < _misDatas.Count; i++)
        {
            if (_misDatas[i].Substring(0, 1) == " ")
            {
                _symbol = count + "：";
                _misDatas[i] = HandleBtnMark(count, _misDatas[i]);             
                count = count + 1;          
            }
            else
            {
                _symbol = "      ";//调整描述前问题
            }
            _misDatas[i] = _symbol + _misDatas[i];                       
            strMission += _misDatas[i] + "\n";          
        }
        showmisstep((int)_curStep, strMission, _curMaxStep);


        // When nothing in step 0 can be accepted or is already accepted, the text just shown is
        // replaced by the tier hint from showmisstep(-1).
        if (!hashavemission && !hasAlreadyAcceptMis && _curStep == 0)
        {
            showmisstep(-1, string.Empty, _curMaxStep);
        }
        //任务调整字体
        uiGridAuto.enabled = true;
    }


    /// <summary>
    /// Cuts str at the first "#btnMark#" and returns the text before it. For each piece after it, a
    /// button is created under TaskBtnParent[_curStep] unless ShownBtn already holds its key, so
    /// refreshing does not duplicate buttons. Every button in the loop takes its label from
    /// urls[1], which still carries the NGUI [url=…] markup.
    /// </summary>
    protected string HandleBtnMark(int index, string str)
    {
        string[] urls = str.split("#btnMark#");
        
        //组合按钮
        if (urls.Length >= 2)
        {
            str = urls[0];
            for (int i = 0; i < urls.Length - 1; i++)
            {
                // Key example: _curStep 0, index 2, i 0 gives xx 100 and key 1*100+2 = 102; i 1
                // gives xx 1000 and key 1002.
                int xx = (int)Mathf.Pow(10, (i + 2));
                if (!ShownBtn.ContainsKey((int)(_curStep + 1) * xx + index))
                {
                    string btnDesc = urls[1];
                    GameObject btnTrans = Object.Instantiate(TaskBtn);
                    ShownBtn.Add((int)(_curStep + 1) * xx + index, btnTrans);
                    btnTrans.transform.parent = TaskBtnParent[_curStep].transform;
                    btnTrans.transform.localScale = new Vector2(0.8f, 0.8f);
                    // Buttons stack 37 units apart by item number: item 1 sits at 0 and item 2 at
                    // -37.
                    btnTrans.transform.localPosition = new Vector2(0, -37 * (index - 1 + i));
                    btnTrans.GetComponentInChildren<UILabel>().text = btnDesc;
                    btnTrans.SetActive(true);
                }
            }
        }
        return str;
    }



    /// <summary>
    /// Resets all six markers and the three text labels, then shows one state. step -1 puts a tier
    /// hint in slot 1 and marks slots 2 and 3 unfinished. Steps 0 to 2 put str in slot step + 1,
    /// mark earlier slots finished and mark the slots after it unfinished. Step 3 marks all three
    /// finished with str in slot 3. Any other value leaves everything cleared.
    /// </summary>
    protected void showmisstep(int step, string str, int _maxStep)
    {
        FirstFinish.SetActive(false);
        FirstUnFinish.SetActive(false);
        SecondFinish.SetActive(false);
        SecondUnFinish.SetActive(false);
        ThirdFinish.SetActive(false);
        ThirdUnFinish.SetActive(false);
        FirstTaskArray[0].text = string.Empty;
        SecondTaskArray[0].text = string.Empty;
        ThirdTaskArray[0].text = string.Empty;

        if (step == -1)
        {
            // The hint key is "transfer" plus carrlvl + 1 for tiers 0 to 9; tier 10 and above all
            // use "transfer11".
            switch (PlayerManager.characterInfo.carrlvl)
            {
                case 0:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer1"); break;
                case 1:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer2"); break;
                case 2:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer3"); break;
                case 3:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer4"); break;
                case 4:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer5"); break;
                case 5:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer6"); break;
                case 6:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer7"); break;
                case 7:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer8"); break;
                case 8:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer9"); break;
                case 9:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer10"); break;
                default:
                    FirstTaskArray[0].text = SystemManager.database.GetLanguagePark("lan_panel", "transfer11"); break;
            }
            SecondTaskArray[0].text = string.Empty;
            SecondUnFinish.SetActive(true);
            ThirdTaskArray[0].text = string.Empty;
            ThirdUnFinish.SetActive(true);
        }
        else
        {
            switch (step)
            {
                // Each case destroys the buttons of the other slots and keeps those of the slot
                // that shows text; case 3 clears all three.
                case 0:
                    ClearTaskBtn(2);
                    ClearTaskBtn(3);
                    FirstTaskArray[0].text = str;
                    SecondTaskArray[0].text = string.Empty;
                    SecondUnFinish.SetActive(true);
                    ThirdTaskArray[0].text = string.Empty;
                    ThirdUnFinish.SetActive(true);
                    FirstFinish.gameObject.SetActive(false);
                    break;
                case 1:
                    ClearTaskBtn(1);
                    ClearTaskBtn(3);
                    FirstFinish.SetActive(true);
                    FirstTaskArray[0].text = string.Empty;
                    SecondTaskArray[0].text = str;
                    ThirdTaskArray[0].text = string.Empty;
                    ThirdUnFinish.SetActive(true);
                    SecondFinish.gameObject.SetActive(false);
                    break;
                case 2:
                    ClearTaskBtn(1);
                    ClearTaskBtn(2);
                    FirstTaskArray[0].text = string.Empty;
                    FirstFinish.SetActive(true);
                    SecondTaskArray[0].text = string.Empty;
                    SecondFinish.SetActive(true);
                    ThirdFinish.gameObject.SetActive(false);
                    ThirdTaskArray[0].text = str;

                    break;
                case 3:
                    ClearTaskBtn(1);
                    ClearTaskBtn(2);
                    ClearTaskBtn(3);
                    FirstTaskArray[0].text = string.Empty;
                    FirstFinish.SetActive(true);
                    SecondTaskArray[0].text = string.Empty;
                    SecondFinish.SetActive(true);
                    ThirdTaskArray[0].text = str;
                    ThirdFinish.SetActive(true);
                    break;

            }
            uiGridAuto.enabled = true;
        }

    }

    /// <summary>
    /// Destroys the buttons whose key / 100 equals step, such as keys 201 and 202 for step 2; a key
    /// such as 1002 gives 10. Keys are gathered first because removing from ShownBtn while
    /// enumerating it would throw.
    /// </summary>
    private void ClearTaskBtn(int step)
    {
        List<int> removeList = new List<int>();
        foreach (var item in ShownBtn)
        {
            if (item.Key / 100 == step)
            {
                removeList.Add(item.Key);
            }
        }
        foreach (var item in removeList)
        {
            Object.Destroy(ShownBtn[item].gameObject);
            ShownBtn.Remove(item);
        }
    }
    /// <summary>
    /// Submits the mission at once when its config has no "goal" entry; missions with goals are
    /// left alone. The config is read without a null check, so misid must have a config for the
    /// player's camp.
    /// </summary>
    protected void finMission(uint misid)
    {
        //完成剧情任务
        cfg_var_base mis = CfgDatabase.svrMissionConfig.get_mission_conf(misid, self.camp);
        //没有goal的任务直接提交
        if (!mis.ContainsKey("goal"))
        {
            GameDataManager.missionData.comit_mis(misid);
        }
    }
    //更新任务描述
	protected void getMissionContent(uint misid)
	{
		// The count before this call, used at the end to find this call's first entry.
		int arrCurLen = _misDatas.Count;
	    RoleInfo heroAttrib = self;

		_has_tm_mis = false;
		string datasOut;
		string gotoSuccess;
		string _url;
		uint npcId = 0u;
		int lvlLimit = 0;
		string yadaAcceptOnOverNm = "onMissTrackClick";
		string yadaAcceptOnOverOverNm = "onMissTrackOver";
		string yadaAcceptOnOverOutNm = "onMissTrackOut";
		string yadaAcceptOnOverOverSkExpNm = "onOverGetSkexp";
		string yadaAcceptOnOverOutSkExpNm = "onOutGetSkexp";
		Mission mission = PlayerManager.Instance.mission;
		MissionData gamedataMission = GameDataManager.missionData;
		datasOut = string.Empty;
		cfg_var_base mis = CfgDatabase.svrMissionConfig.get_mission_conf(misid, self.camp);
        if (mis == null)
        {
            return;
        }
		cfg_mission_accept accepts = mis.GetObj("accept") as cfg_mission_accept;
		npcId = (uint)accepts.GetInt("npc");
		cfg_npc_npc misNpc = CfgDatabase.svrNpcConfig.get_npc_data(npcId);
		if (misNpc != null)
		{
			gotoSuccess = SystemManager.database.GetLanguagePark("transfer", "gotonpc");

			// The template is split once and cached in strarr; later calls reuse it, though the
			// hand-in branch below splits it again.
			if(strarr==null){
				strarr =  gotoSuccess.split("_");
			}
			string npcName = SystemManager.database.GetLanguagePark("npcName", misNpc.id.ToString());
			string npcItem = strarr[0] + npcName + strarr[1];
			datasOut += npcItem;
			datasOut += "\n";
			_url = "#btnMark#[url=AutoMis_" + misid + "]" + SystemManager.database.GetLanguagePark("UI_Class_jackal", "goto") + "[/url]";
			_misDatas.Add(" " + datasOut + _url);
			datasOut = string.Empty;
			// A mission neither accepted nor complete shows only this NPC line; returning here
			// also skips the extra leading space added at the end.
			if (!gamedataMission.is_accepted_mis(misid)
			    && !gamedataMission.is_mis_has_complete(misid))
			{
				return;
			}
		}
		// Gold cost: if the mission is not yet taken, the line carries a submit link and ends the
		// call; otherwise it is shown as a plain line.
		if (accepts.ContainsKey("gld") && accepts.GetInt("gld") != 0)
		{
			string gold = SystemManager.database.GetLanguagePark("transfer", "subgold");
			gold = DebugTrace.Printf (gold, accepts.GetInt ("gld").ToString());
			gotoSuccess=gold;
			if(!gamedataMission.is_accepted_mis(misid)
			   && !gamedataMission.is_mis_has_complete(misid)){
				datasOut = gotoSuccess;
				_url = "#btnMark#[url=AutoMis_" + misid + "]" + SystemManager.database.GetLanguagePark("transfer", "submit") + "[/url]";
				_misDatas.Add(" " + datasOut + _url);
				datasOut = string.Empty;
				if (arrCurLen < _misDatas.Count)
				{
					_misDatas[arrCurLen] = " " + _misDatas[arrCurLen];
				}
				return;
			}
			datasOut = gotoSuccess + "\n";
			_misDatas.Add(" " + datasOut);
			datasOut = string.Empty;
		}
		if (accepts.ContainsKey("skexp") && accepts.GetInt("skexp") != 0)
		{
			int skexp;
			string skexpTips;
			skexp = accepts.GetInt("skexp");

			skexpTips = SystemManager.database.GetLanguagePark("transfer", "subskxp");
			skexpTips =  DebugTrace.Printf (skexpTips,heroAttrib.skexp.ToString(),skexp.ToString());
			string colorSkexp = "[2a8c0c]";
			if (skexp <= heroAttrib.skexp)
			{
				colorSkexp = "[d61414]";
			}
			gotoSuccess = colorSkexp + skexpTips + "[-]";
			gotoSuccess=skexpTips;

			if (!gamedataMission.is_accepted_mis(misid)
			    && !gamedataMission.is_mis_has_complete(misid))
			{
				// Not yet taken: if the player's skexp covers the cost, the link submits the
				// mission; otherwise it targets "openui_onlineshop_4" with the skexptips caption.
				// Example: a cost of 300 with 500 held gives the submit link; with 200 held, the
				// shop link.
				var fullSureUrl = "openui_onlineshop_4";
				if (skexp <= heroAttrib.skexp)
				{
					datasOut = gotoSuccess;
					_url = "#btnMark#[url=AutoMis_" + misid + "]" + SystemManager.database.GetLanguagePark("transfer", "submit") + "[/url]";
				}
				else
				{
					datasOut = gotoSuccess;
					_url = "#btnMark#[url=" + fullSureUrl + "]" + SystemManager.database.GetLanguagePark("transfer", "skexptips") + "[/url]";
				}
				string _im = CfgDatabase.clientGeneralConfig.TransToSuperText(SystemManager.database.GetLanguagePark("transfer", "getlilian"));
				_im = DebugTrace.Printf(_im, heroAttrib.skexp.ToString());
				_im = CfgDatabase.clientGeneralConfig.TransToSuperText(_im);
				_misDatas.Add(" " + datasOut + _url);
				datasOut = string.Empty;
				if (arrCurLen < _misDatas.Count)
				{
					_misDatas[arrCurLen] = " " + _misDatas[arrCurLen];
				}
				return;
			}
			// Taken or complete: a finished line showing only the cost.
			skexpTips = SystemManager.database.GetLanguagePark("transfer", "subskxpfin");
			skexpTips =  DebugTrace.Printf (skexpTips,skexp.ToString());
			gotoSuccess = skexpTips;
			datasOut = gotoSuccess + "\n";
			_misDatas.Add(" " + datasOut);
			datasOut = string.Empty;
		}
		// Finds the class's skill book for the required stage, takes the last book with a config if none
		// matches, and compares its level with the book's top level (level count - 1). At the top
		// level the shortcut submits the mission; below it, it opens the skill panel.
		if (accepts.ContainsKey("skill_book_chk"))
		{
            string mostr = SystemManager.database.GetLanguagePark("transfer", "needSkill");
             List<int> skillBook = CfgDatabase.clientGeneralConfig.getBookListCampId(1, self.carr, (int)self.camp);          
                cfg_skill_skill_book sc = new cfg_skill_skill_book();
                int _curBookId = 0;
                if (skillBook != null)
                {
                    for (int i = 0; i < skillBook.Count; i++)
                    {
                        int _book_id = skillBook[i];
                        cfg_skill_skill_book bookConf = CfgDatabase.svrSkillConfig.get_book_conf(_book_id);
                        if (bookConf == null)
                            continue;
                        sc = bookConf;
                        _curBookId = _book_id;
                        var carrlvl = sc.carr_lvl;
                        var carrlvl2 = accepts.skill_book_chk[0].carrlvl;
                        if (carrlvl == carrlvl2)
                        {
                            break;
                        }
                    }
                }
             
                int lastback = _curBookId;
                string _tRiZhiCnName = SystemManager.database.GetLanguagePark("bookName", lastback.ToString());
                int tRiZhiCnLevel = CfgDatabase.clientGeneralConfig.getBookQual(lastback);
                mostr = DebugTrace.Printf(mostr, _tRiZhiCnName);
                gotoSuccess=mostr;
                Dictionary<uint, skillbooks> books = GameDataManager.skillData.get_book_list();
                uint curlv = 0;
                if (books != null && books.ContainsKey((uint)lastback) && books[(uint)lastback] != null)
                {
                    curlv = books[(uint)lastback].bk_lvl;
                }

                // sc is the config of the last book found with a config. If no book list is found, this
                // stays an empty new instance.
                int maxlv = sc.bk_lvl.Count - 1;
                 // Example: a book with six bk_lvl entries has maxlv 5, so level 5 gives the green
                 // "5 /5" line and level 3 the red "3/5" line.
                 if (curlv >= maxlv)
                {
                    datasOut = gotoSuccess + "[" + "2a8c0c" + "]" + curlv + " /" + maxlv
                                + "[-]" + _newline;
                     _url = "#btnMark#[url=AutoMis_" + misid + "]" + SystemManager.database.GetLanguagePark("UIMBCheck", "directlyComplete") + "[/url]";
                }
                else
                {
                    datasOut = gotoSuccess + "[" + "d61414" + "]" + curlv + "/" + maxlv
                          + "[-]" + _newline;
                    _url = "#btnMark#[url=" + "openui_skill_2" + "]" + SystemManager.database.GetLanguagePark("addPrompt", "label_1") + "[/url]";
                }
                _misDatas.Add(" " + datasOut + _url);
                datasOut = string.Empty;
		}
		// Adds the goal lines to _misDatas as a side effect and returns only whether every goal is
		// met.
		Cross.Variant onceGoalDetail = get_goal_detail(mis,null,"#c1472b",yadaAcceptOnOverNm);
		if (onceGoalDetail == null)
		{
			return;
		}
		uint answerNpc = (uint)(mis.GetObj("awards") as cfg_mission_awards).npc;
		bool goalSuccess = (bool)onceGoalDetail["complete"];
		Cross.Variant missions = GameDataManager.missionData.get_accept_mis_info((uint)mis.GetInt("id"));
		Cross.Variant onceGoalConf = GameDataManager.missionData.get_mission_goal(mis,0);
		string lvlStr = string.Empty;
		// Only the first attchk entry is checked; when the player is under its minimum level,
		// lvlStr takes the place of the hand-in line below.
		if (onceGoalConf.ContainsKey("attchk"))
		{
			if (heroAttrib.level < (uint)onceGoalConf["attchk"][0]["min"])
			{
				lvlStr = mission.LevelMisList((int)misid, onceGoalConf["attchk"][0]["min"]._int);
			}
		}
		if (onceGoalConf.ContainsKey("tm"))
		{
			if ((string)missions != string.Empty)
			{
				if (missions ["data"].ContainsKey("fintm"))
				{
					// nowTm is cur_server_tm / 1000 and is compared with fintm. A later fintm
					// shows the remaining time in red and sets _has_tm_mis; otherwise the expired
					// text is used.
					long nowTm = NetSocket.Connection.cur_server_tm / 1000;
					if ((long)missions ["data"]["fintm"] > nowTm)
					{
						datasOut += "[ff3434]" + t_timeLeft + TimerManager.get_time_ydms((uint)((long)missions ["data"]["fintm"] - nowTm),false) + "[-]";
						_has_tm_mis = true;
					}
					else
					{
						datasOut += "[e64c2e]" + t_misLose + "[-]";
					}
				}
			}
			datasOut += _newline;
		}
		// With every goal met and no level text, the hand-in NPC line carries a go-to link,
		// preceded by any time text built above.
		if (goalSuccess)
		{
			if (lvlStr != string.Empty)
			{
				datasOut += lvlStr;
			}
			else
			{
				if (answerNpc > 0u)
				{
					gotoSuccess = SystemManager.database.GetLanguagePark("transfer", "gotonpc");
					strarr= gotoSuccess.split("_");
					string answerName = SystemManager.database.GetLanguagePark("npcName", answerNpc.ToString());
					string gotoAnswer = strarr[0] + answerName + strarr[1];
					datasOut += gotoAnswer;
					datasOut += _newline;
                    _url = "#btnMark#[url=AutoMis_" + misid + "]" + SystemManager.database.GetLanguagePark("UI_Class_jackal", "goto") + "[/url]";
					_misDatas.Add(" " + datasOut  + _url);
					datasOut = string.Empty;
				}
			}
		}
		
		// Adds one more leading space to this call's first entry; setMisDesc still numbers it
		// because only the first character is checked.
		if (arrCurLen < _misDatas.Count)
		{
			_misDatas[arrCurLen] = " " + _misDatas[arrCurLen];
		}
	}
	/// <summary>
	/// Checks the mission's goals and appends one progress line per goal to _misDatas. It returns a
	/// Variant whose "complete" is false if any goal is short or names a monster or item with no
	/// config. Goals come from carr_goal for the player's class when the mission has that key, and
	/// there are none if the class has no entry; otherwise they come from Mission.get_goal_conf.
	/// Returns null only for a null mis.
	/// </summary>
	public Cross.Variant get_goal_detail(cfg_var_base mis,Cross.Variant cur = null,
	                                     string color = "#FF0000",string onClkNm= "onMissTrackClick",
	                                     bool isaccept=true,
	                                     string onOverNm = "onMissTrackOver",
	                                     string onOutNm = "onMissTrackOut")
	{
		string colorCnt = "#ffffff";
		if (mis == null)
		{
			return null;
		}
		if (!_t_goal_detail_initFlag)
		{
			_t_goal_detail_initFlag = true;
			t_goal_detail_talk = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_talk");
			t_goal_detail_microclient = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_microclient");
			t_goal_detail_itemUse  = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_itemUse");
			t_goal_detail_aQuse = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_aQuse");
			t_goal_detail_kill = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_kill");
			t_goal_detail_kill_total = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_kill_total");
			t_goal_detail_Worldkill = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_Worldkill");
			t_goal_detail_jionClan = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_jionClan");
			t_goal_detail_enterLvl = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_enterLvl");
		}
		int misId = mis.GetInt("id");
		string result = string.Empty;
		string datasOut = string.Empty;
		// Starts true and is only ever lowered, so a mission with no goal sections counts as
		// complete.
		bool complete = true;//默认完成
		uint cnt = 0u;
		int vip = 0;
		Cross.Variant missions = GameDataManager.missionData.get_accept_mis_info((uint)mis.GetInt("id"));
		string details = string.Empty;
		bool datasCompass = false;
		string datasCompassComplete = string.Empty;
		string _newline = "\n";
		string _url;
		MissionData gamedataMission = GameDataManager.missionData;
		cfg_mission_accept accepts = mis.GetObj("accept") as cfg_mission_accept;
		cfg_var_base goals = new cfg_empty_var();
		RoleInfo heroAttrib = self;
		if (mis.ContainsKey("carr_goal"))
		{
			cfg_mission_carr_goal_dict carrGoalsArr = mis.GetObj("carr_goal") as cfg_mission_carr_goal_dict;
			int  mycarr = self.carr;
			if (carrGoalsArr.ContainsKey(mycarr))
			{
				goals = carrGoalsArr[mycarr];
			}
		}
		else
		{
			goals = Mission.get_goal_conf(mis);
		}
		if (accepts.ContainsKey("skill_book_chk"))
		{
			//检查该阶级是否通过
			List<int> skillbook = CfgDatabase.clientGeneralConfig.getBookListCampId(1, heroAttrib.carr, (int)heroAttrib.camp);
			int subId = 0;
		    cfg_skill_skill_book sc = new cfg_skill_skill_book();
            // Same search as in getMissionContent: the book whose carr_lvl matches the required
            // tier, or else the last book with a config; subId stays 0 if no book has one.
            foreach (var i in skillbook ?? new List<int>())
            {
                cfg_skill_skill_book bookConf = CfgDatabase.svrSkillConfig.get_book_conf(i);
                if (bookConf == null)
                    continue;
                subId = i;
                sc = bookConf;
                if (sc.carr_lvl == accepts.skill_book_chk[0].carrlvl)
                {
                    break;
                }
            }
        uint rBack = (uint)subId;
		Dictionary<uint, skillbooks> books = GameDataManager.skillData.get_book_list();
		uint curlv = 0;
		if (books != null && books.ContainsKey(rBack))
		{
			curlv = books[rBack].bk_lvl;
		}
		// An empty bk_lvl list gives -1, which becomes 4294967295 as a uint, so complete turns
		// false.
		uint maxlv = (uint)(sc.bk_lvl.Count - 1);
		if (curlv < maxlv)
		{
			complete = false;
		}

		}
		// Progress comes from the accepted mission's "kp" value; without accept data, a completed
		// mission counts as meeting the target. Below target the count is red, otherwise green, so
		// 3 of 5 gives "[e64c2e]3/5[-]". details is rebuilt on each pass and added once after the
		// loop without a leading space, so it shows as a continuation line.
		if (goals.ContainsKey("kp"))
		{
			int curGoalCnt = 0;
			int goalCnt = 100;
			int goalCnt1 = 0;
			List<cfg_mission_kp> goalsArr = goals.GetObj("kp") as List<cfg_mission_kp>;
			for (int j = 0; j < goalsArr.Count; j++)
			{
				cfg_mission_kp pk = goalsArr[j];
				cnt = 0u;
				vip = pk.cnt;
				if (missions != null && missions["data"] != null && isaccept != false)
				{
					cnt = (uint)(missions["data"]["kp"]);
				}
				else
				{
					if(gamedataMission.is_mis_has_complete((uint)mis.GetInt("id")))
					{
						cnt = (uint)vip;
					}
				}
				details = SystemManager.database.GetLanguagePark("transfer", "pkinfo");
				if (cnt < vip)
				{
					complete = false;
					details = details + "[e64c2e]" + cnt + "/" + vip + "[-]";
				}
				else
				{
					details = details + "[00ff00]" + cnt + "/" + vip + "[-]";
				}
			}
			_misDatas.Add(details + _newline);
		}
		if (goals.ContainsKey("kilmon"))
		{
			List<cfg_mission_kilmon> killmons = goals.GetObj("kilmon") as List<cfg_mission_kilmon>;
			for (uint i = 0u; i < killmons.Count; i++)
			{
				datasOut = string.Empty;
				cfg_mission_kilmon killmon = killmons[(int)i];
				cfg_monster_mon monData = CfgDatabase.svrMonsterConfig.get_monster_data((uint)killmon.monid);
				if (monData == null)
				{
					complete = false;
					continue;
				}
				
				int curGoalCnt = 0;
				int goalCnt = 100;
				int missionComCnt = 0;
				// goalCnt is killmon.cnt * 100 / 100, which in integer maths equals killmon.cnt
				// for counts that do not overflow.
				goalCnt = killmon.cnt * goalCnt / 100;
				if (missions != null && missions["data"] != null && isaccept != false)
				{
					Cross.Variant curKm = missions["data"]["km"];
					// With accept data but no "km" list, this monster is skipped: no line is added
					// and complete is not changed.
					if (curKm == null)
					{
						continue;
					}
					for (int j = 0; j < curKm.Length; j++)
					{
						Cross.Variant km = curKm[j];
						if (km["monid"]._int == killmon.monid)
						{
							curGoalCnt = (int)km["cnt"];
							break;
						}
					}
				}
				else
				{
					if (gamedataMission.is_mis_has_complete((uint)mis.GetInt("id")))
					{
						curGoalCnt = goalCnt;
					}
				}
				// Progress is capped at the target, so 7 kills against a target of 5 shows 5/5 and
				// counts as met.
				if (curGoalCnt > goalCnt)
				{
					curGoalCnt = goalCnt;
				}
				if (curGoalCnt < goalCnt)
				{
					complete = false;
				}
				string goalProgress = curGoalCnt.ToString() + "/" + goalCnt;
				string goalUrl = "mon" + "_" + killmon.monid + "_";
				if (killmon.pos.Count <= 0)
				{
					goalUrl += "0_0_0";
				}
				else
				{
					goalUrl += killmon.pos[0].mpid + "_" + killmon.pos[0].x + "_" + killmon.pos[0].y;
				}
				goalUrl = goalUrl + "_" + mis.GetInt("id");
				string monName = string.Empty;
				if (!string.IsNullOrEmpty(killmon.name))
				{
					monName = SystemManager.database.GetLanguagePark("monName", killmon.name);
				}
				else
				{
					monName = SystemManager.database.GetLanguagePark("monName", monData.name);
				}
				datasOut += string.Empty;
				string url_2 = SystemManager.database.GetLanguagePark("transfer", "killmon");//"击杀";
				// An unfinished kill goal links to the configured action for this mission when one
				// exists. Otherwise, and once the goal is finished, the link auto-runs the
				// mission.
				if (curGoalCnt != goalCnt)
				{
					datasCompass = false;
					cfg_client_general_mis _misAction = CfgDatabase.clientGeneralConfig.GetMisAction(mis.GetInt("id"));
					if (_misAction != null)
					{
						datasOut += url_2 + monName ;
						_url = "#btnMark#[url=" + _misAction.act + "]" + SystemManager.database.GetLanguagePark("UI_Class_jackal", "goto") + "[/url]";
						
					}
					else
					{
						datasOut += url_2 + monName;
						_url = "#btnMark#[url=AutoMis_" + mis.GetInt("id") + "]" + SystemManager.database.GetLanguagePark("UI_Class_jackal", "goto") + "[/url]";
					}

				}
				else
				{
					datasCompass = true;
					datasOut += url_2  + monName;
					_url = "#btnMark#[url=AutoMis_" + mis.GetInt("id") + "]" + SystemManager.database.GetLanguagePark("UI_Class_jackal", "goto") + "[/url]";
					
				}
				url_2 = "[d61414]" + goalProgress + "[-]";
				datasOut += url_2;
				datasOut += "\n";
				// Only the first kill goal starts with a space, so later goals of the same mission
				// show as continuation lines under it.
				if (i == 0)
				{
					datasOut = " " + datasOut;
				}
				_misDatas.Add(datasOut + _url);
				datasOut = string.Empty;

			}
		}
		if (goals.ContainsKey("colitm"))
		{
			List<cfg_mission_colitm> colitms = goals.GetObj("colitm") as List<cfg_mission_colitm>;
			for (uint i = 0u; i < colitms.Count; i++)
			{
				datasOut = string.Empty;
				cfg_mission_colitm it = colitms[(int)i];
				cfg_var_base itemConf = CfgDatabase.svrItemConfig.get_item_conf((uint)it.tpid);
				if (itemConf == null)
				{
					complete = false;
					continue;
				}
				int itemCnt = 0;
				
				// Item counts come from the bag only when isaccept is true; otherwise they stay 0
				// and the goal counts as short unless it needs none.
				if (isaccept == true)
				{
					itemCnt = PlayerManager.bagPacks.GetItemCount(it.tpid);
				}
				if (itemCnt < it.cnt)
				{
					complete = false;
				}
				// Capped like kill progress, so 12 held of 10 needed shows ": 10/10".
				if (itemCnt > it.cnt)
				{
					itemCnt = it.cnt;
				}
				string goalProgress = itemCnt.ToString() + "/" + it.cnt;

				string itemCnName = SystemManager.database.GetLanguagePark("itemname", itemConf.GetInt("id").ToString());
				string url_3 = SystemManager.database.GetLanguagePark("transfer", "getitem");//"收集";
				if (itemCnt != it.cnt)
				{
					datasCompass = false;
					datasOut = datasOut + url_3 + itemCnName;
					_url = "#btnMark#[url=AutoMis_" + mis.GetInt("id") + "]" + SystemManager.database.GetLanguagePark("UI_Class_jackal", "goto") + "[/url]";
					
				}
				else
				{
					datasCompass = true;
					datasOut = datasOut + url_3 + itemCnName;
					_url = "#btnMark#[url=AutoMis_" + mis.GetInt("id") + "]" + SystemManager.database.GetLanguagePark("UI_Class_jackal", "goto") + "[/url]";
					
				}
				url_3 = "[d61414]: " + goalProgress +"[-]";
				datasOut += url_3;
				if(it.level_id <= 0)
				{
					// For an item outside a level that has no positions but a source NPC, the NPC
					// travel text from the mission system is appended.
					if (it.pos.Count <= 0 && it.npcid > 0)
					{
						datasOut += PlayerManager.Instance.mission.get_npc_trans_event((uint)it.npcid, 0u, "onMissTrackClick", "fly");
					}
				}
				if (i == 0u)
				{
					datasOut = " " + datasOut;
				}
				_misDatas.Add(datasOut + _newline + _url);
				datasOut = string.Empty;
			}
		}
			
		if (datasCompassComplete != string.Empty)
		{
			result += datasCompassComplete;
		}
		Cross.Variant whole_goal = new Cross.Variant();
		whole_goal["str"] = result;
		// getMissionContent reads "complete" to decide whether to show the hand-in line.
		whole_goal["complete"] = complete;
		return whole_goal;
	}
    #endregion


    //传职任务进展
    public void TransferButton()
    {
        // Asks the player function data to perform the transfer, then plays the UI sound; the
        // panel itself is not rebuilt here.
        GameDataManager.playerFunData.transfer();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

}
