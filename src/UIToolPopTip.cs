/*
 * Shows stacked notices: up to three text messages and up to three currency or experience lines,
 * each stamped with realtimeSinceStartup and dropped once older than 3 seconds. Show and ShowMoney
 * only queue entries and set isRun. UpdateTime must be called repeatedly from outside, since this
 * is not Unity's Update; each call redraws both labels and their backgrounds or icons. ShowItem
 * starts a separate animation that flies an item icon out to the right, then toward the bag.
 * exp_add_sprite totals the experience bonus shown beside experience lines.
 */
using Mogo.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIToolPopTip : MonoBehaviour 

{
    /// <summary>
    /// Gates UpdateTime. Show and ShowMoney set it, and it is cleared once both lists are found
    /// empty, so an idle tip does no work.
    /// </summary>
    bool isRun = true;

    public UILabel labInfo;
    public GameObject[] bg;

    /// <summary>
    /// Text messages, oldest first. Show caps the list at three, and entry i is paired with
    /// background bg[2 - i].
    /// </summary>
    List<msgStruct> strList = new List<msgStruct>(3);


    //消息提示栏内容
    string cachestr = string.Empty;
    public UILabel MoneyInfo;
    public UISprite[] Icon;
    /// <summary>
    /// Currency lines, capped at three by ShowMoney. Index i in this list also selects Icon[i],
    /// expAdd[i] and expAddSp[i].
    /// </summary>
    List<moneyInfoData> MoneyInfoList = new List<moneyInfoData>();

    public GameObject[] expAdd;
    public UILabel[] expAddSp;

    //物品获取提示栏内容
    public UILabel itemInfo;
    public GuiBagItem[] itemIcon;

    //缩放曲线
    public AnimationCurve ac;

    //获得物品目标位置
    Vector3 TargetPos = Vector3.zero;
    /// <summary>
    /// Target is moved once to the bag button's world position, so its localPosition gives
    /// TargetPos in this panel's space.
    /// </summary>
    public Transform Target;

    //记录总数
    int ItemsCnt;

    public void Show(string msg)
    {
        
        // A fourth message drops the oldest before it is added.
        if (strList.Count == 3) strList.RemoveAt(0);
        msgStruct entry = new msgStruct();
        entry.str = msg;
        // realtimeSinceStartup ignores Time.timeScale, so the 3-second expiry in UpdateTime also
        // runs while the game is paused.
        entry.time = Time.realtimeSinceStartup;
        strList.Add(entry);
        isRun = true;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void UpdateTime(){
        if (!isRun)
            return;

        // cnt counts the sections that still had entries. If both are empty it stays 0, and isRun
        // is cleared at the end.
        cachestr = string.Empty;
        int cnt = 0;
        if (strList.Count > 0) {
            if (!gameObject.activeSelf)
                gameObject.SetActive(true);
            for (int i = 0; i < strList.Count; i++) {
                if (Time.realtimeSinceStartup - strList[i].time > 3f)
                {
                    strList.RemoveAt(i);
                }else{
                    // Backgrounds fill from the highest index down: with two live messages, bg[2]
                    // and bg[1] are shown.
                    if (!bg[2 - i].activeSelf) bg[2 - i].SetActive(true);
                    // The last entry gets no trailing newline, so the label ends without a blank
                    // line.
                    if (i == strList.Count - 1){
                        cachestr = cachestr + strList[i].str;
                    } else {
                        cachestr = cachestr + strList[i].str + "\n";
                    }
                }
            }
            // Hides the lowest 3 - Count backgrounds. With one message left, bg[0] and bg[1] are
            // hidden.
            for (int i = 0; i < (3 - strList.Count); i++) {
                if (bg[i].activeSelf) bg[i].SetActive(false);
            }
            if (labInfo != null)
                labInfo.text = cachestr;
            cnt++;
            } else {
                for (int i = 0; i < bg.Length; i++) {
                    if (bg[i].activeSelf) bg[i].SetActive(false);
                }
                labInfo.text = string.Empty;
            }

        cachestr = string.Empty;
        if (MoneyInfoList.Count > 0) {
            if (!gameObject.activeSelf)
                gameObject.SetActive(true);
            // Every icon is hidden first, so each pass re-shows only the slots still in use, with
            // their sprite chosen afresh.
            for (int i = 0; i < Icon.Length; i++) {
                if (Icon[i].cachedGameObject.activeSelf) {
                    Icon[i].cachedGameObject.SetActive(false);
                    expAdd[i].SetActive(false);
                }
            }
            for (int i = 0; i < MoneyInfoList.Count; i++) {
                if (Time.realtimeSinceStartup - MoneyInfoList[i].time > 3f) {
                    MoneyInfoList.RemoveAt(i);
                }else{
                    // Because all icons were just hidden, this runs for each live entry. Types 1
                    // to 4 pick a sprite, and any other type keeps the default name.
                    if (!Icon[i].cachedGameObject.activeSelf) {//金钱消息提示
                        expAdd[i].SetActive(false);
                        Icon[i].cachedGameObject.SetActive(true);
                        string spriteName = "元宝";
                        if (MoneyInfoList[i].type == 1) {
                            spriteName = "铜钱";
                        } else if (MoneyInfoList[i].type == 2) {
                            spriteName = "元宝";
                        } else if (MoneyInfoList[i].type == 3) {
                            spriteName = "绑元";
                        } else if (MoneyInfoList[i].type == 4) {
                            // Only experience lines show the bonus badge, and only when the caller
                            // passed isMon and exp_add_sprite returns a non-empty string.
                            spriteName = "EXP";
                            expAddSp[i].text = exp_add_sprite();
                            if (exp_add_sprite() == string.Empty || !MoneyInfoList[i].isMon)
                            {
                                expAdd[i].SetActive(false);
                            }else{
                                expAdd[i].SetActive(true);
                            }
                        }
                        Icon[i].spriteName = spriteName;
                        Icon[i].MakePixelPerfect();
                    }
                    // Entries are joined the same way as the text section: a newline between them,
                    // none after the last.
                    if (i == MoneyInfoList.Count - 1) {
                        cachestr = string.Format(cachestr + "{0}", MoneyInfoList[i].info);
                    } else {
                        cachestr = string.Format(cachestr + "{0}\n", MoneyInfoList[i].info);
                    }
                }
            }
            
            if (MoneyInfo != null)
                MoneyInfo.text = cachestr;
            cnt++;
        } else {
            for (int i = 0; i < Icon.Length; i++) {
                Icon[i].cachedGameObject.SetActive(false);
                expAdd[i].SetActive(false);
            }
            MoneyInfo.text = string.Empty;
        }
        // isRun goes false only when both lists were already empty at the start of this pass. The
        // pass after the last entry expires therefore clears the labels and backgrounds first.
        if(cnt == 0) isRun = false;
    }
    /// <summary>
    /// 金钱消息提示
    /// </summary>
    /// <param name="msg">消息内容</param>
    /// <param name="type">1 tongqian 2 yuanbao 3 bandyuanbao 4 exp</param>
    /// <param name="isMon">是否显示经验加成</param>
    public void ShowMoney(string msg, int type, bool isMon = false)
    {
        // Same cap of three as Show, dropping the oldest line.
        if (MoneyInfoList.Count >= 3) MoneyInfoList.RemoveAt(0);
        moneyInfoData entry = new moneyInfoData();
        entry.info = msg;
        entry.type = type;
        entry.time = Time.realtimeSinceStartup;
        entry.isMon = isMon;
        MoneyInfoList.Add(entry);
        isRun = true;
    }

    /// <summary>
    /// msg is not read. Only id and cnt drive the flying item.
    /// </summary>
    public void ShowItem(string msg, int id, int cnt)
    {
        if (!gameObject.activeSelf)
            gameObject.SetActive(true);

        // A zero TargetPos means not yet computed, so the bag position is read only on the first
        // call that finds it zero.
        if (TargetPos == Vector3.zero)
        {
            Target.position = GUIManager.MainGUIPanel.BagBg.cachedTransform.position;
            TargetPos = Target.localPosition;
        }
 
        AddItem(id, cnt);
    }
    void AddItem(int id, int cnt)
    {
        // At most six items can be in their first flight at once. Further calls are ignored, not
        // queued.
        if (ItemsCnt >= 6)
            return;
        var item = GuiBagItemTools.instance.CreateGuiBagItem(itemInfo.cachedTransform);
        item.SetValue(id);
        item.SetItemNum(cnt, 0);

        if (ItemsCnt < 0)
            ItemsCnt = 0;

        ItemsCnt++;

        // Each item slides to x = 200 + ItemsCnt * 75 over 0.5 s. Two items in flight at once land
        // at 275 and 350.
        TweenPosition tp = TweenPosition.Begin(item.gameObject, 0.5f, new Vector3(200 + ItemsCnt * 75, 0, 0));

        // When the slide ends, the slot is freed. The item then moves to TargetPos and shrinks to
        // a tenth of its size over 1.2 s, both along curve ac. On arrival the main panel shakes
        // icon 2 and the item is destroyed.
        EventDelegate ed = new EventDelegate(delegate()
        {
            ItemsCnt--;
            TweenPosition tp2 = TweenPosition.Begin(item.gameObject, 1.2f, TargetPos);
            tp2.animationCurve = ac;
            TweenScale ts = TweenScale.Begin(item.gameObject, 1.2f, new Vector3(0.1f, 0.1f, 0.1f));
            ts.animationCurve = ac;
            EventDelegate ed2 = new EventDelegate(() =>
                {
                    GUIManager.MainGUIPanel.IconShake(2);
                    GameObject.Destroy(item.gameObject);
                });
            tp2.SetOnFinished(ed2);
        });
        tp.SetOnFinished(ed);

    }
    /// <summary>
    /// Each self state and each bless state adds the int parsed from its "add_exp" language entry,
    /// if that entry is non-empty. Being in a team adds 3, 6, 9 or 12 for 2, 3, 4 or 5+ players.
    /// For example, one state worth 10 in a three-player team gives "+16%". A zero total returns
    /// the empty string, which UpdateTime reads as "hide the badge".
    /// </summary>
    string exp_add_sprite()
    {
        string stateExp = string.Empty;
        int totalPct = 0;
        for (int i = 0; i < PlayerManager.characterInfo._selfStates.Count; i++)
        {
            stateExp = SystemManager.database.GetLanguagePark("add_exp", statesKey(1, PlayerManager.characterInfo._selfStates[i]));
            if(stateExp != string.Empty)
            {
                totalPct += int.Parse(stateExp);
            }
        }
        for (int i = 0; i < PlayerManager.characterInfo._blessStates.Count; i++)
        {
            stateExp = SystemManager.database.GetLanguagePark("add_exp", statesKey(2, PlayerManager.characterInfo._blessStates[i]));
            if (stateExp != string.Empty)
            {
                totalPct += int.Parse(stateExp);
            }
        }
        if (GameDataManager.teamData.team_id != 0)
        {
            if (GameDataManager.teamData.TeamPlayNum() > 4)
            {
                totalPct += 12;
            }
            else if(GameDataManager.teamData.TeamPlayNum() > 3)
            {
                totalPct += 9;
            }
            else if (GameDataManager.teamData.TeamPlayNum() > 2)
            {
                totalPct += 6;
            }
            else if (GameDataManager.teamData.TeamPlayNum() > 1)
            {
                totalPct += 3;
            }
        }
        if (totalPct > 0)
        {
            return "+" + totalPct + "%";
        }else{
            return string.Empty;
        }
    }
    /// <summary>
    /// Ids 201 and 202 map to "state_" plus the id. Any other id returns the name from the bless
    /// config or the state config, chosen by the state's own bless flag; type is not read. A
    /// missing config entry returns the empty string.
    /// </summary>
    public string statesKey(int type, msg_state_par _selfStates)
    {
        string name = string.Empty;
        if (_selfStates.id == 201 || _selfStates.id == 202)
        {
            name = string.Format("{0}{1}", "state_", _selfStates.id);
        }else{
            if (_selfStates.bless)
            {
                cfg_skill_bstate _bstate = CfgDatabase.svrSkillConfig.get_bless_data((int)_selfStates.id);
                if (_bstate != null)
                {
                    return _bstate.name;
                }
            }
            else
            {
                cfg_skill_state _state = CfgDatabase.svrSkillConfig.get_state_desc((int)_selfStates.id);
                if (_state != null)
                {
                    return _state.name;
                }
            }

        }
        return name;

    }
}

/// <summary>
/// One currency line: display text, type 1 to 4 choosing the icon, creation time used for expiry,
/// and isMon allowing the experience bonus badge.
/// </summary>
public class moneyInfoData
{
    public string info;
    public int type;
    public float time;
    public bool isMon;
}

/// <summary>
/// Holds an item notice's text, item id, count and creation time.
/// </summary>
public class itemInfoData
{
    public string info;
    public int itemId;
    public int itemCnt;
    public float time;
}
