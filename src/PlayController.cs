/*
 * Drives the local player's character: it turns virtual joystick input into camera-relative
 * movement, moves the character along its facing, and reports positions to the server as c2s_move
 * and stop messages. The static Instance is set in Awake and cleared in OnDestroy, where the
 * joystick and touch handlers registered in Start are removed again. Spawn runs a coroutine that
 * waits for the character model to finish building, then fills in identity, transform, physics,
 * attributes, AI, HUD and effects before WhenSpawned snaps it to the terrain and requests details
 * from the server. Update keeps a running or attacking character on the ground, checks arrival
 * every half second, ticks buff and blessing state lists, and triggers NPC spawn checks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NetSocket.Request;
using XLua;
using UnityEngine.UI;
using System;

/// <summary>
/// Player controller.
/// </summary>
public class PlayController : MovCharacterController
{
    /// <summary>虚拟摇杆</summary>
    public ETCJoystick Joystick;
    /// <summary>摄像机</summary>
    public Camera      cameraCurrent;

    public static uint Pk_State;
    /// <summary>
    /// Earliest realtimeSinceStartup at which OnMove may send the next joystick move message; it
    /// throttles sends to one per 0.3 seconds.
    /// </summary>
    private float sendMoveTime = 0f;

    /// <summary>
    /// 玩家控制器单实例
    /// </summary>
    public static PlayController Instance
    {
        // Holds whichever PlayController ran Awake last; it is null before Awake and after that
        // object is destroyed.
        get
        {
            return _instance;
        }
    }
    private static PlayController _instance;

    //摇杆移动目标位置
    private Vector3 moveTargetPositon;

    //摇杆开关
    public static bool bJoystickWorkFlag = false;

    //记录当前角色是否是摇杆移动 
    public static bool IsJoyStickMoving = false;

    //玩家到达位置的时间（）
    private float _reachPos = 0f;
    //update时碎存数据
    private Vector3 tempPos = new Vector3();

    /// <summary>
    /// Timer value written by OnMove each time it runs a move step, including steps blocked by
    /// unwalkable ground.
    /// </summary>
    private float _LastMoveTime = 0;

    /// <summary>
    /// Set on the first CachePlayerSkills call so the skill effect caching and the skill info
    /// request run only once per instance.
    /// </summary>
    private bool PlayerSkillsCached = false;

    /// <summary>
    /// Compared against Time.time in Update to pace the NPC spawn check.
    /// </summary>
    private float checknpcTimer;

    private bool incity = true;

    void Awake()
    {
        ObType = ObjectType.MajorCharacter;
        // The singleton is assigned before Start, so other objects' Start methods can already
        // reach it.
        _instance = this;
        if(cameraCurrent == null)
        {
            Debug.LogWarning("cameraCurrent is null");
            // Falls back to the main camera when none was assigned in the inspector.
            cameraCurrent = Camera.main;
        }
    }

    void Start()
    {
        // Each listener added here is removed in OnDestroy; a handler added here without its
        // removal there would stay attached after this object is gone.
        Joystick.onTouchStart.AddListener(On_JoystickStart);
        Joystick.onMoveStart.AddListener(On_JoystickMoveStart);
        Joystick.onMove.AddListener(On_JoystickMove);
        EasyTouch.On_OverUIElement += On_TouchUI;
        EasyTouch.On_UIElementTouchUp += On_TouchUIUp;
        Joystick.onMoveEnd.AddListener(On_JoystickMoveEnd);
        Joystick.onTouchUp.AddListener(On_JoystickTouchUp);
    }

    private void On_TouchUI(Gesture gesture)
    {
        // While a touch is over a UI element the joystick is switched off so the touch does not
        // also steer the character; On_TouchUIUp switches it back on.
        Joystick.activated = false;
    }

    private void On_TouchUIUp(Gesture gesture)
    {
        Joystick.activated = true;
    }

    //遥控开始	
    private void On_JoystickStart()
    {
        if (null != GUIManager.MainGUIPanel)
        {
            GUIManager.MainGUIPanel.SetFsvJoyState(false, true);
        }
    }

	//遥控开始移动
    private void On_JoystickMoveStart()
    {
        if (!IsValid())
            return;

        // Starting to steer by hand clears auto targeting, the clicked target, follow mode and the
        // selection markers, so none of them pulls the character back toward a target.
        components.skillmgr.StopLockEnemyAI();		//遥控开始	
        components.skillmgr.target = null;
        components.skillmgr.ClickTarget = null;
        RemotePlayerManager.Instance.SetFollowTarget(0);
        GUIManager.MainGUIPanel.QuXiaoGenSui();
        GUIManager.MainGUIPanel.TutorialSetHeadIcon(false);
        GUIManager.MainGUIPanel.ShowOtherPlayerHead(false);
        PlayerManager.Instance.RemoveSelectRoot(1);
        PlayerManager.Instance.HideClickSign();
    }

	//遥控移动中
    private void On_JoystickMove(Vector2 vec_move)
    {
        // Set before the validity check, so the flag reads true during joystick input even when
        // the character cannot move.
        IsJoyStickMoving = true;
        if (!IsValid())
            return;

        // Stops any running AI so it does not compete with manual steering.
        if (components.aiMgr.running)
            components.aiMgr.stop();

        if (!components.locomotor.isRocker)
            components.locomotor.isRocker = true;

        // No movement while attacking, being hit or jumping; the input is ignored for that frame.
        if (AnimState.IsInAttacking() || AnimState.IsInUnderAttack() || ObState == ObjectState.Jump)
            return;

        if (null == CameraController.Instance)
            return;

        // Rotates the stick vector by the camera yaw so pushing up moves away from the camera.
        // Example: yaw 90 degrees and stick (0, 1) give x = 0*cos(-90°) - 1*sin(-90°) = 1 and y =
        // 1*cos(-90°) + 0 = 0, a move along +x.
        float rotY = CameraController.Instance.CameraAngle.y * Mathf.Deg2Rad;
        Vector2 vectorMove = new Vector2();
        vectorMove.x = vec_move.x * Mathf.Cos(-rotY) - vec_move.y * Mathf.Sin(-rotY);
        vectorMove.y = vec_move.y * Mathf.Cos(-rotY) + vec_move.x * Mathf.Sin(-rotY);
        OnMove(vectorMove.x, vectorMove.y);

        if (null != GUIManager.MainGUIPanel)
        {
            GUIManager.MainGUIPanel.SetFsvJoyState(false, true);
        }
    }

    /// <summary>
    /// Raises the move event.
    /// </summary>
    /// <param name="x">沿x轴移动偏移量.</param>
    /// <param name="z">沿z轴偏移量</param>
    public void OnMove(float x, float z)
    {
        // Moves the character one frame toward the offset (x, z); a zero offset stops the
        // locomotor instead.
        if (this.AnimState == null || components.locomotor == null)
        {
            return;
        }

        AnimState.UpdateCurrState();

        if (x == 0f && z == 0f)
        {
            components.locomotor.Stop();
        }
        else
        {
            // The run animation starts only on the change into Run, not again on every frame of
            // movement.
            if (ObState != ObjectState.Run)
            {
                ObState = ObjectState.Run;
                AnimState.PlayMoveAnim();
                
            }
            isJoyStick = true;
            BaseController target = GetReadyBc();
            if (target == null)
                return;

            // The target point is used only to turn the character; the step below goes along the
            // character's current forward direction at its speed.
            moveTargetPositon.x = target.CacheTrans.position.x + x;
            moveTargetPositon.y = target.CacheTrans.position.y;
            moveTargetPositon.z = target.CacheTrans.position.z + z;
            target.components.locomotor.SmoothRotate(moveTargetPositon);

            // Step length is deltaTime times speed; for example speed 5 at 0.02 s per frame gives
            // a step of 0.1 units.
            tempPos = target.CacheTrans.position + target.CacheTrans.forward * Time.deltaTime * components.attr.characterInfo.speed;

            //check move tempPos is walkable
            if (!MapManager.Instance.IsWalkAble((int)tempPos.x, (int)tempPos.z))
            {
                _LastMoveTime = APP.Instance.timer.getTimer();
                return;
            }

            // At most one move message every 0.3 seconds, and only while the current cell is
            // walkable; the message carries the next position with the rocker flag set.
            if (Time.realtimeSinceStartup > sendMoveTime)
            {
                if(MapManager.Instance.IsWalkAble((int)target.CacheTrans.position.x, (int)target.CacheTrans.position.z))
                {
                    sendMoveTime = Time.realtimeSinceStartup + 0.3f;
                    SendMoveMsg(tempPos, true);
                }
            }

            // The local position changes every frame whether or not a message was sent this frame.
            target.CacheTrans.position = tempPos;
            _LastMoveTime = APP.Instance.timer.getTimer();
        }
    }

    //遥控移动结束
    private void On_JoystickMoveEnd()
    {
        // Restores the joystick panel state that On_JoystickStart and On_JoystickMove changed.
        if (null != GUIManager.MainGUIPanel)
        {
            GUIManager.MainGUIPanel.SetFsvJoyState(true, true);
        }

        isJoyStick = false;

        if (!IsValid())
            return;

        // A jump in progress keeps its own state and animation, so the move-end handling is
        // skipped.
        if (ObState == ObjectState.Jump)
            return;

        BaseController bc = GetReadyBc();
        if (bc == null)
        {
            return;
        }

        AnimState.PlayIdelAnim();

        // Only a character still in Run is told it reached its position and put back to idle.
        if (ObState == ObjectState.Run)
        {
            components.locomotor._onReachPos(false);
            ObState = ObjectState.Idel;
		}

        IsJoyStickMoving = false;
    }

    private void On_JoystickTouchUp()
    {
        // Releasing the stick clears both joystick flags and the locomotor rocker mode, then sends
        // a stop at the current position so the server holds the character there.
        IsJoyStickMoving = false;
        isJoyStick = false;

        if(components != null && components.locomotor != null)
        {
            components.locomotor.isRocker = false;
        }

        if(GetReadyBc() != null && GetReadyBc().CacheTrans != null)
            SendStopMsg(GetReadyBc().CacheTrans.position);
    }
    public void Spawn(RoleInfo info)
    {
        StartCoroutine(_Spawn(info));
    }

    /// <summary>
    /// Waits frame by frame until the model built by CharacterGene is ready; the model is created
    /// by job and sex only when none exists yet.
    /// </summary>
    public IEnumerator _Spawn(RoleInfo info)
    {
        if (characterGene == null)
        {
            characterGene = new CharacterGene(ObjectType.MajorCharacter);
            characterGene.CreateCharByJobAndSex(info.carr, (int)info.sex);
        }

        while (!characterGene.isDone) yield return null;

        IID = info.iid;
        CID = info.cid;
        this.isModelSpawnedOver = true;
        Transform mTransform = characterGene.characterRoot.transform;
        GUID = BaseController.GetGUID();
        MainObject = gameObject;
        CacheTrans = MainObject.transform;
        CoreModel = characterGene.normalRoot;
        mTransform.parent = transform;
        mTransform.localPosition = Vector3.zero;
        mTransform.localEulerAngles = Vector3.zero;
        // Places the character at the server position with a fixed height of 2; WhenSpawned later
        // moves it onto the terrain by raycast.
        MainObject.transform.position = new Vector3(APP.GetGamePos(info.pos).x, 2, APP.GetGamePos(info.pos).z);
        CameraController.Instance.InitialCamerapos();
        MainObject.layer = LayerMask.NameToLayer("Player");
        NGUITools.SetChildLayer(MainObject.transform, LayerMask.NameToLayer("Player"));
        MainObject.tag = "Player";
        APP.SetChildTag(MainObject.transform, "Player");
        var body = MainObject.AddComponent<Rigidbody>();
        // The rigidbody is frozen on all axes without gravity, so physics never moves the player;
        // the position is set by code only.
        body.constraints = RigidbodyConstraints.FreezeAll;
        body.useGravity = false;   //是否生效重力

        // The model's NGUI child is switched off when present.
        Transform mTransNgui = mTransform.FindChild("NGUI");
        if (mTransNgui != null) mTransNgui.gameObject.SetActive(false);

        GameObject htmlNormal = characterGene.normalRoot;
        if (htmlNormal == null)
        {
            Debug.LogError("character model doesn't have normal component.");
        }

        // The controller is registered with PlayerManager both as the player and under its IID
        // before attributes, AI and HUD are set up.
        IsInitial = true;
        PlayerManager.Instance.PlayerController = this;
        PlayerManager.Instance.Recipients[IID] = this;

        // Attributes must exist before ModelReadyInit and the HUD calls below, and before
        // WhenSpawned reads the cid for the detail request.
        components.attr = new Nordarix.AttributeInfo(this);
        components.attr.SetPlayerAttribValue(info);

        components.aiMgr = MainObject.AddComponent<AImgr>();
        components.aiMgr.SetInst(this);

        ModelReadyInit(false);

        SkillManager.CreateShadow(CoreModel, 1f, delegate (GameObject go) { shadow = go.transform; });
		
        PlayerManager.Instance.AddHeadHudText(this.GUID);	//创建自己的信息栏
        PlayerManager.Instance.InitialHudtext(this);
        PlayerManager.Instance.mission.setMissions(0);
        SetForEff(info);
        //血条　＝　头顶显示信息栏
        if (GUIManager.headsDisplay)
        {
            mHeadInfoIndex = GUIManager.headsDisplay.AddHeadInfo(CoreModel, (int)ObType, info.name, info.camp);
            // Clan info is requested only when the character belongs to a clan, that is when its
            // clan id is above zero.
            if (PlayerManager.characterInfo.clanid > 0) GameDataManager.clanData.GetSelfInfo();
            PlayerManager.Instance.SetVipName(this, info.vip, !info.isVip);
            PlayerManager.Instance.SetnNobName(this, (int)info.noblv, (int)info.camp, info.nobshow);
            GUIManager.headsDisplay.UpdateHeadDisplay(this);
        }

        WhenSpawned();
        AnimState.PlayIdelAnim();
    }


    /// <summary>
    /// Reads the "wuxunequipid" id list from client config on each call; a missing list gives
    /// false.
    /// </summary>
    public static bool isWxEqp(uint id)
    {
        List<int> list = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("wuxunequipid");
        if (list == null)
            return false;
        return list.Contains((int)id);
    }

    /// <summary>
    /// Shows the forge effect name only when at least 15 counted items are worn and the lowest
    /// forge level among them is above 6. Guard-position items and items in the wuxun list are not
    /// counted. Example: 15 items whose lowest level is 7 show the effect for level 7, while a
    /// lowest level of 6 shows none.
    /// </summary>
    private void SetForEff(RoleInfo info)
    {
        uint minLv = 0;
        List<uint> flvl = new List<uint>();
        for (int i = 0; i < info.eqp.Count; i++)
        {
            cfg_var_base itm_cfg = CfgDatabase.svrItemConfig.get_item_conf(info.eqp[i].tpid);
            if (itm_cfg != null)
            {
                if (itm_cfg.GetInt("pos") != Const.EQP_POS_GUARD && !isWxEqp(info.eqp[i].tpid))
                    flvl.Add(info.eqp[i].flvl);
            }
        }
        flvl.Sort();
        if (flvl.Count >= 15)
        {
            minLv = flvl[0];
            if (minLv > 6)
                PlayerManager.Instance.SetForgeEffName(this, (int)minLv, (int)info.camp, info.nobshow);
        }
    }

    private void WhenSpawned()
    {
        if (components != null && components.attr != null && components.attr.mBaseAttrib != null)
        {
            // Refreshes client-side attribute values so buffs present at spawn are counted.
            components.attr.mBaseAttrib.UpdateStateEffect(); //客户端数值   此处加是为了身上第一次出现BUFF的时候刷新数值
        }

        characterGene.characterRoot.SetActive(true);
        AskPlayInfo();
        // Snaps the spawn position onto the terrain surface.
        MainObject.transform.position = TerrainWorldManager.RaycastPos(MainObject.transform.position);
        PlayerManager.Instance.AddWaitingState(this);

        UpdateEduShow();
    }

    public void CachePlayerSkills()
    {
        if(PlayerSkillsCached)
        {
            return;
        }

        PlayerSkillsCached = true;

        if (GameManager.objectCacheMgr != null)
        {
            // 缓存自己的技能
            if (PlayerManager.characterInfo.camp == 0)
            {
                GameManager.objectCacheMgr.CachePlayerSkillEffect(PlayerManager.characterInfo.carr, 1, 1);
            }
            else
            {
                GameManager.objectCacheMgr.CachePlayerSkillEffect(PlayerManager.characterInfo.carr, (int)PlayerManager.characterInfo.camp, 1);
            }
            if(PlayerManager.Instance != null)
            {
                PlayerManager.Instance.CachelPlayerBookSkills();
            }
        }

        if(GUIManager.MainGUIPanel.playerskillusec != null)
        {
           GUIManager.MainGUIPanel.playerskillusec.InitialSkillLock();
        }
        
        AskSkillInfo();
    }

    public static void AskSkillInfo()
    {
        NetSocket.Request.c2s_get_skill_info req = new NetSocket.Request.c2s_get_skill_info();
        NetworkManager.ClientHandle.Send(req);
    }

    void AskPlayInfo()
    {
        NetSocket.Request.c2s_get_player_detail_info req = new NetSocket.Request.c2s_get_player_detail_info();
        req.cid = components.attr.characterInfo.cid;
        NetworkManager.ClientHandle.Send(req);
    }

    /// <summary>
    /// 玩家当前位置检测
    /// </summary>
    void Update()
    {
        // While running or attacking the character is kept on the terrain surface, except during a
        // shift attack, which moves the character itself.
        if (ObState == ObjectState.Run || ObState == ObjectState.Attack)
        {
            if (AnimState == null || (AnimState != null && !AnimState.isInShiftAttacking()))
            {
                BaseController target = GetReadyBc();
                if (target != null)
                {
                    if (target.IsCompInitialed_get)
                        target.CacheTrans.position = TerrainWorldManager.RaycastPos(target.CacheTrans.position);
                }
            }

            if (Time.realtimeSinceStartup > _reachPos)
            {
                // 监测是否到达目标点
                components.locomotor._onReachPos(true);
                _reachPos = Time.realtimeSinceStartup + 0.5f;
            }
        }

        // State and blessing lists are ticked only when not empty.
        cross_process();

        if(components != null && components.attr != null && components.attr.mBaseAttrib != null && components.attr.mBaseAttrib._selfStates.Count != 0)
            UpdateStates();

        if (components != null && components.attr != null && components.attr.characterInfo != null && components.attr.characterInfo._blessStates.Count != 0)
        {
            UpdateBlessState();
        }

        // When the timer has fallen behind Time.time the NPC spawn check runs and the timer goes
        // up by one; checks keep running on following frames until it has passed Time.time.
        if (checknpcTimer < Time.time)
        {
            checknpcTimer ++;
            if(NpcManager.Instance != null)
            {
                NpcManager.Instance.CheckSapwnNpc();
            }
        }
    }

    void OnDestroy()
    {
        Joystick.onTouchStart.RemoveListener(On_JoystickStart);
        Joystick.onMoveStart.RemoveListener(On_JoystickMoveStart);
        Joystick.onMove.RemoveListener(On_JoystickMove);
        EasyTouch.On_OverUIElement -= On_TouchUI;
        EasyTouch.On_UIElementTouchUp -= On_TouchUIUp;
        Joystick.onMoveEnd.RemoveListener(On_JoystickMoveEnd);
        Joystick.onTouchUp.RemoveListener(On_JoystickTouchUp);

        _instance = null;

        // The model built by CharacterGene is destroyed along with this controller.
        if (characterGene != null)
        {
            characterGene.DestroyCha(true);
            characterGene = null;
        }
    }
    public void SendRespawnMessage(uint param1, int type)
    {
        NetSocket.Request.c2s_respawn msg = new NetSocket.Request.c2s_respawn();
        msg.itmtp = param1;
        msg.type = type;
        NetworkManager.ClientHandle.Send(msg);
    }

    //isRocker 摇杆标记 寻路去向点过远时，强制修改为
    public bool SendMoveMsg(Vector3 targetPos, bool isRocker = false, bool endMove = false, bool isSkillMove = false)
    {
        // Sends the move when the target cell is walkable, or whenever any of the rocker, skill or
        // end flags is set; returns whether a message was sent.
        if (MapManager.Instance.IsWalkAble((int)targetPos.x, (int)targetPos.z, true) || isRocker == true || isSkillMove == true || endMove == true)
        {
            c2s_move cmd = new c2s_move();
            // Positions are sent as world units times 100 cast to uint, with world z as the
            // message's y; for example x = 12.345 becomes 1234.
            cmd.frm_x = (uint)(GetReadyBc().CacheTrans.position.x * 100f);
            cmd.frm_y = (uint)(GetReadyBc().CacheTrans.position.z * 100f);
            cmd.to_x = (uint)(targetPos.x * 100f);
            cmd.to_y = (uint)(targetPos.z * 100f);
            cmd.start_tm = (uint)NetSocket.Connection.cur_server_ms_tm;
            cmd.is_rocker = isRocker;
            cmd.is_skill_move = isSkillMove;
            NetworkManager.ClientHandle.Send(cmd);
            return true;
        }
        return false;
    }

    //技能
    public void HandleCastSkill(uint frm_iid, uint to_iid, uint skillid, int hp, msg_jump jump = null, msg_fly fly = null, msg_telep telep = null, uint targetx = 0, uint targety = 0)
    {
        // Only skills cast by this player with a nonzero id are handled; a skill id missing from
        // the database is ignored.
        if (IID == frm_iid && components != null && skillid != 0)
        {
            SkillTemplate st = SystemManager.database.GetSkill((int)skillid);
            if (st != null)
            {
                if (to_iid == 0)//客户端没有指定攻击目标
                {
                    components.skillmgr.AttackTarget(null, st, jump, fly, telep, targetx, targety);
                }
                else                //客户端指定攻击目标
                {
                    //公共代码
                    BaseController target = null;
                    // When an id is found in several places the later lookup wins: a monster
                    // replaces a remote player, and this player's own id replaces both.
                    if (RemotePlayerManager.Instance.RemotePlayerControllers.ContainsKey(to_iid))
                    {
                        target = RemotePlayerManager.Instance.RemotePlayerControllers[to_iid];
                    }
                    if (MonsterManager.Instance.MonsterControllers.ContainsKey(to_iid))
                    {
                        target = MonsterManager.Instance.MonsterControllers[to_iid];
                    }
                    if (IID == to_iid)
                    {
                        target = this;
                    }
                    //公共代码结束
                    if (target != null)
                    {
                        float waitTime = 0.0f;
                        if (jump != null)
                        {
                            //转换为unity坐标系
                            Vector3 destPos = new Vector3(jump.to_x / 100f, Instance.GetReadyBc().CacheTrans.position.y, jump.to_y / 100f);
                            waitTime = jump.tm / 1000f;
                            Instance.AnimState.StartShiftAttack(destPos, waitTime, () =>
                            {
                                // When the shift finishes the character turns toward the target,
                                // keeping its own height so it only turns about the vertical axis.
                                if (target != null && target.MainObject != null)
                                    Instance.MainObject.transform.LookAt(new Vector3(target.MainObject.transform.position.x, Instance.MainObject.transform.position.y, target.MainObject.transform.position.z));
                            });
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// When the iid is this player's, the locomotor stops and the character jumps to the server's
    /// coordinates, in hundredths, at its current height.
    /// </summary>
    public void CorrectPos(uint iid, uint to_x, uint to_y, uint face)
    {
        if (IID == iid)
        {
            components.locomotor.Stop();
            GetReadyBc().CacheTrans.position = new Vector3(to_x / 100f, GetReadyBc().CacheTrans.position.y, to_y / 100f);
        }
    }

    public void UpdateBlessState()
    {
        if (components != null && components.attr != null && components.attr.characterInfo != null)
        {
            if (components.attr.characterInfo._blessStates.Count <= 0)
            {
                return;
            }

            bool isNeedRefresh = false;

            for (int i = 0; i < components.attr.characterInfo._blessStates.Count; i++)
            {
                // Server time in milliseconds is divided by 1000 to compare with the blessing end
                // time in seconds.
                long t = NetSocket.Connection.cur_server_tm / 1000;
                if (t > components.attr.characterInfo._blessStates[i].end_tm)
                {
                    isNeedRefresh = true;

                    // Blessing state id 11 shows a popup when it ends.
                    if(components.attr.characterInfo._blessStates[i].id == 11)
                    {
                        string content = SystemManager.database.GetLanguagePark("buffStateEndMessage", "state_11");
                        UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_RB1);
                    }

                    components.attr.characterInfo._blessStates.RemoveAt(i);
                }
            }

            // The state tile panel is redrawn only when at least one blessing was removed.
            if (isNeedRefresh && GUIManager.MainGUIPanel != null)
            {
                GUIManager.MainGUIPanel.refreshStateTileInfo();
            }
        }
    }

}
