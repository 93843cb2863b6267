/*
 * Runs the in-level camp fight guide panel. It shows the fight sub-panel, the player's own rank
 * and points, both sides' points, a countdown, a score board of up to ten rows, and a side
 * container that slides in and out. While the object is active, Update calls onScriptWarProcess
 * every frame, and that method asks levelData for fresh board data once per _space_get_tm of
 * server time. UpdateWarPtRank takes the reply and requests each listed player's details, and
 * onGetPlayerInfoRes fills board rows as those answers arrive. Apart from the constructor, each
 * method hands off to its static XLua hotfix delegate when one is set and then skips its own code.
 */
#pragma warning disable 0660
#pragma warning disable 0661

using System;
using System.Collections.Generic;
using NetSocket.Request;
using Object = UnityEngine.Object;

public class FightGuide : UnityEngine.MonoBehaviour
{
    public UILabel myRank;
    public UILabel mySorce;
    public template_score_rank[] scoreRank;
    public UnityEngine.GameObject scoreRankParent;
    /// <summary>
    /// Slide state read by Update: 0 is idle, 1 moves the container toward x 24, and 2 moves it
    /// toward x -339, by 40 units per frame.
    /// </summary>
    private int leftState;
    public UnityEngine.GameObject LeftContainer1;
    public UISprite btn_arrow;
    public UILabel timeLabel;
    public UILabel GoodSide;
    public UILabel BadSide;
    /// <summary>
    /// Last resting side: 1 after stopping at 24 and 2 after stopping at -339. It starts at 2, so
    /// the first toggle slides toward 24.
    /// </summary>
    private int before;
    /// <summary>
    /// Each label gets its text from the "pfightlabs" key plus its array index, so the first label
    /// uses "pfightlabs0".
    /// </summary>
    public UILabel[] alllabs;
    protected bool _isRegProcess;
    protected long _startTm;
    /// <summary>
    /// Number of board rows filled in the current board round. UpdateWarPtRank resets it, and
    /// onGetPlayerInfoRes stops filling rows at 10.
    /// </summary>
    private int _num;
    private List<msg_pvipinfo_board> _infos;
    /// <summary>
    /// Minimum server-time gap between board requests in onScriptWarProcess.
    /// </summary>
    private long _space_get_tm;

    public FightGuide()
    {
        // The hotfix constructor delegate runs before the default assignments below, so it cannot
        // skip them.
        if (_c__Hotfix0_ctor != null)
            _c__Hotfix0_ctor(this);
        before = 2;
        _infos = new List<msg_pvipinfo_board>();
        _space_get_tm = 30000;
    }

    private void Awake()
    {
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }
        for (int i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("copyguidepanel", "pfightlabs" + i);
        }
    }

    public bool CanGetInfo()
    {
        if (__Hotfix0_CanGetInfo != null)
            return __Hotfix0_CanGetInfo(this);
        // Returns true unless the container rests exactly at -339, so a container that is
        // mid-slide also counts as open.
        return LeftContainer1.transform.localPosition.x != -339;
    }
    public void OnClickLeftFadeOut()
    {
        if (__Hotfix0_OnClickLeftFadeOut != null)
            __Hotfix0_OnClickLeftFadeOut(this);
        else
        {
            // The exact-position check means a click starts a slide only from rest, and clicks
            // during a slide are ignored.
            if (this.LeftContainer1.transform.localPosition.x == -339)
            {
                this.leftState = 1;
            }
        }
    }

    public void OnClickLeftFadeIn()
    {
        if (__Hotfix0_OnClickLeftFadeIn != null)
            __Hotfix0_OnClickLeftFadeIn(this);
        else
        {
            if (this.LeftContainer1.transform.localPosition.x == 24)
            {
                this.leftState = 2;
            }
        }
    }

    public void OnClickLeftFade()
    {
        if (__Hotfix0_OnClickLeftFade != null)
            __Hotfix0_OnClickLeftFade(this);
        else
        {
            // Toggles by last resting side: from 24 it slides back to -339, otherwise it slides
            // out to 24.
            if (before == 1)
            {
                OnClickLeftFadeIn();
            }
            else
            {
                OnClickLeftFadeOut();
            }
        }
    }

    public void OnPlayerIn()
    {
        if (__Hotfix0_OnPlayerIn != null)
            __Hotfix0_OnPlayerIn(this);
        else
        {
            // On the first entry before is 2, so the first call slides out to 24. The second call
            // pulls the container back only if it is resting at 24 by then.
            APP.Instance.timer.doOnce(4000, OnClickLeftFade);
            APP.Instance.timer.doOnce(8000, OnClickLeftFadeIn);
        }
    }

    private void Update()
    {
        if (__Hotfix0_Update != null)
            __Hotfix0_Update(this);
        else
        {
            if (this.gameObject.activeInHierarchy)
            {
                // Runs the polling and countdown every frame while active, even when no slide is
                // in progress.
                onScriptWarProcess();
                if (leftState == 1)
                {
                    // Worked example: starting from -339, ten frames give 61, which is at least
                    // 24, so the position is clamped to exactly 24. The exact rest value lets the
                    // equality checks in the click handlers match.
                    LeftContainer1.transform.localPosition += new UnityEngine.Vector3(40, 0, 0);
                    var co = LeftContainer1.transform.localPosition;
                    if (co.x >= 24)
                    {
                        leftState = 0;
                        before = 1;
                        btn_arrow.spriteName = "隐藏";
                        LeftContainer1.transform.localPosition = new UnityEngine.Vector3(24, 0, 0);
                    }
                }
                else if (leftState == 2)
                {
                    // The mirror case: from 24, ten frames reach -376, which is clamped to -339.
                    LeftContainer1.transform.localPosition += new UnityEngine.Vector3(-40, 0, 0);
                    if (LeftContainer1.transform.localPosition.x <= -339)
                    {
                        leftState = 0;
                        before = 2;
                        btn_arrow.spriteName = "消息";
                        LeftContainer1.transform.localPosition = new UnityEngine.Vector3(-339, 0, 0);
                    }
                }
            }
        }
    }
   
    public void onCloseScriptWarInfo()
    {
        if (__Hotfix0_onCloseScriptWarInfo != null)
            __Hotfix0_onCloseScriptWarInfo(this);
        else
        {
            // Acts only once per registration and runs one last process tick. It does not
            // deactivate anything itself.
            if (gameObject.activeInHierarchy && _isRegProcess)
            {
                _isRegProcess = false;
                onScriptWarProcess();
            }
        }
    }

    public void OnOpenCampWarInfo()
    {
        if (__Hotfix0_OnOpenCampWarInfo != null)
            __Hotfix0_OnOpenCampWarInfo(this);
        else
        {
            // A second open while the panel is active acts as a close.
            if (gameObject.activeInHierarchy)
            {
                onCloseScriptWarInfo();
                return;
            }

            // Of the CopyGuidePanel sub-panels listed here, only Fight stays visible.
            GUIManager.CopyGuidePanel.Simple.SetActive(false);
            GUIManager.CopyGuidePanel.Tower.SetActive(false);
            GUIManager.CopyGuidePanel.Point.SetActive(false);
            GUIManager.CopyGuidePanel.Battle.SetActive(false);
            GUIManager.CopyGuidePanel.Treasure.SetActive(false);
            GUIManager.CopyGuidePanel.Practice.SetActive(false);
            GUIManager.CopyGuidePanel.Pvp.SetActive(false);
            GUIManager.CopyGuidePanel.Fight.SetActive(true);
            GUIManager.CopyGuidePanel.ClanWar.SetActive(false);
            GUIManager.MainGUIPanel.HideMainUI();
            GUIManager.CopyGuidePanel.ShowPad(true);
            GUIManager.ActivityHallPanel.ShowPad(false);

            // Hides the old board rows until onGetPlayerInfoRes fills them again.
            for (int i = 0; i < scoreRank.Length; i++)
            {
                scoreRank[i].gameObject.SetActive(false);
            }
            openCallback();
            GameDataManager.levelData.get_lvl_pvpinfo_pt();
            OnPlayerIn();
        }
    }

    void openCallback()
    {
        if (__Hotfix0_openCallback != null)
            __Hotfix0_openCallback(this);
        else
        {
            // Only the first open since the last close resets _startTm. The tick that follows has
            // pass 0, so it does not send a request unless _space_get_tm is 0 or less.
            if (!_isRegProcess)
            {
                _isRegProcess = true;
                //结算tm
                _startTm = NetSocket.Connection.cur_server_tm;
                onScriptWarProcess();
            }

            _setSelfRank();
            _setSelfPt();
            GameDataManager.levelData.get_lvl_pvpinfo_pt();
        }
    }

    void onGetPlayerInfoRes(uint cid, NetSocket.Request.s2c_query_ply_info_res data)
    {
        if (__Hotfix0_onGetPlayerInfoRes != null)
            __Hotfix0_onGetPlayerInfoRes(this, cid, data);
        else
        {
            // Looks for every board entry with this cid, so duplicate cids each take their own
            // row.
            for (int i = 0; i < _infos.Count; i++)
            {
                if (cid == _infos[i].cid)
                {
                    // Once ten rows are filled, further matches return at once. scoreRank must
                    // hold at least ten elements.
                    if (_num >= 10)
                        return;

                    scoreRank[_num].InitRank(data.name, _infos[i].idx, _infos[i].pt,_infos[i].sideid);
                    scoreRank[_num].gameObject.SetActive(true);
                    _num++;
                }
            }

            // Drops the pending callback entry for this cid once its answer has been handled.
            if (RemotePlayerManager.Instance.backActlist.ContainsKey(cid))
            {
                RemotePlayerManager.Instance.backActlist.Remove(cid);
            }
        }
    }

    public  void UpdateWarPtRank(s2c_lvl_pvpinfo_board_res info)
    {
        if (__Hotfix0_UpdateWarPtRank != null)
            __Hotfix0_UpdateWarPtRank(this, info);
        else
        {
            if (gameObject.activeInHierarchy)
            {
                _infos = info.infos;
                _num = 0;

                for (int i = 0; i < _infos.Count; i++)
                {
                    // Stores the 1-based rank on the entry, because rows are filled in the order
                    // the player-info answers arrive, not in board order.
                    _infos[i].idx = (uint)(i + 1);
                    RemotePlayerManager.Instance.GetPlayerInfoByCid(_infos[i].cid, onGetPlayerInfoRes);
                }

                _setSelfRank();
            }
        }
    }

    public  void onScriptWarProcess()
    {
        if (__Hotfix0_onScriptWarProcess != null)
            __Hotfix0_onScriptWarProcess(this);
        else
        {
            //时间检测
            long tm_now = NetSocket.Connection.cur_server_tm;

            //发送
            long pass = tm_now - _startTm;
            // Example: with _startTm 100000 and a server time of 130000, pass is 30000, so a
            // request goes out and the timer restarts.
            if (pass >= _space_get_tm)
            {
                _startTm = tm_now;

                //发送协议
                GameDataManager.levelData.get_lvl_pvpinfo_pt();
            }

            // _endTm is compared with server time divided by 1000. With _endTm 5000 and a server
            // time of 4940000, the label shows 60 remaining, and once the end time is passed the
            // label keeps its last value.
            if (GUIManager.CopyGuidePanel._endTm > (tm_now) / 1000)
            {
                string _timeList = UIUtility.get_time((uint)(GUIManager.CopyGuidePanel._endTm - tm_now / 1000), true, true);
                timeLabel.text = _timeList;
            }
        }
    }

    protected void _setSelfRank()
    {
        if (__Hotfix0__setSelfRank != null)
            __Hotfix0__setSelfRank(this);
        else
        {
            int _rank = GameDataManager.levelData.Get_self_campPt_rankIdx();

            // levelData reports -1 when the player has no rank, and a localized "noRank" text is
            // shown instead of the number.
            if (_rank == -1)
            {
                myRank.text = SystemManager.database.GetLanguagePark("rank_panel", "noRank");
            }
            else
            {
                myRank.text = _rank.ToString();
            }
        }
    }

    protected void _setSelfPt()
    {
        if (__Hotfix0__setSelfPt != null)
            __Hotfix0__setSelfPt(this);
        else
        {
            int pt = GameDataManager.levelData.GetSelfPt();
            mySorce.text = pt.ToString();
        }
    }

    public  void UpdateSelfPt()
    {
        if (__Hotfix0_UpdateSelfPt != null)
            __Hotfix0_UpdateSelfPt(this);
        else
        {
            if (gameObject.activeInHierarchy)
            {
                _setSelfPt();
            }
        }
    }

    public  void OpenCampPt()
    {
        if (__Hotfix0_OpenCampPt != null)
            __Hotfix0_OpenCampPt(this);
        else
        {
            _setCampPt();
        }
    }

    protected void _setCampPt()
    {
        if (__Hotfix0__setCampPt != null)
            __Hotfix0__setCampPt(this);
        else
        {
            s2c_enter_lvl_res lvl_info = GameDataManager.levelData.get_curr_lvl_info();

            // A null level info or an empty sidept list leaves both labels unchanged.
            if (lvl_info != null &&
              lvl_info.sidept.Count > 0)
            {
                for (int i = 0; i < lvl_info.sidept.Count; i++)
                {
                    // Side id 1 goes to GoodSide and side id 2 goes to BadSide. Any other side id
                    // is ignored.
                    if (lvl_info.sidept[i].sideid == 1)
                    {
                        GoodSide.text = lvl_info.sidept[i].pt.ToString();
                    }
                    else if (lvl_info.sidept[i].sideid == 2)
                    {
                        BadSide.text = lvl_info.sidept[i].pt.ToString();
                    }
                }
            }
        }
    }

    //更新积分
    public  void UpdateCampPt()
    {
        if (__Hotfix0_UpdateCampPt != null)
            __Hotfix0_UpdateCampPt(this);
        else
        {
            // Updates from outside are dropped while the panel is hidden. OpenCampPt has no such
            // check.
            if (!gameObject.activeInHierarchy)
                return;

            _setCampPt();
        }
    }

    public  void CloseCampPt()
    {
        // Without a hotfix delegate this method does nothing.
        if (__Hotfix0_CloseCampPt != null)
            __Hotfix0_CloseCampPt(this);
    }

    public void OnClickExit()
    {
        if (__Hotfix0_OnClickExit != null)
            __Hotfix0_OnClickExit(this);
        else
        {
            // Plays the click sound and asks for confirmation. The level is left only when
            // OnConfirmExit runs from the dialog.
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
            UIToolTipManager.Instance.ShowDialogTip(
            SystemManager.database.GetLanguagePark("newpanel", "quitForce"),
            OnConfirmExit);
        }
    }

    #region Hotfix
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Awake;
    private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_CanGetInfo;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnClickLeftFadeOut;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnClickLeftFadeIn;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnClickLeftFade;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnPlayerIn;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Update;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_onCloseScriptWarInfo;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnOpenCampWarInfo;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_openCallback;
    private static XLua.__Gen_Hotfix_Delegate15 __Hotfix0_onGetPlayerInfoRes;
    private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_UpdateWarPtRank;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_onScriptWarProcess;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0__setSelfRank;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0__setSelfPt;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_UpdateSelfPt;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OpenCampPt;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0__setCampPt;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_UpdateCampPt;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_CloseCampPt;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnClickExit;
    private static XLua.__Gen_Hotfix_Delegate81 __Hotfix0_OnConfirmExit;

    /// <summary>
    /// This is a static dialog callback, so it uses no panel state and just leaves the current
    /// level through levelData.
    /// </summary>
    private static void OnConfirmExit()
    {
        if (FightGuide.__Hotfix0_OnConfirmExit != null)
        {
            FightGuide.__Hotfix0_OnConfirmExit();
        }
        else
        {
            GameDataManager.levelData.OutLevel();
        }
    }
    #endregion
}
