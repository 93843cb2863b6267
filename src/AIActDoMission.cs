/*
 * Drives one mission from accept to commit as a state machine that the AI ticks through
 * _onProcess. active picks the start state from the mission config and the player's mission data,
 * each tick acts on the current state, and onAcceptMis and onCommitMis move the state forward when
 * the server answers. While the mission is being done, _doMission reads the goal config and pushes
 * walking, level entry, kill and collect sub acts, then lets the tick loop poll progress. The
 * state field is shared by the tick, the server callbacks and the collect bar callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cross;
using NetSocket.Request;
using XLua;

public class AIActDoMission : BaseMultiActAI
{
    /// <summary>
    /// State values for _state. The states set in this code are DOACCEPT, ACCEPTING, DOING,
    /// WAITFIN, COMMITING, COMMITED and COMPLETE, and DOING and WAITFIN can move back and forth
    /// while goals are worked.
    /// </summary>
    public const int DOMISSION_STATE_NONE = 0;
    public const int DOMISSION_STATE_DOACCEPT = 1;
    public const int DOMISSION_STATE_ACCEPTING = 2;
    public const int DOMISSION_STATE_ACCEPTED = 3;
    public const int DOMISSION_STATE_DOING = 4;
    public const int DOMISSION_STATE_WAITFIN = 5;
    public const int DOMISSION_STATE_COMMITING = 6;
    public const int DOMISSION_STATE_COMMITED = 7;
    public const int DOMISSION_STATE_COMPLETE = 8;

    /// <summary>
    /// Raw parameter group; its misid entry is read again when opening NPC panels and when matching
    /// server callbacks.
    /// </summary>
    protected Variant _par;

    private int _state;
    /// <summary>
    /// Mission config for the player's camp, set in active; if none is found the act is completed
    /// at once.
    /// </summary>
    private cfg_var_base _misConf;
    private uint _misId;
    #region myFix
    /// <summary>
    /// Only stores the parameters and mission id; config and progress are looked up later in
    /// active.
    /// </summary>
    public AIActDoMission(Cross.Variant par) : base()
    {

        _par = par;
        _misId = par["misid"];
    }

    public static AIActDoMission createMisAct(Cross.Variant par)
    {
        return new AIActDoMission(par);
    }

    /// <summary>
    /// Sets the start state: COMPLETE if no config exists for this camp or the mission is already
    /// done, DOING if it is already accepted, otherwise DOACCEPT. _misConf is filled here, so
    /// _onProcess relies on active having run first.
    /// </summary>
    public override void active()
    {


        _misConf = CfgDatabase.svrMissionConfig.get_mission_conf(_misId, PlayerManager.characterInfo.camp);
        if (_misConf == null)
        {
            _state = DOMISSION_STATE_COMPLETE;
            return;
        }

        if (GameDataManager.missionData.is_mis_has_complete(_misId))
        {
            _state = DOMISSION_STATE_COMPLETE;
            return;
        }

        if (GameDataManager.missionData.is_accepted_mis(_misId))
        {
            _state = DOMISSION_STATE_DOING;
        }
        else
        {
            _state = DOMISSION_STATE_DOACCEPT;
        }
    }

    /// <summary>
    /// One tick of the state machine. Returning true marks the act finished; each branch that waits
    /// on the server, a panel or a sub act returns false so the act keeps ticking.
    /// </summary>
    public override bool _onProcess()
    {
        // While the tutorial pad is open the whole AI manager is stopped, yet this tick still goes
        // on to the switch below.
        if (GUIManager.TutorialPad.IsShow())
        {
            PlayController.Instance.components.aiMgr.stop();
        }
        switch (_state)
        {
            case DOMISSION_STATE_COMPLETE:
                {
                    return true;
                }
            // Commit was sent or the commit panel was opened; this waits for onCommitMis to set
            // COMPLETE.
            case DOMISSION_STATE_COMMITED:
                {
                    return false;
                }
            case DOMISSION_STATE_DOACCEPT:
                {
                    // The accept NPC comes from the accept block of the config; zero means the
                    // mission is accepted by a direct request.
                    uint npcid = (uint)(_misConf.GetObj("accept") as cfg_mission_accept).GetInt("npc");
                    if (npcid <= 0)
                    {
                        //自动接任务，不用对话
                        c2s_accept_mis msg = new c2s_accept_mis();
                        msg.misid = _misId;
                        NetworkManager.ClientHandle.Send(msg);
                        // ACCEPTING has no case in the switch, so the act idles until onAcceptMis
                        // moves it to DOING or COMPLETE.
                        _state = DOMISSION_STATE_ACCEPTING;
                        return false;
                    }

                    Map_npcInfo npc = MapManager.Instance.get_NPC((int)npcid);
                    // NPC positions are map x and y, compared with the player using y as the third
                    // vector component and zero height.
                    if (npc != null && PlayerManager.characterInfo.IsInRange(new Vector3(npc.x, 0, npc.y), Const.OPEN_NPC_DISTANCE))
                    {
                        GUIManager.OpenWindow(open_window_type.NPCPanel, true);
                        // Missions carrying an rmis entry open the NPC's function panel instead of
                        // its mission dialog.
                        if (_misConf.ContainsKey("rmis"))
                        {
                            GUIManager.NpcPanel.OpenNPCFun(npcid);
                        }
                        else
                        {
                            GUIManager.NpcPanel.OpenNpcMission(npcid, _par["misid"], "mission", null);
                        }
                        _state = DOMISSION_STATE_ACCEPTING;
                        return false;
                    }
                    // Out of range, so a walk to the NPC is pushed. The helper returns false only
                    // when the NPC has no config, and the negation then ends the act instead of
                    // waiting with nothing to do.
                    return !_pushSubActMoveToNPC(npcid, _par["misid"]);
                }
            case DOMISSION_STATE_DOING:
                {

                    // No accept record means the mission is no longer held, so the act ends.
                    Cross.Variant _curMisInfo = GameDataManager.missionData.get_accept_mis_info(_misId);
                    if (_curMisInfo == null)
                    {
                        return true;
                    }

                    // Completion reported by the server takes priority over working goals.
                    if (_curMisInfo["isComplete"])
                    {
                        _state = DOMISSION_STATE_COMMITING;
                        return false;
                    }

                    return _doMission();
                }

            // Waits for the server to mark the goal complete; a collect bar callback can also
            // return the state to DOING.
            case DOMISSION_STATE_WAITFIN:
                {
                    Cross.Variant _curMisInfo = GameDataManager.missionData.get_accept_mis_info(_misId);
                    if (_curMisInfo != null && _curMisInfo["isComplete"])
                    {
                        _state = DOMISSION_STATE_COMMITING;
                    }
                    return false;
                }
            case DOMISSION_STATE_COMMITING:
                {

                    // Auto-commit missions are committed without an NPC; COMMITED then waits for
                    // onCommitMis.
                    if (GameDataManager.missionData.IsMIsCanAutocommit(_misId) == true)
                    {
                        GameDataManager.missionData.comit_mis(_misId);
                        _state = DOMISSION_STATE_COMMITED;
                        return false;
                    }

                    // Otherwise the award NPC from the awards block is walked to, and its mission
                    // dialog opens once in range.
                    uint npcid = (uint)(_misConf.GetObj("awards") as cfg_mission_awards).npc;
                    Map_npcInfo npc = MapManager.Instance.get_NPC((int)npcid);
                    if (npc != null && PlayerManager.characterInfo.IsInRange(new Vector3(npc.x, 0, npc.y), Const.OPEN_NPC_DISTANCE))
                    {
                        GUIManager.OpenWindow(open_window_type.NPCPanel, true);

                        GUIManager.NpcPanel.OpenNpcMission(npcid, _par["misid"], "mission", null);

                        _state = DOMISSION_STATE_COMMITED;
                        return false;
                    }

                    return !_pushSubActMoveToNPC(npcid, (uint)_par["misid"]);

                }
        }
        // Reached by ACCEPTING and any state without a case: nothing to do this tick.
        return false;
    }

    /// <summary>
    /// Sends the server request that collects from the given area id.
    /// </summary>
    private void collectItem(uint areaid)
    {
        //采集
        c2s_collect_area_itm msg = new c2s_collect_area_itm();
        msg.area_id = areaid;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Works one step toward the current goal and returns whether the act should end. Only the
    /// first matching goal kind among qa, colmon, kilmon and colitm is handled, each returning
    /// directly; goals without those keys fall through to the welfare, talk, mission target,
    /// equipment and level checks, and a goal matching none of them waits in WAITFIN.
    /// </summary>
    protected bool _doMission()
    {
        cfg_var_base _curGoal = null;

        // A career-specific goal, keyed by the player's carr, replaces the common goal when the
        // config has one.
        cfg_mission_carr_goal_dict carrGoals = _misConf.GetObj("carr_goal") as cfg_mission_carr_goal_dict;
        if (carrGoals != null)
        {
            _curGoal = carrGoals[PlayerManager.characterInfo.carr];
        }

        if (_curGoal == null)
        {
            _curGoal = Mission.get_goal_conf(_misConf);
        }


        Map_npcInfo npc = null;
        int i = 0;
        cfg_mission_pos targetPos = null;
        // Progress is looked up by the config's id entry rather than _misId; it may be null and is
        // checked before use.
        Cross.Variant misData = GameDataManager.missionData.get_accept_mis_info((uint)_misConf.GetInt("id"));

        // Question goal: once the quiz NPC is in range the act only waits for completion.
        if (_curGoal.ContainsKey("qa"))
        {
            cfg_mission_qa qa = _curGoal.GetObj("qa") as cfg_mission_qa;
            Map_npcInfo _npc = MapManager.Instance.get_NPC(qa.GetInt("npc"));
            if (_npc != null && PlayerManager.characterInfo.IsInRange(new Vector3(_npc.x, 0, _npc.y), Const.OPEN_NPC_DISTANCE))
            {
                _state = DOMISSION_STATE_WAITFIN;
                return false;
            }
            return !_pushSubActMoveToNPC((uint)(qa.GetInt("npc")), (uint)_misConf.GetInt("id"));
        }
        else if (_curGoal.ContainsKey("colmon"))
        {
            List<cfg_mission_colmon> colmons = _curGoal.GetObj("colmon") as List<cfg_mission_colmon>;
            int scnt = 0;
            // Each collect entry is checked in order and scnt counts entries already met. Every
            // unmet entry pushes its own sub acts in this same tick.
            for (i = 0; i < colmons.Count; i++)
            {
                cfg_mission_colmon colbase = colmons[i];

                int curcnt = 0;
                //任务完成情况
                if (misData != null && misData.ContainsKey("data") && misData["data"].ContainsKey("colm"))
                {
                    // Progress is matched by position: the i-th colm record belongs to the i-th
                    // colmon entry.
                    curcnt = misData["data"]["colm"][i]["cnt"];
                }

                if (curcnt >= colbase.cnt)
                {
                    scnt++;
                    continue;
                }

                // A collect spot is picked at random on each pass, so repeated ticks may target
                // different spots.
                int index = UnityEngine.Random.Range(0, colbase.collect.Count);

                cfg_mission_collect collect = colbase.collect[index];

                // Area bounds come from the map extra config, indexed by the collect entry's area
                // id.
                var k = CfgDatabase.svrGeneralConfig.getMapex((uint)collect.mpid);
                var mapareaex = k.colarea[collect.areaid];

                bool inArea = false;
                if (collect.mpid == MapManager.Instance.currentId)
                {
                    BaseController m_currentPet = PlayController.Instance.GetReadyBc();
                    // Area bounds are stored in hundredths of a world unit. For example x 500 with
                    // width 300 accepts world x from 5 to 8; y and height bound the z axis the
                    // same way.
                    if (m_currentPet.CacheTrans.position.x >= (mapareaex.x / 100f) && m_currentPet.CacheTrans.position.x <= mapareaex.width / 100f + (mapareaex.x / 100f) && m_currentPet.CacheTrans.position.z >= mapareaex.y / 100f && m_currentPet.CacheTrans.position.z <= mapareaex.height / 100f + mapareaex.y / 100f)
                    {
                        // After a 2 second collect bar the collect request is sent. WAITFIN holds
                        // during the bar, then the act returns to DOING for the next collect; a bar
                        // that ends after the act has left WAITFIN (mission complete) sends nothing.
                        GUIManager.MainGUIPanel.SetCollectBar(2.0f, () => { if (_state != DOMISSION_STATE_WAITFIN) return; collectItem((uint)(collect.areaid)); _state = DOMISSION_STATE_DOING; });
                        // Entering WAITFIN at once keeps DOING from starting a second collect
                        // while the bar runs.
                        _state = DOMISSION_STATE_WAITFIN;
                        inArea = true;
                    }
                }

                if (!inArea)
                {
                    uint tilesizer = MapManager.Instance._mapInfo.param.tile_size;

                    // Walks to a random point inside the area. Starting one tile in from the
                    // corner, it adds 0 to 9 tenths of (size - tile + 1) / tile tiles. For example,
                    // width 320 and tile 32 gives at most 8 tiles.
                    Point Pos = MapManager.Instance.getGPosByPPos(mapareaex.x + (int)(tilesizer - 1), mapareaex.y + (int)(tilesizer - 1));
                    int X_per = UnityEngine.Random.Range(0, 10);
                    int Y_per = UnityEngine.Random.Range(0, 10);

                    Pos.x += (int)((X_per * (mapareaex.width - tilesizer + 1)) / (tilesizer * 10));
                    Pos.y += (int)((Y_per * (mapareaex.height - tilesizer + 1)) / (tilesizer * 10));

                    Variant par = APP.createGroup(
                        "mpid", collect.mpid,
                        "x", Pos.x,
                        "y", Pos.y
                    );
                    AIActCrossMapMove act = new AIActCrossMapMove(par);
                    pushSubAct(act);
                }

                // Collect entries inside a level also push an enter-level act unless the player is
                // already in that level.
                if (colbase.level_id > 0)
                {
                    //还没进副本，要先进副本
                    if (!GameDataManager.levelData.in_level || GameDataManager.levelData.current_lvl != colbase.level_id)
                    {
                        Variant lvlpar = APP.createGroup(
                            "ltpid", colbase.level_id,
                            "mapid", collect.mpid,
                            "needTip",true
                        );
                        AIActEnterLevel enterLvlAct = new AIActEnterLevel(lvlpar);
                        pushSubAct(enterLvlAct);

                    }
                }
            }


            // All entries met means commit next; otherwise the state stays in DOING or WAITFIN and
            // is polled again.
            if (scnt == colmons.Count)
            {
                _state = DOMISSION_STATE_COMMITING;
            }
            return false;

        }
        else if (_curGoal.ContainsKey("kilmon"))
        {
            List<cfg_mission_kilmon> kms = _curGoal.GetObj("kilmon") as List<cfg_mission_kilmon>;
            // Only the first kill entry still short of its count is worked; the break below stops
            // the loop after it, even when that entry has no spawn positions.
            for (i = 0; i < kms.Count; i++)
            {
                cfg_mission_kilmon km = kms[i];
                uint curcnt = 0;
                if (misData != null && misData["data"] != null)
                {
                    List<Variant> _misKm = misData["data"]["km"];
                    // A missing "km" list (no kills sent yet) counts as no kills, as an empty list does.
                    if (_misKm == null)
                        _misKm = new List<Variant>();
                    for (int j = 0; j < _misKm.Count; j++)
                    {
                        Variant kmData = _misKm[j];
                        if (kmData["monid"] == km.monid)
                        {
                            curcnt = (uint)kmData["cnt"];
                            break;
                        }
                    }
                }

                // Counts above the target are capped so the remaining count below cannot go
                // negative.
                if (curcnt > (uint)km.cnt)
                    curcnt = (uint)km.cnt;

                if (curcnt < (uint)km.cnt)
                {
                    //随机找一个目标点

                    if (km.pos.Count > 0)
                    {
                        int index = UnityEngine.Random.Range(0, km.pos.Count);
                        targetPos = km.pos[index];
                        // Remaining kills: for example target 10 with 7 done gives 3, or 4 for an
                        // rmis mission, which asks the kill act for one extra.
                        int mc = km.cnt - (int)curcnt;
                        if (_misConf.ContainsKey("rmis"))//代跑杀怪任务
                            ++mc;
                        Cross.Variant par2 = APP.createGroup(
                            "mid", km.monid,
                            "count", mc,
                            "keep", false
                        );

                        // A fixed position is given to the kill act only when the entry has
                        // several spawn spots to choose from.
                        if (km.pos.Count > 1)
                        {
                            par2 = APP.createGroup(
                            "mid", km.monid,
                            "count", mc,
                            "keep", false,
                            "pos", APP.createGroup(
                                "x", targetPos.x,
                                "y", targetPos.y
                            )
                            );
                        }

                        AIActKillMon kmact = new AIActKillMon(par2);
                        {
                            Point TargetPos = new Point(targetPos.x, targetPos.y);
                            Variant par = APP.createGroup(
                                "mpid", targetPos.mpid,
                                "x", TargetPos.x,
                                "y", TargetPos.y,
                                "misid", _misId
                            );
                            cfg_monster_mon monster_data = CfgDatabase.svrMonsterConfig.get_monster_data((uint)km.monid);
                            if (monster_data.collect_tar <= 0)
                            {
                                par["stop"] = APP.createGroup("monid", km.monid);
                            }

                            AIActCrossMapMove act = new AIActCrossMapMove(par);
                            pushSubAct(kmact);
                            pushSubAct(act);
                        }
                    }

                    break;
                }

            }
            // All kill entries met leaves the state in DOING, where the server's isComplete flag
            // moves it on.
            return false;
        }

        else if (_curGoal.ContainsKey("colitm"))
        {
            List<cfg_mission_colitm> colitms = _curGoal.GetObj("colitm") as List<cfg_mission_colitm>;
            cfg_mission_colitm colitm = null;
            // The first item entry the bag is short of and that has a kill entry at the same index
            // is worked; short entries without kilmonitm are passed over.
            for (i = 0; i < colitms.Count; ++i)
            {
                colitm = colitms[i];
                cfg_var_base itemdata = CfgDatabase.svrItemConfig.get_item_conf((uint)colitm.tpid);
                int itmcnt = PlayerManager.bagPacks.GetItemCount(colitm.tpid);
                if (itemdata == null || itmcnt < colitm.cnt)
                {
                    if (_curGoal.ContainsKey("kilmonitm"))
                    {
                        cfg_mission_kilmonitm km = (_curGoal.GetObj("kilmonitm") as List<cfg_mission_kilmonitm>)[i];
                        int index = UnityEngine.Random.Range(0, colitm.pos.Count);
                        targetPos = colitm.pos[index];

                        if (MapManager.Instance.currentId == targetPos.mpid)
                        {
                            // Squared distance from the player's x and z to the target point;
                            // below 2 is within about 1.4 world units, so offsets of 1 and 0.5
                            // give 1.25 and one monster of the first listed id is killed there
                            // instead of moving.
                            uint dis2 = (uint)((PlayController.Instance.transform.position.x - targetPos.x) * (PlayController.Instance.transform.position.x - targetPos.x) + (PlayController.Instance.transform.position.z - targetPos.y) * (PlayController.Instance.transform.position.z - targetPos.y));
                            if (dis2 < 2)
                            {
                                Variant par3 = APP.createGroup(
                                        "mid", km.monids[0],
                                        "count", 1,
                                        "keep", false
                                );
                                AIActKillMon kmact = new AIActKillMon(par3);
                                pushSubAct(kmact);
                                return false;
                            }
                        }
                        Variant par2 = APP.createGroup(
                        "mpid", targetPos.mpid,
                        "x", targetPos.x,
                        "y", targetPos.y
                        );

                        AIActCrossMapMove act = new AIActCrossMapMove(par2);
                        pushSubAct(act);
                        return false;
                    }
                }
            }
            // After the loop colitm holds the last entry, so its hand-in NPC is used; in range the
            // act waits in WAITFIN.
            if (colitm != null && colitm.npcid > 0)
            {
                npc = MapManager.Instance.get_NPC(colitm.npcid);
                if (npc != null && PlayerManager.characterInfo.IsInRange(new Vector3(npc.x, 0, npc.y), Const.OPEN_NPC_DISTANCE))
                {
                    _state = DOMISSION_STATE_WAITFIN;
                    return false;
                }
                return !_pushSubActMoveToNPC((uint)colitm.npcid, (uint)_misConf.GetInt("id"));
            }
            _state = DOMISSION_STATE_WAITFIN;
            return false;




        }

        // Opening the welfare panel does not return, so the checks below still run for the same
        // goal.
        if (_curGoal.ContainsKey("show_welfare"))
        {
            GUIManager.PadGiftBad.openPanel(true, (uint)_curGoal.GetInt("show_welfare"));
        }

        // Talk goal: in range the mission dialog opens and the act waits; otherwise the player
        // walks to the NPC.
        if (_curGoal.ContainsKey("talknpc") && _curGoal.GetInt("talknpc") > 0)
        {
            npc = MapManager.Instance.get_NPC(_curGoal.GetInt("talknpc"));
            if (npc != null && PlayerManager.characterInfo.IsInRange(new Vector3(npc.x, 0, npc.y), Const.OPEN_NPC_DISTANCE))
            {
                GUIManager.OpenWindow(open_window_type.NPCPanel, true);

                GUIManager.NpcPanel.OpenNpcMission(npc.nid, _par["misid"], "mission", null);

                _state = DOMISSION_STATE_WAITFIN;
                return false;
            }
            return !_pushSubActMoveToNPC((uint)(_curGoal.GetInt("talknpc")), (uint)_par["misid"]);

        }

        if (_curGoal.ContainsKey("mis_tar"))
        {
            List<int> targets = _curGoal.GetIntList("mis_tar");
            bool b = false;
            // Any one completed target mission is enough to move to commit.
            for (int j = 0; j < targets.Count; ++j)
            {
                uint targetMisId = (uint)targets[j];
                if (GameDataManager.missionData.isMissTarComplete(targetMisId))
                {
                    b = true;
                    break;
                }
            }
            if (b)
            {
                _state = DOMISSION_STATE_COMMITING;
            }
            return false;
        }

        if (_curGoal.ContainsKey("eqpchk"))
        {
            // Equipment checks are turned into a Variant and formatted before being tested against
            // the player.
            Cross.Variant chk = cfg_root_base.ObjToVariant(_curGoal.GetObj("eqpchk") as List<cfg_mission_eqpchk>);
            MissionData.FormatEqpchk(chk);
            bool b = PlayerManager.chks.eqpchk(chk);
            if (b)
            {
                _state = DOMISSION_STATE_COMMITING;
            }
            return false; ;
        }
        if (_curGoal.ContainsKey("enterlvl"))
        {

            // Level goal: having entered the given level moves the act to commit.
            if (GameDataManager.levelData.has_enter_lvl(_curGoal.GetInt("enterlvl")))
            {
                _state = DOMISSION_STATE_COMMITING;
            }
            return false; ;
        }

        // No recognised goal kind: wait for the server to report completion.
        _state = DOMISSION_STATE_WAITFIN;

        return false;
        #endregion

    }

    /// <summary>
    /// Pushes a walk to the NPC, tagged with the mission id when it is nonzero, and, if the NPC
    /// sits in a level the player is not in, an enter-level act for its first level. Returns false
    /// only when the NPC has no config, and then nothing is pushed.
    /// </summary>
    public bool _pushSubActMoveToNPC(uint npcid, uint misid = 0)
    {
        cfg_npc_npc npc = CfgDatabase.svrNpcConfig.get_npc_data(npcid);
        if (npc == null)
        {
            return false;
        }

        AIActCrossMapMove act = null;
        if (misid > 0)
        {
            act = new AIActCrossMapMove(APP.createGroup("npcid", npcid, "misid", misid));
        }
        else
        {
            act = new AIActCrossMapMove(APP.createGroup("npcid", npcid));
        }
        pushSubAct(act);

        if (npc.level.Count > 0)
        {
            uint levelid = (uint)(npc.level[0].id);
            if (!GameDataManager.levelData.in_level || GameDataManager.levelData.current_lvl != levelid)
            {

                uint mapid = LoadConfigManager.svrMapConfig.get_npc_map_id(npcid);
                Variant lvlpar = APP.createGroup(
                "ltpid", levelid,
                "mapid", mapid,
                "needTip", true
                );

                AIActEnterLevel enterLvlAct = new AIActEnterLevel(APP.createGroup("ltpid", levelid));
                pushSubAct(enterLvlAct);
            }
        }
        return true;
    }

    /// <summary>
    /// Server answer to an accept request; only this act's mission is handled, and a failed accept
    /// ends the act.
    /// </summary>
    public override void onAcceptMis(uint misid, bool suc)
    {
        if (misid == _par["misid"])
        {
            if (suc)
            {
                _state = DOMISSION_STATE_DOING;
            }
            else
            {
                _state = DOMISSION_STATE_COMPLETE;
            }
        }
    }

    /// <summary>
    /// Any commit answer for this mission ends the act, whether or not it succeeded.
    /// </summary>
    public override void onCommitMis(uint misid, bool suc)
    {

        if (misid == _par["misid"])
        {
            _state = DOMISSION_STATE_COMPLETE;
        }
    }
}
