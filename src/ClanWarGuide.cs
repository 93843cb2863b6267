/*
 * Drives the clan war guide panel: it shows the drops, the boss progress and health, the stage and
 * close-door timers, the step tips and a side panel that slides in and out. _setCltwarInfo sets it
 * up and UpdateLvlMonHp feeds it boss health; both rebuild the progress text and step tip and send
 * a request to the server. Update runs the timers and the slide each frame while the object is
 * active in the hierarchy. The boss list _monsHp, the cached map side and the step index are
 * shared by these paths, and OnDisable resets the last two.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClanWarGuide : MonoBehaviour
{
    #region 【组件】
    public UILabel allTimeLabel;
    public UILabel timeLabel;
    public UILabel processLabel;
    public UILabel tragetLabel;
    public UILabel bloodLabel;
    public Transform ItemParent;

    /// <summary>
    /// Created by _setCltwarInfo with three slots; SetBagItem indexes into it, so it must run after
    /// that.
    /// </summary>
    GuiBagItem[] bagitems;
    #endregion


    public GameObject LeftContainer1;
    public UISprite btn_arrow;
    /// <summary>
    /// Slide state read by Update: 0 idle, 1 moving right toward x 24, 2 moving left toward x -339.
    /// </summary>
    int leftState = 0;

    public GameObject blood;

    public UILabel stepTipLable;
    public UILabel closeDoorTimer;
    /// <summary>
    /// Kept sorted by mon_id, so position i is boss number i + 1 in the progress text.
    /// </summary>
    protected List<monC> _monsHp = new List<monC>();

    protected tmtrigs _cltWarTmtrigs;

    public bool isClanWar;
    /// <summary>
    /// Last finished slide: 1 means the panel rests at x 24, 2 means it rests at x -339.
    /// OnClickLeftFade uses it to pick the direction.
    /// </summary>
    private int before = 2;

    public UILabel[] alllabs;
    void Awake()
    {
        // Label i gets the language text under key "clanwarlabs" + i.
        for (int i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("copyguidepanel", "clanwarlabs" + i);
        }
    }

    public void OnClickLeftFadeOut()
    {
        // A slide starts only from the exact rest position, which the clamps in Update set, so a
        // click during a slide is ignored.
        if (LeftContainer1.transform.localPosition.x == -339f)
        {   
            leftState = 1;
        }
    }

    public void OnClickLeftFadeIn()
    {
        if (LeftContainer1.transform.localPosition.x == 24f)
        {
            leftState = 2;
        }
    }

    public void OnClickLeftFade()
    {
        if (before == 1)
        {
            OnClickLeftFadeIn();
        }
        else
        {
            OnClickLeftFadeOut();
        } 
    }

    public void OnPlayerIn()
    {
        // Four seconds in, the panel toggles; at eight seconds it slides back to -339, which only
        // starts if it is then resting at 24.
        APP.Instance.timer.doOnce(4000, OnClickLeftFade, true);
        APP.Instance.timer.doOnce(8000, OnClickLeftFadeIn, true);
    }

    void Update()
    {
        if (this.gameObject.activeInHierarchy)
        { 
            _processForCltwar();

            if (leftState != 0)
            {
                if (leftState == 1)
                {
                    // From -339 it takes ten frames: nine steps reach 21, the tenth reaches 61 and
                    // is clamped to 24.
                    LeftContainer1.transform.localPosition += new Vector3(40, 0, 0);
                    Vector3 v = LeftContainer1.transform.localPosition;
                    if (v.x >= 24)
                    {
                        leftState = 0;
                        before = 1;
                        btn_arrow.spriteName = "隐藏";
                        LeftContainer1.transform.localPosition = new Vector3(24, 0, 0);;
                    }
                }
                else if (leftState == 2)
                {
                    // From 24, nine steps reach -336; the tenth reaches -376 and is clamped to
                    // -339.
                    LeftContainer1.transform.localPosition += new Vector3(-40, 0, 0);
                    if (LeftContainer1.transform.localPosition.x <= -339)
                    {
                        leftState = 0;
                        before = 2;
                        btn_arrow.spriteName = "消息";
                        LeftContainer1.transform.localPosition = new Vector3(-339f, 0, 0);
                    }
                }
            }
        }
    }
    public void _setCltwarInfo()
    {
        GUIManager.CopyGuidePanel.ClanWar.SetActive(true);
        // Three slots spaced 76 apart under ItemParent.
        this.bagitems = GuiBagItemTools.instance.CreateGuiBagItems(this.ItemParent.transform, 3, 76.0f);

        List<cfg_client_general_drop_itm> drops;
        if (GUIManager.CopyGuidePanel._curClientConf != null)
        {
            drops = GUIManager.CopyGuidePanel._getDropItem();
            if (drops != null)
            {
                GuiBagItemTools.SetBagItem(this.bagitems, drops);
            }
        }
        List<tmtrigs> trigs = GUIManager.CopyGuidePanel._battleGuide._triggerArr;
        cfg_client_general_diff curConf = GUIManager.CopyGuidePanel._curClientConf;
        // The first trigger whose showid matches is kept; if none matches, the earlier
        // _cltWarTmtrigs stays as it was.
        if (curConf.showid > 0 && trigs.Count > 0)
        {
            int showid = curConf.showid;
            for (var i = 0; i < trigs.Count; i++)
            {
                if (trigs[i].showid == showid)
                {
                    this._cltWarTmtrigs = trigs[i];
                    break;
                }
            }
        }

        // Progress runs before the step tip because it caches mapside, which the tip key uses.
        this._setCltwarProgress();

        if (GUIManager.CopyGuidePanel._curMode == (int)CopyMode.CLIENT_CITYWAR)
        {
            UpdateStepTipInfo();
        }

        NetSocket.Request.c2s_ply_msg req = new NetSocket.Request.c2s_ply_msg();
        req.tp = 28;
        req.subtp = 5;
        req.self_level_iid = GUIManager.CopyGuidePanel._curLvlData.llid;
        NetworkManager.ClientHandle.Send(req);

        this.OnPlayerIn();
    }
    /// <summary>
    /// Each entry's "tpid" goes into the slot at the same index, so data may hold at most as many
    /// entries as there are slots.
    /// </summary>
    public void SetBagItem(List<Cross.Variant> data)
    {
        for (int i = 0; i < data.Count; i++)
        {
            this.bagitems[i].SetActive(true);
            this.bagitems[i].SetValue(data[i]["tpid"]._int32);
        }
    }
    protected void _setCltwarProgress()
    {
        string desc = String.Empty;
        int idx = 0;
        var charInfo = PlayerManager.characterInfo;
        uint sideid = charInfo.camp;
        var cwInfo          = GameDataManager.levelData.GetCitywarInfo();
        // Side 2 when the player's level side equals the defending side, else 1.
        var mapside         = (charInfo.lvlsideid == cwInfo.defside) ? 2 : 1;
        this.mapside        = mapside;//缓存本地方

        var curpro = this._getCurProInfo();
        // With no boss above 0 health, or an index past 4, all four bosses count as done: progress
        // shows 4/4 and the health bar is hidden.
        if(curpro == null || curpro["idx"]._int > 4)
        {
            idx = 4;
            if (GUIManager.CopyGuidePanel._curClientConf.finalmap > 0)
            {
                desc = SystemManager.database.GetLanguagePark("multiLvlInfo", "cltwar_desc_incity");
            }
            else
            {
                // With sideid 1 and mapside 2 at idx 4 the key is "cltwar_desc1_2_4".
                desc = SystemManager.database.GetLanguagePark("multiLvlInfo", "cltwar_desc" + sideid + "_" + mapside + "_" + idx);
            }
            this.blood.SetActive(false);
        }
        else
        {
            this.blood.SetActive(true);
            idx = curpro["idx"]._int;
            desc = SystemManager.database.GetLanguagePark("multiLvlInfo", "cltwar_desc" + sideid + "_" + mapside + "_" + idx);
            // For bosses at 0, 0, 37 and 100 percent, idx is 3 and the label shows "37%".
            this.bloodLabel.text = curpro["hp_per"]._str + "%";
        }
        this.tragetLabel.text = desc;
        this.processLabel.text = idx + "/4";
    }
    //返回 如果有血量大于0的 返回它
    protected Cross.Variant _getCurProInfo()
    {
        Cross.Variant outdata = null;
        for (var i = 0; i < this._monsHp.Count; i++)
        {
            if (this._monsHp[i].hp_per > 0)
            {
                outdata = APP.createGroup("hp_per", this._monsHp[i].hp_per, "idx", i + 1);
                break;
            }
        }
        return outdata;
    }
    public void UpdateLvlMonHp(List<monC> mons,bool isSingle)
    {
        if (GUIManager.CopyGuidePanel._curMode == (int)CopyMode.CLIENT_CITYWAR)
        {
            //逻辑：更新之前相同数据——>添加没有数据——>按mon_id从小到大排序
            for (var j = 0; j < mons.Count; j++)
            {
                bool isExist = false;
                for (var k = 0; k < this._monsHp.Count; k++)
                {
                    if (mons[j].mon_id == this._monsHp[k].mon_id)
                    {
                        this._monsHp[k] = mons[j];
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    this._monsHp.Add(mons[j]);
                }
            }
            this._monsHp.Sort((monC a, monC b) =>
            {
                return a.mon_id.CompareTo(b.mon_id);
            });

            if (this.gameObject.activeInHierarchy)
            {
                this._setCltwarProgress();
                this.UpdateStepTipInfo();
            }
        }
        // The request is sent in every mode, while the merge above runs only in city war mode.
        NetSocket.Request.c2s_ply_msg req = new NetSocket.Request.c2s_ply_msg();//请求一次boss数据 成功才处理
        req.tp = 28;
        req.subtp = 5;
        req.self_level_iid = GUIManager.CopyGuidePanel._curLvlData.llid;
        NetworkManager.ClientHandle.Send(req);
    }
    public bool _shouldRefreshUI()
    {
        if (!this.gameObject.activeInHierarchy)
        {
            return false;
        }
        if (GUIManager.CopyGuidePanel._curClientConf == null ||
                GUIManager.CopyGuidePanel._curLvlData == null)
        {
            return false;
        }
        return true;
    }
    protected void _processForCltwar()//刷新时间
    {
        // Server time is in milliseconds; both deadlines are compared in seconds.
        long curSecs = NetSocket.Connection.cur_server_tm / 1000;
        //全部副本时间
        if (GUIManager.CopyGuidePanel._endTm > curSecs)
        {
            string time = UIUtility.get_time((uint)(GUIManager.CopyGuidePanel._endTm - curSecs), true, true);
                allTimeLabel.text = time;
        }

        //副本关卡时间
        if (this._cltWarTmtrigs != null)
        {
            // When the stage deadline has passed outside the close-door steps, the stage timer is
            // left as it was last shown.
            if (curSecs > this._cltWarTmtrigs.tm && curStepTipIndex != 0 && curStepTipIndex != 4)
            {
                return;
            }
            // The remaining time is held at 0 once curSecs is past tm.
            uint tm = curSecs > this._cltWarTmtrigs.tm ? 0 : (uint)(this._cltWarTmtrigs.tm - curSecs);
            string time = UIUtility.get_time(tm, true, true);
            // An empty time string is shown as "0".
            if (time == String.Empty)
            {
                
                time = "0";
            }
            timeLabel.text = time;
            // Step indexes 0 and 4 also show the close-door countdown; after the deadline it shows
            // the closed text and keeps that.
            if (curStepTipIndex == 0 || curStepTipIndex == 4)
            {
                if (curSecs > this._cltWarTmtrigs.tm)
                {
                    closeDoorTimer.text = SystemManager.database.GetLanguagePark("board_manager", "t_closed");
                    return;
                }

                if (!closeDoorTimer.gameObject.activeSelf)
                {
                    closeDoorTimer.gameObject.SetActive(true);
                }

                string timeText = UIUtility.get_time(tm, false, true);
                if (timeText == String.Empty)
                {
                    timeText = "0";
                }

                closeDoorTimer.text = timeText;
            }
        }
    }

    //进门/击杀BOSS修改UI相应提示语句
    int curStepTipIndex = -1;
    private string show;
    public void UpdateStepTipInfo()
    {
        // The step index is the number of bosses at 0 health or less, counted over the whole list.
        int curIndex = this.curStepTipIndex;
        this.curStepTipIndex = 0 ;
        for (var i = 0; i < this._monsHp.Count; i++)
        {
            if (this._monsHp[i].hp_per <= 0)
            {
                this.curStepTipIndex++;
                continue;
            }
        }
        // A tip is redrawn only when that count has gone up since the last call, so repeated
        // updates with the same count leave the tip alone.
        if (curIndex < curStepTipIndex)
        {
            CloseTip();
            // A count above 3 closes the tip and shows nothing new.
            if (curStepTipIndex < 0 || curStepTipIndex > 3)
            {//MAX SIDE is 3,从0开始
                return;
            }
            if (delayDisableTip != 0)
            {
                Mogo.Util.TimerHeap.DelTimer(delayDisableTip);
                delayDisableTip = 0;
            }
            // The key joins the step and the cached side, e.g. step 1 on side 2 gives "1_2".
            var tipText = UIUtility.tansformTxt("clanwarStepTips", curStepTipIndex.ToString() + "_" + mapside.ToString());//拿本地方信息
            if (!string.IsNullOrEmpty(tipText))
            {
                if (!stepTipLable.gameObject.activeSelf)
                {
                    stepTipLable.gameObject.SetActive(true);
                }

                if ((curStepTipIndex == 0 || curStepTipIndex == 4))
                {
                    if (!closeDoorTimer.gameObject.activeSelf)
                    {
                        closeDoorTimer.gameObject.SetActive(true);
                    }
                }

                stepTipLable.text = tipText;
            }

        }
    }

    private void CloseTip()
    {
        if (stepTipLable.gameObject.activeSelf)
        {
            stepTipLable.gameObject.SetActive(false);
        }

        if (closeDoorTimer.gameObject.activeSelf)
        {
            closeDoorTimer.gameObject.SetActive(false);
        }
    }

    void OnDisable()
    {
        CloseTip();
        // Back to -1 so that, after the panel is shown again, a count of 0 counts as a rise and
        // the first tip appears.
        curStepTipIndex = -1;
        delayDisableTip = 0;
        mapside = -1;
    }


    /// <summary>
    /// Timer id; a nonzero one is removed from TimerHeap before a new tip is shown.
    /// </summary>
    uint delayDisableTip = 0;
    int mapside = -1;
    public void GoToDoor()//跳转下一关
    {
        uint key = GUIManager.CopyGuidePanel._getCurMap();
        string target = this.tragetLabel.text;
        // The link is the text between "[url=" and the next "]"; for "[url=abc]" that is "abc". An
        // empty link is not followed.
        if (target.IndexOf("[url=") > -1)
        {
            int index = target.IndexOf("[url=") + 5;
            int end = target.IndexOf("]", index);
            if (end > index)
            {
                string link = target.Substring(index, end - index);
                UrlTrigger.Linkfun(link);
            }
        }
    }

    public void OnClickExit()//退出
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // Plays the click sound, then asks for confirmation; leaving the level happens only in the
        // confirm callback.
        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "quitClanWar"), () =>
        {
            GameDataManager.levelData.OutLevel();
        }, null, true, string.Empty, string.Empty);
    }
}
