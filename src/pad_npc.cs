/*
 * Drives an NPC dialog panel with two uses: mission and level-entry talks with an NPC, and timed
 * cutscene lines with a 3D speaker model. The mission path runs OpenNpcFunOrMis, then OpenNPCFun
 * or OpenNpcMission, then onOpenNpcMission, which fills text and rewards through EnterLevel or
 * set_award_data and _setMisDescAndTitle. Each of those calls adjustNextbtnState, and the stored
 * _btn_state decides what OnClickOk sends. The cutscene path starts at ShowCutSceneDialog; the
 * timer in ShowDialogue and the skip handler OnSkip both end in OnEnd, which restores the
 * background click and fires the line's callback. Update slides the banner images in and reapplies
 * the panel's render queue to loaded models every two seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cross;
using UnityEngine;

public class pad_npc : PadBase
{
    /// <summary>
    /// Prototype cloned by CreateGuiBagItems for every reward slot in both rows.
    /// </summary>
    public GuiBagItem templateBg;
    /// <summary>
    /// Layout enabled by ShowPad types 1 and 3; it holds _npcName, _desc and the five-slot reward
    /// row.
    /// </summary>
    public GameObject Type1;
    public UILabel _npcName;
    public UILabel _desc;
    public UILabel _btn_ok_text;
    public Transform itemCont;
    public GameObject _awardItem;
    public GameObject _topPic;
    public GameObject _bottomPic;
    public GameObject _left;
    public GameObject _right;
    public GameObject bg;

    /// <summary>
    /// Parent for the speaker model in cutscene lines; emptied at the start of each line.
    /// </summary>
    public GameObject modeCont;
    public GameObject btn_next;
    public GameObject btn_getaward;
    /// <summary>
    /// Five slots built in Awake under itemCont; set_award_data fills them in order.
    /// </summary>
    public GuiBagItem[] awardItems;

    /// <summary>
    /// Layout enabled by ShowPad type 0, used when a mission dialog opens.
    /// </summary>
    public GameObject Type2;
    public UILabel _npcName2;
    public UILabel _desc2;
    public UILabel _btn_ok_text2;
    public Transform itemCont2;
    public GameObject _awardItem2;
    /// <summary>
    /// Four slots under itemCont2; set_award_data packs only filtered rewards into them.
    /// </summary>
    public GuiBagItem[] awardItems2;

    /// <summary>
    /// When true, OpenNpcMission clears it, resets _isauto and loads _misConf.
    /// </summary>
    private bool _isfirst;
	private bool _isauto;
	private Variant _misConf;       //该npc的任务跳过信息
	private uint _curNpcId;
	private uint _curMisId;
	private string _curMisType;
	private Variant _needMisData;
	/// <summary>
	/// Set just before OnClickOk sends a request so repeated clicks send nothing more;
	/// onOpenNpcMission clears it when a dialog is refilled.
	/// </summary>
	private bool _has_comfirm_mis;
    /// <summary>
    /// Written only by adjustNextbtnState: 1 commits after a check, 2 accepts, 3 commits, 4 enters
    /// a level, any other value closes the panel.
    /// </summary>
    private int _btn_state;

	protected string _notAccept = string.Empty;	//未接任务时描述
	protected string _completeTxt = string.Empty;	//完成任务时
	protected string _notComplete = string.Empty;
	protected string _notCreat = string.Empty; //未开启时
	/// <summary>
	/// Built by EnterLevel with "npcid" and "par" keys; OnClickOk reads both in state 4.
	/// </summary>
	protected Variant _funData;
	
	public UILabel[] uilables;
    /// <summary>
    /// Set by ShowPad type 1; while true, Update moves _bottomPic (aniType1) and _topPic (aniType2)
    /// toward rest.
    /// </summary>
    bool aniType1;
    bool aniType2;
    UnityEngine.Vector3 modelPos;
	
    /// <summary>
    /// OnSkip does nothing unless this is true; each cutscene line sets it.
    /// </summary>
    bool canSkip;
    /// <summary>
    /// Callback for the current cutscene line; OnEnd takes and clears it before running it.
    /// </summary>
    private Action endAction;
    /// <summary>
    /// When false, OnEnd fades the main panel again after closing.
    /// </summary>
    private bool isEndShowMainUi = true;
    /// <summary>
    /// When true, OnEnd closes the panel and shows the reward and close controls again.
    /// </summary>
    private bool EndCloseDialog = true;

    public GameObject ladyguiderparent;
    /// <summary>
    /// Real time of the last render-queue refresh from Update.
    /// </summary>
    private float renderGap;
    /// <summary>
    /// Passed to the matching LoadCutsceneByIndex call and then cleared, so only the first visit to
    /// each NPC passes true.
    /// </summary>
    private bool isEnter01 = true;
    private bool isEnter02 = true;
    private bool isEnter03 = true;
    /// <summary>
    /// Handle of the running ShowDialogue timer, so OnSkip can stop it before calling OnEnd.
    /// </summary>
    private Coroutine dialogueRoutine;

    /// <summary>
    /// Fills each non-null label from the "npcpanel" language section keyed by its index, e.g. slot
    /// 2 reads "npcpanellab2"; null slots are skipped without shifting the keys.
    /// </summary>
    void initlab()
    {
        for (int i = 0; i < uilables.Length; i++)
        {
            if (uilables[i] != null)
            {
                string text = SystemManager.database.GetLanguagePark("npcpanel", "npcpanellab" + i);
                uilables[i].text = text;
            }
        }
    }
	/// <summary>
	/// Builds both reward rows, caches the four status texts and points the background click at
	/// OnClickBg, the handler OnEnd restores after each cutscene line.
	/// </summary>
	void Awake() 
    {
        initlab();

        // Five slots in the first row and four in the second, 71 units apart.
        awardItems = GuiBagItemTools.instance.CreateGuiBagItems(itemCont, 5, 71);
        awardItems2 = GuiBagItemTools.instance.CreateGuiBagItems(itemCont2, 4, 71);
		//开始任务
		_notAccept = UIUtility.GetHtmlText("LGUINpcDialogImpl", "notAccept");
		//完成任务
		_completeTxt = UIUtility.GetHtmlText("LGUINpcDialogImpl", "completeTxt");
		//未完任务
		_notComplete = UIUtility.GetHtmlText("LGUINpcDialogImpl", "notComplete");
		//未开启功能
		_notCreat = UIUtility.GetHtmlText("LGUINpcDialogImpl", "notCreat");

        UIEventListener.Get(this.bg).onClick = OnClickBg;
        modelPos = this.ladyguiderparent.transform.localPosition;

	}

    /// <summary>
    /// Context-menu action that empties both containers and rebuilds the rows with the local
    /// CreateGuiBagItems.
    /// </summary>
    [ContextMenu("creatckbag")]
    public void creatckbag()
    {
        awardItems = null;
        NGUITools.DestroyChildren(itemCont);

        if (awardItems == null || awardItems.Length == 0)
        {
            awardItems = CreateGuiBagItems(itemCont, 5, 71);
        }
        awardItems2 = null;
        NGUITools.DestroyChildren(itemCont2);

        if (awardItems2 == null || awardItems2.Length == 0)
        {
            awardItems2 = CreateGuiBagItems(itemCont2, 4, 71);
        }
    }
    /// <summary>
    /// Clones templateBg column times under tf in one row at x = width * i; with column 5 and width
    /// 71 the slots sit at 0, 71, 142, 213 and 284, each initialised with Maincreat and an empty
    /// icon.
    /// </summary>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width)
    {
        GuiBagItem[] bgitems = new GuiBagItem[column];
        Vector3 pos = Vector3.zero;
        for (int i = 0; i < column; ++i)
        {
            GameObject go = GameObject.Instantiate(templateBg.gameObject);
            // Parenting comes first so the next localPosition is measured from tf.
            go.transform.parent = tf;

            pos.x = width * i;
            go.transform.localPosition = pos;
            go.transform.localScale = Vector3.one;
            go.transform.GetComponent<GuiBagItem>().Maincreat();

            go.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
            bgitems[i] = go.transform.GetComponent<GuiBagItem>();
        }
        return bgitems;
    }
    /// <summary>
    /// Closing through ShowPad with type 0 also restores the main panel's alpha.
    /// </summary>
    public void OnClickBg(GameObject og)
    {
        ShowPad(false, 0);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
	/// <summary>
	/// Acts on the _btn_state set by the last adjustNextbtnState. In state 1 nothing is sent unless
	/// is_attchk_commit_mis passes, and the flag stays clear so the player can try again. States 1
	/// to 3 set _has_comfirm_mis before sending, so later clicks return early without sound until
	/// onOpenNpcMission clears it. State 4 enters a level without that guard.
	/// </summary>
	public void OnClickOk()
	{
		if( _btn_state == 1)
		{
			if( _has_comfirm_mis)
			{
				return;
			}
			if( GameDataManager.missionData.is_attchk_commit_mis(_curMisId))
			{
				_has_comfirm_mis = true;
				comit_mis(_curMisId);
			}
		}
		else if( _btn_state == 2)
		{
			if( _has_comfirm_mis)
			{
				return;
			}
			_has_comfirm_mis = true;
			accept_mis(_curMisId);
		}
		else if( _btn_state == 3)
		{
			if( _has_comfirm_mis)
			{
				return;
			}
			_has_comfirm_mis = true;
			comit_mis(_curMisId);
		}
		else if( _btn_state == 4)
		{
			// Level id and NPC id come from the group EnterLevel stored.
			GUIManager.ScriptEnter.EnterScript( (uint)_funData["par"], (uint)_funData["npcid"] );
		}
		else
		{
			ShowPad(false, 0);
		}
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	public void OnClickClose()
    {
        ShowPad(false, 0);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	/// <summary>
	/// Sends an accept request for misid; the panel does not wait for a reply.
	/// </summary>
	public void accept_mis( uint misid)
	{
		NetSocket.Request.c2s_accept_mis req = new NetSocket.Request.c2s_accept_mis();
		req.misid = misid;
		NetworkManager.ClientHandle.Send(req);
	}
	/// <summary>
	/// Sends a commit request built only from misid.
	/// </summary>
	public void comit_mis( uint misid, bool double_awd = false, bool cost_bndyb = false)
	{
		NetSocket.Request.c2s_comit_mis req = new NetSocket.Request.c2s_comit_mis();
		req.misid = misid;
		NetworkManager.ClientHandle.Send(req);
	}
    /// <summary>
    /// The base call runs PadBase's single-argument ShowPad, not this class's override. Both
    /// layouts are hidden first so only one shows. Type 1 starts the banners off their rest spots
    /// so Update slides them in; type 3 puts them straight at rest; type 0 shows the mission layout
    /// and plays a random NPC voice.
    /// </summary>
    public override void ShowPad(bool isShow, int type)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            Type1.SetActive(false);
            Type2.SetActive(false);
            if (type == 1)
            {
                Type1.SetActive(true);
                GUIManager.MainGUIPanel.ChangeAlpha(false);
                // The slide-in is set up only if the panel object is inactive at this point.
                if (!this.gameObject.activeSelf)
                {
                    _topPic.transform.localPosition = new UnityEngine.Vector3(0, 442, 0);
                    _bottomPic.transform.localPosition = new UnityEngine.Vector3(0, -475, 0);
                    this.aniType1 = true;
                    this.aniType2 = true;

                }
            }
            else if (type == 0)
            {
                Type2.SetActive(true);
                // 播放NPC说话气泡和声音;

                NpcData npcData = SystemManager.database.GetNpcDataById((int)_curNpcId);

                if (npcData != null)
                {
                    List<string> names = npcData.GetSoundNames();

                    if (names != null && names.Count > 0)
                    {
                        // The integer Random.Range excludes its upper bound, so with 3 names rNum
                        // is 0, 1 or 2; the same index picks the sound and the head text.
                        int rNum = UnityEngine.Random.Range(0, names.Count);
                        GameManager.audioManager.PlayPeristSoundWithName("npctalk", names[rNum], false, false);

                        //播放NPC头顶说的话
                        if (NpcManager.Instance != null)
                        {
                            BaseController npc = NpcManager.Instance.GetNpc(_curNpcId);
                            if (npc != null && GUIManager.headsDisplay != null)
                            {
                                GUIManager.headsDisplay.HeadSpeak(npc, names[rNum]);
                            }
                        }
                    }
                }                
            }
            else if( type == 3 )
            {
                Type1.SetActive( true );
                GUIManager.MainGUIPanel.ChangeAlpha( false );
                if( !this.gameObject.activeSelf )
                {
                    // These are the rest positions Update snaps to, so nothing moves.
                    _topPic.transform.localPosition = new UnityEngine.Vector3( 0, 340, 0 );
                    _bottomPic.transform.localPosition = new UnityEngine.Vector3( 0, -323, 0 );
                    this.aniType1 = false;
                    this.aniType2 = false;
                }
            }
        }
        else
        {
            // Any hide, whatever the type, brings the main panel's alpha back.
            GUIManager.MainGUIPanel.ChangeAlpha(true);
        }

    }
    //在非剧情对话界面都不关闭主界面UI
    public override void ShowPad(bool isShow)
    {
        // Hiding also re-shows the main GUI panel.
        base.ShowPad(isShow);
        if (!isShow)
        {
            GUIManager.MainGUIPanel.ShowPad(true);
        }
    }
    /// <summary>
    /// Wired to the background and the skip button during a cutscene line. Stopping the timer first
    /// keeps ShowDialogue from calling OnEnd a second time.
    /// </summary>
    void OnSkip(GameObject go)
    {
        if (canSkip == true)
        {
            if (dialogueRoutine != null)
            {
                this.StopCoroutine(dialogueRoutine);
                dialogueRoutine = null;
            }
            OnEnd();
        }
    }

    //剧情特殊对话界面
    public void ShowCutSceneDialog(string showWords, string speakName, float showtime, Action end,bool cSkip = false, int npcid=0,bool isEndShowMainUi= true, bool endCloseDialog=false)
    {
        _curNpcId = 0;
        // Stores the per-line options OnSkip and OnEnd read later.
        canSkip = cSkip;
        this.isEndShowMainUi = isEndShowMainUi;
        EndCloseDialog = endCloseDialog;
        endAction = end;

        // showWords comes in as a key into the "cutscene" language section; an empty result is
        // logged and the code goes on.
        showWords = SystemManager.database.GetLanguagePark("cutscene", showWords);
        if (string.IsNullOrEmpty(showWords)) Debug.LogError("ShowCutSceneDialog showwords ++" + showWords);

        // The token "playername" in the line is replaced by the character's name.
        _desc.text = showWords.Replace("playername",PlayerManager.characterInfo.name);

        if (speakName.Equals("player"))
        {
            _npcName.text = PlayerManager.characterInfo.name;
            // Replaces any passed npcid with one derived from class and sex: carr 1 and sex 1 give
            // 9000 + 2 + 1 - 1 = 9002, carr 2 and sex 2 give 9005.
            npcid = 9000 + 2 * PlayerManager.characterInfo.carr + (int)PlayerManager.characterInfo.sex - 1;

        }
        else
        { 
            string nameText = SystemManager.database.GetLanguagePark("cutscene", speakName);
            if(string.IsNullOrEmpty(nameText)) Debug.LogError("ShowCutSceneDialog name ++" + nameText);
            _npcName.text = nameText;
        }



        

        // Type 3 shows the first layout with banners already at rest.
        this.ShowPad(true,3);

        // Both model parents are emptied so a model from an earlier line does not remain.
        NGUITools.DestroyChildren(modeCont.transform);
        NGUITools.DestroyChildren(this.ladyguiderparent.transform);
     
        //创建npc模型;
        if (npcid != 0)
        {
            NpcData npcData = null;
            SystemManager.database.npcIndexs.TryGetValue(npcid, out npcData);
            
            if (npcData != null)
            {
                // Base scale 250 times modelscale when positive, truncated: modelscale 1.2 gives
                // 300; zero or negative keeps 250.
                int npcscale = 250;

                if (npcData.modelscale > 0)
                {
                    npcscale = (int)(npcData.modelscale*npcscale);
                }

                // NPC 9009 goes under ladyguiderparent and all others under modeCont; both
                // callbacks reapply the render queue once loading ends.
                if (npcData.id==9009)
                {
                    StartCoroutine(_CreateUiModel(npcData.modelId, this.ladyguiderparent.transform, npcscale, OnGuiderModelLoaded));   
                }
                else
                {
                    StartCoroutine(_CreateUiModel(npcData.modelId, this.modeCont.transform, npcscale, OnNpcModelLoaded)); 
                }
            }
        }

        //背景触发跳过动画;
        UIEventListener.Get(this.bg).onClick = OnSkip;
        
    
        //关闭按钮;
        if (btn_getaward != null)
        {
            // Hidden while the line plays; OnEnd shows it again when EndCloseDialog is set.
            btn_getaward.SetActive(false);
        }
        //奖励;
        if (_awardItem != null)
        {
            _awardItem.SetActive(false);
        }

        //跳过按钮;
        if (btn_next != null)
        {
            btn_next.SetActive(true);
            // The skip button shares OnSkip with the background; OnEnd hides it and clears its
            // handler.
            UIEventListener.Get(this.btn_next).onClick = OnSkip;
        }

        //开始显示对话             
        dialogueRoutine = this.StartCoroutine(ShowDialogue(showWords,speakName, showtime));
    }

    /// <summary>
    /// Starts the load, yields one frame at a time until it reports done, then registers the
    /// request for dynamic unloading. The done callback goes to the loader.
    /// </summary>
    private IEnumerator _CreateUiModel(int modelid, Transform parent, int scale, Action doneaction)
    {
        AssetBundles.ABLoadInfo request = GameManager.assetBundleNew.CreateUIModelAB(modelid, parent, false, true,scale,doneaction);

        while (!request.IsDone)
        {
            yield return null;
        }

        AssetBundles.AssetBundleManagerNew.AddToMapRelDyUnloadAbInfos(request, true);
        yield break;
    }

    /// <summary>
    /// Copies the queue of the draw call whose panel is named "Pad_Npc" (the last match in the list
    /// wins) onto every material under both model parents, so the models draw in the panel's queue
    /// slot. Nothing happens if modeCont is inactive or no such draw call exists.
    /// </summary>
    public void SetUpRenderQueue()
    {
        if(modeCont!=null&&modeCont.gameObject.activeSelf)
        {
            UIDrawCall dc = null;
            for(int i=0;i<UIDrawCall.activeList.size;i++)
            {
                if(UIDrawCall.activeList[i].panel.name=="Pad_Npc")
                {
                    dc = UIDrawCall.activeList[i];
                }
            }
            if(dc==null)
            {
                return;
            }
            int rq = dc.finalRenderQueue;

            SkinnedMeshRenderer[] meshList1 = this.modeCont.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer s in meshList1)
            {
                s.material.renderQueue = rq;
            }
            MeshRenderer[] meshList2 = this.modeCont.GetComponentsInChildren<MeshRenderer>();
            foreach (MeshRenderer s in meshList2)
            {
                s.material.renderQueue = rq;
            }

            ParticleRenderer[] meshList3 = this.modeCont.GetComponentsInChildren<ParticleRenderer>();
            foreach (ParticleRenderer s in meshList3)
            {
                s.material.renderQueue = rq;
            }


            ParticleSystem[] meshList6 = this.modeCont.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem s in meshList6)
            {
                // A ParticleSystem's material is reached through its Renderer component.
                s.GetComponent<Renderer>().material.renderQueue = rq;
            }

            // The guider parent is handled inside the same check, so it is refreshed only while
            // modeCont is active.
            SkinnedMeshRenderer[] meshList11 = this.ladyguiderparent.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer s in meshList11)
            {
                s.material.renderQueue = rq;
            }
            MeshRenderer[] meshList22 = this.ladyguiderparent.GetComponentsInChildren<MeshRenderer>();
            foreach (MeshRenderer s in meshList22)
            {
                s.material.renderQueue = rq;
            }

            ParticleRenderer[] meshList33 = this.ladyguiderparent.GetComponentsInChildren<ParticleRenderer>();
            foreach (ParticleRenderer s in meshList33)
            {
                s.material.renderQueue = rq;
            }


            ParticleSystem[] meshList66 = this.ladyguiderparent.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem s in meshList66)
            {
                s.GetComponent<Renderer>().material.renderQueue = rq;
            }
        }
    }

	//剧情动画触发时间
	IEnumerator ShowDialogue(string showWords, string speakName, float showTime)
	{
		// Waits showTime seconds of scaled game time, so a zero timeScale holds the line open; the
		// handle is cleared before OnEnd so a later OnSkip will not try to stop a finished
		// routine.
		float start = Time.time;
		while (Time.time - start < showTime)
		{
			yield return null;
		}
		dialogueRoutine = null;
		OnEnd();

	}
	/// <summary>
	/// Common end of a cutscene line, reached from the timer or from OnSkip. With EndCloseDialog it
	/// closes the panel and shows the close button and reward row again. It always hides the skip
	/// button, restores OnClickBg on the background and then runs the stored callback.
	/// </summary>
	public void OnEnd()
    {
        if (EndCloseDialog == true)
        {
            this.ShowPad(false, 0);

            //关闭按钮;
            if (btn_getaward != null)
            {
                btn_getaward.SetActive(true);             
            }
            //奖励;
            if (_awardItem != null)
            {
                _awardItem.SetActive(true);
            }
            if (!isEndShowMainUi)
            {
                // ShowPad(false, 0) has just restored the alpha, so this fades the main panel
                // again.
                GUIManager.MainGUIPanel.ChangeAlpha(false);
            }
        }

        //跳过按钮;
        if (btn_next != null)
        {
            btn_next.SetActive(false);
            UIEventListener.Get(this.btn_next).onClick = null;
        }

        Action action = endAction;
        // Cleared before the call so the callback cannot fire again from a later OnEnd or skip,
        // and a line chained from it keeps its own end action and skip handler.
        endAction = null;
        // Reset before the callback so a callback that starts another line can set OnSkip again.
        UIEventListener.Get(this.bg).onClick = OnClickBg;

        if (action != null)
        {
            action();
        }
        
	}

    /// <summary>
    /// Moves banners 10 units per frame, so speed depends on frame rate. Bottom from -475 takes 16
    /// steps to -315, and the next frame snaps it to -323; top from 442 takes 11 steps to 332 and
    /// then snaps to 340.
    /// </summary>
    void Update()
    {
        if (aniType1)
        {
            UnityEngine.Vector3 v = this._bottomPic.transform.localPosition;
            if (v.y >= -323)
            {
                _bottomPic.transform.localPosition = new UnityEngine.Vector3(0, -323, 0);
                aniType1 = false;
            }
            else
            {
                _bottomPic.transform.localPosition = new UnityEngine.Vector3(0, this._bottomPic.transform.localPosition.y + 10, 0);
            }
        }
        if (aniType2)
        {
            UnityEngine.Vector3 v = this.   _topPic.transform.localPosition;
            if (v.y <= 340)
            {
                _topPic.transform.localPosition = new UnityEngine.Vector3(0, 340, 0);
                aniType2 = false;
            }
            else
            {
                _topPic.transform.localPosition = new UnityEngine.Vector3(0, this._topPic.transform.localPosition.y - 10, 0);
            }
        }

        // Unscaled real time, so the refresh keeps running when the game is paused.
        if (Time.realtimeSinceStartup - this.renderGap > 2)
        {
            this.renderGap = Time.realtimeSinceStartup;
            this.SetUpRenderQueue();
        }
    }

	/// <summary>
	/// Stores the NPC, mission, type and extra data before ShowPad, because ShowPad type 0 reads
	/// _curNpcId for the voice and the refill below reads the rest.
	/// </summary>
	public void OpenNpcMission( uint npcid, uint misid, string misType = "mission", Variant needData = null)
	{
        _curNpcId = npcid;
        _curMisId = misid;
		_curMisType = misType;
		_needMisData = needData;
        ShowPad(true,0);

		if( _isfirst)
		{
			_isfirst = false;
			_isauto = false;
			_misConf = CfgDatabase.clientGeneralConfig.GetAutoMis();
		}
        onOpenNpcMission(_curNpcId, _curMisId);
	}

    /// <summary>
    /// Returns without filling anything if the NPC has no server config. It stops the player's AI
    /// and clears both reward rows. With misid 0 it shows default text and a close button, and goes
    /// to EnterLevel when the NPC has level entries.
    /// </summary>
    private void onOpenNpcMission( uint npcid, uint misid)
    {
        cfg_npc_npc npc_conf = CfgDatabase.svrNpcConfig.get_npc_data(npcid);

        if (npc_conf == null)
        {
            return;
        }

        PlayController.Instance.components.aiMgr.stop();
        // The name comes from local NPC data looked up by type with the same id, and goes to both
        // layouts.
        NpcData npcData = SystemManager.database.GetNpcDataByType((int)npcid);
        _npcName.text = npcData.name;
        _npcName2.text = npcData.name;

        // Both rows stay hidden unless set_award_data finds rewards.
        _awardItem.SetActive(false);
        _awardItem2.SetActive(false);
        // 是否有任务
        if (misid == 0)
        {
            adjustNextbtnState(0);
            _setMisDescAndTitle();
            if (npc_conf.lentry.Count > 0)
            {
                EnterLevel(npc_conf, npcid );
                return;

            }
        }
        List<int> smisslist = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("no_comlete_mis");

        // A mission id in this config list gets no rewards or mission text.
        if (smisslist != null && smisslist.Contains((int)misid))
        {
            return;
        }

        // "mission" fills rewards and text; "qamission" sets text only once the extra data has a
        // true "qaok", and shows no rewards.
        if (_curMisType == "mission")
        {
            //奖励
            set_award_data(_curMisId);

            // 任务描述 放在奖励后面因为rmis影响奖励配置
            _setMisDescAndTitle();
        }
        else if (_curMisType == "qamission")
        {
            if (_needMisData != null && _needMisData.ContainsKey("qaok") && _needMisData["qaok"]._bool)
            {
                _setMisDescAndTitle();
            }
        }


        _has_comfirm_mis = false;
    }

    /* 根据npc函数定义进入副本function  */
    public void EnterLevel(cfg_npc_npc npc_conf, uint npcid)
    {
        // Each level that passes the filters overwrites text, so the final description is that of
        // the last level to pass.
        string text = string.Empty;

		string tstring = UIUtility.GetHtmlText("LGUINpcDialogImpl", "levelName");
        List<int> lentryArray = new List<int>();

        // The NPC's own lentry list is used only when no client override exists for this NPC.
        cfg_client_general_lentry cfglentry=CfgDatabase.clientGeneralConfig.get_npcLentry((int)npcid);

        if (cfglentry == null)
        {
            lentryArray = npc_conf.lentry;
        }
        
        uint id = 0;//副本关卡ID，由具体传送点传入

        // Skips levels with no config, with an acceptmis not yet accepted, with a finmis already
        // done, with an unfinished premis, failing the is_city_war check, or outside their tmchk
        // time window.
        for (int i = 0; i < lentryArray.Count; ++i)
        {
            id = (uint)lentryArray[i];
            cfg_level_lvl conf = CfgDatabase.svrLevelConfig.get_level_data(id);
            if( conf == null )
            {
                continue;
            }
            if( conf.acceptmis > 0 )
            {
                uint acceptmisId = (uint)conf.acceptmis;
                Variant  mdata = GameDataManager.missionData.get_accept_mis_info(acceptmisId);
                if (mdata == null)
                {
                    continue;
                }
            }
            if( conf.finmis > 0)
            {
                uint finmisId = (uint)conf.finmis;
                bool data = GameDataManager.missionData.is_mis_has_complete(finmisId);
                if (data)
                {
                    continue;
                }
            }
            if( conf.premis > 0)
            {
                uint premis = (uint)conf.premis;
                if (premis > 0 && !GameDataManager.missionData.is_mis_has_complete(premis))
                {
                    continue;
                }
            }
            if( conf.cltwarid > 0)
            {
                if( !GameDataManager.levelData.is_city_war((uint)conf.cltwarid, (uint)conf.tpid) )
                {
                    continue;
                }
            }
        

            if (conf.tmchk.Count > 0)   // 是否在开启时间内
            {
                if (UIUtility.IsLvlClosed(conf.tmchk))
                {
                    continue;
                }
            }
            // 进入此关卡还需要完成任务完成处理
            msg_lvls levels = GameDataManager.levelData.get_lvl_llid(id);

            // The localized level name, keyed by tpid, is formatted into the "levelName" template.
            text = DebugTrace.Printf(tstring,
                                                 SystemManager.database.GetLanguagePark("levelName", conf.tpid.ToString()));


            // lmtp 2 adds the team message.
            if (conf.lmtp == 2)
            {
				string strTeamMsg = UIUtility.GetHtmlText("LGUINpcDialogImpl", "teamMsg");
				text = text + strTeamMsg;
            }
            //获取关卡剩余次数
            int lvl_left_count = GameDataManager.levelData.get_lvl_residue_cnt((uint)conf.tpid);
            // A negative count adds nothing. When it is 0 or more, a positive VIP count adds its
            // own text as the second argument: vip_cnt 3 puts "3" into the vip_cnt text.
            if (lvl_left_count >= 0)
            {
                string allow_count_msg = string.Empty;
                //VIP玩家
                bool is_vip = GameDataManager.vipInfoData.isVip();
                if (is_vip)
                {
                    //获取VIP额外调用次数
                    int vip_cnt = GameDataManager.vipInfoData.getLtpcntByID(conf.tpid);
                    //合法性检查
                    if ((vip_cnt != 0))
                    {
                        int dValue = vip_cnt;
                        //VIP加成后，如果大于0，就追加额外内容，如果剩余0，则不追加
                        if (dValue > 0)
                        {

                            string vip_allow_cnt = SystemManager.database.GetLanguagePark("LGUINpcDialogImpl", "vip_cnt");
                            vip_allow_cnt = DebugTrace.Printf(vip_allow_cnt, dValue.ToString());
                            allow_count_msg += vip_allow_cnt;

                        }
                    }
                }

                string lvl_remain_cnt = UIUtility.GetHtmlText("LGUINpcDialogImpl", "lvl_remain_cnt");
                text += DebugTrace.Printf(lvl_remain_cnt, lvl_left_count.ToString(), allow_count_msg);
            }

            // A level record that exists appends _notCreat; none appends nothing.
            if (levels == null)
            {
                text += string.Empty;
            }
            else
            {
                text += _notCreat;
            }
        }
        // Stored for OnClickOk, which button state 4 routes here.
        _funData= APP.createGroup("npcid", npcid, "par", id);
        _desc.text = text;
        _desc2.text = text;
        adjustNextbtnState(4);
    }

    /// <summary>
    /// Returns early if the mission config or award data is missing. With rmis above 0, integer
    /// award values are scaled with integer division: 250 with appwd_exp 20 gives 250 + 2 * 20 =
    /// 290, and 99 gives 99 + 0 * 20 = 99. If no items result, the awards list from the mission
    /// config is used.
    /// </summary>
    public void set_award_data( uint mid)
    {
        Variant awdData = GameDataManager.missionData.get_mis_award(mid);
        cfg_var_base missionConf = CfgDatabase.svrMissionConfig.get_mission_conf(mid, PlayerManager.characterInfo.camp);
        if (missionConf == null)
        {
            return;
        }
        if (awdData == null)
        {
            return;
        }
        Variant temp;

        Variant v = new Variant();
        if (missionConf.ContainsKey("rmis")&&missionConf.GetInt("rmis") > 0)
        {
            int appwd_exp = GameDataManager.rmissionData.GetRmisAppwdExp(missionConf.GetInt("rmis"),mid);

            for (int i = 0; i < awdData.StrKeys.Count; ++i)
            {
                string key = awdData.StrKeys[i];
                v[key] = awdData[key];
                if (v[key].isInteger)
                {
                    v[key] = (Variant)(awdData[key]._int + awdData[key]._int/100*appwd_exp);
                }
            }




            temp = UIUtility.GetAwardItems(v);
        }
        else
        {
            temp = UIUtility.GetAwardItems(awdData);
        }
        //奖励
        cfg_mission_awards awdDataItems = missionConf.GetObj("awards") as cfg_mission_awards;
        List<cfg_mission_award> award;

        if (temp.Count == 0)
        {
            award = awdDataItems.award;
            temp = UIUtility.GetAwardItems(cfg_root_base.ObjToVariant(award));
        }

        // The first row shows the first entries in order, up to five; the row itself is turned on
        // only when there is at least one.
        for (int i = 0; i < awardItems.Length; i++)
        {
            
            if (i < temp._arr.Count)
            {
                _awardItem.gameObject.SetActive(true);

                awardItems[i].gameObject.SetActive(true);

                GuiBagItem item = awardItems[i];
                
                item.ShowAwdInfo( temp[i]);

            }
            else
            {
                awardItems[i].gameObject.SetActive(false);                
                awardItems[i].gameObject.SetActive(false);             
            }
        }

        // The second row is cleared, then filled in order from its filtered entries.
        for (int i = 0; i < awardItems2.Length; i++)
        {
            awardItems2[i].gameObject.SetActive(false);
        }
        int k=0;
        // k packs the kept entries: if only entries 1 and 3 of the first four pass
        // isShowInMisPanel, they land in slots 0 and 1.
        for (int i = 0; i < awardItems2.Length; i++)
        {

            if (i < temp._arr.Count)
            {
                _awardItem2.gameObject.SetActive(true);
                //只显示经验和招财珠；
                if (temp[i].ContainsKey("tpid") && CfgDatabase.clientGeneralConfig.isShowInMisPanel(temp[i]["tpid"]._uint))
                {
                    awardItems2[k].gameObject.SetActive(true);
                    GuiBagItem item = awardItems2[k];
                    item.ShowAwdInfo(temp[i]);
                    k++;
                }
            }
        }
    }
    /**显示任务描述信息  npc最近的任务有关
	 */
	protected void _setMisDescAndTitle()
	{
		// Starts from the NPC's default "npcDialog" text. A "did" in the extra data shows the
		// first "|" segment of that dialog with button state 3. Otherwise a Complete or Argee
		// mission shows the "misComplete" text with state 1, and other states show "misDesc" with
		// state 2 only when the mission config exists.
		cfg_var_base missionConf = CfgDatabase.svrMissionConfig.get_mission_conf(_curMisId, PlayerManager.characterInfo.camp);

        //默认对话
        string text = SystemManager.database.GetLanguagePark("npcDialog", _curNpcId.ToString());
        //对话具体内容
        string[] parr = null;
        string didstr = string.Empty;
        if (_needMisData != null && _needMisData.ContainsKey("did"))
        {
            didstr = CfgDatabase.svrNpcConfig.get_dialog((uint)_needMisData["did"]);
            if (!didstr.IsNullOrEmpty())
            {
                parr = didstr.split("|");
            }
            
        }

		int state = GameDataManager.missionData.get_mis_state(_curMisId);
        if (parr != null && parr.Length != 0)
        {
            // shift takes the first segment out of the array.
            string did = parr.shift<string>();
            text = did;
            adjustNextbtnState(3);
        }
        else
        {

            if (state == (int)MisState.Complete || state == (int)MisState.Argee)
            {
                if (missionConf != null)
                {
                    text = SystemManager.database.GetLanguagePark("misComplete", _curMisId.ToString());
                }

                adjustNextbtnState(1);
            }
            else
            {

                if (missionConf != null)
                {
                    text = SystemManager.database.GetLanguagePark("misDesc", _curMisId.ToString());
                    adjustNextbtnState(2);
                }
            }
       
        }

        _desc.text = text;
        _desc2.text = text;
        // Refreshes model render order after the text changes.
        this.SetUpRenderQueue();
	}

    /// <summary>
    /// Returns the NPC's first function entry whose tp is "linkopen", or null if there is none or
    /// no config.
    /// </summary>
    protected cfg_client_general_fun _getNpcLinkOpen( uint npcid)
    {
        cfg_client_general_npcfun conf = CfgDatabase.clientGeneralConfig.GetNpcFunData(npcid);
        if( conf != null )
        {
            List<cfg_client_general_fun> funList = conf.fun;
            for (int i = 0; i < funList.Count; i++)
            {
                cfg_client_general_fun one = funList[i];
                if( "linkopen" == one.tp )
                {
                    return one;
                }
            }
        }
        return null;
    }
    
    /// <summary>
    /// NPCs listed for the current level take the function path; all others open the given mission.
    /// </summary>
    public void OpenNpcFunOrMis( uint npcid, uint misid)
    {
        if (_isInLvlNpc(npcid))
        {
            OpenNPCFun(npcid);
        }
        else
        {
            OpenNpcMission(npcid, misid);
        }
    }
    /// <summary>
    /// True only inside a level whose diff list for the current level and the player's camp holds a
    /// positive npcid equal to this one.
    /// </summary>
    protected bool _isInLvlNpc( uint npcid)
    {
        if( !GameDataManager.levelData.in_level )
        {
            return false;
        }
        int lid = GameDataManager.levelData.current_lvl;
        List<cfg_client_general_diff> diffList = CfgDatabase.clientGeneralConfig.GetMultiLvlDiffListConfWithCamp( lid, (int)PlayerManager.characterInfo.camp);
        if (diffList == null)
        {
            return false;
        }

        foreach (cfg_client_general_diff one in diffList)
		{
			if( one.npcid > 0 && one.npcid == npcid)
			{
				return true;
			}
		}
		return false;
    }
    /// <summary>
    /// Three fixed NPC ids first load a cutscene, passing true only on the first visit. A linkopen
    /// entry then runs its link and ends; otherwise a camp check may stop with a tip before the
    /// mission panel opens.
    /// </summary>
    public void OpenNPCFun( uint npcid)
    {

        #region MyRegion
        if (npcid == 7016)
        {
            GameManager.Cutscenemgr.LoadCutsceneByIndex(8, isEnter01);
            isEnter01 = false;
        }
        else if (npcid == 7010)
        {
            GameManager.Cutscenemgr.LoadCutsceneByIndex(9, isEnter02);
            isEnter02 = false;
        }
        else if (npcid == 7007)
        {
            GameManager.Cutscenemgr.LoadCutsceneByIndex(10, isEnter03);
            isEnter03 = false;
        }
        #endregion
        
        cfg_client_general_fun f = _getNpcLinkOpen(npcid);
        
        if( f != null)
        {
            UrlTrigger.Linkfun(f.par);
        }
        else
        {
            //功能性npc
            cfg_npc_npc npcdat = CfgDatabase.svrNpcConfig.get_npc_data(npcid);
            if (npcdat != null)
            {
                // A camp of 0 skips the check.
                if (npcdat.camp> 0)
                {
                    uint campid=PlayerManager.characterInfo.camp;
                    if (npcdat.camp != campid)
                    {
                        string notCampText =  SystemManager.database.GetLanguagePark("LGUINpcDialogImpl", "camp");
                        UIToolTipManager.Instance.ShowPopTipMessage(notCampText, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                        return;
                    }
                }
            }
            OpenPanelWithOutMis((int)npcid);
        }
    }

    /// <summary>
    /// Opens the first mission listed for the NPC, or mission 0 when the list is empty, which leads
    /// to default text or level entry.
    /// </summary>
    public void OpenPanelWithOutMis( int npcid)
    {
        Variant misIds = GameDataManager.missionData.get_first_mis_npc(npcid);

        if (misIds.Count > 0)
        {
            OpenNpcMission((uint)npcid, misIds._arr[0]._uint, "mission");
        }
        else
        {
            //没有任务    无任务奖励   任务描述是还没有任务
            //数值会用到ＮＰＣID；
            OpenNpcMission((uint)npcid, 0, "mission"); 
        }
    }
    /**调节底部按钮状态
	 * 状态1:任务已完成     提交任务
	 * 状态2:未接任务       接取任务
	 * 状态3:任务对话       提交任务
	 * 状态4:功能性NPC      进入副本
	 */
	protected void adjustNextbtnState( int state = 0)
	{
		// Both layouts' button labels get the same "lan_panel" text, npc1 to npc4 by state and
		// npc5 for any other value; the raw value is stored so OnClickOk's closing branch covers
		// those others.
		switch( state)
		{
			case 1:
                _btn_ok_text.text = SystemManager.database.GetLanguagePark("lan_panel", "npc1");
                _btn_ok_text2.text = SystemManager.database.GetLanguagePark("lan_panel", "npc1");
				break;
			case 2:
                _btn_ok_text.text = SystemManager.database.GetLanguagePark("lan_panel", "npc2");
                _btn_ok_text2.text = SystemManager.database.GetLanguagePark("lan_panel", "npc2");
				break;
			case 3:
                _btn_ok_text.text = SystemManager.database.GetLanguagePark("lan_panel", "npc3");
                _btn_ok_text2.text = SystemManager.database.GetLanguagePark("lan_panel", "npc3");
				break;
			case 4:
                _btn_ok_text.text = SystemManager.database.GetLanguagePark("lan_panel", "npc4");
                _btn_ok_text2.text = SystemManager.database.GetLanguagePark("lan_panel", "npc4");
				break;
			default:
                _btn_ok_text.text = SystemManager.database.GetLanguagePark("lan_panel", "npc5");
                _btn_ok_text2.text = SystemManager.database.GetLanguagePark("lan_panel", "npc5");
				break;
		}
		_btn_state = state;
	}

    private void OnGuiderModelLoaded()
    {
        // Reapplies the render queue as soon as the model exists, rather than waiting up to two
        // seconds for Update.
        SetUpRenderQueue();
    }

    private void OnNpcModelLoaded()
    {
        // Same refresh for models placed under modeCont.
        SetUpRenderQueue();
    }
    

}
