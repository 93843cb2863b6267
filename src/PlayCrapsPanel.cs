/*
 * Runs a dice-board panel in Unity. Tile objects are built once from client layout config, then
 * filled with the current gate's step data from the server's rich__man_data. The panel plays a
 * dice roll and walks the role model tile by tile, and keeps a throw-cooldown countdown and a
 * remaining-rolls label. OnEnable calls RefreshAdventureInfo, which creates the tiles on first
 * entry and calls GameDataManager.playerFunData.getRichman. The S2C handlers store incoming
 * messages in _richmanData and drive tile refresh, role placement and movement. The board is split
 * into steps below 16 and steps from 16 on; ChangeLine shows one half at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cross;
using Mogo.Util;
using UnityEngine;
using NetSocket.Request;

public class PlayCrapsPanel : MonoBehaviour 
{
    public GameObject[] RightLeftBtn;
    public GameObject toolTips;
    public UILabel tipsBtnLab;
    public UILabel stepNum;
    public UILabel Timers;
    public Transform[] trspos;
    public Transform point16;
    public GuiBagItem[] Tips;
    public Transform BoxList;
    public GameObject _eachpoint;
    public UILabel CDtime;
    public UILabel leftTimes;
    public UISlider CurStep;

    /// <summary>
    /// One eachpoint per layout row, in creation order, so index k is the tile for step k+1. Every
    /// step lookup in this class relies on that offset.
    /// </summary>
    List<eachpoint> _adventureStepTileArr;//冒险岛图块数组
    /// <summary>
    /// Latest server state. It stays null until S2CRichmanDataBack runs, and the other S2C handlers
    /// write into it without a null check, so that message must arrive first.
    /// </summary>
    rich__man_data _richmanData;//冒险数据

    float STEP_LEN = 53;//一格像素长度

    public GuiModelBag RoleBag;
    public Transform RoleTrs;
    public BuyTimesPanel BuyPage;

    public Animator animator;
    public Animator Shaizi;
    public GameObject ShaiziTrs;//骰子
    public GameObject line1;
    public GameObject line2;

    [SerializeField, Header("读表")]
    public UILabel[] infoLabel;
    public UILabel titleName;
    public UILabel uilab1;
    public UILabel uilab2;

    /// <summary>
    /// Holds the same tile objects as _adventureStepTileArr, in the same order. ChangeLine switches
    /// visibility by index: 0–15 is the first half and 16 onward is the second.
    /// </summary>
    public List<GameObject> posGo = new List<GameObject>();
    cfg_general_richman _richmanConfData;

    /// <summary>
    /// Stops tiles from being created again when the panel is disabled and re-enabled.
    /// </summary>
    bool _firstCome = true;//第一次进来

    public GameObject[] getLables;

    /// <summary>
    /// Queue of hops, each a Variant with "s" and "e", consumed from the front by _playNextMove.
    /// While it holds items a walk is in progress and playPlayerMoveEff ignores new paths.
    /// </summary>
    List<Variant> _movePath;//移动路径纪录
    Action _finfun;//移动完成回调
    /// <summary>
    /// SmoothDamp velocity state, carried across frames and across hops.
    /// </summary>
    Vector3 velocity = Vector3.zero;
    /// <summary>
    /// Index offset added to the step in _Rotation: 14 when leaving step 16, otherwise 0.
    /// </summary>
    int Diff = 0;
    bool first = true;
    /// <summary>
    /// Starts at 1 so CountTime writes the countdown label on the very first frame.
    /// </summary>
    float dtime = 1f;
    string color = String.Empty;
    /// <summary>
    /// Remaining cooldown in whole seconds. setnext_throw_tm sets it and CountTime lowers it once
    /// per second.
    /// </summary>
    int _oldadventTm = 0;
    bool _isplay = false;
    System.Object _timerHandle;
    /// <summary>
    /// Seconds the roll tip stays open; ShowTips counts it down and restores it to 1.
    /// </summary>
    int atime = 1;
    bool _resetui;
    /// <summary>
    /// Set to false when a roll reply arrives and back to true when that walk finishes. ChangeLine
    /// uses it to decide whether the role is visible at step 16.
    /// </summary>
    bool isEnd = true;
    /// <summary>
    /// Gate number from the last S2CMoveFinBack; _Rotation compares it with 4.
    /// </summary>
    int curgate = 1;
    /// <summary>
    /// Set once the tiles exist, so server data that arrives earlier is stored but not applied to
    /// tiles.
    /// </summary>
    bool _createTileFin;

    protected void OnEnable()
    {
        // Runs first so tile creation and the data call happen before the localized labels are
        // filled.
        RefreshAdventureInfo();
		uilab1.text = SystemManager.database.GetLanguagePark ("playcraps", "playcrapslab1");
		uilab2.text = SystemManager.database.GetLanguagePark ("playcraps", "playcrapslab2");

        tipsBtnLab.text = SystemManager.database.GetLanguagePark("mengchong", "chuji8");

    }

    /// <summary>
    /// 创建变换地块
    /// </summary>
    /// <param name="arr">适配数据</param>
	public void CreateAdventureStepTile(List<cfg_client_general_richman_info> arr)
    {
        // One tile per layout row. Each is named by its 1-based index and placed at trspos[i], so
        // trspos needs at least arr.Count entries.
        _adventureStepTileArr = new List<eachpoint>();

        for (int i = 0; i < arr.Count; i++)
        {
            GameObject _token = Instantiate(_eachpoint);
            // Assigning parent keeps the world scale, so localScale is reset to one right after.
            _token.transform.parent = BoxList;
            // Instantiate copies the template's active state, so each copy is switched on
            // explicitly.
            _token.SetActive(true);
            _token.transform.localScale = Vector3.one;
            eachpoint e = _token.GetComponent<eachpoint>();
            _token.name = (i + 1).ToString();
            e.idx = i;
            _adventureStepTileArr.Add(e);

            _token.transform.localPosition = trspos[i].localPosition;
            posGo.Add(_token);
           
        }

        //生成人物
        RoleBag.SpawnNuiModel(RoleTrs, 44614, 0, 0, null);
        // The role starts on the first tile, so arr must not be empty.
        RoleTrs.position = _adventureStepTileArr[0].transform.position;
        _createTileFin = true;
    }

    /// <summary>
    /// 显示tips
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowPad(bool isShow)
    {
        // On every pass the loop writes fixed values into the first four slots, so Tips needs at
        // least four entries. It also hides children 2, 3 and 5 of slot i.
        for (int i = 0; i < Tips.Length; i++)
        {
            Tips[0].SetValue(571);
            Tips[1].SetValue(642);
            Tips[2].SetValue(643);
            Tips[3].SetValue(641);
            Tips[i].transform.GetChild(2).gameObject.SetActive(false);
            Tips[i].transform.GetChild(3).gameObject.SetActive(false);
            Tips[i].transform.GetChild(5).gameObject.SetActive(false);

        }

    }

	/// <summary>
	/// 刷新冒险岛信息
	/// </summary>
	public void RefreshAdventureStepTile(List<Variant> arr)
    {
        // All tiles are cleared first, then the first arr.Count tiles get data. A gate with fewer
        // steps leaves the remaining tiles empty, and arr must not be longer than the tile list.
        for (int i = 0; i < _adventureStepTileArr.Count; i++)
        {
            _adventureStepTileArr[i].ClearTile();
        }
        for (int i = 0; i < arr.Count; i++)
        {
            _adventureStepTileArr[i].SetConfData(arr[i]);
        }
    }

    /// <summary>
    /// The first enable builds the tiles and calls getRichman only when no server data is stored
    /// yet. Every later enable calls getRichman unconditionally.
    /// </summary>
    void RefreshAdventureInfo()
    {
        if (_richmanConfData == null) 
        {
            _richmanConfData = CfgDatabase.svrGeneralConfig.Get_richman();
        }

        if (_firstCome)
        {
            _firstCome = false;

			CreateSteptile();

            if (_richmanData == null) 
            {
               GameDataManager.playerFunData.getRichman(1, 1, false);
            }
            

            string bndCost = SystemManager.database.GetLanguagePark("ui_text", "adventureBndStr");
            string ybCost = SystemManager.database.GetLanguagePark("ui_text", "adventureYbStr");
            string ruleTips = SystemManager.database.GetLanguagePark("ui_text", "adventureRuleStr");

            bndCost = CfgDatabase.clientGeneralConfig.TransToSuperText(bndCost);
            ybCost = CfgDatabase.clientGeneralConfig.TransToSuperText(ybCost);
            ruleTips = CfgDatabase.clientGeneralConfig.TransToSuperText(ruleTips);
        }
        else
        {
            GameDataManager.playerFunData.getRichman(1, 1, false);
        }
    }

    /// <summary>
    /// Counts the non-null level entries; with four configured levels it returns 4. The result is
    /// the denominator of the progress bar.
    /// </summary>
    int getMaxCur_gate()
    {
        if (_richmanConfData == null) 
        {
            _richmanConfData = CfgDatabase.svrGeneralConfig.Get_richman();
        }

		List<cfg_general_level> lvlArr = _richmanConfData.level.ValueList;
        int maxLvl = 0;
        for (int i = 0; i < lvlArr.Count; i++)
        {
            cfg_general_level lvlData = lvlArr[i];
            if (lvlData != null)
            {
                maxLvl++;
            }
        }
        return maxLvl;
    }

    void CreateSteptile()
    {
        // Only the first entry of the client richman config supplies the tile layout.
        var stepdata = CfgDatabase.clientGeneralConfig.getGeneralrichman();
		CreateAdventureStepTile(stepdata[0].info);
    }


	/// <summary>
	/// 刷新冒险地块信息数据
	/// </summary>
	void refreshTileSvrData()
    {
        // Returns until server data exists. After that it rebuilds tile visuals for the current
        // gate, sets the gate labels and title, and sets the progress bar.
        if (_richmanData == null) 
        {
            return;
        }
        int cur_gate = (int)_richmanData.cur_gate;
        int cur_step = (int)_richmanData.cur_step;
        List<cfg_general_step> stepArr = getAdventureLvlStep(cur_gate);
        List<Variant> anaArr = analyConfData(stepArr);
        RefreshAdventureStepTile(anaArr);

        _setCurGateSpName(cur_gate, cur_step);
		// Progress counts finished gates. With 4 levels on gate 2, it gives 1/4 = 0.25 mid-gate
		// and 2/4 = 0.5 once the role stands on the end step.
		float tarval = isEndStep(cur_step) ? cur_gate / (float)getMaxCur_gate() :
                         (cur_gate - 1) / (float)getMaxCur_gate(); 
        CurStep.value = tarval;
    }

    void _setCurGateSpName(int gate, int step)
    {
        _SetCurGateGetlable(gate, step);
    }

    void _SetCurGateGetlable(int gate, int step)
    {
        if (getLables == null) 
        {
            return;
        }
        // Labels before the current gate are switched on and the rest off. For example, gate 3
        // with four labels turns on indices 0 and 1 and turns off 2 and 3.
        for (int i = 0; i < gate - 1; i++)
        {
            if (i < getLables.Length && getLables[i] != null && !getLables[i].activeSelf) 
            {
               getLables[i].SetActive(true);
            }
        }
        for (int i = gate - 1; i < getLables.Length; i++)
        {
            if (i < getLables.Length && getLables[i] != null && getLables[i].activeSelf
            )
            {
                getLables[i].SetActive(false);
            }
        }
        // The last label is only lit when the final gate's end step has been reached, which the
        // two loops alone never do.
        if (gate == getLables.Length && isEndStep(step) 
            && getLables[getLables.Length - 1] != null 
            && !getLables[getLables.Length - 1].activeSelf) 
        {
           getLables[getLables.Length - 1].SetActive(true);
        }

        // The title is set after the labels. Gates outside 1–4 keep the previous title.
        SetGate(gate);
    }

    /// <summary>
    /// 将配置解析成冒险图块的适配数据
    /// </summary>
    /// <param name="anaArr">客户端解析的汉字</param>
    /// <returns></returns>
	List<Variant> analyConfData(List<cfg_general_step> anaArr)
    {
        // Produces exactly one Variant per step, in input order, so entry i feeds tile i in
        // RefreshAdventureStepTile. Start, end and award steps get no "tips" key; every other step
        // gets one, possibly empty.
        List<Variant> analyArr = new List<Variant>();
		for (int i = 0; i < anaArr.Count; i++)
        {
            Variant analyData = new Variant();
            cfg_general_step data = anaArr[i];
            analyData["id"] = data.id;
            string tips = string.Empty;
            // Order matters: id 1 is always drawn as the start and an is_end step as the end, even
            // if tp says otherwise.
            if (data.id == 1)
            {
                analyData["img"] = "startImg";
                analyArr.Add(analyData);
            }
            else if (data.is_end > 0)
            {
                analyData["img"] = "endImg";
                analyArr.Add(analyData);
            }
            else if (data.awd.Count > 0 && data.tp == 1)
            {
                // Only the first item of the first award is shown.
                cfg_general_awd awdInfo = data.awd[0];
                if (awdInfo.itm.data.Count > 0)
                {
                    cfg_general_itm item = awdInfo.itm.data[0];
                    Variant itemData = new Variant();
                    itemData = APP.createGroup(
                                            "tpid", item.id
                                            , "cnt", item.cnt
                                            , "bnd", item.bnd);
                    analyData["awd"] = itemData;
                }
                analyArr.Add(analyData);
            }
            else
            {

                // tp 2 and tp 4 are jump steps that need a positive cnt. tp 2 uses the green arrow
                // and the AdventuregotoNext text; tp 4 uses the red arrow and AdventuregotoBack.
                if (data.tp > 0
                    && (data.tp == 2
                        || data.tp == 4)
                    && data.cnt > 0)
                {
							// The layout row is looked up by position i+1, not by data.id.
							cfg_client_general_richman_info step = CfgDatabase.clientGeneralConfig.GetRichmanStepInfo(i + 1);
                            if (step != null)
                            {
                                string originImg = string.Empty;
                                // nori picks the arrow direction: 1 up, 2 down, 3 left, 4 right.
                                // Any other value leaves originImg empty.
                                switch (step.nori)
                                {
                                    case 1:
                                        originImg = data.tp == 2 ? "up_green" : "up_red";
                                        break;
                                    case 2:
                                        originImg = data.tp == 2 ? "down_green" : "down_red";
                                        break;
                                    case 3:
                                        originImg = data.tp == 2 ? "left_green" : "left_red";
                                        break;
                                    case 4:
                                        originImg = data.tp == 2 ? "right_green" : "right_red";
                                        break;
                                }

                                tips = data.tp == 2 ? SystemManager.database.GetLanguagePark("ui_text", "AdventuregotoNext")
                                    : SystemManager.database.GetLanguagePark("ui_text", "AdventuregotoBack");
                                // The step count fills the placeholder in the localized template.
                                tips = DebugTrace.Printf(tips, new string[] { data.cnt.ToString() });

                                if (originImg != null)
                                {
                                    analyData["img"] = originImg;
                                    // Count label with the suffix appended; cnt 3 becomes "3步".
                                    analyData["cnt"] = data.cnt + "步";
                                }
                            }
                }
                else if (data.tp == 3)
                {
                    analyData["img"] = "randomimg";
                    tips = SystemManager.database.GetLanguagePark("ui_text", "AdventurereStart");
                }
                else if (data.tp == 5 || data.turn_to > 0)
                {
                    analyData["img"] = "stepturn";
                    tips = SystemManager.database.GetLanguagePark("ui_text", "AdventureTurnto");
                }
                else if (data.tp == 6)
                {
                    // Reads only the first state entry, so a tp 6 step needs at least one.
                    var stateinfo = data.state[0];
                    analyData["img"] = "state";
                    analyData["state"] = "state_" + stateinfo.tar_state;
                    string stateName = SystemManager.database.GetLanguagePark("UITileBuff", "state_desc_" + stateinfo.tar_state);
                    string durName = SystemManager.database.GetLanguagePark("ui_text", "durationTimeStr");
                    string stateStr = SystemManager.database.GetLanguagePark("UITileBuff", "stateStr");
                    string prbstr = DebugTrace.Printf(stateStr, new string[] { stateName });
                    // state_tm is divided by 10 with integer division before display; 95 shows as
                    // 9.
                    string durstr = DebugTrace.Printf(durName, new string[] { (stateinfo.state_tm /10).ToString()});
                    tips = prbstr + durstr;
                }
                else if( data.tp == 7)
                {
                    // A tp 7 step with cnt 0 gets no image, only an empty tips string.
                    if (data.cnt > 0) {
                        analyData["img"] = "addCntImg";
                        tips = SystemManager.database.GetLanguagePark("ui_text", "AdventureAddcnt");
                    }
                }

                analyData["tips"] = tips;
                analyArr.Add(analyData);
            }
        }
        return analyArr;
    }

	/// <summary>
	/// 根据冒险岛的等级来取得对应的配置数据
	/// </summary>
	/// <returns>The adventure level step.</returns>
	/// <param name="lvl">Lvl.</param>
	List<cfg_general_step> getAdventureLvlStep(int lvl)
    {
        // Linear search of the level list by id. It returns null when no level has that id.
        if (_richmanConfData == null) 
        {
            _richmanConfData = CfgDatabase.svrGeneralConfig.Get_richman();
        }

        List<cfg_general_level> lvlArr = _richmanConfData.level.ValueList;

		for (int j = 0; j < lvlArr.Count; j++)
		{
			cfg_general_level lvlitem = lvlArr[j];
			if (lvlitem.id == lvl)
			{
				return lvlitem.step;
			}
		}
		return null;
    }

    /// <summary>
    /// 是否是终止步骤
    /// 角色是否移动到终止地块
    /// </summary>
    bool isEndStep(int step)
    {
        // The gate comes from _richmanData, not from the caller, so _richmanData must be set. The
        // result is true only when a step with id equal to step exists and has is_end > 0. Step 0
        // never matches.
        int cur_gate = (int)_richmanData.cur_gate;
        List<cfg_general_step> stepArr = getAdventureLvlStep(cur_gate);

        for (int i = 0; i < stepArr.Count; i++)
        {
            cfg_general_step stepData = stepArr[i];
            if (stepData.id > 0 //步骤大于0
                && stepData.id == step)//步骤等于当前移动的地块
            {
                if (stepData.is_end > 0)
                {
                    return true;
                }
                return false;
            }
        }
        return false;
    }
    /// <summary>
    /// Holds the "ready" parameter at 7 every frame until more than 1.5 s of frame time has
    /// accumulated. It then sets the rolled value and calls onfin once, so onfin must not be null.
    /// </summary>
    IEnumerator _playDiceEff(int rowNum, Action onfin)
    {
        bool down = false;
        float value = 0f;
        while(!down) 
        {
            value += Time.deltaTime;
            if (Shaizi != null) 
            {
                Shaizi.SetInteger("ready", 7);
            }
            if (value > 1.5f) 
            {
                down = true;
            }
            yield return null;
        }

        if (Shaizi != null) 
        {
            Shaizi.SetInteger("ready", rowNum);
        }
        onfin();
    }

    /// <summary>
    /// 播放甩骰子动画
    /// </summary>
    /// <param name="rowNum">Row number.</param>
    /// <param name="onfin">Onfin.</param>
    public void playDiceEff(int rowNum, Action onfin)
    {
        // The coroutine is owned by this MonoBehaviour, so disabling the panel stops it and onfin
        // is never called.
        StartCoroutine(_playDiceEff(rowNum, onfin));
    }


    /// <summary>
    /// 播放角色根据步数移动的返回
    /// </summary>
    /// <param name="movePath">走路的顺序</param>
    /// <param name="finFun">Fin fun.</param>
    public void playPlayerMoveEff(List<Variant> movePath, Action finFun)
    {
        // Ignores the call while a walk is queued. An empty or null path completes at once by
        // calling finFun.
        if (_movePath != null&&_movePath.Count>0)
        {
            return;
        }

        if (movePath == null || movePath.Count <= 0)
        {
            finFun();
            return;
        }
        _finfun = finFun;
        _movePath = movePath;

        _playNextMove();
    }

    private void _playNextMove()
    {
        // _finfun is cleared before it is invoked, so the callback can start a new walk without
        // being overwritten afterwards.
        if (_movePath == null || _movePath.Count <= 0)
        {
            Action fin = _finfun;
            _finfun = null;
            if (fin != null)
            {
                fin();
            }
            return;
        }
        Variant next = _movePath[0];
        _movePath.RemoveAt(0);
        // Each hop re-enters this method as its completion callback, so hops run strictly one
        // after another.
        MoveTo(next["s"]._int, next["e"]._int, _playNextMove);
    }

    public void MovetoStep(int curstep, int tarstep, Action onfin)
    {
    }
    /// <summary>
    /// When the role bag or tiles are missing, onfin is not called and any chained walk stops here.
    /// </summary>
    void MoveTo(int curstep, int tarstep, Action onfin)
    {
        if (RoleBag == null || _adventureStepTileArr == null)
        {
            return;
        }
        StartCoroutine(_Rotation(curstep, tarstep, onfin));
    }
    /// <summary>
    /// Walks one tile per arrival from curstep toward tarstep, using tile index = step − 1. From
    /// step 5 to 8, targetSteps is 3 and the role visits indices 5, 6 and 7, which are steps 6, 7
    /// and 8.
    /// </summary>
    IEnumerator _Rotation(int curstep, int tarstep, Action onfin)
    {
        playCur_step = curstep;
        bool isContinous = false;
        // Leaving step 16 skips ahead by 14. From 16 to 33, targetSteps = 33 − 16 − 14 = 3, and
        // the role visits indices 30, 31 and 32, which are steps 31 to 33.
        if (curstep == 16)
        {
            Diff = 14;
        }
        else
        {
            Diff = 0;
        }
        int targetSteps = 0;
        // From steps 26–30 to step 39 or beyond, only 31 − curstep hops are taken. The last one is
        // redirected to index 38 (step 39). From 28, the role visits steps 29, 30 and then 39.
        if (curstep >= 26 && curstep <= 30 && tarstep >= 39)
        {
            targetSteps = 31 - curstep;
        }
        else
        {
            targetSteps = tarstep - curstep - Diff;

        }

        int i = 0;
        while (!isContinous)
        {
            if (i < targetSteps)
            {
                Transform targetTrans = _adventureStepTileArr[curstep + i + Diff].transform;

                if (curstep >= 26 && curstep <= 30 && tarstep >= 39 && targetSteps - i == 1)
                {
                    targetTrans = _adventureStepTileArr[38].transform;
                }

                //旋转朝向角度
                if (curstep + 1 <= _adventureStepTileArr.Count)
                {
                    // Faces the next tile before each frame of movement; GetRotateAngle gives one
                    // of four facings.
                    RoleTrs.transform.localEulerAngles = GetRotateAngle(RoleTrs.transform.localPosition, targetTrans.localPosition);
                }

                // A tile counts as reached within 1 unit on both x and y, and only then does the
                // walk advance to the next tile. Otherwise SmoothDamp with a 0.2 s smoothing time
                // moves the role a little closer each frame.
                if (Mathf.Abs(RoleTrs.localPosition.x - targetTrans.localPosition.x) < 1
                    && Mathf.Abs(RoleTrs.localPosition.y - targetTrans.localPosition.y) < 1)
                {
                    i++;
                }
                else
                {
                    RoleTrs.localPosition = Vector3.SmoothDamp(RoleTrs.localPosition, targetTrans.localPosition, ref velocity, 0.2F);

                    RoleStartMove();
                }

                // Called every frame so the visible half of the board follows the role while it
                // walks.
                ChangeLine(curstep + i + Diff);
                if (tarstep >= 39 && i >= targetSteps && isEndStep(tarstep) && this.curgate == 4)
                {
                    ChangeLine(30);
                }
                else if (tarstep >= 39 && i >= targetSteps && this.curgate != 4)
                {
                    ChangeLine(10);
                }
            }
            else
            {
                // After the last tile the role returns to idle and its rotation is reset before
                // the loop ends.
                isContinous = true;
                RoleStartIde();
                RoleTrs.transform.localEulerAngles = Vector3.zero;
            }

            yield return null;
        }
        // onfin runs before the final ChangeLine. In S2CRowBack that callback sets isEnd back to
        // true, so the step-16 branch of ChangeLine shows the role on arrival.
        onfin();

        ChangeLine(tarstep);
    }

    /// <summary>
    /// 地块之间旋转方向
    /// </summary>
    /// <returns>The rotate angle.</returns>
    /// <param name="cur">Cur.</param>
    /// <param name="pos">Position.</param>
    Vector3 GetRotateAngle(Vector3 cur, Vector3 pos)
    {


        // Only axis-aligned moves get a facing: down 0°, up 180°, right −90° and left 90° about y.
        // A diagonal or zero move returns zero.
        Vector3 targetAngle = new Vector3();

        if (Mathf.Abs(pos.x - cur.x) < .1)
        {
            if (pos.y < cur.y)
            {
                targetAngle = Vector3.zero;

            }
            else if (pos.y > cur.y)
            {
                targetAngle = new Vector3(0, 180, 0);
            }
        }

        // This horizontal check runs second, so it wins when both axis differences are under 0.1.
        if (Mathf.Abs(pos.y - cur.y) < .1)
        {
            if (pos.x > cur.x)
            {
                targetAngle = new Vector3(0, -90, 0);
            }
            else if (pos.x < cur.x)
            {
                targetAngle = new Vector3(0, 90, 0);
            }
        }

        return targetAngle;
    }

    /// <summary>
    /// 取得某步骤到另外一个步骤的所有路径
    /// </summary>
    /// <returns>The path.</returns>
    /// <param name="cur_step">Cur step.</param>
    /// <param name="mov_to_step">Mov to step.</param>
	List<Variant> getPath(int cur_step, int mov_to_step)
    {
        // Builds a list of hops from cur_step. It returns null when the current step has no config
        // or is an end step.
        int cur_gate = (int)_richmanData.cur_gate;
		Variant curinfo = getStepConf(cur_gate, cur_step);
        if (!curinfo)
        {
            return null;
        }
        if (curinfo.ContainsKey("is_end") && curinfo["is_end"]._int == 1)
        {
            return null;
        }

        List<Variant> movPath = new List<Variant>();

		Variant nextinfo = new Variant();
        // The first hop follows turn_to first, then next_end, and otherwise the next step number.
        if (curinfo.ContainsKey("turn_to"))
        {
            nextinfo = getStepConf(cur_gate, curinfo["turn_to"]._int);
        }
        else if (curinfo.ContainsKey("next_end"))
        {
            nextinfo = getStepConf(cur_gate, curinfo["next_end"]._int);
        }
        else
        {
            nextinfo = getStepConf(cur_gate, cur_step + 1);
        }
        Variant path = APP.createGroup("s", cur_step, "e", nextinfo["id"]._int);
        movPath.Add(path);

        int step = 6;
        // The loop runs i from 2 to 6, so at most five more hops are added after the first. It
        // stops early at an end step or at mov_to_step.
        for (int i = step - 4; i <= step; i++)//万一服务器把循环的结点过滤了,那就会死循环,所以最多循环 6 次
        {
            if (nextinfo.ContainsKey("is_end") && nextinfo["is_end"]._int == 1)//走到终止结点了,那么终止
            {
                break;
            }

            if (nextinfo["id"]._int == mov_to_step)//走到终点,那么终止
            {
                break;
            }
            int s0 = nextinfo["id"]._int;



            // Later hops ignore turn_to and follow only next_end or the next step number.
            if (nextinfo.ContainsKey("next_end"))
            {
                nextinfo = getStepConf(cur_gate, nextinfo["next_end"]._int);
            }
            else
            {
                nextinfo = getStepConf(cur_gate, s0 + 1);
            }

            path = new Variant();
            path = APP.createGroup("s", s0, "e", nextinfo["id"]._int);
            movPath.Add(path);
        }

        return movPath;
    }

    /// <summary>
    /// 取得某具体步骤的冒险岛配置
    /// </summary>
    /// <returns>The step conf.</returns>
    /// <param name="level">Level.</param>
    /// <param name="step">Step.</param>
    Variant getStepConf(int level, int step)
    {
		return null;
    }

    public void Update()
    {
        // Runs every frame so the cooldown label ticks even without server messages.
        CountTime();
        // The animator is taken from the spawned model only once RoleTrs has a child. Idle starts
        // as soon as it is found.
        if (animator == null && RoleTrs.childCount>0) {
            animator = RoleTrs.GetChild(0).GetComponent<Animator>();
            RoleStartIde();
        }
    }

    /// <summary>
    /// 设置下次掷骰子的计时
    /// </summary>
    /// <param name="throw_tm">Throw tm.</param>
	void setnext_throw_tm(UInt32 throw_tm)
    {
        // Returns until the server config is loaded. throw_tm is read as an int, so a wrapped uint
        // becomes negative and is clamped to 0. For example, next_throw_tm 100 with server second
        // 150 gives 4294967246, read as −50, giving 0.
        if (_richmanConfData == null) 
        {
            return;
        }
        int time = (int)((int)throw_tm <= 0 ? 0 : throw_tm);
        _oldadventTm = time;
        if (_richmanConfData == null)
        {
            _richmanConfData = CfgDatabase.svrGeneralConfig.Get_richman();
        }

        string nextoutTm = UIUtility.get_time((uint)time, false, false);
        // More than 1800 seconds left shows the time in red; anything else shows it in green.
        if (time > 1800)
        {
            color = "[ff3838]";
        }
        else
        {
            color = "[5bff2f]";
        }
        CDtime.text = color + SystemManager.database.GetLanguagePark("lan_panel", "remintime") + nextoutTm;

    }

    /// <summary>
    /// 冒险岛倒计时
    /// </summary>
    void CountTime()
    {
        // Fires once per accumulated second. Post-decrement means the label shows the value from
        // before the tick: with 3 left it shows 3, then the counter becomes 2.
        if (dtime >= 1.00f)
        {
            dtime = 0;
            if (_oldadventTm > 0)
            { 
                int time2 = _oldadventTm--;
                int time = time2;
                if (time < 0)
                {
                    time = 0;
                }
                if (time > 1800)
                {
                    color = "[ff3838]";
                }
                else
                {
                    color = "[5bff2f]";
                }
                CDtime.text = color + SystemManager.database.GetLanguagePark("lan_panel", "remintime") + "：" + UIUtility.get_time((uint)time, false, false);
            }
            else
            {
                // Once the counter reaches zero, the label stays on a green 00:00.
                CDtime.text = "[5bff2f]" + SystemManager.database.GetLanguagePark("lan_panel", "remintime") + "："+ "00:00";
            }
        }
        dtime += Time.deltaTime;
    }

	void Adventureprocess(float tm)
    {
    }

    /// <summary>
    /// 设置掷骰子次数
    /// </summary>
    /// <param name="cnt">Cnt.</param>
	void sethadCntToday(UInt32 cnt)
    {
        // Shows the remaining roll count after the localized prefix; a missing label skips this
        // silently.
        if (leftTimes != null) 
        {
            leftTimes.text = SystemManager.database.GetLanguagePark("lan_panel", "rtimes") + ":" + cnt;
        }
    }

    /// <summary>
    /// 是否有冒险奖励提示
    /// </summary>
	void setadventureRemind()
    {
    }

    /// <summary>
    /// 奖励记录
    /// </summary>
    /// <param name="logs">Logs.</param>
    void setAwdLogs(List<object> logs)
    {
    }

    string getlogsStr(object data)
    {
        return string.Empty;
    }

    #region service
    public void S2CRichmanDataBack(rich__man_data msg)
    {
        // Messages are ignored while the panel is inactive; nothing queues them.
        if(!gameObject.activeSelf) return;
        _richmanData = msg;
        // Tiles are refreshed only after they exist. Otherwise the data is just stored, and the
        // next call after creation applies it.
        if(_createTileFin)
        {
            refreshTileSvrData();
        }
        // Server time is in milliseconds and next_throw_tm in seconds, hence the division by 1000.
        long serverTime = NetSocket.Connection.cur_server_tm;
        setnext_throw_tm(msg.next_throw_tm - (uint)(serverTime / 1000));
        sethadCntToday((msg.richman_leftcnt));
        setadventureRemind();
        // A pending move places the role at its destination and calls "moveFin" straight away
        // instead of animating.
        if (msg.mov_to_step > 0)
        {
            SetPerson((int)msg.mov_to_step);
            adventureEvent("moveFin");
        }
        else
        {
            SetPerson((int)msg.cur_step);

        }
    }
    public void S2CRowBack(NetSocket.Request.s2c_ply_msg msg)
    {
        // Writes into _richmanData before any null check, so S2CRichmanDataBack must have run
        // first.
        _richmanData.mov_to_step = msg.mov_to_step;
        isEnd = false;
        if (msg.mov_to_step > 0)
        {
            // When num is above -9999999, the tip and dice roll play before the walk. Otherwise
            // the role walks without a dice animation.
            if (msg.num> -9999999) {
                // _isplay is true while the dice animation runs.
                _isplay = true;
                StartCoroutine(ShowTips(msg.num));
                playDiceEff(msg.num, () =>
                {
                    _isplay = false;
                    // The walk starts from the stored cur_step. This handler does not update
                    // cur_step.
                    MoveTo((int)_richmanData.cur_step, (int)_richmanData.mov_to_step, () =>
                    {
                        isEnd = true;
                        adventureEvent("moveFin");
                    });
                });

            } else {
                MoveTo((int)_richmanData.cur_step, (int)_richmanData.mov_to_step, () =>
                {
                    isEnd = true;
                    adventureEvent("moveFin");
                });
            }
        }
        setadventureRemind();
    }
    public void CloseToolTips()
    {
        toolTips.SetActive(false);
    }
    IEnumerator ShowTips(int num)
    {
        // The localized template gets the rolled number. The tip counts down atime seconds, then
        // closes and restores atime to 1.
        string tips = SystemManager.database.GetLanguagePark("mengchong", "chuji7");
        stepNum.text = DebugTrace.Printf(tips, new string[] { num.ToString() });
        Timers.text = atime.ToString()+"s";
        toolTips.SetActive(true); 
        while (atime > 0)
        {
            yield return new WaitForSeconds(1);
            atime--;
            Timers.text = atime.ToString()+"s";
        } 
        if (atime <= 0)
        {
            CloseToolTips();
            atime = 1;
        }


    }
    public void S2Cthrow_tm(NetSocket.Request.s2c_ply_msg msg)
    {
        // Stores the new throw time and restarts the countdown from it, measured in seconds from
        // the current server time.
        _richmanData.next_throw_tm = msg.next_throw_tm;
        long serverTime = NetSocket.Connection.cur_server_tm;
        setnext_throw_tm(msg.next_throw_tm - (uint)(serverTime / 1000));
    }
    public void S2Cbndyb_cnt(NetSocket.Request.s2c_ply_msg msg)
    {

        // Only stores the purchase count; the buy dialog reads it in adventureEvent.
        _richmanData.bndyb_buy_cnt = msg.bndyb_buy_cnt;

    }

    public void S2Cleftcnt(NetSocket.Request.s2c_ply_msg msg)
    {
        // Stores the new roll count and updates its label.
        _richmanData.richman_leftcnt = msg.richman_leftcnt;
        sethadCntToday((msg.richman_leftcnt));
        setadventureRemind();
    }


    public void S2CRichmanlog(rich__man_data msg)
    {
    }

    public void S2CMoveFinBack(NetSocket.Request.s2c_ply_msg msg
                               , bool nextlevel = false, bool reset = false)
    {
        // The gate from the message is always kept in curgate. _richmanData.cur_gate changes only
        // in the nextlevel branch, and isEndStep reads that field.
        curgate = (int)msg.cur_gate;
        int cur_step = (int)msg.cur_step;

        // Moving to a new level resets the role to the first tile and rebuilds the tiles for the
        // new gate. reset only moves the role back.
        if (nextlevel)
        {
            _richmanData.cur_gate = msg.cur_gate;
            _richmanData.cur_step = msg.cur_step;
            RoleTrs.position = _adventureStepTileArr[0].transform.position;
            refreshTileSvrData();
        }
        else if (reset)
        {
            RoleTrs.position = _adventureStepTileArr[0].transform.position;
        }

        _setCurGateSpName(curgate, cur_step);
        // Same progress rule as refreshTileSvrData, using the gate from this message.
        float tarval = isEndStep(cur_step) ? curgate / (float)getMaxCur_gate() :
            (curgate - 1) / (float)getMaxCur_gate(); 
        CurStep.value = tarval;
    }
    #endregion

    void SetGate(int gate)
    {
        // Gates 1–4 each map to their own title key; any other gate leaves the title unchanged.
        switch (gate)
        {
            case 1:
                titleName.text = SystemManager.database.GetLanguagePark("mengchong", "chuji3");
            break;
            case 2:
                titleName.text = SystemManager.database.GetLanguagePark("mengchong", "chuji4");
                break;
            case 3:
                titleName.text = SystemManager.database.GetLanguagePark("mengchong", "chuji5");
                break;
            case 4:
                titleName.text = SystemManager.database.GetLanguagePark("mengchong", "chuji6");
                break;
            default:
                break;

        }


    }

    void adventureEvent(string msg, Variant data = null)
    {

        // Central dispatcher for the click handlers. "rowNum" and "moveFin" call getRichman with 4
        // and 5, and "throwTm" goes to throwTmclear.
        switch (msg)
        {

            case "rowNum":
			GameDataManager.playerFunData.getRichman(4, 1, false);
                break;
            case "throwTm":
                throwTmclear();
                    break;
            case "moveFin":
			GameDataManager.playerFunData.getRichman(5, 1, false);
                    break;
            case "buycnt_bnd":
            case "buycnt_yb":

                    // Remaining bound purchases = configured maximum − purchases already made. For
                    // example, a maximum of 5 with 2 bought gives 3.
                    int BYneed = _richmanConfData.need_bndyb;
                    int BYmaxbuy = _richmanConfData.bnd_yb_cnt;
                    int Buycnt = (int)_richmanData.bndyb_buy_cnt;

                    Variant bndb = new Variant();
                    bndb = APP.createGroup(
                                "isbnd", true
                                , "cnt", 1
                                , "need", BYneed
                                , "BYmax", BYmaxbuy - Buycnt);

                    string newtips = SystemManager.database.GetLanguagePark("ui_text", "AdventureNoBndybCost");

                    // BuyPage receives the bound-currency data first and then the currency data,
                    // in two SetData calls, whichever button was pressed.
                    BuyPage.SetData(bndb);



                    Variant ybb = new Variant();
                    ybb["isbnd"] = false; 
                    int YBneed = _richmanConfData.need_yb;
                    ybb["cnt"] = 1;
                    ybb["YBneed"] = YBneed;
                    BuyPage.SetData(ybb);

				// The role and dice are hidden while the buy page is in use.
				RoleTrs.gameObject.SetActive(false);
                    ShaiziTrs.SetActive(false);
                break;
            case "overcheck":
                    break;
            case "onoutCheck":
                    break;
            
                case "overThrowTm":

                string fullTips = SystemManager.database.GetLanguagePark("ui_text", "addventureThrowTips");

                        break;
            
            case "outThrowTm":

                    break;

        }
    }

    /// <summary>
    /// 掷骰子计时清除
    /// </summary>
    void throwTmclear()
    {
        // Server seconds are compared with next_throw_tm. There is nothing to clear when no time
        // remains.
        int serverTime = (int)(NetSocket.Connection.cur_server_tm / 1000);
        //如果没有计时
        if (_richmanData.next_throw_tm - serverTime <= 0)
        {
            return;
        }

        int time = (int)_richmanData.next_throw_tm - serverTime;
        // Each started minute is charged in full. 125 s gives 2 whole minutes plus 5 s, so 3
        // cells; at tm_clear_cost 10 that costs 30.
        int timeCell = time / 60; 
        if (time % 60 > 0) 
        {
            timeCell++;
        }
        int needPerMin = _richmanConfData.tm_clear_cost;

        int needyb = needPerMin * timeCell;

        long playerYb = PlayerManager.characterInfo.yb;
        // When the player cannot pay, the dialog's confirm action opens the shop on toggle 2.
        // Otherwise the dice is hidden and the confirm action of the system tip calls
        // getRichman(3, …).
        if (playerYb < needyb)
        {
            string tips = SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney");
            UIToolTipManager.Instance.ShowDialogTip(
                tips
                , () => 
                {
                    GUIManager.PadShop.SetCurrentToggle(2);
                    GUIManager.PadShop.ShowPad(true);
                }
                , null, true
                );
        }
        else
        {
            string consumeth = SystemManager.database.GetLanguagePark("ui_text", "AdventureThrowtmCost");
            consumeth = DebugTrace.Printf(consumeth, new string[] { needyb.ToString() });
            ShaiziTrs.SetActive(false);
            UIToolTipManager.Instance.ShowSystemTip(
                consumeth
                , ()=>
                {
                    GameDataManager.playerFunData.getRichman(3, 1, false);
                });
        }

    }

    /// <summary>
    /// 显示帮助tips
    /// </summary>
    /// <param name="obj">Object.</param>
    public void ShowadventureTips(GuiBagItem obj)
    {
        // The help text key is built from the clicked item's GameObject name, so item names must
        // match the localization keys.
        string objname = obj.gameObject.name;
        string showstr = SystemManager.database.GetLanguagePark("ui_text", "addventureLvlInfo_" + objname);
        UIToolTipManager.Instance.ShowRichTip(true, showstr);
    }

    void openAdventurebuy(Variant data)
    {
    }
    void closeadventureTpis()
    {
    }

    /// <summary>
    /// 点击掷骰子
    /// </summary>
    public void OnClickrownum()
    {
        adventureEvent("rowNum");
    }

    /// <summary>
    /// 点击绑定元宝购买骰子
    /// </summary>
    public void OnClickBYbuy()
    {
        adventureEvent("buycnt_bnd");
    }

    /// <summary>
    /// 点击元宝购买骰子
    /// </summary>
    public void OnClickYBbuy()
    {
        adventureEvent("buycnt_yb");
    }

    /// <summary>
    /// 清除掷骰子计时,花钱
    /// </summary>
    public void OnClickClearCD()
    {
        adventureEvent("throwTm");
    }

    /// <summary>
    /// 关闭冒险界面
    /// </summary>
    public void CloseBtn()
    {
        ShowPad(false);
    }

    /// <summary>
    /// 设置人物所在地块
    /// </summary>
    /// <param name="cur_step">人物当前所在步骤</param>
    public void SetPerson(int cur_step)
    {
        // Steps with no layout row are ignored. Otherwise the role is placed on tile cur_step − 1
        // and the board half is switched to match.
        cfg_client_general_richman_info step = CfgDatabase.clientGeneralConfig.GetRichmanStepInfo(cur_step);
        if (step == null)
        {
            return;
        }

        if (RoleBag != null)
        {
            RoleTrs.position = _adventureStepTileArr[cur_step - 1].transform.position;
        }

        playCur_step = cur_step;
        ChangeLine(cur_step);



    }
    /// <summary>
    /// Last step the role was placed on or started walking from. The half-switch buttons use it to
    /// show the role only on its own half.
    /// </summary>
    int playCur_step;

    public void ChangelineRight()
    {
        // ChangeLine(1) shows the half below step 16 and turns the role on. The check after it
        // hides the role again when it stands at step 16 or beyond.
        ChangeLine(1);
        RightLeftBtn[1].gameObject.SetActive(true);
        RightLeftBtn[0].gameObject.SetActive(false);
        if (playCur_step >= 16)
        {
            RoleTrs.gameObject.SetActive(false);
        }
        else
        {
            RoleTrs.gameObject.SetActive(true);
        }

    }

    public void ChangeLineLeft()
    {
        // ChangeLine(30) shows the half from step 16 on. The role is hidden when it stands below
        // step 16.
        ChangeLine(30);
        RightLeftBtn[0].gameObject.SetActive(true);
        RightLeftBtn[1].gameObject.SetActive(false);
        if (playCur_step < 16)
        {
            RoleTrs.gameObject.SetActive(false);
        }
        else
        {
            RoleTrs.gameObject.SetActive(true);
        }
    }

    void ChangeLine(int cur_step)
    {

        // Steps below 16 show tiles 0–15 and the first line. Other steps show tiles 16 and onward
        // plus the second line. posGo needs at least 16 entries.
        if (cur_step < 16)
        {
            for (int i = 16; i < posGo.Count; i++)
            {
                posGo[i].SetActive(false);
            }

            for (int i = 0; i < 16; i++)
            {
                posGo[i].SetActive(true);
            }
            // Tile 16 (index 15) appears on both halves: at trspos[15] on the first and at point16
            // on the second.
            posGo[15].SetActive(true);
            posGo[15].transform.localPosition = trspos[15].localPosition;
            line1.SetActive(true);
            line2.SetActive(false);
            RightLeftBtn[1].gameObject.SetActive(true);
            RightLeftBtn[0].gameObject.SetActive(false);
            if (!RoleTrs.gameObject.activeSelf)
            {
                RoleTrs.gameObject.SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < 16; i++)
            {
                posGo[i].SetActive(false);
            }

            for (int i = 16; i < posGo.Count; i++)
            {
                posGo[i].SetActive(true);
            }
            posGo[15].SetActive(true);
            posGo[15].transform.localPosition = point16.localPosition;
            line1.SetActive(false);
            line2.SetActive(true);
            RightLeftBtn[1].gameObject.SetActive(false);
            RightLeftBtn[0].gameObject.SetActive(true);
            if (!RoleTrs.gameObject.activeSelf)
            {
                RoleTrs.gameObject.SetActive(true);
            }
        }

        // At step 16 the role snaps onto point16 when no walk is running and is hidden during one.
        if (cur_step == 16 && isEnd)
        {
            posGo[15].SetActive(true);
            posGo[15].transform.localPosition = point16.localPosition;
            RoleTrs.transform.localPosition = posGo[15].transform.localPosition;
            RoleTrs.gameObject.SetActive(true);
        }
        if (cur_step == 16 && !isEnd)
        {
            RoleTrs.gameObject.SetActive(false);
        }

        // Steps 17 and 31 always show the role, overriding the step-16 hiding above.
        if (cur_step == 17 || cur_step == 31)
        {
            RoleTrs.gameObject.SetActive(true);
        }

        // Finishing at step 39 on any gate other than 4 switches back to the first half, ready for
        // the next gate. isEndStep needs _richmanData here.
        if (cur_step == 39 && isEndStep(cur_step) && _richmanData.cur_gate != 4)
        {
            line1.SetActive(true);
            line2.SetActive(false);
            for (int i = 16; i < posGo.Count; i++)
            {
                posGo[i].SetActive(false);
            }

            for (int i = 0; i < 16; i++)
            {
                posGo[i].SetActive(true);
            }
            posGo[15].SetActive(true);
            posGo[15].transform.localPosition = trspos[15].localPosition;
            line1.SetActive(true);
            line2.SetActive(false);
            RightLeftBtn[1].gameObject.SetActive(true);
            RightLeftBtn[0].gameObject.SetActive(false);
            if (!RoleTrs.gameObject.activeSelf)
            {
                RoleTrs.gameObject.SetActive(true);
            }
        }
    }

    public void OpenHelpTip()
    {
        string helptip = SystemManager.database.GetLanguagePark("ui_text", "adventureRuleStr");
        UIToolTipManager.Instance.ShowHelpTip(helptip);
    }

    /// <summary>
    /// Animation state shared by the idle-timer methods. Timer ids of 0 mean no timer is pending.
    /// </summary>
    bool isMove = false;
    float lastIdleTime;    
    uint funnyIdleTimer = 0;
    uint idleTimer = 0;
    /// <summary>
    /// 创建走动timer
    /// 开始移动
    /// </summary>
    void RoleStartMove()
    {
        // Called every frame the role moves. It cancels the idle timers and sets the speed
        // parameter to 1.
        if (animator != null && animator.isActiveAndEnabled)
        {
            DeleteFunnyIdleIdleTimer();
            
            isMove = true;
            animator.SetFloat(Const.ParamHash_Speed, 1f);
        }
    }

    void RoleStartIde()
    {
        // Sets speed to 0 and schedules RoleStartFunnyIdle. Random.Range with ints excludes its
        // upper bound, so the delay is 6–9 seconds.
        if (animator != null && animator.isActiveAndEnabled)
        {              
            isMove = false;
            lastIdleTime = Time.time;
            animator.SetFloat(Const.ParamHash_Speed, 0f);
            DeleteFunnyIdleIdleTimer();
            int random = UnityEngine.Random.Range(6, 10);
            funnyIdleTimer = FrameTimerHeap.AddTimer((uint)(random*1000), 0, RoleStartFunnyIdle);
        }
    }

    void RoleStartFunnyIdle()
    {
        // Does nothing if the role started moving or the model is gone by the time the timer
        // fires.
        funnyIdleTimer = 0;
        if (isMove)
        {
            return;        
        }

        if (animator == null || !animator.gameObject.activeInHierarchy)
        {
            return;        
        }

        //两帧后重置动作参数,动作播完后回到待机
        FrameTimerHeap.AddTimer((uint)(2 * Time.deltaTime * 1000), 0, () => 
            {
                animator.SetInteger(Const.ParamHash_Action, -1);
                float length = animator.GetCurrentAnimatorStateInfo(0).length;
                idleTimer = FrameTimerHeap.AddTimer((uint)(length * 1000), 0, () =>
                    {
                        if (!isMove && animator != null)
                        {
                            animator.transform.localPosition = Vector3.zero;
                            RoleStartIde();
                        }
                    }
                );
            }      
        );
        // Sets the action before the two-frame timer fires, so the reset only comes after the
        // animator has picked it up.
        animator.SetInteger(Const.ParamHash_Action, 35);
                    
    }

    void PlayIdleAnim()
    {
        // Sets the action parameter to a fixed idle value; DeleteFunnyIdleIdleTimer calls it every
        // time timers are cancelled.
        if (animator != null && animator.isActiveAndEnabled)
        {
            animator.SetInteger(Const.ParamHash_Action, 88);
        }
    }

    void DeleteFunnyIdleIdleTimer()
    {
        // Idle is forced first, then both pending timers are cancelled and their ids reset to 0 so
        // they are not cancelled twice.
        PlayIdleAnim();
        if (funnyIdleTimer != 0)
        {
            FrameTimerHeap.DelTimer(funnyIdleTimer);
            funnyIdleTimer = 0;
        }        
        
        if (idleTimer != 0)
        {
            FrameTimerHeap.DelTimer(idleTimer);
            idleTimer = 0;
        }
    }
}
