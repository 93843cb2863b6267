/*
 * Analyses the player's character against configured targets and plays the result back as an
 * animated check in an NGUI panel. analyStart zeroes the weights and builds an entry list through
 * analysCombatData. That method calls isAnalyStateArr and getAnalycombatPt for per-category power
 * gains and adds to the shared _maxPt and _myppt. analyStart then grows the row pool and sets the
 * category icon results. Each frame, _onProcess spins random score digits and the circle, and each
 * half second it turns one entry into a header and a pooled row and reveals the next icon. When
 * the list is empty it shows the final score and clears isReCheck so OnClickCheck can start
 * another run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Cross;

public class Pad_GetStronger : PadBase
{
    /// <summary>
    /// Reset to 0 by hideWarningSprite and raised by 0.15 on each setWarningState call, so
    /// revealing all seven category icons adds 1.05 in total.
    /// </summary>
    public UISlider      checkSlider;
    /// <summary>
    /// Markers activated by checkLoading at index i / 15 of its 5-step progress; reaching 100
    /// activates index 6, so at least seven entries are needed.
    /// </summary>
    public GameObject[]  checkPoint;
    /// <summary>
    /// Filled to _roundPro / 100 by the circle timer in _onProcess, so it climbs toward the final
    /// score percentage one step at a time.
    /// </summary>
    public UISprite      checkCircle;
    /// <summary>
    /// Shows two random digits while a run plays, then the final rounded score; values under 10 get
    /// a leading zero.
    /// </summary>
    public UILabel       checkScore;
    /// <summary>
    /// The red, green and unchecked icon arrays are parallel: index i in each belongs to the i-th
    /// key of _analyResultArr as enumerated in setWarningState, and hideWarningSprite touches
    /// indices 0 to 6.
    /// </summary>
    public GameObject[]  _redWarnImgArr;
    public GameObject[]  _greenWarnImgArr;
    public GameObject[]  _unCheckImgArr;

    /// <summary>
    /// Parent of every header and item row; repositionNow is set after each change so the table
    /// lays out its children again.
    /// </summary>
    public UITable      uitable;
    /// <summary>
    /// Prefab cloned by analyStart into the strongerList pool; each clone must carry a
    /// StrongerTemple, which additemTemple uses to tell item rows from headers.
    /// </summary>
    public GameObject   itemtemple;
    /// <summary>
    /// Prefab cloned for section headers; the clones are tracked in titleObjList and destroyed when
    /// the next check starts.
    /// </summary>
    public GameObject   titleTemple;
    /// <summary>
    /// Set to the character's current combat power by hideWarningSprite; its parent's UILabel
    /// receives the caption in OnEnable.
    /// </summary>
    public UILabel      allcombtLabel;
    /// <summary>
    /// Label i receives the localized string keyed getttrongerlab plus i each time the panel is
    /// enabled.
    /// </summary>
    public UILabel[]    alllabs;

    /// <summary>
    /// Pool of item rows. It only grows, in analyStart, up to the entry count of the largest run so
    /// far; closeObjAndClear hides rows instead of destroying them so later runs reuse them by
    /// index.
    /// </summary>
    List<StrongerTemple> strongerList  = new List<StrongerTemple>();
    /// <summary>
    /// Header rows of the current run, destroyed and cleared by closeObjAndClear.
    /// </summary>
    List<GameObject>     titleObjList  = new List<GameObject>();

    /// <summary>
    /// Intervals in seconds measured with Time.realtimeSinceStartup: one entry is processed per
    /// ANALYTM, the random digits change per EFFTM and the circle moves one percent per ROUNDEFFTM,
    /// so a 73 percent score needs about 7.3 seconds to fill.
    /// </summary>
    private float  ANALYTM       = 0.5f;   //刷一个新分析的时间
    private float  EFFTM         = 0.05f;  //数据切换的时间
    private float  ROUNDEFFTM    = 0.1f;   //圆环切换的时间
    /// <summary>
    /// Index of the next category icon to reveal; capped at the key count of _analyResultArr while
    /// entries play and reset to 0 once the run ends.
    /// </summary>
    int _imgsetNum                     = 0;      //改变提示信息的个数

    /// <summary>
    /// Timestamps of the last tick for the circle, digit and entry timers. They start at 0, so the
    /// first Update fires all three.
    /// </summary>
    private float  _roundeffTm;    //圆环的特效时间
    private float  _effTm;
    private float _oldTm;

    private int _ncessaryNum        = 0;
    /// <summary>
    /// Each header is added once per run: the first state 2 entry adds the header built by
    /// additemTemple(1), the first state 0 or 1 entry the one built by additemTemple(2). analyStart
    /// sets both flags back to true.
    /// </summary>
    private bool _necesasaryFlag    = true;
    private bool _urgentNeedFlag    = true;
    private bool _recomArrFlag      = true;

    /// <summary>
    /// Holds the random digits while playing and, at the end, briefly the final score before being
    /// reset to 0.
    /// </summary>
    private int _showcompt          = 0;
    /// <summary>
    /// Circle progress in whole percent, raised by one per circle tick until it reaches the score
    /// target.
    /// </summary>
    private int _roundPro           = 0;

    /// <summary>
    /// Serves as the index of the next pooled row in strongerList: additemTemple reads it for row
    /// types 4 to 6 and _onProcess increments it after each row, so every item entry takes its own
    /// pooled row.
    /// </summary>
    private int _urAnaNum           = 0;  //紧急需求个数
    private int _neAnaNum           = 0;  //必要需求个数
    private int _reAnaNum           = 0;  //推荐需求个数

    /// <summary>
    /// True while a run is playing: _onProcess only works while it is set, and OnClickCheck ignores
    /// clicks until _onProcess clears it.
    /// </summary>
    private bool isReCheck = true;     //判断是否结束
    //实力提升面板协议解析包
    List<Variant> _analyData;
    /// <summary>
    /// Category icon results keyed by category name. Every key starts at 2 and isAllBest overwrites
    /// matched keys with 1 or 2 on each run; setWarningState reads a value by the key's enumeration
    /// position, and _onProcess reveals as many icons as there are keys.
    /// </summary>
    Dictionary<string, int> _analyResultArr =             //分析结果集
                                 new Dictionary<string, int>(){
                                         {"equip",2},
                                         {"mount",2},
                                         {"pet",2},
                                         {"streng",2},
                                         {"stone",2},
                                         {"cloak",2},
                                         {"vip",2}
                                };

    /// <summary>
    /// Category groups from config, loaded on the first run only. Each group's arr lists entry
    /// types, and isAllBest maps the group to one key of _analyResultArr.
    /// </summary>
    List<Variant> _analyTypeArr;
  

    #region 计算分析分数
    /// <summary>
    /// Positions that may carry stones. geteqpStoneCompt skips equipment whose position is not
    /// listed, and gives the first few entries, counted from the stone remainder, a higher target
    /// stone level.
    /// </summary>
    private int[]  _equipStoneArr = new int[]{6,6,10,13,3,5,7,14};//可镶嵌宝石的装备位置
    /// <summary>
    /// _maxPt adds BESTPT for each scored check and _myppt adds the weight that check earned; the
    /// score is ceil(_myppt / _maxPt * 100). For example, four checks earning 1.0, 1.0, 0.6 and 0.3
    /// give 2.9 / 4 = 0.725, shown as 73.
    /// </summary>
    private float _maxPt = 0.00f;
    private float _myppt = 0.00f;
    //暂定分析的权重方式
    private float BADPT       = 0.30f;
    /// <summary>
    /// BADPT is earned by urgent results (state 0), BETTERPT by recommendations (state 1),
    /// BETTERPT1 by failed yes-or-no checks in analysCombatData (state 2), and BESTPT by results
    /// needing nothing.
    /// </summary>
    private float BETTERPT    = 0.60f;
    private float BETTERPT1   = 0.50f;
    private float BESTPT      = 1.0f;

    /// <summary>
    /// Fifteen positions used by geteqpStrengCompt: equipment whose position is among the first
    /// remainder entries aims for the average target plus one. With maxNum 100 the average is 100 /
    /// 15 = 6 and the remainder 10, so positions among the first ten entries aim for 7 and the rest
    /// for 6.
    /// </summary>
    private int[]  _equipStrenArr = new int[]{6,10,8,13,1,1,14,4,2,9,9,3,5,7,7};//武器，胸甲，头盔，披风，手镯，手镯，魔戒，魔戒，魔戒，项链，项链，时装，时装，宝石坠饰，宝石坠饰
    /// <summary>
    /// Same role for the equipment returned by getselfEqp(true) in geteqpwhStrengCompt, where the
    /// target total is split by 10 instead of 15.
    /// </summary>
    private int[]  _whequipStrenArr = new int[]{16,20,17,22,22,21,21,20,18,18,19};//神武的强化位置
    #endregion

    //排序用的字母后缀
    private string[] alphatArr = new string[]{"a","b","c","d","e","f","g","h","i","j","k","l","m","n","o","p","q","r","s","t","u"}; 
    /// <summary>
    /// Labels are re-read on every enable, after the base call.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        for(int i = 0;i<alllabs.Length;i++){
            alllabs[i].text = SystemManager.database.GetLanguagePark("getttronger","getttrongerlab"+i);
        }
        allcombtLabel.transform.parent.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamprefabpanel","teamprefablab3");//总战力
    }

    /// <summary>
    /// Resets the icons and starts the first analysis; Update then plays it back.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        hideWarningSprite();
        analyStart();
    }

    /// <summary>
    /// Drives the whole playback once per frame; _onProcess does not read the argument passed here.
    /// </summary>
    void Update(){
        _onProcess(0f);
    }

    /// <summary>
    /// Coroutine that raises the slider and circle by 5 percent every 0.15 seconds up to 100 and
    /// activates checkPoint[i / 15] on each step; the 20 steps take about 3 seconds.
    /// </summary>
    IEnumerator checkLoading(){
        int i = 0;
        while (i < 100)
        {
            i += 5;
            checkSlider.value = i / 100.0f;
            checkCircle.fillAmount = i / 100.0f;
            int m = i / 15;
            checkPoint[m].SetActive(true);
            yield return new WaitForSeconds(0.15f);
        }
    }

    /// <summary>
    /// Clears the previous run's rows: headers are destroyed, pooled item rows only hidden for
    /// reuse, then the table is told to lay out again.
    /// </summary>
    private void closeObjAndClear()
    {
        for (int i = 0; i < titleObjList.Count; i++)
        {
            Destroy(titleObjList[i]);
        }
        titleObjList.Clear();
        for (int i = 0; i < strongerList.Count;i++)
        {
            strongerList[i].gameObject.SetActive(false);
        }
        uitable.repositionNow = true;
    }

    /// <summary>
    /// 添加item
    /// </summary>
    /// <param name="type">1,表示紧急需求 2.必要需求 3.推荐需求</param>
    private void additemTemple(int type,Variant data = null)
    {
        // Types 1 to 3 clone titleTemple as a header; types 4 to 6 take the pooled row at
        // _urAnaNum, which exists because analyStart grows the pool to the entry count and each
        // entry takes at most one row. As strings the names order atitle, bitem, dtitle, jitem,
        // ttitle, uitem, and item rows also get a letter from analyDataSort appended.
        GameObject itemObj = null;
        switch (type)
        {
            case 1://紧急需求A
                itemObj = NGUITools.AddChild(uitable.gameObject, titleTemple);
                itemObj.name = "atitle";
                // Header type 1 shows the child named type1 and hides type; header type 2 does the
                // reverse, each with its own localized text.
                itemObj.transform.FindChild("type").gameObject.SetActive(false);
                itemObj.transform.FindChild("type1").gameObject.SetActive(true);
                itemObj.transform.FindChild("type1").GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("uistronger", "uilabel_0");
                break;
            case 2://必要需求D
                itemObj = NGUITools.AddChild(uitable.gameObject, titleTemple);
                itemObj.name = "dtitle";
                itemObj.transform.FindChild("type").gameObject.SetActive(true);
                itemObj.transform.FindChild("type1").gameObject.SetActive(false);
                itemObj.transform.FindChild("type").GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("uistronger", "uilabel_1");
                break;
            case 3://推荐需求T
                itemObj = NGUITools.AddChild(uitable.gameObject, titleTemple);
                itemObj.name = "ttitle";
                itemObj.transform.FindChild("label").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "tuijian");
                break;
            case 4://描述紧急描述类型B
                itemObj = strongerList[_urAnaNum].gameObject;
                itemObj.name = "bitem";
                break;
            case 5://描述必要需求类型J
                itemObj = strongerList[_urAnaNum].gameObject;
                itemObj.name = "jitem";
                break;
            case 6://描述必要需求类型U
                itemObj = strongerList[_urAnaNum].gameObject;
                itemObj.name = "uitem";
                break;
        }
        if (itemObj != null)
        {
            itemObj.SetActive(true);
            // Item rows carry a StrongerTemple and receive data["data"], so data must be non-null
            // for types 4 to 6; rows without one are headers, passed null data, and are kept in
            // titleObjList for destruction.
            StrongerTemple itemTemple = itemObj.GetComponent<StrongerTemple>();
            if (itemTemple != null){
                itemTemple.showValue(data["data"]);
                // Appends the type's sort letter, for example jitem becoming jitemc when the type
                // is third in the combatsort list.
                itemObj.name += analyDataSort(data);
            }else{
                titleObjList.Add(itemObj);
            }
        }
        uitable.repositionNow = true;
    }

    /// <summary>
    /// Shows the current combat power, resets the slider and puts all seven icons back to
    /// unchecked; the loop bound matches the seven keys of _analyResultArr.
    /// </summary>
    private void hideWarningSprite()
    {
        allcombtLabel.text = PlayerManager.characterInfo.combpt.ToString();
        checkSlider.value = 0f;
        for (int i = 0; i < 7; ++i)
        {
            _redWarnImgArr[i].SetActive(false);
            _greenWarnImgArr[i].SetActive(false);
            _unCheckImgArr[i].SetActive(true);
        }
    }
    //检测按钮
    public void OnClickCheck()
    {
        // Ignores clicks while a run is playing; otherwise clears the old run and starts a new
        // one, which sets isReCheck again.
        if(isReCheck){//防止重复点击
            return;
        }
        hideWarningSprite();
        closeObjAndClear();
        analyStart();
    }
    //关闭按钮
    public void OnClickClosed()
    {
        ShowPad(false);
    }

    /// <summary>
    /// Three independent timers run here: the random digits, the circle catching up with the score
    /// target, and a throttled step that handles one entry of _analyData per call. When no entries
    /// remain it reveals the rest of the icons, shows the final score and ends the run.
    /// </summary>
    void _onProcess(float tmSlice = 0)
    {
        if(isReCheck == false){//判断是否在刷新真实的战力
            return;
        }
        // Real time keeps the animation moving independently of Time.timeScale.
        float now = Time.realtimeSinceStartup;
        if ((now - _effTm) >= EFFTM)//设置数字跳动的时间
        {
            _effTm = now;                             
            // Random.Range with int arguments excludes the maximum, so the digits span 0 to 98.
            _showcompt = UnityEngine.Random.Range(0, 99);
            checkScore.text = _showcompt >= 10 ? _showcompt.ToString() : "0" + _showcompt.ToString();
        }
        
        if((now - _roundeffTm) >= ROUNDEFFTM)
        {
            // Target percent from the weights built in analyStart, for example 2.9 / 4 * 100 =
            // 72.5 rounded up to 73; the circle is set to the current value before incrementing,
            // so it lags the counter by one step.
            int tempProty =  (int)Mathf.Ceil(_myppt / _maxPt * 100);
            if(_roundPro < tempProty){
                checkCircle.fillAmount = _roundPro / 100f;
                _roundPro ++;
            }
            _roundeffTm = now;
        }
        
        // Everything below runs at most once per ANALYTM.
        if ((now - _oldTm) < ANALYTM)// 频率控制
        {
            return;
        }

        _oldTm = now;
        string recomStr       = CfgDatabase.clientGeneralConfig.GetCommonConf("analyAdd");
        string urgentStr      = CfgDatabase.clientGeneralConfig.GetCommonConf("analyReduction");
        string infolinkStr    = CfgDatabase.clientGeneralConfig.GetCommonConf("infoLinkUrl");
        if (_analyData != null && _analyData.Count > 0)
        {
            string recommendStr;
            string cureStr;
            string urlinkStr;
            // Each call consumes one entry, so the list drains over Count calls spaced ANALYTM
            // apart.
            Variant analySub = _analyData.Pop();
            // States 0 and 1 share the header from additemTemple(2) and jitem rows; state 2 gets
            // the additemTemple(1) header and bitem rows; state 3 adds no row. Every state reveals
            // at most one more icon, in key order, independent of the entry's own type.
            switch(analySub["state"]._int){
                case 0:    //紧急需求
                    if(_urgentNeedFlag){
                        additemTemple(2, null);
                        _urgentNeedFlag = false;
                    }
                    if(_imgsetNum < _analyResultArr.Count){
                        setWarningState(_imgsetNum);
                        _imgsetNum ++;
                    }
                    recommendStr = DebugTrace.Printf(recomStr, new string[] {"0"});
                    cureStr      = DebugTrace.Printf(urgentStr,new string[]{"0"});
                    urlinkStr    = DebugTrace.Printf(infolinkStr,new string[]{"0"});
                    additemTemple(5,analySub);
                    _urAnaNum ++;
                    break;
                case 1:    //推荐需求
                    if(_urgentNeedFlag){
                        additemTemple(2, null);
                        _urgentNeedFlag = false;
                    }
                    if(_imgsetNum < _analyResultArr.Count){
                        setWarningState(_imgsetNum);
                        _imgsetNum ++;
                    }
                    recommendStr = DebugTrace.Printf(recomStr, new string[] {"2"});
                    cureStr      = DebugTrace.Printf(urgentStr,new string[]{"2"});
                    urlinkStr    = DebugTrace.Printf(infolinkStr,new string[]{"2"});
                    additemTemple(5,analySub);
                    _urAnaNum ++;
                    break;
                case 2:    //必要需求
                    if(_necesasaryFlag){
                        _necesasaryFlag = false;
                        additemTemple(1,null);
                    }
                    _ncessaryNum ++;
                    recommendStr = DebugTrace.Printf(recomStr, new string[] {"1"});
                    cureStr      = DebugTrace.Printf(urgentStr,new string[]{"1"});
                    urlinkStr    = DebugTrace.Printf(infolinkStr,new string[]{"1"});
                    additemTemple(4,analySub);
                    _urAnaNum ++;
                    if(_imgsetNum < _analyResultArr.Count){
                        setWarningState(_imgsetNum);
                        _imgsetNum ++;
                    }
                    break;
                case 3:  //无需提升
                    if(_imgsetNum < _analyResultArr.Count){
                        setWarningState(_imgsetNum);
                        _imgsetNum ++;
                    }
                    break;
                }
            // Returning here means the completion branch runs on a later tick, ANALYTM after the
            // last entry.
            return;
        }

        // Reveals icons the entries did not reach: with three entries and seven keys, icons 3 to 6
        // appear here at once.
        while (_imgsetNum < _analyResultArr.Count){
            setWarningState(_imgsetNum);
            _imgsetNum++;
        }
        _imgsetNum = 0;
        //添加评级
        _showcompt = (int)Mathf.Ceil(_myppt / _maxPt * 100);
        string scoreStr = _showcompt >= 10 ? _showcompt.ToString() : "0" + _showcompt.ToString();
        checkScore.text = scoreStr;
        // Resets the per-run counters; clearing isReCheck stops further processing and re-enables
        // OnClickCheck.
        _showcompt = 0;
        _roundPro  = 0;    //圆圈内部的上升
        _urAnaNum  = 0;  //紧急需求个数
        _neAnaNum  = 0;  //必要需求个数
        _reAnaNum  = 0; //推荐需求个数
        isReCheck  = false;
    }

    //分析开始
    private void analyStart(){
        // The weights are zeroed before analysCombatData because it adds to _maxPt and _myppt, and
        // isAllBest follows it because it reads _analyData. Setting isReCheck lets _onProcess
        // begin consuming the new list on the next frame.
        RoleInfo info                = PlayerManager.characterInfo;
        List<Variant>  analyDataArr  = CfgDatabase.clientGeneralConfig.getcombatConfByInfo(info);

        if(_analyTypeArr == null){  //假如只执行一次
            _analyTypeArr = CfgDatabase.clientGeneralConfig.getTypeArr();
        }
        _necesasaryFlag = true;
        _urgentNeedFlag = true;
        _recomArrFlag = true;
        _maxPt = 0f;
        _myppt = 0f;
        _analyData  = analysCombatData(analyDataArr); 
        //添加模板
        int tempnum = _analyData.Count - strongerList.Count;
        for (int i = 0;i< tempnum;i++){
            GameObject itemObj = NGUITools.AddChild(uitable.gameObject, itemtemple);
            StrongerTemple itemTemple = itemObj.GetComponent<StrongerTemple>();
            strongerList.Add(itemTemple);
        }
        //判断达成的个数
        isAllBest();
        isReCheck = true;
    }

    /// <summary>
    /// For each group from _analyTypeArr, the group is not all best when any entry whose type is in
    /// its arr has state 0 or 1; state 2 and 3 entries count as best. The result, 1 or 2, goes to
    /// the last type in arr that is also a key of _analyResultArr; a group without such a type
    /// changes nothing, and keys untouched in a run keep their previous values.
    /// </summary>
    private void isAllBest(){
        for (int i = 0; i < _analyTypeArr.Count; i++){
            Variant anaObj = _analyTypeArr[i];
            List<Variant> anaArr    = anaObj["arr"]._arr;
            bool isAllBest = true;
            string resultId = string.Empty;
            foreach(string ana in anaArr){//开始判断 
                foreach (Variant data in _analyData){
                    if (isAllBest && ana == (string)data["type"] && (int)data["state"] < 2)
                    {
                        isAllBest = false;
                        break;
                    }
                }
                foreach(KeyValuePair<string,int> nana in _analyResultArr){
                    if (ana == nana.Key)
                    {
                        resultId = nana.Key;
                    }
                }
            }
            // For example, a group whose arr holds equip, with the equip entry at state 0, writes
            // 1 to equip, which later shows as a red icon.
            int tpnum = !isAllBest ? 1 : 2;
            if (_analyResultArr.ContainsKey(resultId))
            {
                _analyResultArr[resultId] = tpnum;
            }
        }
    }

    /// <summary>
    /// Reads the result of the key at position idx in the dictionary's key enumeration and shows
    /// the icon at the same index: 1 shows red, 2 shows green, both hiding the unchecked icon; 0
    /// hides red and green and leaves the unchecked icon as it is.
    /// </summary>
    public void setWarningState(int idx){
        int tpnum = 0;
        List<string>  analynameArr = new List<string>(_analyResultArr.Keys);
        string analyname = analynameArr[idx];
        if (_analyResultArr.ContainsKey(analyname))
        {
            tpnum = _analyResultArr[analyname];
        }

        switch (tpnum)
        {
            case 0:   //钩选
                _redWarnImgArr[idx].SetActive(false);
                _greenWarnImgArr[idx].SetActive(false);
                break;
            case 1:   //差
                _unCheckImgArr[idx].SetActive(false);
                _redWarnImgArr[idx].SetActive(true);
                _greenWarnImgArr[idx].SetActive(false);
                break;
            case 2:   //好
                _unCheckImgArr[idx].SetActive(false);
                _redWarnImgArr[idx].SetActive(false);
                _greenWarnImgArr[idx].SetActive(true);
                break;
        }
        // Each revealed icon moves the slider by 0.15.
        checkSlider.value += 0.15f;
    }

    /// <summary>
    /// 获取自身装备，如果是神武,就返回神武相关的装备
    /// </summary>
    /// <param name="iswh">是否是神威</param>
    /// <returns></returns>
    private List<EquipmentItem> getselfEqp(bool iswh = false){
        // Splits the equipment pack by configured position: above 15 when iswh is true, 15 and
        // below otherwise, so the two calls never return the same item.
        List<EquipmentItem> itemList = new List<EquipmentItem>();

        foreach (var item in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            int pos = CfgDatabase.svrItemConfig.getEqpPosByTpid(item.Value.info.tpid);
            if (iswh && pos > 15)
            {
                itemList.Add(item.Value);
                continue;
            }else if(!iswh && pos <= 15){
                itemList.Add(item.Value);
            }
        }
        return itemList;
    }

    /// <summary>
    /// 判断是否天才投资全部提升过
    /// </summary>
    /// <returns></returns>
    private bool isUplvlInvestAll(){
        // Returns true only when the recorded invested amount equals the configured maximum; a
        // maximum of 0 or less returns false. The subtraction is unsigned, so an invested amount
        // above the maximum wraps to a nonzero value and also returns false.
        cfg_general_uplvlinvest lvlData = CfgDatabase.svrGeneralConfig.GetUplvlInvest();
        if(lvlData.maxcostyb <= 0){
            return false;
        }
        uint value = (uint)lvlData.maxcostyb - GameDataManager.playerFunData.uplvlInvestAll;
        if(value == 0){
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断是否存在神秘徽记 || X档神秘徽记，神秘徽记的位置是12，
    /// </summary>
    /// <returns></returns>
    private bool isHasExepet(){
        // Returns true as soon as any bag item, then any equipment pack item, has configured
        // position 12; otherwise false.
        foreach (var item in PlayerManager.bagPacks.BagItemPackIndexs)
        {
            uint ftpid = item.Value.info.tpid;
            int pos = CfgDatabase.svrItemConfig.getEqpPosByTpid(ftpid);
            if(pos == 12){
                return true;
            }
        }

        foreach (var item in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            uint ftpid = item.Value.info.tpid;
            int pos = CfgDatabase.svrItemConfig.getEqpPosByTpid(ftpid);
            if (pos == 12)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// 武器、胸甲、头盔、披风、手镯、手镯、魔戒、魔戒、魔戒、项链、项链、时装、时装、宝石坠饰、宝石坠饰的所有等级之和；
    /// </summary>
    /// <returns></returns>
    private uint geteqpStrengLvl()
    {
        // Sums flvl over the items from getselfEqp(), skipping items with no info;
        // analysCombatData compares this total with the streng thresholds and uses it for the
        // per-item average.
        uint strengLvl = 0;
        List<EquipmentItem> itemList = getselfEqp();
        foreach (var item in itemList)//必须统计长度
        {
            if (item.info != null)
            {
                strengLvl += item.info.flvl;
            }
        }
        return strengLvl;
    }

    /// <summary>
    /// 神武装备的强化等级之和
    /// </summary>
    /// <returns></returns>
    private uint getwheqpStrengLvl()
    {
        // Sums fh over the items from getselfEqp(true), skipping items with no info; used by the
        // fhgrp check and its power estimate.
        uint whstrengLvl = 0;
        List<EquipmentItem> itemList = getselfEqp(true);
        foreach (var item in itemList)
        {
            if (item.info != null)
            {
                whstrengLvl += item.info.fh;
            }
        }
        return whstrengLvl;
    }

    /// <summary>
    /// 已穿戴装备的所有宝石等级之和
    /// </summary>
    /// <returns></returns>
    private uint geteqpStoneLvl()
    {
        // Adds the configured stnlvl of every stone socketed in the items from getselfEqp();
        // stones with no config or no stnlvl add nothing. Unlike the strengthening sums, item.info
        // must be non-null here.
        uint stnLvl = 0;
        List<EquipmentItem> itemList = getselfEqp();
        foreach (var item in itemList)//必须统计长度
        {
            if (item.info.stn != null && item.info.stn.Count > 0)
            {
                foreach(StoneInfo stone in item.info.stn){
                   cfg_var_base confData =  CfgDatabase.svrItemConfig.get_item_conf(stone.tpid);
                   if(confData != null && confData.ContainsKey("stnlvl")){
                       stnLvl += (uint)confData.GetInt("stnlvl");
                   }
                }
            }
        }
        return stnLvl;
    }

    /// <summary>
    /// 已穿戴装备所镶嵌的宝石，与最高等级宝石的差距
    /// </summary>
    /// <returns></returns>
    public int geteqpStoneCompt(int averageLvl,int remander)
    {
        // Estimates the combat power gained by bringing each socket of stone-capable equipment up
        // to a target stone level. Four sockets are checked per item: a socketed stone below the
        // target subtracts its own power and adds the power of the same stone type at the target,
        // an empty socket adds the default stone for the position at the target, and a stone at or
        // above the target changes nothing. The result is added minus subtracted power.
        int coptCompt   = 0;//同等级;
        int compt = 0;//按照自己的等级镶嵌最高宝石
        List<EquipmentItem> itemList = getselfEqp();
        foreach (EquipmentItem item in itemList)//必须统计长度
        {
            bool isStone = false;
            cfg_var_base confData = CfgDatabase.svrItemConfig.get_item_conf(item.info.tpid);;
            foreach (int pos in _equipStoneArr)
            {
                if (pos == confData.GetInt("pos"))
                {
                    isStone = true;
                    break;
                }
            }
            if (!isStone)//自己没有穿戴在上面的装备，排除
            {
                continue;
            }
            // The target starts at averageLvl and rises by 2 at position 6, or by 1 elsewhere,
            // when the position is among the first entries of _equipStoneArr. remander / 4 is
            // integer division before Ceil: maxNum 100 from getAnalycombatPt gives averageLvl 3
            // and remander 16, covering the first four entries 6, 6, 10 and 13, while a remander
            // of 5 covers only the first.
            int curlvl = averageLvl;
            for (int i = 0; i < UnityEngine.Mathf.Ceil(remander / 4); i++)
            {
                int poslvl = _equipStoneArr[i];
                if (confData.GetInt("pos") == poslvl)
                {
                    if (poslvl == 6)
                    { //武器
                        curlvl = curlvl + 2;
                    }
                    else
                    {
                        curlvl = curlvl + 1;
                    }
                    break;
                }
            }
            List<StoneInfo> stnList = item.info.stn;
            if (stnList == null) stnList = new List<StoneInfo>();
            // Four sockets are assumed per item; a missing or shorter stone list counts its absent
            // sockets as empty.
            for (int i = 0; i < 4; i++)
            {
                int stnTpid = 0;
                if (i < stnList.Count && (stnList[i] != null) && stnList[i].tpid != 0)
                {//去配置表里获取相应的物品，取表中的值，假如不存在陪表重做
                    stnTpid = (int)stnList[i].tpid;
                    int tpstnlvl = CfgDatabase.clientGeneralConfig.getdeEqpStonelvlBytpid(stnTpid);
                    if (tpstnlvl < curlvl)//当前等级小于设定平均等级
                    {  //穿戴的宝石
                        cfg_item_stone stoneInfo = CfgDatabase.svrItemConfig.get_item_conf((uint)stnTpid) as cfg_item_stone;
                        if (stoneInfo != null)
                        {
                            Dictionary<string, int> confAtt = UIUtility.getAttData(stoneInfo.stone_att[0].ToVariant(), 0);
                            coptCompt = coptCompt + UIUtility.GetAttToCombpt(confAtt, PlayerManager.characterInfo);
                            // Looks up the stone of the same stntp at the target level; when none
                            // is found, only the current stone's power is subtracted for this
                            // socket.
                            stnTpid = CfgDatabase.clientGeneralConfig.getdeEqpStoneTpidByStntpLvl(stoneInfo.GetInt("stntp"), curlvl);
                            if (stnTpid > 0)//当前等级最高的宝石
                            {
                                // A missing config for the target stone falls back to the current
                                // stone, making that socket's gain zero.
                                cfg_item_stone bestStone = CfgDatabase.svrItemConfig.get_item_conf((uint)stnTpid) as cfg_item_stone ?? stoneInfo;
                                confAtt = UIUtility.getAttData(bestStone.stone_att[0].ToVariant(), 0);
                                compt = compt + UIUtility.GetAttToCombpt(confAtt, PlayerManager.characterInfo);
                            }
                        }
                    }
                }
                else //处理没有镶嵌宝石钻
                {
                    // Empty socket: the default stone for this position at the target level is
                    // added in full.
                    stnTpid = CfgDatabase.clientGeneralConfig.getdefalultEqpStoneTpid(confData.GetInt("pos"), curlvl);
                    cfg_item_stone stoneInfo = CfgDatabase.svrItemConfig.get_item_conf((uint)stnTpid) as cfg_item_stone;
                    if (stoneInfo != null)
                    {
                        Dictionary<string, int> confAtt = UIUtility.getAttData(stoneInfo.stone_att[0].ToVariant(), 0);
                        compt = compt + UIUtility.GetAttToCombpt(confAtt, PlayerManager.characterInfo);
                    }
                }
            }
        }
        return compt - coptCompt;
    }
    /// <summary>
    /// 获取已穿戴装备最大属性总等级与平均属性等级之差
    /// </summary>
    /// <returns></returns>
    private int getAddAttCompt(int averageLvl,int remander)
    {
        // Estimates power gained by raising the additional attribute of equipment at positions 3
        // and 6 to a target level. The target is averageLvl, plus 1 at position 6 when remander is
        // positive; getAnalycombatPt passes maxNum / 2 and maxNum % 2, so maxNum 9 gives 4 and 1
        // and position 6 aims for 5. All values collect into one attribute map converted to power
        // once.
        Variant coptAdd = new Variant();
        RoleInfo info = PlayerManager.characterInfo;
        List<EquipmentItem> itemList = getselfEqp();
        cfg_var_base confData = null;
        foreach (EquipmentItem item in itemList)
        {
            confData = CfgDatabase.svrItemConfig.get_item_conf(item.info.tpid);;
            int pos = confData.GetInt("pos");
            if (pos != 6 && pos != 3)
            {
                continue;
            }
            int curlvl = averageLvl;//基数一定
            if (pos == 6)//武器
            {
                if (remander > 0)
                {
                    curlvl++;
                }
            }
            // Existing attribute: the target-level values are added to the running map, then the
            // current-level values are subtracted from the running total per key, floored at 0, so
            // a key already at or above target contributes nothing.
            if (item.info.addition_att != null && item.info.addition_att.att_id != 0)
            {//要减得
                Variant tpAtt = getadditionAtt(confData, (int)item.info.addition_att.att_id, (int)item.info.addition_att.att_lvl);
                Variant avgAtt = getadditionAtt(confData, (int)item.info.addition_att.att_id, curlvl);
                foreach (string key in avgAtt.StrKeys)
                {
                    if (coptAdd.ContainsKey(key))
                    {
                        coptAdd[key] = (Variant)((int)coptAdd[key] + avgAtt[key]._int);
                    }
                    else
                    {
                        coptAdd[key] = avgAtt[key];
                    }
                }
                foreach (string key in tpAtt.StrKeys)
                {
                    if (coptAdd.ContainsKey(key))
                    {
                        int attDiff = (int)coptAdd[key] - (int)tpAtt[key];
                        coptAdd[key] = attDiff <= 0 ? 0 : attDiff;
                    }
                }
            }
            else
            { //补
                // No attribute yet: the default attribute for the position at the target level is
                // added in full; items whose config has no attribute group yield null and are
                // skipped.
                int attid = CfgDatabase.clientGeneralConfig.getdefalultAddattIdbyPos(pos);
                Variant minAtt = getadditionAtt(confData, attid, curlvl);
                if (minAtt == null)
                {
                    continue;
                }
                foreach (string key in minAtt.StrKeys){
                    if (coptAdd.ContainsKey(key)){
                        coptAdd[key] = (Variant)((int)coptAdd[key] + minAtt[key]._int);
                    }else{
                        coptAdd[key] = minAtt[key];
                    }
                }
            }
        }
        Dictionary<string, int> confAtt = UIUtility.getAttData(coptAdd, 0);
        return UIUtility.GetAttToCombpt(confAtt, info);
    }

    /// <summary>
    /// 获取附加属性
    /// </summary>
    /// <param name="confData"></param>
    /// <param name="attlvl"></param>
    /// <returns></returns>
    Variant getadditionAtt(cfg_var_base confData, int att_id, int attlvl)
    {
        // Returns one name and value pair: the attribute at index att_id of the item's group, with
        // its add value at index attlvl. Config without addition_att_grp returns null; a missing
        // or empty group returns an empty Variant.
        Variant att = new Variant();
        if (!confData.ContainsKey("addition_att_grp"))
        {
            return null;
        }
        cfg_item_eqp_addition_att_grp addInfo = CfgDatabase.svrItemConfig.get_eqp_addition_att_grp(confData.GetInt("addition_att_grp"));
        if (addInfo != null && addInfo.group.Count > 0)
        {
            cfg_item_addition_att_lvl lvl_add = CfgDatabase.svrItemConfig.get_addition_att_lvl(addInfo.group[att_id].name);
            cfg_item_att_lvl attAdd = lvl_add.att_lvl[attlvl];
            int _value = attAdd.add;
            string _key = lvl_add.name;
            att[_key] = _value;
        }
        return att;
    }

    /// <summary>
    /// 判断数组产生什么样的结果，并返回相应的compt战力
    /// </summary>
    /// <param name="data"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    private Variant isAnalyStateArr(Variant data,string type){
        // Evaluates one multi-candidate type and returns urgentNeed and recomArr message lists
        // plus compt, the summed power gain. Up to three sections run in order: an item check on
        // badtpid and besttpid, a transfer level check and a class check. Each section that
        // applies sets res to 0 (urgent), 1 (recommended) or 2 (nothing needed), adds BESTPT to
        // _maxPt and the matching weight to _myppt, and pushes a message for 0 or 1.
        int res = 0;
        Variant urgentArr = new Variant();
        Variant recomArr = new Variant();
        Variant myAtt = new Variant();
        RoleInfo info = PlayerManager.characterInfo;
        int bestindex = 0;
        string recommendStr;
        string urlinkStr;
        string funStr;
        bool isPush = false;
        int ffpos = 0;
        int totalCompt = 0;
        // Candidate choice: the first candidate with badtpid whose badtpid, or failing that
        // besttpid, is in the equipment pack; index 0 when none matches or only one candidate
        // exists. getAnalycombatPt repeats the same choice, so the message and its power refer to
        // the same candidate.
        if (data.Count > 1)//先挑选出最优的结果
        {
            for (int i = 0; i < data.Count; i++)
            {
                Variant kata = data[i];
                if (kata.ContainsKey("badtpid"))
                {
                    List<EquipmentItem> badEqList = isHasEqpByTpid((int)kata["badtpid"]);//有badtpid
                    if (badEqList != null && badEqList.Count > 0)
                    {
                        bestindex = i;//判断是那个值，直接赋值，
                        break;
                    }
                    List<EquipmentItem> eqList = new List<EquipmentItem>();
                    if (kata.ContainsKey("besttpid"))
                    {
                        eqList = isHasEqpByTpid((int)kata["besttpid"]);
                    }
                    if (eqList != null && eqList.Count > 0)
                    {
                        bestindex = i;//判断是那个值，直接赋值，
                        break;
                    }
                }
            }
        }
        //获取针对每一个子类型的结果
        Variant analySubData = data[bestindex];
        string analySubId = (string)analySubData["id"];
        int thisCompt = 0;
        bool isHide = false;
        if (analySubData.ContainsKey("badtpid")){
            List<EquipmentItem> eqList = new List<EquipmentItem>();
            if (analySubData.ContainsKey("besttpid"))
            {
                eqList = isHasEqpByTpid((int)analySubData["besttpid"]);
            }
            List<EquipmentItem> oldTitleList = isHasEqpByTpid(analySubData["badtpid"]._int);//一个或者两个
            cfg_var_base _confEq = CfgDatabase.svrItemConfig.get_item_conf((uint)analySubData["badtpid"]);
            ffpos = _confEq.GetInt("pos");
            // Holding the bad item gives 1, except at the paired positions, where exactly one bad
            // item and no best item lowers it to 0. Without the bad item, holding the best item
            // gives 2 for a single copy or two copies at a paired position, and 0 for one copy at
            // a paired position. Holding neither leaves res at 0.
            if (oldTitleList != null && oldTitleList.Count > 0)//自己有此装备
            {
                res = 1;//不建议更换
                switch (ffpos){
                    case 1:
                    case 7:
                    case 9:
                    case 18:
                    case 21:
                    case 22://双格位置
                        if (oldTitleList.Count == 1)
                        {
                            if (eqList != null && eqList.Count == 0)
                            {
                                res = 0;//建议更换
                            }
                        }
                        else if (oldTitleList.Count == 2)
                        {
                            res = 1;
                        }
                        break;
                }
            }
            else if (eqList != null && eqList.Count > 0)
            {
                switch (ffpos)
                {
                    case 1:
                    case 7:
                    case 9:
                    case 18:
                    case 21:
                    case 22://双格位置
                        if (eqList.Count == 1)
                        {
                            res = 0;//推荐或者没有更换
                        }
                        else if (eqList.Count == 2)
                        {
                            res = 2;
                        }
                        break;
                    default:
                        if (eqList.Count == 1)
                        {
                            res = 2;//可有可无
                        }
                        break;
                }
            }
            isPush = true;
        }

        // The message key joins the type, the candidate id, _item_ and res, so type equip with res
        // 0 looks up equip followed by the id and _item_0.
        if (res != 2 && isPush)
        {
            _maxPt += BESTPT;
            recommendStr = SystemManager.database.GetLanguagePark("combatAnaly", type + analySubId + "_item_" + res);
            // With shownext, the power is measured against the next item for this position after
            // the one held there, or after tpid 0 when the slot is empty, and that item is linked
            // in the message.
            if (analySubData.ContainsKey("shownext"))
            {
                List<EquipmentItem> posList = getSelfEqpByPos(ffpos);
                int nextTpid;
                if (posList.Count > 0)
                {
                    nextTpid = CfgDatabase.clientGeneralConfig.getNextItemtpid(ffpos, (int)posList[0].info.tpid);
                }
                else
                {
                    nextTpid = CfgDatabase.clientGeneralConfig.getNextItemtpid(ffpos, 0);
                }
                Variant nextData = APP.createGroup(new object[]{"type", type, "qual", APP.createGroup(new object[]{"badtpid", analySubData["badtpid"], "besttpid", nextTpid})});
                thisCompt = getAnalycombatPt(nextData);
                totalCompt += thisCompt;
                string nextLink = bagitemLinkStr((uint)nextTpid);
                recommendStr = DebugTrace.Printf(recommendStr, new string[]{nextLink, thisCompt.ToString()});
            }
            else if (analySubData.ContainsKey("showtpid"))
            {
                thisCompt = getAnalycombatPt(APP.createGroup(new object[]{"type", type, "qual", data}));
                // A pet entry with no power gain is not shown; its BESTPT has already gone to
                // _maxPt while _myppt gets nothing.
                isHide = type.Equals("pet") && !(thisCompt > 0);
                totalCompt += thisCompt;
                if (analySubData.ContainsKey("needtpid"))
                {
                    string needLink = bagitemLinkStr((uint)analySubData["needtpid"]);
                    string showLink = bagitemLinkStr((uint)analySubData["showtpid"]);
                    recommendStr = DebugTrace.Printf(recommendStr, new string[]{needLink, showLink, thisCompt.ToString()});
                }
                else
                {
                    string showLink = bagitemLinkStr((uint)analySubData["showtpid"]);
                    recommendStr = DebugTrace.Printf(recommendStr, new string[]{showLink, thisCompt.ToString()});
                }
            }
            else
            {
                thisCompt = getAnalycombatPt(APP.createGroup(new object[]{"type", type, "qual", data}));
                totalCompt += thisCompt;
                if (analySubData.ContainsKey("needtpid"))
                {
                    string needLink = bagitemLinkStr((uint)analySubData["needtpid"]);
                    recommendStr = DebugTrace.Printf(recommendStr, new string[]{needLink, thisCompt.ToString()});
                }
                else
                {
                    string bestLink = bagitemLinkStr((uint)analySubData["besttpid"]);
                    recommendStr = DebugTrace.Printf(recommendStr, new string[]{bestLink, thisCompt.ToString()});
                }
            }
            urlinkStr = SystemManager.database.GetLanguagePark("combatAnaly", type + analySubId + "_itemlink_" + res);
            funStr = (string)analySubData["funtpid"];
            if (!isHide)
            {
                if (res == 0)
                {
                    urgentArr.pushBack(APP.createGroup(new object[]{"infoDesc", recommendStr, "type", type, "infolinkDesc", urlinkStr, "fun", funStr}));
                    _myppt += BADPT;
                }
                else
                {
                    recomArr.pushBack(APP.createGroup(new object[]{"infoDesc", recommendStr, "type", type, "infolinkDesc", urlinkStr, "fun", funStr}));
                    _myppt += BETTERPT;
                }
            }
        }
        else if (res == 2)
        {
            // res 2 is only set inside the item section, so this branch awards the full weight
            // only when that section ran.
            _maxPt += BESTPT;
            _myppt += BESTPT;
        }

        //处理魔轮坐骑
        isPush = false;
        uint curCarrlvl = 0;
        uint __maxCarrlvl = 0;
        if (analySubData.ContainsKey("badmonCarrlvl")){
            cfg_var_base _conf = CfgDatabase.svrItemConfig.get_item_conf((uint)analySubData["badtpid"]);
            List<EquipmentItem> eqList = getSelfEqpByPos(_conf.GetInt("pos"));

            if (eqList != null && eqList.Count > 0){
                //获取自己的魔轮的阶数
                EquipmentItem item = eqList[0];
                if(item != null){
                    curCarrlvl = item.info.t_lvl;
                    cfg_item_transfer_att_grp attArrInfo =  getMongrpObj(item.info.tpid);
                    if(attArrInfo != null){
                        List<cfg_item_transfer_att> _attArr = attArrInfo.transfer_att;
                        __maxCarrlvl = (uint)_attArr.Count;
                        if(curCarrlvl < __maxCarrlvl - 1){
                            res = 0;
                        }
                        if(curCarrlvl == __maxCarrlvl - 1){
                            res = 1;
                        }
                        if(curCarrlvl >= __maxCarrlvl){
                            res = 2;
                        }

                        thisCompt = getAnalycombatPt(APP.createGroup(new object[]{"type","carrlvl","attArr_id",item.info.tpid,"t_lvl",curCarrlvl,"maxlvl",__maxCarrlvl}));
                        totalCompt += thisCompt;
                        isPush = true;
                    }
                }
            }
        }

        // The gate uses isPush, so a res left over from the item section posts no second message
        // when this section did not run.
        if (res != 2 && isPush)
        {
            _maxPt += BESTPT;
            recommendStr = SystemManager.database.GetLanguagePark("combatAnaly", type + analySubId + "_monCarrlvl_" + res);
            recommendStr = DebugTrace.Printf(recommendStr, new string[]{thisCompt.ToString()});
            urlinkStr = SystemManager.database.GetLanguagePark("combatAnaly", type + analySubId + "_monCarrlvllink_" + res);
            funStr = (string)analySubData["funcarr"];
            if (res == 0)
            {
                urgentArr.pushBack(APP.createGroup(new object[]{"infoDesc", recommendStr, "type", type, "infolinkDesc", urlinkStr, "fun", funStr}));
                _myppt += BADPT;
            }
            else
            {
                recomArr.pushBack(APP.createGroup(new object[]{"infoDesc", recommendStr, "type", type, "infolinkDesc", urlinkStr, "fun", funStr}));
                _myppt += BETTERPT;
            }
        }
        else if (res == 2)
        {
            if (isPush)
            {
                _maxPt += BESTPT;
                _myppt += BESTPT;
            }
        }

        // Class check. badClass applies only when the bad item is held and reads the level only
        // for type pet, otherwise the level stays 0; bestClass runs only while res is 0, which may
        // still come from an earlier section, and also reads the nobility level for type nobpt.
        // Thresholds match the transfer check: below need - 1 urgent, equal recommended, at or
        // above nothing needed.
        isPush = false;
        uint _needClass = 0;
        uint _myClass = 0;

        if (analySubData.ContainsKey("badClass"))//处理个体等级
        {
            _needClass = (uint)analySubData["badClass"];
            List<EquipmentItem> eqList = isHasEqpByTpid((int)analySubData["badtpid"]);
            if (eqList != null && eqList.Count > 0)//auto need
            {
                switch (type)
                {
                    case "pet"://个体等级
                        _myClass = info.pet_breeder_lvl;
                        break;
                }
                if (_myClass < _needClass - 1){
                    res = 0;
                }
                if (_myClass == _needClass - 1){
                    res = 1;
                }
                if (_myClass >= _needClass){
                    res = 2;
                }
                isPush = true;
            }
        }

        if (analySubData.ContainsKey("bestClass") && (res == 0)){//声誉等级，比好的情况要特殊处理

            _needClass = (uint)analySubData["bestClass"];
            switch (type){
                case "pet"://个体等级
                    _myClass = info.pet_breeder_lvl;
                    break;
                case "nobpt"://声誉等级
                    _myClass = info.noblv;
                    break;
            }
            if (_myClass < _needClass - 1){
                res = 0;
            }
            if (_myClass == _needClass - 1){
                res = 1;
            }
            if (_myClass >= _needClass){
                res = 2;
            }
            isPush = true;
        }

        if (isPush){
            if (res != 2){
                _maxPt += BESTPT;
                recommendStr = SystemManager.database.GetLanguagePark("combatAnaly",type+analySubId+"_Class_"+res);
                urlinkStr = SystemManager.database.GetLanguagePark("combatAnaly",type+analySubId+"_Classlink_"+res);
                // With shownext the gain is to the next level and both numbers go into the
                // message; otherwise the gain is to the required level and the template is only
                // formatted when it contains %s.
                if(analySubData.ContainsKey("shownext")){
                    // type plus class selects the petclass or nobptclass case of getAnalycombatPt;
                    // any other type falls through there to a gain of 0.
                    thisCompt = getAnalycombatPt(APP.createGroup(new object[]{"type",type+"class","myClass",_myClass,"maxClass",_myClass+1}));
                    totalCompt += thisCompt;
                    recommendStr = DebugTrace.Printf(recommendStr,new string[]{(_myClass + 1).ToString(),thisCompt.ToString()});
                }else{
                    thisCompt = getAnalycombatPt(APP.createGroup(new object[]{"type",type+"class","myClass",_myClass,"maxClass",_needClass}));
                    totalCompt += thisCompt;
                    if(recommendStr.Contains("%s")){
                        recommendStr = DebugTrace.Printf(recommendStr,new string[]{_needClass.ToString(),thisCompt.ToString()});
                    }
                }
                
                funStr = (string)analySubData["funclass"];

                if(res == 0){
                    urgentArr.pushBack(APP.createGroup(new object[]{"infoDesc", recommendStr, "type", type, "infolinkDesc", urlinkStr, "fun", funStr}));
                    _myppt += BADPT;
                }else{
                    recomArr.pushBack(APP.createGroup(new object[]{"infoDesc", recommendStr, "type", type, "infolinkDesc", urlinkStr, "fun", funStr}));
                    _myppt += BETTERPT;
                }
            }else if(res == 2){
                _maxPt += BESTPT;
                _myppt += BESTPT;
            }
        }

        myAtt["urgentNeed"] = urgentArr;
        myAtt["recomArr"]   = recomArr;
        myAtt["compt"]      = totalCompt;
        return myAtt;
    }

    /// <summary>
    /// 加一个通用的方法，针用的很多
    /// </summary>
    /// <param name="tpid"></param>
    /// <returns></returns>
    private string bagitemLinkStr(uint tpid)
    {
        // Builds a temporary bag item for the tpid so UIUtility.Show_item can render its link
        // text; config tp 3 makes an equipment item, anything else a generic one. The tpid must
        // have item config, since its tp is read without a check.
        EquipInfo info = new EquipInfo();
        info.tpid = tpid;

        cfg_var_base confData = CfgDatabase.svrItemConfig.get_item_conf(info.tpid);
        BagItem item;
        if (confData.GetInt("tp") == 3)
        {
            item = BagItem.Create(BagItemType.Equement);
        }
        else
        {
            item = BagItem.Create(BagItemType.Generic);
        }
        item.Init(info);
        return UIUtility.Show_item(item, string.Empty, 0);
    }
    /// <summary>
    /// 通过类表获取该列表是否有此装备
    /// </summary>
    /// <param name="tpid"></param>
    /// <returns></returns>
    private List<EquipmentItem> isHasEqpByTpid(int tpid) { 
        // Returns the equipment pack items with exactly this tpid, empty rather than null when
        // there are none; a count of 2 means both slots of a paired position hold it.
        List<EquipmentItem> itemList = new List<EquipmentItem>();
        foreach (var item in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            if (tpid == item.Value.info.tpid){
                itemList.Add(item.Value);
            }
        }
        return itemList;
    }
    /// <summary>
    /// 通过类表获取该列表是否有此位置的装备
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    private List<EquipmentItem> getSelfEqpByPos(int pos)
    {
        // Returns equipment pack items whose config position equals pos; items whose config lacks
        // pos are skipped.
        List<EquipmentItem> itemList = new List<EquipmentItem>();
        foreach (var item in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            cfg_var_base confData = CfgDatabase.svrItemConfig.get_item_conf(item.Value.info.tpid);//必须统计长度
            if (confData.ContainsKey("pos") && pos == confData.GetInt("pos"))
            {
                itemList.Add(item.Value);
            }
        }
        return itemList;
    }

    /// <summary>
    /// 附加属性装备的总属性阶数
    /// </summary>
    /// <returns></returns>
    private uint getAddAttLvl()
    {
        // Sums the additional attribute level of the items from getselfEqp() at positions 3 and 6;
        // items without an additional attribute add nothing.
        uint whstrengLvl = 0;
        List<EquipmentItem> itemList = getselfEqp();
        foreach (var item in itemList)
        {
            cfg_var_base confData = CfgDatabase.svrItemConfig.get_item_conf(item.info.tpid);
            if (confData.ContainsKey("pos"))
            {
                if ((confData.GetInt("pos") == 3 || confData.GetInt("pos") == 6) && item.info.addition_att != null)
                {
                    whstrengLvl += item.info.addition_att.att_lvl;
                }
            }
        }
        return whstrengLvl;
    }

    /// <summary>
    /// 获取基础的关联数据
    /// </summary>
    /// <param name="analyArr">传入类型</param>
    /// <returns></returns>
    public List<Variant> analysCombatData(List<Variant> analyArr)
    {
        // Turns the configured type list into playback entries of state, type and optional data.
        // Yes-or-no types give state 2 or 3, threshold types compare a level total with qual[0]
        // minNum and maxNum, and other types each get one entry through isAnalyStateArr. equip,
        // nobpt with whequip, and armor results are only collected in the loop and become combined
        // entries appended after it, always in the order equip, nobpt, armor.
        List<Variant> analy = new List<Variant>();

        Variant urgentArr = new Variant();
        Variant recomArr = new Variant();
        int equipCompt = 0;//装备
        string equpFun = string.Empty;
        
        Variant nbpturgentArr = new Variant();
        Variant nbptrecomArr = new Variant();
        int nbptCompt = 0;//声誉
        string nbptFun = string.Empty;

        Variant armorurgentArr = new Variant();
        Variant armorrecomArr = new Variant();
        int armorCompt = 0;//魔轮
        string armorFun = string.Empty;

        string comptStrDesc = SystemManager.database.GetLanguagePark("combatAnaly", "comptStrDesc");
        //强化筛选
        List<EquipmentItem> itemList = getselfEqp();
        List<EquipmentItem> wheqpList = getselfEqp(true);

        for (int i = 0; i < analyArr.Count; i++)
        {
            Variant analyType = analyArr[i];
            Variant analyObj = new Variant();
            string _tStr = SystemManager.database.GetLanguagePark("combatAnaly", "tile_" + analyType["type"]._str);
            string _lStr = SystemManager.database.GetLanguagePark("combatAnaly", "tileLink_" + analyType["type"]._str);
            string _iStr = SystemManager.database.GetLanguagePark("combatAnaly", "infoLink_" + analyType["type"]._str);
            string _oStr = SystemManager.database.GetLanguagePark("combatAnaly", analyType["type"]._str);
            // Power preview for the type; when positive it is formatted into the comptStrDesc line
            // and into the default description.
            int thisCompt = getAnalycombatPt(analyType);
            if(thisCompt > 0)
            {
                string _cStr = DebugTrace.Printf(comptStrDesc, new string[] { thisCompt + "" });
                _oStr = DebugTrace.Printf(_oStr, new string[] { thisCompt + "" });
                analyObj["comptStr"] = _cStr;
            }
            analyObj["tileDesc"] = _tStr;
            if (analyType.ContainsKey("fun") && analyType["fun"] != null)
            {
                analyObj["fun"]      = analyType["fun"];
                analyObj["linkDesc"] = _lStr;
            }
            switch (analyType["type"]._str)
            {
                case "vip"://VIP权限
                    // Yes-or-no checks give state 2 and BETTERPT1 when unmet and state 3 and
                    // BESTPT when met; isAllBest counts state 2 as best, so these never turn a
                    // category icon red.
                    _maxPt += BESTPT;
                    if (PlayerManager.characterInfo.vip <= 0)
                    {
                        analyObj["type"] = analyType["type"];
                        analyObj["infoDesc"] = _oStr;
                        analyObj["infolinkDesc"] = _iStr;

                        analy.Add(APP.createGroup(new object[] { "state", 2, "data", analyObj, "type", "vip" }));//加代n码
                        _myppt += BETTERPT1;
                    }
                    else
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "vip" }));//加代n码
                        _myppt += BESTPT;
                    }
                    continue;

                case "exePet"://潜能宠物格子
                   
                    _maxPt += BESTPT;
                    if (!isHasExepet())
                    {

                        analyObj["type"] = analyType["type"];
                        analyObj["infoDesc"] = _oStr;
                        analyObj["infolinkDesc"] = _iStr;

                        analy.Add(APP.createGroup(new object[] { "state", 2, "data", analyObj, "type", "exePet" }));//加代n码
                        _myppt += BETTERPT1;
                    }
                    else
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "exePet" }));//加代n码
                        _myppt += BESTPT;
                    }
                    continue;

                case "weekinvest"://每周投资
                  
                    _maxPt += BESTPT;
                    if (!GameDataManager.playerFunData.WeekHadInvest)
                    {
                        analyObj["type"] = analyType["type"];
                        analyObj["infoDesc"] = _oStr;
                        analyObj["infolinkDesc"] = _iStr;

                        analy.Add(APP.createGroup(new object[] { "state", 2, "data", analyObj, "type", "weekinvest" }));//加代n码
                        _myppt += BETTERPT1;
                    }
                    else
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "weekinvest" }));//加代n码
                        _myppt += BESTPT;
                    }
                    continue;

                case "lvlinvest"://升级投资
                    
                    _maxPt += BESTPT;
                    if (!isUplvlInvestAll())
                    {
                        analyObj["type"] = analyType["type"];
                        analyObj["infoDesc"] = _oStr;
                        analyObj["infolinkDesc"] = _iStr;

                        analy.Add(APP.createGroup(new object[] { "state", 2, "data", analyObj, "type", "lvlinvest" }));//加代n码
                        _myppt += BETTERPT1;
                    }
                    else
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "lvlinvest" }));//加代n码
                        _myppt += BESTPT;
                    }
                    continue;

                case "cloak":
                    _maxPt += BESTPT;
                    // Compares the education combat power: below minNum is urgent, from minNum up
                    // to maxNum recommended, at or above maxNum nothing needed; both messages show
                    // maxNum.
                    int combpt = GameDataManager.educationData.getCombpt();
                    Variant qua = analyType["qual"];

                    analyObj["infolinkDesc"] = _iStr;
                    analyObj["type"] = analyType["type"];
                    if (combpt < (int)qua[0]["minNum"]){
                        _oStr = SystemManager.database.GetLanguagePark("combatAnaly", (string)analyType["type"] + "_0");
                        _oStr = DebugTrace.Printf(_oStr,new string[]{(string)qua[0]["maxNum"]});
                        analyObj["infoDesc"] = _oStr;
                        analy.Add(APP.createGroup(new object[] { "state", 0, "data", analyObj, "type", "cloak" }));//加代n码
                        _myppt += BADPT;
                    }
                    else if (combpt >= (int)qua[0]["minNum"] && combpt < (int)qua[0]["maxNum"])
                    {
                        _oStr = SystemManager.database.GetLanguagePark("combatAnaly", (string)analyType["type"] + "_1");
                        _oStr = DebugTrace.Printf(_oStr, new string[] { (string)qua[0]["maxNum"] });
                        analyObj["infoDesc"] = _oStr;

                        analy.Add(APP.createGroup(new object[] { "state", 1, "data", analyObj, "type", "cloak" }));//加代n码
                        _myppt += BETTERPT;
                    }
                    else{
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "cloak" }));//加代n码 
                        _myppt += BESTPT;
                    }
                    continue;
                case "streng":
                    // Without items from getselfEqp() the check records state 3 and adds BESTPT to
                    // _myppt only.
                    if (itemList == null || itemList.Count == 0)
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "streng" }));//加代n码
                        _myppt += BESTPT;
                        continue;
                    }
                    _maxPt += BESTPT;
                    uint strengLvl = geteqpStrengLvl();// 获取当前强化提升次数
                    Variant qual = analyType["qual"];
                    // Skips the check when the average level per item is above maxNum / 15, after
                    // _maxPt was already raised and without adding to _myppt. For example, maxNum
                    // 150 gives a cap of 10, and fifteen items totalling 165 average 11 and are
                    // skipped.
                    if (strengLvl / itemList.Count > qual[0]["maxNum"]._int / 15)//是否超过等级
                    {
                        continue;
                    }
                    analyObj["type"] = analyType["type"];
                    analyObj["infolinkDesc"] = _iStr;
                    // Below minNum is urgent and between minNum and maxNum recommended, but both
                    // are dropped when the power preview is 0, with no entry added and nothing
                    // earned.
                    if (strengLvl < qual[0]["minNum"]._uint){
                        _oStr = SystemManager.database.GetLanguagePark("combatAnaly", (string)analyType["type"] + "_0");
                        if (thisCompt > 0)
                        {
                            _oStr = DebugTrace.Printf(_oStr, new string[] { thisCompt + "" });
                        }
                        else
                        {
                            continue;
                        }
                        analyObj["infoDesc"] = _oStr;

                        analy.Add(APP.createGroup(new object[] { "state", 0, "data", analyObj, "type", "streng" }));//加代n码
                        _myppt += BADPT;
                    }
                    else if (strengLvl >= qual[0]["minNum"]._uint && strengLvl < qual[0]["maxNum"]._uint)
                    {
                        _oStr = SystemManager.database.GetLanguagePark("combatAnaly", (string)analyType["type"] + "_1");
                        if (thisCompt > 0)
                        {
                            _oStr = DebugTrace.Printf(_oStr, new string[] { thisCompt + "" });
                        }
                        else
                        {
                            continue;
                        }
                        analyObj["infoDesc"] = _oStr;

                        analy.Add(APP.createGroup(new object[] { "state", 1, "data", analyObj, "type", "streng" }));//加代n码
                        _myppt += BETTERPT;
                    }
                    else
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "streng" }));//加代n码
                        _myppt += BESTPT;
                    }
                    continue;

                case "fhgrp":
                    if (wheqpList == null || wheqpList.Count == 0)
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "fhgrp" }));//加代n码
                        _myppt += BESTPT;
                        continue;
                    }
                    _maxPt += BESTPT;
                    uint wheqpLvl = getwheqpStrengLvl();// 获取当前强化提升次数
                    Variant wequal = analyType["qual"];//神武的强化等级总和；
                    // Same cap as streng, with maxNum / 10 per item.
                    if (wheqpLvl / wheqpList.Count > wequal[0]["maxNum"]._int / 10)//是否超过等级
                    {
                        continue;
                    }
                    analyObj["type"] = analyType["type"];
                    analyObj["infolinkDesc"] = _iStr;
                    if (wheqpLvl < wequal[0]["minNum"]._uint){
                        _oStr = SystemManager.database.GetLanguagePark("combatAnaly", (string)analyType["type"] + "_0");
                        if (thisCompt > 0)
                        {
                            _oStr = DebugTrace.Printf(_oStr, new string[] { thisCompt + "" });
                        }else
                        {
                            continue;
                        }
                        analyObj["infoDesc"] = _oStr;

                        analy.Add(APP.createGroup(new object[] { "state", 0, "data", analyObj, "type", "fhgrp" }));//加代n码
                        _myppt += BADPT;
                    }
                    else if (wheqpLvl >= wequal[0]["minNum"]._uint && wheqpLvl < wequal[0]["maxNum"]._uint)
                    {
                        // Unlike the urgent case, the recommended fhgrp entry is kept even when
                        // the preview is 0.
                        _oStr = SystemManager.database.GetLanguagePark("combatAnaly", (string)analyType["type"] + "_1");
                        if (thisCompt > 0)
                        {
                            _oStr = DebugTrace.Printf(_oStr, new string[] { thisCompt + "" });
                        }
                        analyObj["infoDesc"] = _oStr;

                        analy.Add(APP.createGroup(new object[] { "state", 1, "data", analyObj, "type", "fhgrp" }));//加代n码
                        _myppt += BETTERPT;
                    }
                    else
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "fhgrp" }));//加代n码
                        _myppt += BESTPT;
                    }
                    continue;

                case "stone":
                    if (itemList == null || itemList.Count == 0)
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "stone" }));//加代n码
                        _myppt += BESTPT;
                        continue;
                    }
                    _maxPt += BESTPT;
                    // Stone entries are kept even when the preview is 0, and no per-item cap
                    // applies.
                    uint stoneLtl = geteqpStoneLvl();
                    Variant squal = analyType["qual"];
                    analyObj["type"] = analyType["type"];
                    analyObj["infolinkDesc"] = _iStr;
                    if (stoneLtl < squal[0]["minNum"]._uint)
                    {
                        _oStr = SystemManager.database.GetLanguagePark("combatAnaly", (string)analyType["type"] + "_0");
                        if (thisCompt > 0)
                        {
                            _oStr = DebugTrace.Printf(_oStr, new string[] { thisCompt + "" });
                        }
                        analyObj["infoDesc"] = _oStr;
                        analy.Add(APP.createGroup(new object[] { "state", 0, "data", analyObj, "type", "stone" }));//加代n码
                        _myppt += BADPT;
                    }
                    else if (stoneLtl >= squal[0]["minNum"]._uint && stoneLtl < squal[0]["maxNum"]._uint)
                    {
                        _oStr = SystemManager.database.GetLanguagePark("combatAnaly", (string)analyType["type"] + "_1");
                        if (thisCompt > 0)
                        {
                            _oStr = DebugTrace.Printf(_oStr, new string[] { thisCompt + "" });
                        }
                        analyObj["infoDesc"] = _oStr;
                        analy.Add(APP.createGroup(new object[] { "state", 1, "data", analyObj, "type", "stone" }));//加代n码
                        _myppt += BETTERPT;
                    }
                    else
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "stone" }));//加代n码
                        _myppt += BESTPT;
                    }
                    continue;

                //总属性等级
                case "addatt":
                    List<EquipmentItem> bgList = getSelfEqpByPos(3);
                    List<EquipmentItem> whList = getSelfEqpByPos(6);
                    // With nothing at position 3 or 6 the check records state 3 with BESTPT on
                    // _myppt only.
                    if ((bgList == null || bgList.Count == 0) && (whList == null || whList.Count == 0))
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "addatt" }));//加代n码
                        _myppt += BESTPT;
                        continue;
                    }
                    _maxPt += BESTPT;
                    uint totalAttLvl = getAddAttLvl();
                    Variant addAttlvl = analyType["qual"];
                    analyObj["type"] = analyType["type"];
                    analyObj["infolinkDesc"] = _iStr;
                    if (totalAttLvl < addAttlvl[0]["minNum"]._uint){
                        _oStr = SystemManager.database.GetLanguagePark("combatAnaly", (string)analyType["type"] + "_0");
                        if(thisCompt > 0)
                        {
                            _oStr = DebugTrace.Printf(_oStr, new string[] { thisCompt + "" });
                        }
                        else
                        {
                            continue;
                        }
                        analyObj["infoDesc"] = _oStr;
                        analy.Add(APP.createGroup(new object[] { "state", 0, "data", analyObj, "type", "addatt" }));//加代n码
                        _myppt += BADPT;
                    }
                    else if (totalAttLvl >= addAttlvl[0]["minNum"]._uint && totalAttLvl < addAttlvl[0]["maxNum"]._uint)
                    {
                        _oStr = SystemManager.database.GetLanguagePark("combatAnaly", (string)analyType["type"] + "_1");
                        if (thisCompt > 0)
                        {
                            _oStr = DebugTrace.Printf(_oStr, new string[] { thisCompt + "" });
                        }
                        else
                        {
                            continue;
                        }
                        analyObj["infoDesc"] = _oStr;

                        analy.Add(APP.createGroup(new object[] { "state", 1, "data", analyObj, "type", "addatt" }));//加代n码
                        _myppt += BETTERPT;
                    }
                    else
                    {
                        analy.Add(APP.createGroup(new object[] { "state", 3, "type", "addatt" }));//加代n码
                        _myppt += BESTPT;
                    }
                    continue;

                case "equip":
                    // Equipment results are gathered into urgentArr and recomArr and their
                    // previews summed; the first fun found becomes the combined entry's link.
                    Variant equData = isAnalyStateArr(analyType["qual"], (string)analyType["type"]);// 对相应的装备进行判断
                    urgentArr.pushBack(equData["urgentNeed"]);
                    recomArr.pushBack(equData["recomArr"]);
                    equipCompt += getAnalycombatPt(analyType);
                    if(equpFun == string.Empty && analyType.ContainsKey("fun")){
                        equpFun = (string)analyType["fun"];
                    }
                    continue;
                case "nobpt":
                case "whequip":
                    // nobpt and whequip share one combined entry reported as nobpt.
                    Variant nbtData = isAnalyStateArr(analyType["qual"], (string)analyType["type"]);// 对声誉和所在的区域担保
                    nbpturgentArr.pushBack(nbtData["urgentNeed"]);
                    nbptrecomArr.pushBack(nbtData["recomArr"]);
                    nbptCompt += getAnalycombatPt(analyType);
                    if (nbptFun == string.Empty && analyType.ContainsKey("fun"))
                    {
                        nbptFun = (string)analyType["fun"];
                    }
                    continue;
                case "armor":
                    Variant armData = isAnalyStateArr(analyType["qual"], (string)analyType["type"]);// 对相应的装备进行判断
                    armorurgentArr.pushBack(armData["urgentNeed"]);
                    armorrecomArr.pushBack(armData["recomArr"]);
                    armorCompt += getAnalycombatPt(analyType);
                    if (armorFun == string.Empty && analyType.ContainsKey("fun"))
                    {
                        armorFun = (string)analyType["fun"];
                    }
                    continue;
            }
            //其他类型按子类型分析
            Variant typeData = isAnalyStateArr(analyType["qual"], (string)analyType["type"]);
            // Any other type gets its own entry: state 0 when isAnalyStateArr returned urgent
            // messages, 1 when only recommendations, 3 otherwise.
            _tStr = SystemManager.database.GetLanguagePark("combatAnaly", "tile_" + (string)analyType["type"]);
            if ((int)typeData["compt"] > 0)
            {
                string _cStr = DebugTrace.Printf(comptStrDesc, new string[] { (string)typeData["compt"] });
                typeData["comptStr"] = _cStr;
            }
            typeData["tileDesc"] = _tStr;
            if (analyType.ContainsKey("fun") && analyType["fun"] != null)
            {
                typeData["fun"]      = analyType["fun"];
                typeData["linkDesc"] = _lStr;
            }
            if (typeData["urgentNeed"].Count > 0)
            {
                analy.Add(APP.createGroup(new object[] { "state", 0, "data", typeData, "type", analyType["type"] }));
            }
            else if (typeData["recomArr"].Count > 0)
            {
                analy.Add(APP.createGroup(new object[] { "state", 1, "data", typeData, "type", analyType["type"] }));
            }
            else
            {
                analy.Add(APP.createGroup(new object[] { "state", 3, "type", analyType["type"] }));
            }
        }

        // Combined equip entry; fun and linkDesc are set only when some equip config supplied fun,
        // and the state follows the same urgent, recommended, none order.
        Variant equipdata = new Variant();
        string equipStr = SystemManager.database.GetLanguagePark("combatAnaly", "tile_" + "equip");
        if (equpFun != string.Empty)
        {
            equipdata["fun"] = equpFun;
        }
        string qipLinkStr = SystemManager.database.GetLanguagePark("combatAnaly", "tileLink_" + "equip");
        if (equipCompt > 0)
        {
            string _cStr = DebugTrace.Printf(comptStrDesc, new string[] { equipCompt + "" });
            equipdata["comptStr"] = _cStr;
        }
        equipdata["tileDesc"] = equipStr;

        if (equpFun != string.Empty)
        {
            equipdata["linkDesc"] = qipLinkStr;
        }
        equipdata["urgentNeed"] = urgentArr;
        equipdata["recomArr"]   = recomArr;
        
        if (urgentArr.Count > 0){
            analy.Add(APP.createGroup(new object[]{"state", 0, "data", equipdata, "type", "equip"}));//加代n码
        }
        else if (recomArr.Count > 0){
            analy.Add(APP.createGroup(new object[]{"state", 1, "data", equipdata, "type", "equip"}));//加代n码
        }
        else{
            analy.Add(APP.createGroup(new object[]{"state", 3, "type", "equip"}));//加代n码       
        }
        //-------------
        Variant nbtdata = new Variant();
        // Combined entry for nobpt and whequip, built the same way as the equip one.
        string nbtStr = SystemManager.database.GetLanguagePark("combatAnaly", "tile_" + "nobpt");
        if (nbptFun != string.Empty)
        {
            nbtdata["fun"] = nbptFun;
        }
        string nbtLinkStr = SystemManager.database.GetLanguagePark("combatAnaly", "tileLink_" + "nobpt");
        if (nbptCompt > 0)
        {
            string _cStr = DebugTrace.Printf(comptStrDesc, new string[] { nbptCompt + "" });
            nbtdata["comptStr"] = _cStr;
        }
        nbtdata["tileDesc"] = nbtStr;

        if (nbptFun != string.Empty)
        {
            nbtdata["linkDesc"] = nbtLinkStr;
        }
        
        nbtdata["urgentNeed"] = nbpturgentArr;
        nbtdata["recomArr"] = nbptrecomArr;

        if (nbpturgentArr.Count > 0)
        {
            analy.Add(APP.createGroup(new object[] { "state", 0, "data", nbtdata, "type", "nobpt" }));//加代n码
        }
        else if (nbptrecomArr.Count > 0)
        {
            analy.Add(APP.createGroup(new object[] { "state", 1, "data", nbtdata, "type", "nobpt" }));//加代n码
        }
        else
        {
            analy.Add(APP.createGroup(new object[] { "state", 3, "type", "nobpt" }));//加代n码       
        }
        //-------------
        Variant armordata = new Variant();
        // Combined armor entry, built the same way.
        string armorStr = SystemManager.database.GetLanguagePark("combatAnaly", "tile_" + "armor");
        if (armorFun != string.Empty)
        {
            armordata["fun"] = armorFun;
        }
        string armorLinkStr = SystemManager.database.GetLanguagePark("combatAnaly", "tileLink_" + "armor");
        if (armorCompt > 0)
        {
            string _cStr = DebugTrace.Printf(comptStrDesc, new string[] { armorCompt + "" });
            armordata["comptStr"] = _cStr;
        }
        armordata["tileDesc"] = armorStr;

        if (armorFun != string.Empty)
        {
            armordata["linkDesc"] = armorLinkStr;
        }
        armordata["urgentNeed"] = armorurgentArr; 
        armordata["recomArr"]   = armorrecomArr;

        if (armorurgentArr.Count > 0)
        {
            analy.Add(APP.createGroup(new object[] { "state", 0, "data", armordata, "type", "armor" }));//加代n码
        }
        else if (armorrecomArr.Count > 0)
        {
            analy.Add(APP.createGroup(new object[] { "state", 1, "data", armordata, "type", "armor" }));//加代n码
        }
        else
        {
            analy.Add(APP.createGroup(new object[] { "state", 3, "type", "armor" }));//加代n码       
        }


        return analy;
    }

    /// <summary>
    /// 求当前分析精准需求的战斗力
    /// </summary>
    /// <param name="analyObj"></param>
    /// <returns></returns>
    private int getAnalycombatPt(Variant analyObj)
    {
        // Estimates the combat power the player would gain by meeting a target of the given type;
        // types not listed return 0. Threshold types split qual[0] maxNum into an average target
        // per item and a remainder of items that aim one level higher.
        int result = 0;
        Dictionary<string, int> tpEquipAttInfo = new Dictionary<string, int>();
        Dictionary<string, int> newAttInfo = new Dictionary<string, int>();

        switch (analyObj["type"]._str)
        {
            case "vip":
                cfg_general_vip_dict lvlVip = CfgDatabase.svrGeneralConfig.GetVipData();
                // Power of the attribute set at index 2 of the VIP data, computed without role
                // info, plus 320 when the player already has VIP.
                newAttInfo = UIUtility.getAttData(lvlVip[2].att[0].ToVariant(), 0);
                result = UIUtility.GetAttToCombpt(newAttInfo, null);
                if (PlayerManager.characterInfo.vip > 0) {
                    result = result + 320;
                }
                break;

            case "cloak":
                int _value = GameDataManager.educationData.getCombpt();
                Variant cloakmax = analyObj["qual"][0];
                // Gap from the education combat power up to maxNum; 0 once it is reached.
                if (_value < cloakmax["maxNum"]._int){
                    result = cloakmax["maxNum"]._int - _value;
                }
                break;
            case "streng":
                uint currStrLvl = geteqpStrengLvl();// 获取当前强化提升次数,ceil
                Variant _lvlstrqual = analyObj["qual"][0];
                if (currStrLvl < _lvlstrqual["maxNum"]._uint){

                    // maxNum 100 over fifteen positions gives an average of 6 and a remainder of
                    // 10 for geteqpStrengCompt.
                    int pingjunStrLvl = _lvlstrqual["maxNum"]._int / 15;
                    int yushuStrLvl = _lvlstrqual["maxNum"]._int % 15;
                    result = geteqpStrengCompt(pingjunStrLvl, yushuStrLvl);
                }
                break;
            case "fhgrp":
                uint wheqpStrLvl = getwheqpStrengLvl();// 获取当前强化提升次数,ceil
                Variant _whlvlstrqual = analyObj["qual"][0];
                if (wheqpStrLvl < _whlvlstrqual["maxNum"]._uint){
                    // Split over ten positions: maxNum 95 gives 9 and a remainder of 5.
                    int pingjunStrLvl = _whlvlstrqual["maxNum"]._int / 10;
                    int yushuStrLvl = _whlvlstrqual["maxNum"]._int % 10;
                    result = geteqpwhStrengCompt(pingjunStrLvl, yushuStrLvl);
                }
                break;

            case "stone":
                uint stoneLtl = geteqpStoneLvl();
                Variant stqual = analyObj["qual"][0];
                if(stoneLtl < stqual["maxNum"]._uint)
                {
                    // Split over 28: maxNum 100 gives 3 and a remainder of 16 for
                    // geteqpStoneCompt.
                    int pjLvl = stqual["maxNum"]._int / 28;
                    int yuLvl = stqual["maxNum"]._int % 28;
                    result = geteqpStoneCompt(pjLvl, yuLvl);
                }
                break;
            // Power of the breeder attributes at maxClass minus those at myClass; a current level
            // of 0 counts the full target.
            case "petclass":
                int curpetLvl = (int)analyObj["myClass"];
                int minPetLvl = (int)analyObj["maxClass"];
                cfg_general_pet_breeder bridData = CfgDatabase.svrGeneralConfig.GetPet_breeder(minPetLvl);
                newAttInfo = UIUtility.getAttData(bridData.att[0].ToVariant(), 0);
                int maxCompt = UIUtility.GetAttToCombpt(newAttInfo, PlayerManager.characterInfo);

                if(curpetLvl > 0){
                    cfg_general_pet_breeder maxBridData = CfgDatabase.svrGeneralConfig.GetPet_breeder(curpetLvl);
                    tpEquipAttInfo = UIUtility.getAttData(maxBridData.att[0].ToVariant(), 0);
                    int minCompt = UIUtility.GetAttToCombpt(tpEquipAttInfo, PlayerManager.characterInfo);
                    result = maxCompt - minCompt;
                }
                else
                {
                    result = maxCompt;
                }
                break;
            // Same difference for nobility levels.
            case "nobptclass":
                int maxLvl = (int)analyObj["maxClass"];
                int curlvl = (int)analyObj["myClass"];
                cfg_general_nobility maxNob = CfgDatabase.svrGeneralConfig.GetNobByid(maxLvl);
                newAttInfo = UIUtility.getAttData(maxNob.att[0].ToVariant(), 0);
                Variant comptStr = UIUtility.GetAttToCombpt(newAttInfo, PlayerManager.characterInfo);
                if (curlvl > 0){
                    cfg_general_nobility curNob = CfgDatabase.svrGeneralConfig.GetNobByid(curlvl);
                    tpEquipAttInfo = UIUtility.getAttData(curNob.att[0].ToVariant(), 0);
                    int curComptStr = UIUtility.GetAttToCombpt(tpEquipAttInfo, PlayerManager.characterInfo);
                    result = (int)comptStr - curComptStr;
                }
                else
                {
                    result = (int)comptStr;
                }
                break;
            case "carrlvl":
                // Gap between the summed transfer attributes of tiers up to maxlvl and those up to
                // t_lvl; getMongrpAtt clamps both to the tier count.
                cfg_item_transfer_att_grp grpDataInfo =  getMongrpObj((uint)analyObj["attArr_id"]._int);
                List<cfg_item_transfer_att> transferArr =  grpDataInfo.transfer_att;
                int curLvl = (int)analyObj["t_lvl"];
                int maxLvl1 = (int)analyObj["maxlvl"];
                Dictionary<string, int> oldLvlArr = getMongrpAtt(transferArr, curLvl);
                Dictionary<string, int> newLvlArr = getMongrpAtt(transferArr, maxLvl1);
                int oldTotalCopt = UIUtility.GetAttToCombpt(oldLvlArr, PlayerManager.characterInfo);
                int newTotalCopt = UIUtility.GetAttToCombpt(newLvlArr, PlayerManager.characterInfo);
                result = newTotalCopt - oldTotalCopt;
                break;
            // Uses the same candidate choice as isAnalyStateArr and returns the deficit against
            // showtpid, else besttpid, else 0.
            case "pet":
            case "mount":
            case "hideweapon":
            case "armor":
            case "whequip":
            case "equip":
                Variant attAdd = analyObj["qual"];
                int attArrIndex = 0;
                if (attAdd.Count > 1)
                {
                    for (int i = 0; i < attAdd.Count; i++)
                    {
                        Variant attPst = attAdd[i];
                        if (attPst.ContainsKey("badtpid"))
                        {
                            List<EquipmentItem> badEqList = isHasEqpByTpid((int)attPst["badtpid"]);//有badtpid
                            if (badEqList != null && badEqList.Count > 0)
                            {
                                attArrIndex = i;//判断是那个值，直接赋值，
                                break;
                            }
                            else
                            {
                                List<EquipmentItem> eqList = new List<EquipmentItem>();
                                if (attPst.ContainsKey("besttpid"))//比较好 无beattpid的装备时才会进入
                                {
                                    eqList = isHasEqpByTpid((int)attPst["besttpid"]);
                                }
                                if (eqList != null && eqList.Count > 0)
                                {
                                    attArrIndex = i;//判断是那个值，直接赋值，
                                    break;
                                }
                            }
                        }
                    }
                }
                Variant realAttAdd = attAdd[attArrIndex];
                if(realAttAdd.ContainsKey("showtpid")){
                    result = getequipCompt((int)realAttAdd["showtpid"]);
                }else if(realAttAdd.ContainsKey("besttpid")){
                    result = getequipCompt((int)realAttAdd["besttpid"]);
                }
                break;
            case "addatt":
                // Split by 2 for getAddAttCompt: maxNum 9 gives a target of 4 with remainder 1.
                int maxNum = analyObj["qual"][0]["maxNum"]._int / 2;
                int yushuNum = analyObj["qual"][0]["maxNum"]._int % 2;
                result = getAddAttCompt(maxNum, yushuNum);
                break;
       }
        return result;
    }

    /// <summary>
    /// 获取与最好装备相差的多余属性
    /// </summary>
    /// <param name="bestTpid"></param>
    /// <returns></returns>
    private int getequipCompt(int bestTpid)
    {
        // Deficit of the equipment pack items at the best item's position against that item. Their
        // attributes are summed, using index fp when positive, and the best item's attributes are
        // doubled at paired positions. Each key of the best item contributes its positive
        // shortfall, for example 50 doubled to 100 against a held 70 gives 30; keys the best item
        // lacks are ignored.
        cfg_var_base confBest = CfgDatabase.svrItemConfig.get_item_conf((uint)bestTpid);
        int position = confBest.GetInt("pos");

        Variant tstatt = new Variant();
        Variant tposatt = new Variant();
        Dictionary<uint, EquipmentItem> posArr = PlayerManager.bagPacks.EquipmentPackIndexs;
        foreach (var ndata in posArr)
        {
            cfg_var_base __conf = CfgDatabase.svrItemConfig.get_item_conf(ndata.Value.info.tpid);
            if (position == __conf.GetInt("pos"))
            {
                int indexNum = 0;
                if (ndata.Value.info.fp > 0)
                {
                    indexNum = (int)ndata.Value.info.fp;
                }
                Dictionary<string, int> newAttInfo = UIUtility.getAttData(__conf, indexNum);
                foreach (KeyValuePair<string, int> key in newAttInfo)
                {
                    if (tstatt.ContainsKey(key.Key))
                    {
                        tstatt[key.Key]._int = tstatt[key.Key]._int + key.Value;
                    }
                    else
                    {
                        tstatt[key.Key] = key.Value;
                    }
                }
            }
        }

        Dictionary<string, int> confAtt = new Dictionary<string, int>();
        confAtt = UIUtility.getAttData(confBest, 0);

        switch (position)
        {
            case 1:
            case 7:
            case 9:
            case 18:
            case 21:
            case 22://双格位置
                foreach (KeyValuePair<string, int> key in confAtt)
                {
                    tposatt[key.Key] = key.Value * 2;
                }
                break;
            default:
                foreach (KeyValuePair<string, int> key in confAtt)
                {
                    tposatt[key.Key] = key.Value;
                }
                break;
        }

        Dictionary<string, int> badatt = new Dictionary<string, int>();
        foreach (string key in tposatt.StrKeys)
        {
            if (tstatt.ContainsKey(key))
            {
                int value = (int)tposatt[key] - (int)tstatt[key];
                badatt[key] = value <= 0 ? 0 : value;
            }
            else
            {
                badatt[key] = (int)tposatt[key];
            }
        }
        return UIUtility.GetAttToCombpt(badatt, PlayerManager.characterInfo);
    }

    /// <summary>
    /// 获取与最大化累积的差距
    /// </summary>
    /// <param name="averageLvl">平均获取等级</param>
    /// <param name="remander">平均值的余增</param>
    /// <returns></returns>
    public int geteqpStrengCompt(int averageLvl,int remander)
    {
        // Power gained by raising each item from getselfEqp() to its target strengthening level:
        // averageLvl, plus 1 when its position is among the first remander entries of
        // _equipStrenArr. Per-attribute gains are summed across items and converted to power
        // without role info.
        int coptCompt = 0;
        List<EquipmentItem> itemList = getselfEqp();
        Variant lvlAttInfo = new Variant();
        Dictionary<string, int> equiAttInfo = new Dictionary<string, int>();
        //强化筛选
        foreach (EquipmentItem item in itemList)//必须统计长度
        {
            cfg_var_base confData = CfgDatabase.svrItemConfig.get_item_conf(item.info.tpid); ;
            int mLevel = averageLvl;
            for(int i = 0;i < remander;i++)
            {
                int poslevel = _equipStrenArr[i];
                if (confData.GetInt("pos") == poslevel)
                {
                    mLevel = mLevel + 1;
                    break;
                }
            }
            //与当前相比
            Variant strenatt = geteqpStrengAddAtt(confData as cfg_item_equip, (int)item.info.flvl, mLevel);
            foreach (string key in strenatt.StrKeys)
            {
                if (lvlAttInfo.ContainsKey(key))
                {
                    lvlAttInfo[key]._int = lvlAttInfo[key]._int + (int)strenatt[key];
                }
                else
                {
                    lvlAttInfo[key] = strenatt[key];
                }
            }
        }
        equiAttInfo = UIUtility.getAttData(lvlAttInfo, 0);
        coptCompt = UIUtility.GetAttToCombpt(equiAttInfo, null);
        return coptCompt;
    }

    /// <summary>
    /// 计算与最大的差距，返回属性,最大强化
    /// </summary>
    /// <returns></returns>
    private Variant geteqpStrengAddAtt(cfg_item_equip confData,int myLvl,int maxlvl){
        // For each attribute of the first forge entry the base value cancels out, so the result is
        // the level bonus at maxlvl minus the bonus at myLvl, floored at 0; an item at or above
        // target adds nothing. Config without forge_att returns an empty Variant.
        Variant atts = new Variant();
        if(confData.ContainsKey("forge_att")){
            cfg_item_forge_att forgeatt = confData.forge_att[0];
            foreach (cfg_att_base.TypeValue itemdata in forgeatt.datas)
            {
                string typeAtt              = itemdata.tpStr;
                int __oldStr                = forgeatt[typeAtt] + UIUtility.GetForgeAttLvlAdd(typeAtt, myLvl);
                int __maxStr                = forgeatt[typeAtt] + UIUtility.GetForgeAttLvlAdd(typeAtt, maxlvl);
                atts[typeAtt]               = (__maxStr - __oldStr) <= 0 ? 0 : (__maxStr - __oldStr);
            }
        }
        return atts;
    }

    /// <summary>
    /// 获取神武强化属性与目标强化等级属性之间的差值
    /// </summary>
    /// <returns></returns>
    public int geteqpwhStrengCompt(int averageLvl, int remander)
    {
        // Same as geteqpStrengCompt for the items from getselfEqp(true), using fh as the current
        // level, _whequipStrenArr for the bonus positions and the character's role info for power.
        int coptCompt = 0;
        List<EquipmentItem> itemList = getselfEqp(true);
        Variant lvlAttInfo = new Variant();
        //强化筛选
        
        foreach (EquipmentItem item in itemList)//必须统计长度
        {
            cfg_var_base confData = CfgDatabase.svrItemConfig.get_item_conf(item.info.tpid);;
            int mLevel = averageLvl;
            for (int i = 0; i < remander; i++)
            {
                int poslevel = _whequipStrenArr[i];
                if (confData.GetInt("pos") == poslevel)
                {
                    mLevel = mLevel + 1;
                    break;
                }
            }
            Variant strenatt = getwheqpStrengAddAtt(confData, (int)item.info.fh, mLevel);
            foreach (string key in strenatt.StrKeys)
            {
                if (lvlAttInfo.ContainsKey(key))
                {
                    lvlAttInfo[key]._int = lvlAttInfo[key]._int + (int)strenatt[key];
                }
                else
                {
                    lvlAttInfo[key] = strenatt[key];
                }
            }
        }
        Dictionary<string, int> equiAttInfo = UIUtility.getAttData(lvlAttInfo, 0); 
        coptCompt = UIUtility.GetAttToCombpt(equiAttInfo, PlayerManager.characterInfo) ;
        return coptCompt;
    }

    /// <summary>
    /// Compares the configured soul attributes for the position at myLvl and at maxlvl, pairing
    /// entries by name and keeping positive differences; names in only one list are dropped, and
    /// config without eqp_fh_grp gives an empty Variant.
    /// </summary>
    private Variant getwheqpStrengAddAtt(cfg_var_base confData,int myLvl,int maxlvl)
    {
        Variant atts = new Variant();
        if (confData.ContainsKey("eqp_fh_grp"))
        {
            int  pos = confData.GetInt("pos");
            //取当前数据的对象，用对象给神魂赋值，用生成的atts给能力赋值
            List<Variant> __myCurAtts = CfgDatabase.svrItemConfig.GetfhSoulAttInfo(pos, myLvl);
            List<Variant> __purCurAtts = CfgDatabase.svrItemConfig.GetfhSoulAttInfo(pos, maxlvl);

            foreach(Variant nAtts in __purCurAtts){
                foreach(Variant lAtts in __myCurAtts){
                    if(nAtts["name"] == lAtts["name"]){
                        atts[lAtts["name"]] = ((int)nAtts["value"] - (int)lAtts["value"]) <= 0 ? 0 : ((int)nAtts["value"] - (int)lAtts["value"]);
                    }
                }
            }
        }
        return atts;
    }

    /// <summary>
    ///  获取魔轮的数据
    /// </summary>
    /// <param name="tpid">魔轮的id</param>
    /// <returns></returns>
    private cfg_item_transfer_att_grp getMongrpObj(uint tpid)
    {
        // Returns the transfer group referenced by the item's config, or null when the config has
        // no transfer_att_grp.
        cfg_var_base confData = CfgDatabase.svrItemConfig.get_item_conf(tpid);
        cfg_var_base _confData = confData;
        if (_confData.ContainsKey("transfer_att_grp"))
        {
            cfg_item_transfer_att_grp info = CfgDatabase.svrItemConfig.GetTransferAttGrpById(_confData.GetInt("transfer_att_grp"));
            return info;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 获取魔轮的属性
    /// </summary>
    /// <param name="transferArr">属性</param>
    /// <param name="lvl">阶数</param>
    /// <returns></returns>
    private Dictionary<string, int> getMongrpAtt(List<cfg_item_transfer_att> transferArr,int lvl)
    {
        // Sums the first attribute set of tiers 0 to lvl - 1, with lvl clamped to the tier count;
        // lvl 3 sums tiers 0, 1 and 2, and lvl 0 returns an empty map.
        Dictionary<string, int> addAtt = new Dictionary<string, int>();
        if(lvl > transferArr.Count)
        {
            lvl = transferArr.Count;
        }

        for(int i = 0;i< lvl; i++)
        {
            cfg_item_transfer_att itemData = transferArr[i];
            cfg_item_transfer_att_att itemAtt = itemData.att[0];
            foreach (cfg_att_base.TypeValue key in itemAtt.datas)
            {
                string att_key = key.tpStr;
                if (addAtt.ContainsKey(att_key))
                {
                    addAtt[att_key] = addAtt[att_key] + itemAtt[att_key];
                }
                else
                {
                    addAtt.Add(att_key, itemAtt[att_key]);
                }
            }
        }
        return addAtt;
    }
    /// <summary>
    /// Returns the letter at the type's index in the configured combatsort list, so the third
    /// listed type gets c; the result is empty when the list is missing, the entry has no type or
    /// the type is not listed. alphatArr holds 21 letters, so only the first 21 listed types map to
    /// one.
    /// </summary>
    string analyDataSort(Variant data)
    { 
        List<string> sortArr = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("combatsort");
        if(sortArr == null){
            return string.Empty;
        }
        if(!data.ContainsKey("type")){
            return string.Empty;
        }
        for(int i = 0;i<sortArr.Count;i++){
            if(string.Compare(data["type"]._str, sortArr[i]) == 0){
                return alphatArr[i];
            }
        }
        return string.Empty;
    }
}
