/*
 * Drives a character through server-announced jumps ("crosses"), carrying an NPC in the left hand,
 * and swapping between its normal model and a larger alternate model. CrossCollisionToPos queues a
 * cross record and puts the character into the Jump state. cross_process, called each frame, walks
 * that queue: it advances the active jump through UpdateJumpState and UpdateTransPos, and it
 * finishes any jump whose time has run out. Those three methods share the start time, duration,
 * start and end points, move vector and vertical speed stored in fields, and SetJumpAction chains
 * jump configs from one step to the next. Model swaps load the alternate CharacterGene in a
 * coroutine, keep the normal gene in cacheGen, and restore it on the way back.
 */
using UnityEngine;
using System.Collections;
using CinemaDirector;
using System.Collections.Generic;

public class MovCharacterController : BaseController {
    #region 假npc
    /// <summary>
    /// Tag under which the held NPC is attached to the left-hand slot; attach and detach must use
    /// the same name so the removal finds the object.
    /// </summary>
    private const string goname = "hugnpc";
    #endregion
    /// <summary>
    /// 上一次跳跃ID
    /// </summary>
    private int previousCrossId = -1;
    /// <summary>
    /// Queue of pending cross groups, each wrapping the record built in CrossCollisionToPos under
    /// the "cross" key; entries leave it when finished or when StopJump clears it.
    /// </summary>
    private Cross.Variant _crossArr;
    /// <summary>
    /// Jump-step timing and path shared by UpdateJumpState, InitialJumpParam and UpdateTransPos;
    /// startTime and totaltime are in Time.time seconds, positions are ground-plane (x, z) pairs.
    /// </summary>
    private float startTime = 0;
    private float midtime = 0;
    private float totaltime = 0;
    private Vector2 MoveVector = Vector2.zero;
    private float verticleSpeed = 0;
    private Vector2 endpos = Vector2.zero;
    private Vector2 startPos = Vector2.zero;
    private JumpingState currentJumpState;
    private JumpActionConfig currenJumpAction;
    /// <summary>
    /// Time.time before which UpdateJumpState does nothing, set from each jump action's
    /// AttachNextJumpTime so that actions do not overlap.
    /// </summary>
    private float CheckNextJumpTime;
    private JumpType currentJumpType = JumpType.Normal;

    /// <summary>
    /// Pose of a real NPC when it was picked up, restored when it is put down again.
    /// </summary>
    private Vector3 npcinitialPos;
    private Vector3 npcinitialAngle;

    /// <summary>
    /// Fake NPC spawned by SpawnFakeNpc, reused on later calls and cleared by DisposFakeNpc.
    /// </summary>
    private NPCController fakenpc;

    /// <summary>
    /// Alternate model gene (null when none is loaded), the id it was built from, and the normal
    /// gene kept while the alternate model is shown.
    /// </summary>
    protected CharacterGene charGenNew;
    protected int curTaitanModelID;
    protected CharacterGene cacheGen;

    /// <summary>
    /// The cross queue exists from construction, so CrossCollisionToPos can push to it before any
    /// frame update runs.
    /// </summary>
    public MovCharacterController()
        : base() {
        _crossArr = new Cross.Variant();
    }

    public void CrossCollisionToPos(cross data) {
        Cross.Variant crossArr = new Cross.Variant();
        // A cross id with no client config is ignored entirely: no state is changed and nothing is
        // queued.
        cfg_client_general_cross_collision crossCfg = CfgDatabase.clientGeneralConfig.GetCrossCollisionConf((int)data.cross_id);
        if (crossCfg == null) {
            return;
        }
        // The same cross id twice in a row is dropped until cross_process or StopJump clears
        // previousCrossId.
        if (previousCrossId == (int)data.cross_id) {
            ///重复跳转
            return;
        }
        previousCrossId = (int)data.cross_id;
        // Joystick input is disabled for the whole jump; StopJump and the finish branch of
        // cross_process turn it back on.
        GUIManager.MainGUIPanel.SetFsvJoyState(false, false);
        WorldManager.Instance.ShowJoyStick(false, false);
        crossArr["cross_conf_id"] = (int)data.cross_id;
        // up_height falls back to 0 when the configured rise is zero or negative; mid_pos is
        // always queued as (0, 0), so the Middle path, which tests for a non-zero midpoint, gets
        // no state from this record.
        int upHeight = 0;
        Vector2 midPos = Vector2.zero;
        if (crossCfg.up > 0) {
            upHeight = crossCfg.up;
        }
        crossArr["up_height"] = upHeight;
        components.locomotor.Stop();

        // Start time is the server clock, so cross_process measures elapsed time against the same
        // clock rather than the frame clock.
        crossArr["start_tm"] = NetSocket.Connection.cur_server_tm.ToString();
        crossArr["total_tm"] = data.tm;
        crossArr["start_pos"] = new Point(CacheTrans.position.x, CacheTrans.position.z);
        crossArr["mid_pos"] = new Point(midPos.x, midPos.y);
        Point toPos = new Point(data.to_x, data.to_y);
        crossArr["end_pos"] = toPos;
        // Turns to face the landing point while keeping the current height, so the model only
        // yaws.
        CacheTrans.LookAt(new Vector3(toPos.x, CacheTrans.position.y, toPos.y));
        crossArr["crossing"] = true;
        if (ObType == ObjectType.MajorCharacter) {
            // Camera change lasts the jump time in seconds minus 0.2; for tm = 2000 ms that is 2.0
            // - 0.2 = 1.8 s.
            CameraController.Instance.ChangeCameraView(40, -100, -100, ((float)crossArr["total_tm"] / 1000f - 0.2f));
        }
        _crossArr.pushBack(APP.createGroup("cross", crossArr));
        // The mount is hidden for the jump; StopJump or the finish branch of cross_process shows
        // it again when readyState is HideMount.
        if (readyState == eReadyState.Mount) {
            HideMount();
        }
        ObState = ObjectState.Jump;
    }

    public void StopJump() {
        // Drops every queued cross at once, not just the active one, and resets the same state as
        // the finish branch of cross_process except the final position snap.
        _crossArr._arr.Clear();
        previousCrossId = -1;
        WorldManager.Instance.ShowJoyStick(true, true);
        GUIManager.MainGUIPanel.SetFsvJoyState(true, true);
        if (ObType == ObjectType.MajorCharacter) {
            CameraController.Instance.ChangeCameraViewBack();
        }
        currentJumpState = JumpingState.None;
        currenJumpAction = null;
        if (readyState == eReadyState.HideMount) {
            ShowMount();
        }
        AnimState.SetAction(88);
        ObState = ObjectState.Idel;
    }

    /// <summary>
    /// 每帧刷新 跳跃到某个指定位置的 信息
    /// </summary>
    public void cross_process() {
        if (_crossArr == null || _crossArr.Count == 0) {
            return;
        }
        // Each entry still marked crossing is either finished and removed or advanced one frame;
        // entries already marked not crossing are skipped.
        for (int i = 0; i < _crossArr.Count; i++) {
            Cross.Variant data = _crossArr[i];
            if (!(bool)data["cross"]["crossing"]) {
                continue;
            }
            else {
                // Elapsed server time in the server clock's units, compared with total_tm below.
                var startTime = NetSocket.Connection.cur_server_tm - data["cross"]["start_tm"]._int64;
                ///数据过旧   上下楼专门处理, 跳跃结束才退出跳跃状态
                if (startTime > data["cross"]["total_tm"]._int64 && currentJumpType != JumpType.UpDown || currentJumpType == JumpType.UpDown && currentJumpState == JumpingState.jumpOver) {
                    // Snaps to the end point, with height taken from the terrain ray cast, so the
                    // jump always lands exactly on the target whatever the interpolation reached.
                    CacheTrans.position = TerrainWorldManager.JumpRayCast(new Vector3(data["cross"]["end_pos"]._point.x, 0f, data["cross"]["end_pos"]._point.y));
                    previousCrossId = -1;
                    WorldManager.Instance.ShowJoyStick(true, true);
                    GUIManager.MainGUIPanel.SetFsvJoyState(true, true);
                    if (ObType == ObjectType.MajorCharacter) {
                        CameraController.Instance.ChangeCameraViewBack();
                    }
                    data["cross"]["crossing"] = false;
                    currentJumpState = JumpingState.None;
                    currenJumpAction = null;
                    ObState = ObjectState.Idel;
                    if (readyState == eReadyState.HideMount) {
                        ShowMount();
                    }
                    // Removing at i and stepping i back keeps the loop from skipping the entry
                    // that shifts into slot i.
                    _crossArr._arr.RemoveAt(i);
                    i--;
                    continue;
                }
                // A non-positive duration returns from the whole method, so later queue entries
                // are not processed this frame.
                if(data["cross"]["total_tm"]._int64 <= 0) {
                    return;
                }
                ObState = ObjectState.Jump;
                // Only Middle and UpDown jumps are animated here; a Normal jump just stays in the
                // Jump state until the timeout branch above lands it.
                if (currentJumpType != JumpType.Normal) {
                    ///跳跃过程中逻辑
                    UpdateJumpState(data);
                    UpdateTransPos();
                    continue;
                }
            }
        }

    }

    /// <summary>
    /// Sets every shared jump field in one call, so UpdateTransPos can run a jump step that
    /// UpdateJumpState did not set up.
    /// </summary>
    public void InitialJumpParam(JumpingState state,float _starttime, float _totalTime, float _midtime, 
        Vector2 _startPos, Vector2 _endPos, Vector2 _movevec, float _verticlespeed) {
        currentJumpState = state;
        startTime = _starttime;
        totaltime = _totalTime;
        midtime = _midtime;
        startPos = _startPos;
        endpos = _endPos;
        MoveVector = _movevec;
        verticleSpeed = _verticlespeed;
    }

    /// <summary>
    /// 跳跃过程数据计算
    /// </summary>
    private void UpdateJumpState(Cross.Variant cross) {
        // Waits until the previous action's attach delay has passed before choosing the next step.
        if (CheckNextJumpTime > Time.time) {   ///下一次的动作开始时间
            return ;
        }
        if (currentJumpType == JumpType.Normal) {
            // While a Normal action is still set, nothing is recomputed; it starts again only once
            // currenJumpAction is cleared.
            if (currenJumpAction != null) {
                ///动作未完成
                return ;
            }
            CacheTrans.LookAt(new Vector3(cross["cross"]["end_pos"]._point.x, CacheTrans.position.y, cross["cross"]["end_pos"]._point.y));
            if (currenJumpAction == null) {
                SetJumpAction(JumpActionType.normal);
            }
            currentJumpState = JumpingState.JumpNormal;
            startTime = Time.time;
            // total_tm is milliseconds; midtime is the absolute Time.time at the halfway point,
            // e.g. 2000 ms gives 2 s with the midpoint 1 s from now.
            totaltime = cross["cross"]["total_tm"]._int64 / 1000.0f;
            midtime = totaltime * 0.5f + Time.time;
            startPos = new Vector2(cross["cross"]["start_pos"]._point.x, cross["cross"]["start_pos"]._point.y);
            endpos = new Vector2(cross["cross"]["end_pos"]._point.x, cross["cross"]["end_pos"]._point.y);
            MoveVector = endpos - startPos;
            CacheTrans.LookAt(new Vector3(endpos.x, CacheTrans.position.y, endpos.y));
            Vector3 targetPos = TerrainWorldManager.JumpRayCast(new Vector3(endpos.x, 10, endpos.y)); ;
            // Vertical speed per second needed to reach the ground height at the landing point
            // within the jump time; from y 5 to terrain 2 over 1.5 s gives -2.
            float flySpeed = (CacheTrans.position.y - targetPos.y) / totaltime;
            verticleSpeed = -flySpeed;
        }
        else if (currentJumpType == JumpType.Middle) {  ///跳跃到挑战点
            if (currenJumpAction == null) {
                // First call of a Middle jump: fetches the rise-to-midpoint action; a missing
                // config leaves the jump idle until a later frame.
                SetJumpAction(JumpActionType.jumptomiddle);
                if (currenJumpAction == null) {
                    return;
                }
                // A midpoint of (0, 0) counts as "no midpoint", and the rise phase is then not set
                // up.
                if (cross["cross"]["mid_pos"]._point.x != 0 || cross["cross"]["mid_pos"]._point.y != 0) {
                    currentJumpState = JumpingState.JumpToMiddle;
                    AnimState.CanUpdateJumpMove = true;
                    startTime = Time.time;
                    totaltime = currenJumpAction.JumpActionTotalTime;
                    startPos = new Vector2(cross["cross"]["start_pos"]._point.x, cross["cross"]["start_pos"]._point.y);
                    endpos = new Vector2(cross["cross"]["mid_pos"]._point.x, cross["cross"]["mid_pos"]._point.y);
                    MoveVector = endpos - startPos;
                    CacheTrans.LookAt(new Vector3(endpos.x, CacheTrans.position.y, endpos.y));
                    // Rise speed is up_height divided by the action's duration, then scaled once
                    // by this frame's deltaTime at setup.
                    verticleSpeed = (cross["cross"]["up_height"]._int) / totaltime;
                    verticleSpeed *= Time.deltaTime;
                }
            }
            else {  ///跳跃到终点
                // Once a Middle action exists, each call fetches the chained descent action, but
                // the descent is set up only while the state is still None.
                SetJumpAction(JumpActionType.jumpfrommiddle);
                if (currenJumpAction == null) {
                    return;
                }
                if (currentJumpState == JumpingState.None) {
                    currentJumpState = JumpingState.JumpFromMiddle;
                    AnimState.CanUpdateJumpMove = true;
                    startTime = Time.time;
                    totaltime = currenJumpAction.JumpActionTotalTime;
                    startPos = new Vector2(cross["cross"]["mid_pos"]._point.x, cross["cross"]["mid_pos"]._point.y);
                    endpos = new Vector2(cross["cross"]["end_pos"]._point.x, cross["cross"]["end_pos"]._point.y);
                    MoveVector = endpos - startPos;
                    CacheTrans.LookAt(new Vector3(endpos.x, CacheTrans.position.y, endpos.y));
                    verticleSpeed = (cross["cross"]["up_height"]._int) / totaltime;
                    // Same magnitude as the rise but negated, so the character descends toward the
                    // end point.
                    verticleSpeed = -verticleSpeed * Time.deltaTime;
                }
            }
        }
        else if (currentJumpType == JumpType.UpDown) {
            if (currenJumpAction == null) {
                
                // First UpDown step: a vertical-only rise in place, with no horizontal movement
                // and no extra vertical speed.
                SetJumpAction(JumpActionType.Up);
                currentJumpState = JumpingState.JumpUp;
                AnimState.CanUpdateJumpMove = true;
                startTime = Time.time;
                totaltime = currenJumpAction.JumpActionTotalTime;
                startPos = new Vector2(CacheTrans.position.x, CacheTrans.position.z);
                MoveVector = Vector2.zero;
                verticleSpeed = 0;
            }
            else if (currentJumpState == JumpingState.JumpUp) {
                // up_height is read here in thousandths of a unit, e.g. 3000 means a height of 3;
                // the Up action is repeated until the character reaches it.
                if (CacheTrans.position.y < (cross["cross"]["up_height"]._int / 1000f)) {
                    SetJumpAction(JumpActionType.Up);
                    currentJumpState = JumpingState.JumpUp;
                    AnimState.CanUpdateJumpMove = true;
                    startTime = Time.time;
                    totaltime = currenJumpAction.JumpActionTotalTime;
                    startPos = new Vector2(CacheTrans.position.x, CacheTrans.position.z);
                    MoveVector = Vector2.zero;
                    verticleSpeed = 0;
                }
                else {
                    SetJumpAction(JumpActionType.fly);
                    currentJumpState = JumpingState.JumpMove;
                    AnimState.CanUpdateJumpMove = true;
                    startTime = Time.time;
                    totaltime = currenJumpAction.JumpActionTotalTime;
                    startPos = new Vector2(CacheTrans.position.x, CacheTrans.position.z);
                    endpos = new Vector2(cross["cross"]["end_pos"]._point.x, cross["cross"]["end_pos"]._point.y);
                    float Distance = Vector2.Distance(startPos, endpos);
                    // The horizontal flight stops 1 unit short when the target is more than 1 unit
                    // away: a distance of 5 gives a move of 4; shorter distances are covered in
                    // full.
                    MoveVector = (endpos - startPos).normalized * (Distance > 1 ? Distance - 1.0f : Distance);
                    verticleSpeed = 0;
                }
            }
            else if (currentJumpState == JumpingState.JumpMove) {
                SetJumpAction(JumpActionType.down);
                currentJumpState = JumpingState.JumpDown;
                AnimState.CanUpdateJumpMove = true;
                startTime = Time.time;
                totaltime = currenJumpAction.JumpActionTotalTime;
                startPos = new Vector2(CacheTrans.position.x, CacheTrans.position.z);

                // The descent carries on along the facing direction for up to one unit, pushing
                // the landing point past end_pos by that much.
                MoveVector = new Vector2(CacheTrans.forward.x, CacheTrans.forward.z) * 1f;
                endpos = new Vector2(cross["cross"]["end_pos"]._point.x, cross["cross"]["end_pos"]._point.y) + MoveVector;
                Vector3 targetPos = TerrainWorldManager.JumpRayCast(new Vector3(endpos.x, 10, endpos.y)); ;
                // The descent speed is chosen so the drop, less the action's VerticleDis, ends on
                // the terrain height at the pushed landing point by the end of the action.
                float flySpeed = (CacheTrans.position.y - targetPos.y - currenJumpAction.VerticleDis) / totaltime;
                verticleSpeed = -flySpeed;
            }
            else if (currentJumpState == JumpingState.JumpDown) {
                // Landing is detected when the character is within 0.1 units of the terrain below;
                // jumpOver then lets cross_process finish the UpDown jump.
                Vector3 pos = TerrainWorldManager.JumpRayCast(new Vector3(CacheTrans.position.x, 10, CacheTrans.position.z));
                if (CacheTrans.position.y - pos.y < 0.1f) {
                    currentJumpState = JumpingState.jumpOver;
                    AnimState.CanUpdateJumpMove = true;
                    return;
                }
            }
        }
    }

    private void UpdateTransPos() {
        // Horizontal position moves linearly from startPos by MoveVector over totaltime; e.g.
        // MoveVector (4, 0), totaltime 2 and 0.5 s elapsed give rate 0.25, so the position is
        // startPos + (1, 0).
        float time = Time.time - startTime;
        float rate = time / totaltime;
        Vector2 intPos = startPos + MoveVector * rate;
        // Past the end of the step the position is left unchanged; a finished descent is marked
        // jumpOver here as well as in UpdateJumpState.
        if (rate > 1) {
            if (currentJumpState == JumpingState.JumpDown) {
                currentJumpState = JumpingState.jumpOver;
                AnimState.CanUpdateJumpMove = true;
            }
            return;
        }
        Vector3 tmpPos = TerrainWorldManager.JumpRayCast(new Vector3(intPos.x, 10, intPos.y)); ;
        // Height moves by verticleSpeed per second but is clamped so it never goes below the
        // terrain under the new point.
        float yPos = (CacheTrans.position.y + (verticleSpeed * Time.deltaTime) < tmpPos.y) ? tmpPos.y : (CacheTrans.position.y + (verticleSpeed * Time.deltaTime));
        CacheTrans.position = new Vector3(intPos.x, yPos, intPos.y);
    }

    public void SetJumpAction(JumpActionType ActionType) {
        // Carr selects the jump config set; with 0 no action is fetched and currenJumpAction keeps
        // its old value.
        if (Carr == 0) {
            Debug.LogError("carr is 0");
            return;
        }
        // The first action is looked up by type alone; later ones follow the previous action's
        // NextJumpActionid, so actions form a chain until StopJump or the finish branch of
        // cross_process clears currenJumpAction.
        if (currenJumpAction == null) {
            currenJumpAction = SystemManager.database.GetJumpConfig(Carr, (int)ActionType); ;
        }
        else {
            currenJumpAction = SystemManager.database.GetJumpConfig(Carr, (int)ActionType, currenJumpAction.NextJumpActionid);

        }
        // A missing config leaves currenJumpAction null, which the Middle branch checks; the
        // attach timer, animation and effects are then skipped.
        if (currenJumpAction == null) {
            Debug.LogError(Carr + " is null");
            return;
        }
        CheckNextJumpTime = Time.time + currenJumpAction.AttachNextJumpTime;
        AnimState.SetAction(currenJumpAction.ActionID);
        if (currenJumpAction.shaketype != 0) {
            SkillManager.ShakeCamera(currenJumpAction.shaketype);
        }
        // An effect plays only when both its name and its bind point are set.
        if (!string.IsNullOrEmpty(currenJumpAction.effectname) && !string.IsNullOrEmpty(currenJumpAction.effectbindparent)) {
            SkillManager.PlayEffectWithName(currenJumpAction.effectname, currenJumpAction.effectbindparent, this);
        }

    }

	/// <summary>
	/// 假NPC、真NPC处理
	/// </summary>
    public void HugNpc(NPCController npcbc, bool isEnterState) {
        DebugTrace.Log("hugnpc-npc:" + npcbc);
        // Both the NPC and this character must have finished component setup, otherwise nothing
        // changes, including readyState.
        if (npcbc == null || !npcbc.IsCompInitialed_get) {
            return;
        }
        if (!this.IsCompInitialed_get) {
            return;
        }
        if (isEnterState) {
            // The NPC is deactivated while it is moved into the left-hand slot and activated again
            // afterward; its pose is saved first so a real NPC can be put back where it stood.
            npcbc.MainObject.SetActive(false);
			if (readyState == eReadyState.Mount) {
				HideMount ();
			}
			// The left-hand equipment is hidden while carrying, and shown again on release.
			components.equipModelMgr.HideOrShowEquip (AttachPartType.addon_lefthand, false);
            npcinitialPos = npcbc.CacheTrans.position;
            npcinitialAngle = npcbc.CacheTrans.eulerAngles;
			if (characterGene != null) {
				characterGene.AddGoToPartObj (npcbc.CacheTrans, AttachPartType.addon_lefthand, goname);
			}
            npcbc.MainObject.SetActive(true);
            npcbc.AnimState.PlayHugNpc(true);
            AnimState.PlayHugNpc(true);
			readyState = eReadyState.HugNpc;
            // Replays the idle or move animation so it picks up the carrying pose; other object
            // states keep their current animation.
            if (ObState == ObjectState.Idel) {
                AnimState.PlayIdelAnim();
            }
            else if (ObState == ObjectState.Run) {
                AnimState.PlayMoveAnim();
            }
        }
        else {
            // A real NPC is detached and returned under the NpcManager transform at its saved
            // pose; a fake one is removed through the fakenpc field rather than npcbc.
            if (!npcbc.IsFakeNpc) {
                npcbc.MainObject.SetActive(false);
                if (characterGene != null) {
                    characterGene.RmvGoInPartObj(AttachPartType.addon_lefthand, goname, false, NpcManager.Instance.transform, npcinitialPos, npcinitialAngle);
                }
                npcbc.MainObject.SetActive(true);
                npcbc.AnimState.PlayHugNpc(false);
            }
            else {
                fakenpc.RemoveFromScene();
            }
			components.equipModelMgr.HideOrShowEquip (AttachPartType.addon_lefthand, true);
            AnimState.PlayHugNpc(false);
			readyState = eReadyState.Normal;
            if (ObState == ObjectState.Idel) {
                AnimState.PlayIdelAnim();
            }
            else if (ObState == ObjectState.Run) {
                AnimState.PlayMoveAnim();
            }
        }
    }

    public void SpawnFakeNpc() {
        // An existing fake NPC is picked up again instead of spawning a second one.
        if (fakenpc != null) {
            HugNpc(fakenpc, true);
            return;
        }
        NPCInfo npcInfo = new NPCInfo();
        npcInfo.nid = 99999;
        // Random.Range with ints excludes the upper bound, so the offset is 2 or 3 along the (1,
        // 0, 1) diagonal.
        npcInfo.pos = CacheTrans.position + (UnityEngine.Random.Range(2,4)) * new Vector3(1, 0, 1);
        // Rotation is the reversed yaw in 45-degree steps, truncated: a yaw of 90 gives 270 / 45 =
        // 6, and a yaw of 0 gives 8.
        npcInfo.nr = (uint)((360 - CacheTrans.eulerAngles.y) / 45);
        // The pickup happens in the spawn callback, so the field is set only once the NPC exists.
        NpcManager.Instance.Spawn(npcInfo, (npc) => {
            this.fakenpc = npc;
            HugNpc(npc, true);
        }, true);
    }
    public void DisposFakeNpc() {
        // When no fake NPC exists, HugNpc returns at its null check and only the field is cleared.
        HugNpc(fakenpc, false);
        fakenpc = null;
    }

    public void ChangeMapState() {
        // A jump in progress is cancelled before the map changes, so no queued cross runs on the
        // new map.
        if (ObState == ObjectState.Jump) {
            StopJump();
        }
        AnimState.OnChangeMapState();
    }

    #region 泰坦相关
    /// <summary>
    /// taitan -> normal
    /// </summary>
    public void ChangeModelToNormal() {
        // Restores the normal gene kept in cacheGen, switches CoreModel back to it, then destroys
        // the alternate gene and restores the ready state saved on entry.
        if (CoreModel == null) {
            return;
        }
        CoreModel.SetActive(false);
        characterGene = cacheGen;
        CoreModel = characterGene.characterRoot;
        DestroyTaitanModel();
        CoreModel.SetActive(true);
        InitialCoreModel();
        components.equipModelMgr.characterGene = characterGene;
        readyState = cacheReadyState;
        cacheReadyState = eReadyState.Normal;
        if (ObState == ObjectState.Idel) {
            AnimState.PlayIdelAnim();
        }
        else if (ObState == ObjectState.Run) {
            AnimState.PlayMoveAnim();
        }
        GUIManager.headsDisplay.UpdateHeadinfoOwner(this);
        if (this.components != null && this.components.skillmgr != null) {
            this.components.skillmgr.ClearSkillCacheInfo();
        }
        // Scale goes back to 1 after the swap, because CoreModel now points at the normal model.
        NormalizeModel();
    }
    /// <summary>
    /// normal -> taitan
    /// </summary>
    public void ChangeModelToTaitan() {
        // Saves the ready state so ChangeModelToNormal can restore it, and keeps the normal gene
        // in cacheGen before switching to the loaded alternate gene.
        HideMount();
        cacheReadyState = readyState;
        if (CoreModel != null) {
            CoreModel.SetActive(false);
        }
        CoreModel = charGenNew.characterRoot;
        cacheGen = characterGene;
        characterGene = charGenNew;
        CoreModel.SetActive(true);
        InitialCoreModel();
        readyState = eReadyState.Taitan;
        if (ObState == ObjectState.Idel) {
            AnimState.PlayIdelAnim();
        }
        else if (ObState == ObjectState.Run) {
            AnimState.PlayMoveAnim();
        }
        GUIManager.headsDisplay.UpdateHeadinfoOwner(this);
        if (this.components != null && this.components.skillmgr != null) {
            this.components.skillmgr.ClearSkillCacheInfo();
        }
        // The alternate model is shown at 1.5 times scale.
        BiggerModel();

    }

    public void StartChangeModelToTaitan(int taitanmodelid, System.Action doneAction) {
        // No swap starts while carrying an NPC or jumping.
        if (this.readyState == eReadyState.HugNpc || this.ObState == ObjectState.Jump) {
            return;
        }
        if (taitanmodelid == 0) {
            Debug.LogError("no such taitan model" + taitanmodelid);
            return;
        }
        // A gene still loading blocks a new request; a loaded gene with the same id is just
        // switched to; a different id first returns to the normal model and frees the old gene
        // before loading.
        if (charGenNew != null) {
            if (!charGenNew.isDone) {
                Debug.LogError("Is CHanging Model");
                return;
            }
            else {
                if (curTaitanModelID == taitanmodelid) {
                    if (readyState != eReadyState.Taitan) {
                        ChangeModelToTaitan();
                    }
                    return;
                }
                ChangeModelToNormal();
                DestroyTaitanModel();
            }
        }
        curTaitanModelID = taitanmodelid;
        // The model is loaded in a coroutine; doneAction runs only when it completes.
        StartCoroutine(ChangeModelCorotine(taitanmodelid,doneAction));
    }
    /// <summary>
    /// 模型尺寸变大
    /// </summary>
    public void BiggerModel() {
        CoreModel.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
    }
    /// <summary>
    /// 模型尺寸恢复正常
    /// </summary>
    public void NormalizeModel() {
        CoreModel.transform.localScale = new Vector3(1, 1, 1);
    }

    public void DestroyTaitanModel() {
        // Only a fully loaded gene is torn down; a null or still-loading gene is left untouched.
        if (charGenNew != null && charGenNew.isDone) {
            var roofAnimState = charGenNew.normalRoot.GetComponent<Nordarix.AnimStateHelper>();
            roofAnimState.ClearController();
            ///回收阴影
            if (taitanShadow != null) {
                if (!GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Particle, taitanShadow.gameObject, false)) {
                    GameManager.objectCacheMgr.CacheExsistGOToCachePool(20, 0, "shadow", taitanShadow.gameObject, true, true);
                }
            }
            else {
                for (int i = 0, icount = charGenNew.characterRoot.transform.childCount; i < icount; i++) {
                    Transform trans = charGenNew.characterRoot.transform.GetChild(i);
                    if (trans.name.Contains("shadow")) {
                        if (!GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Particle, trans.gameObject, false)) {
                            GameManager.objectCacheMgr.CacheExsistGOToCachePool(20, 0, "shadow", trans.gameObject, true, true);
                        }
                        break;
                    }
                }
            }
            charGenNew.DestroyCha(true);
            charGenNew = null;
        }
    }

    IEnumerator ChangeModelCorotine(int _modelid, System.Action doneAction) {
        // A new gene is created and polled once per frame until it reports done; a gene already
        // present is reused without reloading.
        if (charGenNew == null) {
            charGenNew = new CharacterGene(ObType);
            charGenNew.CreateCharByModelID(_modelid, false, ObType == ObjectType.MajorCharacter);
            while (!charGenNew.isDone) {
                yield return null;
            }
        }
        // Parents the new model, adds its shadow, switches to it, then applies the nobility
        // effect, model setup and equipment refresh; doneAction runs last.
        ChangeControllerCoreModel(charGenNew);
        SkillManager.CreateShadow(charGenNew.characterRoot, 2, (go) => {
            taitanShadow = go.transform;
        });
        ChangeModelToTaitan();
        AddNobEff();
        ModelReadyInit(false, true);
        if (PlayController.Instance != null && PlayController.Instance.IsCompInitialed_get) {
            PlayController.Instance.components.equipModelMgr.RefreshEquips();
        }
        UpdateEduShow();
        if (doneAction != null) {
            doneAction();
        }
    }

    public void ChangeControllerCoreModel(CharacterGene chargen) {
        Transform t = chargen.characterRoot.transform;
        // Parents the model root to this controller with zero local offset and rotation, then sets
        // the layer on the whole MainObject tree by object type; other types keep their layers.
        t.parent = transform;
        t.localPosition = Vector3.zero;
        t.localEulerAngles = Vector3.zero;
        if (ObType == ObjectType.MajorCharacter) {
            NGUITools.SetChildLayer(MainObject.transform, LayerMask.NameToLayer("Player"));
        }
        else if (ObType == ObjectType.RemoteCharacter) {
            NGUITools.SetChildLayer(MainObject.transform, LayerMask.NameToLayer("RemotePlayer"));
        }
    }
    #endregion

    //披上翅膀
    void AddWing() {
		ModelReadyInit (false, false);
        // A wing is added only when wear_flag is 1, using the wing id for the character's current
        // line.
        if (PlayerManager.characterInfo.wing_info.wear_flag == 1) {
            int wingiid = GameDataManager.playerFunData.GetGodWingAvaid((int)PlayerManager.characterInfo.wing_info.line);
            AddWingOrMaigcWeapon(wingiid);
        }
    }
    //加爵位光效
    void AddNobEff() {
        // Remote players read level and camp from their entry under IID; otherwise the local
        // player's info is used.
        if (this is RemotePlayerController) {
            RemotePlayerInfo remoteplayer = RemotePlayerManager.Instance.RemotePlayerInfos[this.IID];
            SetForEff(remoteplayer.noblv,remoteplayer.camp);
        }
        else {
            SetForEff(PlayerManager.characterInfo.noblv, PlayerManager.characterInfo.camp);
        }

    }

    void SetForEff(uint noblv,uint camp) {
        string tname = string.Empty;
        // Levels above 40 use the level-40 entry, so level 55 with camp 2 looks up "eff_40_2".
        int tempnoblv = noblv > 40 ? 40 : (int)noblv;
        tname = SystemManager.database.GetLanguagePark("nobility_name", "eff_" + tempnoblv + "_" + camp);
        // Characters other than the main one get no effect on maps where CloseWuxunMap returns
        // true.
        if (ObType!=ObjectType.MajorCharacter&&MapManager.Instance!=null&&MapManager.Instance.CloseWuxunMap()) {
            return;
        }
        PlayerManager.Instance.SetPlayerNobEff(tname,IID);
    }
}
