/*
 * Tracks the other players in the current scene and passes server messages on to their
 * controllers. An enter-zone message stores one enter record per cid in RemotePlayerEnterInfos and
 * asks the server for show info. Each show-info reply is merged with that enter record into the
 * iid-keyed RemotePlayerInfos, and a RemotePlayerController is spawned or updated and registered
 * in PlayerManager's Recipients tables. While SystemManager.IsChangingMap is set, enter and
 * respawn messages are queued and OnChangeMapFin replays them. Move, stop, skill, hp and equipment
 * messages reach controllers by iid, and the local player copies the moves of a followed player,
 * while caches with expiry times and pending callbacks answer player-info and name-to-cid queries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cross;
using NetSocket.Request;

///*** hotfix_patch ***///


//管理场景里其它玩家
public class RemotePlayerManager : MonoBehaviour {

    /// <summary>
    /// Spawn places each new remote player GameObject under this transform, so it must be assigned
    /// before the first show-info reply arrives.
    /// </summary>
    public GameObject remotePlayerParent;

    /// <summary>
    /// Awake sets this and OnDestroy clears it, so Instance is null before this component wakes and
    /// after it is destroyed; a second instance replaces the first.
    /// </summary>
    private static RemotePlayerManager _instance;


    public static RemotePlayerManager Instance
    {
        get
        {
            return _instance;
        }
    }

    private void Awake()
    {
        _instance = this;
    }

    private void OnDestroy()
    {
        _instance = null;
    }

    /// <summary>
    /// Live controllers keyed by iid; the move, skill, hp, equipment and leave handlers all check
    /// for a key here before acting, and ignore iids not present.
    /// </summary>
    public Dictionary<uint, RemotePlayerController> RemotePlayerControllers = new Dictionary<uint, RemotePlayerController>();

    //待进入客户端列表
    public Dictionary<uint, RemotePlayerEnter> RemotePlayerEnterInfos = new Dictionary<uint, RemotePlayerEnter>();

    /// <summary>
    /// Merged show info keyed by iid; its rev is compared with each new enter record to decide
    /// whether show info must be requested again.
    /// </summary>
    public Dictionary<uint, RemotePlayerInfo> RemotePlayerInfos = new Dictionary<uint, RemotePlayerInfo>();

    //换地图时等待进入的玩家
    public Dictionary<uint, RemotePlayerEnter> WaitingRemotePlayerEnterInfos = new Dictionary<uint, RemotePlayerEnter>();
    //换地图时等待复活的玩家

    public List<PlayerRespawnInfo> WaitingPlayerRespawnInfo = new List<PlayerRespawnInfo>();

    /// <summary>
    /// iid of the remote player the local player follows; 0 means nobody, and DocheckFollow resets
    /// it once that player's controller is gone.
    /// </summary>
    private uint followId = 0;//跟随对象

    /// <summary>
    /// Query results keyed by cid for players whose result carries no server id or name, each
    /// stored with an expiry time tm on the APP timer.
    /// </summary>
    public Dictionary<uint, playInfoCacheC> _playInfoCache = new Dictionary<uint, playInfoCacheC>();

    /// <summary>
    /// Query results keyed by cid that carry a server id above 0 or a non-empty server name, with
    /// the same expiry handling as _playInfoCache.
    /// </summary>
    public Dictionary<uint, playInfoCacheC> _bsPlayerInfoCache = new Dictionary<uint, playInfoCacheC>();

    /// <summary>
    /// Cache lifetime in timer milliseconds: 20 * 60 * 1000 = 1,200,000, which
    /// on_query_ply_info_res adds to the current timer value.
    /// </summary>
    private int _Interval = 20 * 60 * 1000;

    /// <summary>
    /// Name to cid, filled by query results and cid replies; get_player_cid_by_name answers from
    /// here at once without sending a request.
    /// </summary>
    private Dictionary<string, uint> _playercid = new Dictionary<string, uint>();
    /// <summary>
    /// Name to cid, filled only by query results that go into _bsPlayerInfoCache.
    /// </summary>
    private Dictionary<string, uint> bs_playercid = new Dictionary<string, uint>();

    delegate void PlayerQueryInfoCBs(uint cid, s2c_query_ply_info_res data);
    private Dictionary<uint, PlayerQueryInfoCBs[]> _playerQueryInfoCBs = new Dictionary<uint, PlayerQueryInfoCBs[]>();

    delegate void PlayerNameCBs(uint cid, string name);
    private Dictionary<uint, PlayerNameCBs[]> _playerNameCBs = new Dictionary<uint, PlayerNameCBs[]>();


    public Action<uint, s2c_query_ply_info_res> backAct = null;
    /// <summary>
    /// One pending callback per cid for results that go into _playInfoCache; a later request for
    /// the same cid replaces the earlier callback, and the entry stays after it is called.
    /// </summary>
    public Dictionary<uint, Action<uint, s2c_query_ply_info_res>> backActlist = new Dictionary<uint, Action<uint, s2c_query_ply_info_res>>();
    /// <summary>
    /// Pending callbacks per cid for results that go into _bsPlayerInfoCache, kept in the same way
    /// as backActlist.
    /// </summary>
    public Dictionary<uint, Action<uint, s2c_query_ply_info_res>> bs_backActlist = new Dictionary<uint, Action<uint, s2c_query_ply_info_res>>();
    /// <summary>
    /// Callbacks waiting for a cid reply, grouped by name, so only the first caller for a name
    /// sends a request and the others wait on the same reply.
    /// </summary>
    private Dictionary<string, List<Action<string, uint>>> _playerCidCBs = new Dictionary<string, List<Action<string, uint>>>();

    /// <summary>
    /// Replays what was queued during a map change: every queued enter record moves to
    /// RemotePlayerEnterInfos and one request goes out for all their cids, with no rev comparison.
    /// Queued respawns then reach whichever controllers exist at this point.
    /// </summary>
    public void OnChangeMapFin()
    {
        //换地图等待进入玩家
        List<uint> needGet = new List<uint>();
        foreach (var item in WaitingRemotePlayerEnterInfos)
        {
            RemotePlayerEnterInfos[item.Key] = item.Value;
            needGet.Add(item.Key);
        }
        // The loop above has copied every queued record, so clearing here loses nothing and keeps
        // the records from being replayed twice.
        WaitingRemotePlayerEnterInfos.Clear();
        if(needGet.Count > 0)
            AskRemotePlayer(needGet);

        // Respawns for iids that have no controller yet are dropped by the Clear below, not kept
        // for later.
        for (int i = 0; i < WaitingPlayerRespawnInfo.Count; i++)
        {
            if (RemotePlayerControllers.ContainsKey(WaitingPlayerRespawnInfo[i].iid))
            {
                RemotePlayerControllers[WaitingPlayerRespawnInfo[i].iid].WhenReSpawn(WaitingPlayerRespawnInfo[i]);
            }
        }
        WaitingPlayerRespawnInfo.Clear();
    }

    /// <summary>
    /// During a map change the respawn waits for OnChangeMapFin; otherwise it goes to the
    /// controller at once, and an iid without a controller is ignored.
    /// </summary>
    public void RemotePlayerRelive(PlayerRespawnInfo pr)
    {
        if (SystemManager.IsChangingMap)
        {
            WaitingPlayerRespawnInfo.Add(pr);
        }
        else
        {
            if (RemotePlayerControllers.ContainsKey(pr.iid))
            {
                RemotePlayerControllers[pr.iid].WhenReSpawn(pr);
            }
        }
    }


    /// <summary>
    /// 每次角色进入场景都要发送此命令，服务端会发送周边角色进来   取到周边角色iid，cid列表，需要再单独发送请求，用于生成3d对象  
    /// </summary>
    /// <param name="msg"></param>
    public void RemotePlayerEnter(s2c_player_enter_zone msg)
    {
        List<uint> listGetInfo = new List<uint>();
        for (int i = 0; i < msg.pary.Count; i++)
        {
            RemotePlayerEnter p = msg.pary[i];
            // The flag is read for each entry; while it is set, a cid seen twice keeps only its
            // latest record.
            if (SystemManager.IsChangingMap)
            {
                WaitingRemotePlayerEnterInfos[p.cid] = p;//换地图时先记录，换地图完成之后再加入
            }
            else
            {
                // Adds or overwrites, so the latest enter record for a cid always wins.
                if (!RemotePlayerEnterInfos.ContainsKey(p.cid))
                {
                    RemotePlayerEnterInfos.Add(p.cid, p);
                }
                else
                {
                    RemotePlayerEnterInfos[p.cid] = p;
                }

                // A known iid with an unchanged rev only gets position and state through
                // UpdateRemotePlayer(RemotePlayerEnter); a new iid or a changed rev asks for show
                // info. Example: stored rev 3 and incoming rev 4 put the cid on the request list.
                if (RemotePlayerInfos.ContainsKey(p.iid))
                {
                    if (p.rev != RemotePlayerInfos[p.iid].rev)
                    {
                        listGetInfo.Add(p.cid);
                    }
                    else
                    {
                        UpdateRemotePlayer(p);
                    }
                }
                else
                {
                    listGetInfo.Add(p.cid);
                }
            }
        }
        // All cids that need show info go out in one request, and no request is sent when the list
        // is empty.
        if (listGetInfo.Count > 0)
        {
            AskRemotePlayer(listGetInfo);
        }
    }

    /// <summary>
    /// 添加3d对象 
    /// </summary>
    /// <param name="msg"></param>
    public void AddRemotePlayer(s2c_player_show_info msg)
    {
        // Replies that arrive during a map change are dropped; cids whose enter records were
        // queued meanwhile are requested again by OnChangeMapFin.
        if (SystemManager.IsChangingMap)
            return;
        for (int i = 0; i < msg.pary.Count; i++)
        {
            bool needSpawn = false;
            RemotePlayerInfo info = msg.pary[i];
            // Show info for a cid with no enter record is ignored; the enter record supplies iid,
            // position, hp and the other live state written over the show info below.
            if (RemotePlayerEnterInfos.ContainsKey(info.cid))
            {
                RemotePlayerEnter enterInfo = RemotePlayerEnterInfos[info.cid];
                if (!RemotePlayerInfos.ContainsKey(enterInfo.iid))
                {
                    // Only a new iid sets needSpawn; for a known iid the stored info is replaced
                    // and the existing controller is updated instead.
                    RemotePlayerInfos.Add(enterInfo.iid, info);
                    needSpawn = true;
                }
                else
                {
                    RemotePlayerInfos[enterInfo.iid] = info;
                }
                RemotePlayerInfos[enterInfo.iid].iid = enterInfo.iid;
                RemotePlayerInfos[enterInfo.iid].cid = enterInfo.cid;
                RemotePlayerInfos[enterInfo.iid].isdie = enterInfo.isdie;
                // The enter record's x and y become world x and z, and the height is fixed at
                // 1000f.
                RemotePlayerInfos[enterInfo.iid].pos = new Vector3(enterInfo.x, 1000f, enterInfo.y);
                RemotePlayerInfos[enterInfo.iid]._speed = enterInfo.speed;
                RemotePlayerInfos[enterInfo.iid].face = enterInfo.face;
                RemotePlayerInfos[enterInfo.iid].invisible = enterInfo.invisible;
                RemotePlayerInfos[enterInfo.iid].lvlsideid = enterInfo.lvlsideid;
                RemotePlayerInfos[enterInfo.iid].in_pczone = enterInfo.in_pczone;
                RemotePlayerInfos[enterInfo.iid].ghost = enterInfo.ghost;
                // hp, max_hp and max_dp are cast to int when stored.
                RemotePlayerInfos[enterInfo.iid].hp = (int)enterInfo.hp;
                RemotePlayerInfos[enterInfo.iid].max_hp = (int)enterInfo.max_hp;
                RemotePlayerInfos[enterInfo.iid].max_dp = (int)enterInfo.max_dp;
                RemotePlayerInfos[enterInfo.iid].mlmisid = enterInfo.mlmisid;
                RemotePlayerInfos[enterInfo.iid].follow = enterInfo.follow;
                RemotePlayerInfos[enterInfo.iid].rev = enterInfo.rev;
                RemotePlayerInfos[enterInfo.iid].states = enterInfo.states;
                RemotePlayerInfos[enterInfo.iid].wing_info = enterInfo.wing_info;
                RemotePlayerInfos[enterInfo.iid].magic_info = enterInfo.magic_info;
                RemotePlayerInfos[enterInfo.iid].guard_info = enterInfo.guard_info;
                RemotePlayerInfos[enterInfo.iid].whcid = info.whcid;
                // A new iid gets a GameObject and controller through Spawn; a known iid passes the
                // merged info to its existing controller.
                if (needSpawn)
                {
                    Spawn(info);
                }
                else
                {
                    info.iid = enterInfo.iid;
                    UpdateRemotePlayer(info);
                }
            }
        }
    }

    /// <summary>
    /// 施放技能
    /// </summary>
    public void HandleCastSkill(uint frm_iid, uint to_iid, uint skillid, int hp, msg_jump jump = null, msg_fly fly = null, msg_telep telep = null, uint targetx = 0, uint targety = 0)
    {
        // The caster must have a controller that is valid, initialised, not hidden and not
        // shielded; otherwise the cast is not shown at all.
        if (RemotePlayerControllers.ContainsKey(frm_iid) && RemotePlayerControllers[frm_iid].IsValid() && RemotePlayerControllers[frm_iid].IsInitialedAndNotHide()&& !RemotePlayerControllers[frm_iid].IsShield())
        {
            if (skillid != 0)
            {
                SkillTemplate skill = SystemManager.database.GetSkill((int)skillid);
                if (skill != null)
                {
                    // A to_iid of 0 plays the skill with no target at the given target point;
                    // targeted casts pass 0, 0 for the point.
                    if (to_iid == 0)
                    {
                        RemotePlayerControllers[frm_iid].components.skillmgr.AttackTarget(null, skill, jump, fly, telep, targetx, targety);
                    }
                    else
                    {
                        // The three target checks are independent, so an iid found in more than
                        // one table plays the attack once for each.
                        if (RemotePlayerControllers.ContainsKey(to_iid))
                        {
                            RemotePlayerControllers[frm_iid].components.skillmgr.AttackTarget(RemotePlayerControllers[to_iid], skill, jump, fly, telep, 0, 0);
                        }
                        if (PlayerManager.Instance.PlayerController != null && PlayerManager.Instance.PlayerController.IID == to_iid)
                        {
                            RemotePlayerControllers[frm_iid].components.skillmgr.AttackTarget(PlayerManager.Instance.PlayerController, skill, jump, fly, telep, 0, 0);
                        }
                        if (MonsterManager.Instance.MonsterControllers.ContainsKey(to_iid))
                        {
                            // When the followed player hits a monster and the local player is not
                            // already attacking, the local player locks onto the same monster
                            // before the remote attack plays.
                            if (followId > 0 && followId == frm_iid && PlayController.Instance.ObState != ObjectState.Attack)
                            {
                                PlayController.Instance.components.skillmgr.StartLockEnemyAI(MonsterManager.Instance.MonsterControllers[to_iid]);
                            }
                            RemotePlayerControllers[frm_iid].components.skillmgr.AttackTarget(MonsterManager.Instance.MonsterControllers[to_iid], skill, jump, fly, telep, 0, 0);
                        }
                    }
                }
            }
        }
    }
    public void SetFollowTarget(uint iid)
    {
        followId = iid;
    }
    public bool isFollowIng()
    {
        return followId != 0;
    }
    /// <summary>
    /// Must be called from elsewhere to notice that the followed player has left; it then clears
    /// followId and stops the local player's locomotor.
    /// </summary>
    public void DocheckFollow()
    {
        if(followId > 0 && !RemotePlayerControllers.ContainsKey(followId))
        {
            followId = 0;
            PlayController.Instance.components.locomotor.Stop();
        }
    }
    public uint GetFollowId()
    {
        return followId;
    }
    /// <summary>
    /// 移动  
    /// </summary>
    /// <param name="msg"></param>
    public void HandleRemotePlayerMove(s2c_move msg)
    {
        if (RemotePlayerControllers.ContainsKey(msg.iid))
        {
            if (RemotePlayerControllers[msg.iid].components != null && RemotePlayerControllers[msg.iid].components.locomotor != null)
            {
                // Moves flagged is_rocker go straight to the target point, with server units
                // divided by 100 (to_x 1250 becomes x 12.5) and a fixed height of 20f; other moves
                // hand the whole message to onMsgMoveTo.
                if (msg.is_rocker)
                {
                    RemotePlayerControllers[msg.iid].components.locomotor.MoveTo(new Vector3(msg.to_x / 100f, 20f, msg.to_y / 100f), false, null, true);
                }
                else
                {
                    RemotePlayerControllers[msg.iid].components.locomotor.onMsgMoveTo(msg);
                }
            }
            // Following runs even when the controller lacks a locomotor. The target is truncated
            // to whole units, so to_x 1250 gives 12; the mount is shown first and the local player
            // moves only if that cell is walkable.
            if (followId > 0 && followId == msg.iid && PlayController.Instance.ObState != ObjectState.Attack)
            {
                uint target_x = (uint)(msg.to_x / 100f);
                uint target_y = (uint)(msg.to_y / 100f);
                if (PlayController.Instance.components.mount.HasMunt())
                {
                    PlayController.Instance.CheckAndShowMount();
                }
                if (MapManager.Instance.IsWalkAble((int)target_x, (int)target_y))
                {
                    PlayController.Instance.components.aiMgr.MoveToPt(target_x, target_y, 0);
                }
            }
        }
    }

    /// <summary>
    /// 停止
    /// </summary>
    /// <param name="msg"></param>
    public void HandleRemoteStopMove(s2c_stop msg)
    {
        if (RemotePlayerControllers.ContainsKey(msg.iid))
        {
            // GetReadyBc may give null or an invalid object, and then the stop is ignored.
            BaseController child = RemotePlayerControllers[msg.iid].GetReadyBc();
            if (child == null || !child.IsValid())
            {
                return;
            }
            // Plans a path from the player's current position to the stop point, with the stop
            // point divided by 100 and the previous path list passed along.
            child.components.locomotor._curMovePath = MapManager.Instance.findPath(
                new Point(child.CacheTrans.position.x, child.CacheTrans.position.z),
                new Point(msg.x / 100f, msg.y / 100f),
                child.components.locomotor._curMovePath);
            // A path with 0 or 1 points means no walk is needed or none was found, so the remote
            // player stops, and so does a follower who is not attacking.
            if (child.components.locomotor._curMovePath == null || child.components.locomotor._curMovePath.Count <= 1)
            {
                if (followId > 0 && followId == msg.iid && PlayController.Instance.ObState != ObjectState.Attack)
                {
                    PlayController.Instance.components.locomotor.Stop();
                }
                child.components.locomotor.Stop();
                return;
            }

            // Time since the server stamped the stop, in milliseconds, cut to whole seconds: 2500
            // ms gives speedup 2, which moveOnPath takes as its second argument.
            long msmpl = NetSocket.Connection.cur_server_ms_tm - msg.tm;
            long speedup = msmpl / 1000;
            child.components.locomotor.moveOnPath(child.components.locomotor._curMovePath, (int)speedup, -1);
            // The follower walks the same path; while attacking it does so only when more than 3
            // units away, so short moves do not interrupt the attack.
            if (followId > 0 && followId == msg.iid)
            {
                if (PlayController.Instance.ObState == ObjectState.Attack)
                {//角色跟随预判，距离过大时才跟随，避免预判不上的情形
                    if (Vector3.Distance(PlayController.Instance.MainObject.transform.position, child.transform.position) > 3.0f)
                    {
                        PlayController.Instance.components.locomotor.moveOnPath(child.components.locomotor._curMovePath, (int)speedup, -1);
                    }
                }
                else
                {
                    PlayController.Instance.components.locomotor.moveOnPath(child.components.locomotor._curMovePath, (int)speedup, -1);
                }
            }
        }
    }

    /// <summary>
    /// 请求同地图玩家信息
    /// </summary>
    /// <param name="iidList"></param>
    public void AskRemotePlayer(List<uint> iidList)
    {
        // Callers in this class pass cids, which are sent as cidary.
        c2s_get_player_show_info msg = new c2s_get_player_show_info();
        msg.cidary = iidList;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// 生成3d对象至场景
    /// </summary>
    /// <param name="info"></param>
	public void Spawn(RemotePlayerInfo info)
    {
        // The new controller is registered by iid in RemotePlayerControllers and Recipients and by
        // cid in Recipients_ply before remotePlayer.Spawn runs; an existing entry is overwritten,
        // and its old GameObject is not removed here.
        GameObject play = new GameObject();
        play.name = "RemotePlayer_" + info.iid;
        play.transform.parent = remotePlayerParent.transform;
        RemotePlayerController remotePlayer = play.AddComponent<RemotePlayerController>();
        if (RemotePlayerControllers.ContainsKey(info.iid))
            RemotePlayerControllers[info.iid] = remotePlayer;
        else
            RemotePlayerControllers.Add(info.iid, remotePlayer);

        if (PlayerManager.Instance.Recipients.ContainsKey(info.iid))
            PlayerManager.Instance.Recipients[info.iid] = remotePlayer;
        else
            PlayerManager.Instance.Recipients.Add(info.iid, remotePlayer);

        if (PlayerManager.Instance.Recipients_ply.ContainsKey(info.cid))
            PlayerManager.Instance.Recipients_ply[info.cid] = remotePlayer;
        else
            PlayerManager.Instance.Recipients_ply.Add(info.cid, remotePlayer);

        remotePlayer.Spawn(info);
    }

    /// <summary>
    /// 接收其他玩家装备更换消息   
    /// </summary>
    /// <param name="msg"></param>
    public void OnOtherEquipChange(s2c_other_eqp_change msg)
    {
        // Equipment changes are ignored until the controller's components are initialised; removal
        // is applied before addition.
        if (RemotePlayerControllers.ContainsKey(msg.iid) && RemotePlayerControllers[msg.iid].IsCompInitialed_get)
        {
            if (msg.rmv != null)
            {
                RemotePlayerControllers[msg.iid].components.attr.RemoEqp(msg.rmv);
            }
            if (msg.add != null)
            {
                RemotePlayerControllers[msg.iid].components.attr.AddEqp(new List<EquipInfo>() { msg.add });
            }
        }
    }

    /// <summary>
    /// 更新3d模型对象信息
    /// </summary>
    /// <param name="info"></param>
	public void UpdateRemotePlayer(RemotePlayerInfo info)
    {
        if (RemotePlayerControllers.ContainsKey(info.iid))
        {
            RemotePlayerControllers[info.iid].UpdateRemotePlayer(info);
        }
    }

    /// <summary>
    /// 更新3d模型位置信息
    /// </summary>
    /// <param name="info"></param>
    public void UpdateRemotePlayer(RemotePlayerEnter info)
    {
        if (RemotePlayerControllers.ContainsKey(info.iid))
        {
            RemotePlayerControllers[info.iid].UpdateRemotePlayer(info);
        }
    }

    /// <summary>
    /// 玩家属性变化信息   
    /// </summary>
    /// <param name="msg"></param>
    public void UpdateHpValues(s2c_attchange msg)
    {
        // in_pczone is updated on the stored info even without a controller; the hp change needs a
        // controller, and the death flag is set only after the damage has been applied.
        if (RemotePlayerInfos.ContainsKey(msg.iid))
        {
            if (msg.in_pczone != null)
                RemotePlayerInfos[msg.iid].in_pczone = msg.in_pczone._bool;
        }
        if (RemotePlayerControllers.ContainsKey(msg.iid))
        {
            if(msg.hpchange != null)
            {
                UpdateDamage(msg);
                if (msg.hpchange.die)
                {
                    RemotePlayerControllers[msg.iid].SetDeathFlag(true);
                }
            }
        }
    }

    /// <summary>
    /// 伤害信息   
    /// </summary>
    /// <param name="msg"></param>
    public void UpdateDamage(s2c_attchange msg)
    {
        // Only players that pass IsValidToSee get hp changes. The hit effect plays only for damage
        // from the local character: hpadd -120 with frm_iid equal to its iid plays skill sid on
        // this player.
        if (RemotePlayerControllers.ContainsKey(msg.iid) && msg.hpchange != null && RemotePlayerControllers[msg.iid].IsValidToSee())
        {
            RemotePlayerControllers[msg.iid].components.health.OnHpChange(msg.hpchange);
            if (msg.hpchange.hpadd < 0 && msg.hpchange.frm_iid == PlayerManager.characterInfo.iid)
            {
                RemotePlayerControllers[msg.iid].PlayHitSkillEffect((int)msg.hpchange.sid);
            }
        }
    }

    /// <summary>
    /// Same steps as UpdateDamage, but takes the iid and the hp change directly instead of a whole
    /// message.
    /// </summary>
    public void UpdateHpChange(uint iid, msg_hpchange hpchange)
    {
        if (RemotePlayerControllers.ContainsKey(iid) && hpchange != null && RemotePlayerControllers[iid].IsValidToSee())
        {
            RemotePlayerControllers[iid].components.health.OnHpChange(hpchange);
            if (hpchange.hpadd < 0 && hpchange.frm_iid == PlayerManager.characterInfo.iid)
            {
                RemotePlayerControllers[iid].PlayHitSkillEffect((int)hpchange.sid);
            }
        }
    }

    /// <summary>
    /// 根据玩家唯一ID查询对象iid
    /// </summary>
    /// <param name="cid"></param>
    /// <returns></returns>
    public uint get_iid_by_cid(uint cid)
    {

        // Linear scan over all stored infos; it returns 0 when no cid matches, so 0 means not
        // found.
        foreach (var iid in RemotePlayerInfos.Keys)
        {
            if (RemotePlayerInfos[iid].cid == cid)
            {
                return RemotePlayerInfos[iid].iid;
            }
        }
        return 0;
    }

    public RemotePlayerInfo get_player_by_iid(uint iid)
    {
        if (RemotePlayerInfos.ContainsKey(iid))
        {
            return RemotePlayerInfos[iid];
        }

        return null;
    }


    /// <summary>
    /// 玩家唯一ID查询对象 
    /// </summary>
    /// <param name="cid"></param>
    /// <returns></returns>
    public RemotePlayerEnter get_player_by_cid(uint cid)
    {
        // Enter records exist before show info arrives, so this can find a player that
        // get_player_by_iid cannot yet.
        if (RemotePlayerEnterInfos.ContainsKey(cid))
        {
            return RemotePlayerEnterInfos[cid];
        }
        return null;
    }

    public void HandleSkillUnderAttck(s2c_single_skill_res msg)
    {
        if (RemotePlayerControllers.ContainsKey(msg.to_iid))
        {
            // Self-cast skills skip the under-attack reaction, but any states in the message are
            // added either way.
            if (msg.frm_iid != msg.to_iid)
            {
                RemotePlayerControllers[msg.to_iid].HandleUnderAttack();
            }
            if (msg.states != null)
            {
                RemotePlayerControllers[msg.to_iid].AddStates(new List<msg_state_par>() { msg.states });
            }
        }
    }

    /// <summary>
    /// Removes a player from every iid- and cid-keyed table after calling OnLeave on its
    /// controller; an iid with no controller changes nothing.
    /// </summary>
    public void OnRemotePlayerLeave(uint iid)
    {
        if (RemotePlayerControllers.ContainsKey(iid))
        {
            RemotePlayerControllers[iid].OnLeave();
            // The cid-keyed entries for this player are cleared along with the iid-keyed tables.
            RemotePlayerInfo leftInfo;
            if (RemotePlayerInfos.TryGetValue(iid, out leftInfo))
            {
                PlayerManager.Instance.Recipients_ply.Remove(leftInfo.cid);
                RemotePlayerEnterInfos.Remove(leftInfo.cid);
            }
            RemotePlayerInfos.Remove(iid);
            RemotePlayerControllers.Remove(iid);
            PlayerManager.Instance.Recipients.Remove(iid);
        }

    }

    /// <summary>
    /// The controllers dictionary is only cleared after the loop, since changing it during foreach
    /// would throw. Recipients_ply, followId, the caches and the waiting queues are left as they
    /// are.
    /// </summary>
    public void Dispose()
    {
        foreach (var item in RemotePlayerControllers)
        {
            if (PlayerManager.Instance.Recipients.ContainsKey(item.Value.IID))
                PlayerManager.Instance.Recipients.Remove(item.Value.IID);
            if (RemotePlayerControllers.ContainsKey(item.Value.IID))
                RemotePlayerControllers[item.Value.IID].RemoveFromScene();
        }
        RemotePlayerInfos.Clear();
        RemotePlayerControllers.Clear();
        RemotePlayerEnterInfos.Clear();
    }

    //玩家信息
    public void query_ply_info(uint cid, int tp = -1, bool bslvl = false, bool needdb = false)
    {
        c2s_query_ply_info c;
        c = new c2s_query_ply_info();
        // A cid of 0 returns before any state changes or any request is sent.
        if (cid == 0) return;
        if (_playerQueryInfoCBs.ContainsKey(cid))
        {
            _playerQueryInfoCBs.Remove(cid);
        }
        _playerQueryInfoCBs.Add(cid, null);
        c.cid = cid;
        // tp is sent only when positive, so the default -1 leaves it unset; bslvl and needdb are
        // attached only when true.
        if (tp > 0)
        {
            c.tp = (uint)tp;
        }
        Variant v1 = new Variant();
        if (bslvl)
        {
            v1._bool = bslvl;
            c.bslvl = v1;
        }
        Variant v2 = new Variant();
        if (needdb)
        {
            v2._bool = needdb;
            c.needdb = v2;
        }
        NetworkManager.ClientHandle.Send(c);
    }

    public void on_query_ply_info_res(s2c_query_ply_info_res data)
    {

        // The entry expires _Interval milliseconds after this reply, twenty minutes on the timer.
        int tm = APP.Instance.timer.getTimer() + _Interval;
        playInfoCacheC p = new playInfoCacheC();
        p.tm = tm;
        p.data = data;
        // Results with a server id or server name go to the bs tables, the others to the local
        // ones; the stored callback for that cid is called but kept.
        if (data.svrid > 0 || !data.svrnm.IsNullOrEmpty())
        {
            bs_playercid[data.name] = data.cid;
            _bsPlayerInfoCache[data.cid] = p;
            if (bs_backActlist.ContainsKey(bs_playercid[data.name]))
            {
                bs_backActlist[bs_playercid[data.name]](bs_playercid[data.name], _bsPlayerInfoCache[data.cid].data);
            }
        }
        else
        {
            _playercid[data.name] = data.cid;
            _playInfoCache[data.cid] = p;
            if (backActlist.ContainsKey(_playercid[data.name]))
            {
                backActlist[_playercid[data.name]](_playercid[data.name], _playInfoCache[data.cid].data);
            }
            // While the pad_CopyMap panel is active it also receives each local result.
            if (GUIManager.pad_CopyMap.gameObject.activeSelf)
            {
                GUIManager.pad_CopyMap.OnGetPlyData(data);
            }
        }
    }

    /// <summary>
    /// Answers from the cache when it can, otherwise stores act as the cid's callback and sends a
    /// query. bslvl picks which cache; tp -1 accepts any cached data, tp 1 only data with equip,
    /// and any other tp always queries. Example: tp 1 and a cached entry with null equip sends a
    /// new query.
    /// </summary>
    public void GetPlayerInfoByCid(uint cid, Action<uint, s2c_query_ply_info_res> act, int tp = -1, bool bslvl = false, bool needdb = false)
    {
        // Checked against each entry's tm to evict expired entries when needdb is false.
        long tm = APP.Instance.timer.getTimer();
        if (bslvl)
        {
            if (_bsPlayerInfoCache.ContainsKey(cid))
            {
                // With needdb the cached entry is used once and then removed, and its expiry is
                // not checked.
                if (needdb)
                {
                    if (tp == -1 || (tp == 1 && _bsPlayerInfoCache[cid].data.equip != null))
                    {
                        act(cid, _bsPlayerInfoCache[cid].data);
                        _bsPlayerInfoCache.Remove(cid);
                    }
                    else
                    {
                        if (!bs_backActlist.ContainsKey(cid))
                            bs_backActlist.Add(cid, act);
                        else bs_backActlist[cid] = act;
                        query_ply_info(cid, tp, bslvl, needdb);
                    }
                }
                else
                {
                    // An expired entry is evicted and a fresh query is sent for it.
                    if (tm > _bsPlayerInfoCache[cid].tm)
                    {
                        _bsPlayerInfoCache.Remove(cid);
                        if (!bs_backActlist.ContainsKey(cid))
                            bs_backActlist.Add(cid, act);
                        else bs_backActlist[cid] = act;
                        query_ply_info(cid, tp, bslvl, needdb);
                    }
                    else
                    {
                        if (tp == -1 || (tp == 1 && _bsPlayerInfoCache[cid].data.equip != null))
                        {
                            act(cid, _bsPlayerInfoCache[cid].data);
                        }
                        else
                        {
                            if (!bs_backActlist.ContainsKey(cid))
                                bs_backActlist.Add(cid, act);
                            else bs_backActlist[cid] = act;
                            query_ply_info(cid, tp, bslvl, needdb);
                        }
                    }
                }
            }
            else
            {
                if (!bs_backActlist.ContainsKey(cid))
                    bs_backActlist.Add(cid, act);
                else bs_backActlist[cid] = act;
                query_ply_info(cid, tp, bslvl, needdb);
            }
        }
        else
        {
            if (_playInfoCache.ContainsKey(cid))
            {
                if (needdb)
                {
                    if (tp == -1 || (tp == 1 && _playInfoCache[cid].data.equip != null))
                    {
                        act(cid, _playInfoCache[cid].data);
                        _playInfoCache.Remove(cid);
                    }
                    else
                    {
                        if (!backActlist.ContainsKey(cid))
                            backActlist.Add(cid, act);
                        else backActlist[cid] = act;
                        query_ply_info(cid, tp, bslvl, needdb);
                    }
                }
                else
                {
                    if (tm > _playInfoCache[cid].tm)
                    {
                        _playInfoCache.Remove(cid);
                        if (!backActlist.ContainsKey(cid))
                            backActlist.Add(cid, act);
                        else backActlist[cid] = act;
                        query_ply_info(cid, tp, bslvl, needdb);
                    }
                    else
                    {
                        if (tp == -1 || (tp == 1 && _playInfoCache[cid].data.equip != null))
                        {
                            act(cid, _playInfoCache[cid].data);
                        }
                        else
                        {
                            if (!backActlist.ContainsKey(cid))
                                backActlist.Add(cid, act);
                            else backActlist[cid] = act;
                            query_ply_info(cid, tp, bslvl, needdb);
                        }
                    }
                }
            }
            else
            {
                if (!backActlist.ContainsKey(cid))
                    backActlist.Add(cid, act);
                else backActlist[cid] = act;
                query_ply_info(cid, tp, bslvl, needdb);
            }
        }
    }
    /// <summary>
    /// A cached name is answered at once. The first caller for an unknown name sends the request;
    /// later callers for that name join the list and wait on the same reply.
    /// </summary>
    public void get_player_cid_by_name(string nm, bool ol, Action<string,uint> onFin)
    {
        if (_playercid.ContainsKey(nm))
        {
            onFin(nm, _playercid[nm]);
            return;
        }
        else
        {
            if (!_playerCidCBs.ContainsKey(nm))
            {
                _playerCidCBs[nm] = new List<Action<string, uint>>();
                _playerCidCBs[nm].Add(onFin);
            }
            else
            {
                _playerCidCBs[nm].Add(onFin);
                return;
            }
        }

        get_user_cid(nm, ol, 0);
    }

    public void on_get_user_cid_res(s2c_get_user_cid_res data) 
    {

        // A cid of 0 is not cached, but waiting callbacks still receive it, so they must treat 0
        // as not found.
        if (data.cid > 0)
        {
            _playercid[data.name] = data.cid;
        }
        int i = 0;

        List<Action<string, uint>> cbs;
        _playerCidCBs.TryGetValue(data.name, out cbs);
        if (cbs != null)
        {
            // All callbacks for the name run in order, then the list is removed; a reply with no
            // waiters only updates the cache.
            for (i = 0; i < cbs.Count; i++)
            {
                Action<string, uint> act = cbs[i];
                act(data.name, data.cid);
            }

            _playerCidCBs.Remove(data.name);
        }
    }

    /// <summary>
    /// get_player_cid_by_name always passes 0 for func.
    /// </summary>
    public void get_user_cid(string name, bool ol, uint func)
    {
        c2s_get_user_cid c = new c2s_get_user_cid();
        c.func = func;
        c.name = name;
        c.ol = ol;
        NetworkManager.ClientHandle.Send(c);
    }

    /// <summary>
    /// Always asks with ol set to false.
    /// </summary>
    public void GetCidBack(string name, Action<string,uint> onFin)
    {
        get_player_cid_by_name(name, false, onFin);
    }
    /// <summary>
    /// Refreshes the alliance type of every player that has both stored info and a controller,
    /// passing true to each.
    /// </summary>
    public void UpdateAllPlayerAllianceType()
    {
        foreach(var iid in RemotePlayerInfos.Keys)
        {
            if (RemotePlayerControllers.ContainsKey(iid))
            {
                RemotePlayerControllers[iid].UpdateAllianceType(RemotePlayerInfos[iid], true);
            }
        }
    }
}
