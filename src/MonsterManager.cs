/*
 * Keeps the scene's monsters in two dictionaries keyed by iid: controllers, and the latest
 * MonsterInfo for each. An entering monster gets a new GameObject with a MonsterController under
 * monsterParent and is also registered in PlayerManager's Recipients; a known iid is updated in
 * place instead. Monsters that arrive while SystemManager.IsChangingMap is set wait in a queue
 * until OnChangeMapFin adds them. Respawn, skill, damage and movement messages are routed to the
 * controller by iid, and an iid that isn't held is ignored. Awake publishes the single instance
 * and hooks DatabaseLevel.monstersAlive; OnDestroy undoes both.
 */
using System.Collections.Generic;
using NetSocket.Request;
using UnityEngine;

/// <summary>
/// The monsters in the scene by iid: they enter the player's sight (s2c_monster_enter_zone), move,
/// fight, take damage, die and come back (s2c_monster_spawn), and leave (SpriteLeave).
/// </summary>
public class MonsterManager : MonoBehaviour
{
    /// <summary>
    /// Parent of every monster GameObject; if it is left unset, Awake uses this component's own
    /// object.
    /// </summary>
    public GameObject monsterParent;

    private static MonsterManager _instance;

    public static MonsterManager Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// A value can be a destroyed Unity object, which is why lookups also test mc != null.
    /// </summary>
    public Dictionary<uint, MonsterController> MonsterControllers = new Dictionary<uint, MonsterController>();

    /// <summary>
    /// Overwritten on every add, so an entry always holds the last info the server sent for that
    /// iid.
    /// </summary>
    public Dictionary<uint, MonsterInfo> MonsterInfos = new Dictionary<uint, MonsterInfo>();

    // Monsters that arrive while the map changes; they are added once it is done.
    private List<MonsterInfo> _waitingMonsters = new List<MonsterInfo>();

    private void Awake()
    {
        _instance = this;
        if (monsterParent == null)
        {
            monsterParent = gameObject;
        }
        DatabaseLevel.monstersAlive = MonstersAlive;
    }

    private void OnDestroy()
    {
        // Only the instance still published clears the singleton and the hook, so destroying an
        // older manager leaves a newer one working.
        if (_instance == this)
        {
            _instance = null;
            DatabaseLevel.monstersAlive = null;
        }
    }

    /// <summary>
    /// The monsters alive on map mapid: those held while it is the current map.
    /// </summary>
    private int MonstersAlive(int mapid)
    {
        // Counts only for the map now loaded: with currentId 7, asking for map 5 gives 0 even when
        // monsters are held.
        if (MapManager.Instance == null || MapManager.Instance.currentId != (uint)mapid)
        {
            return 0;
        }
        return MonsterControllers.Count;
    }

    public void AddMonster(s2c_monster_enter_zone msg)
    {
        if (msg.monsters == null)
        {
            return;
        }
        for (int i = 0; i < msg.monsters.Count; i++)
        {
            MonsterInfo info = msg.monsters[i];
            // While the map is changing, a monster is queued rather than spawned into the scene
            // being replaced.
            if (SystemManager.IsChangingMap)
            {
                _waitingMonsters.Add(info);
                continue;
            }
            AddMonster(info);
        }
    }

    private void AddMonster(MonsterInfo info)
    {
        // Server x and y lie on the ground plane, so they become the x and z of the position, with
        // height 0.
        info.pos = new Vector3(info.x, 0, info.y);
        MonsterInfos[info.iid] = info;
        MonsterController mc;
        // A monster already held is refreshed rather than spawned a second time.
        if (MonsterControllers.TryGetValue(info.iid, out mc) && mc != null)
        {
            mc.UpdateMonster(info);
            return;
        }
        GameObject go = new GameObject("Monster_" + info.iid);
        go.transform.parent = monsterParent.transform;
        mc = go.AddComponent<MonsterController>();
        MonsterControllers[info.iid] = mc;
        // This Recipients entry is taken out again by RemoveMonster and Dispose.
        PlayerManager.Instance.Recipients[info.iid] = mc;
        mc.Spawn(info);
    }

    public void OnChangeMapFin()
    {
        // A fresh queue is swapped in before the loop, so the queue is empty afterwards and
        // anything queued meanwhile stays out of the list being walked.
        List<MonsterInfo> waiting = _waitingMonsters;
        _waitingMonsters = new List<MonsterInfo>();
        for (int i = 0; i < waiting.Count; i++)
        {
            AddMonster(waiting[i]);
        }
    }

    /// <summary>
    /// A monster leaves the player's sight.
    /// </summary>
    public void RemoveMonster(uint iid)
    {
        MonsterController mc;
        // A monster that isn't held is ignored; its entries are removed before OnLeave runs.
        if (MonsterControllers.TryGetValue(iid, out mc))
        {
            MonsterControllers.Remove(iid);
            MonsterInfos.Remove(iid);
            PlayerManager.Instance.Recipients.Remove(iid);
            if (mc != null)
            {
                mc.OnLeave();
            }
        }
    }

    public void Dispose()
    {
        foreach (KeyValuePair<uint, MonsterController> kvp in MonsterControllers)
        {
            PlayerManager.Instance.Recipients.Remove(kvp.Key);
            if (kvp.Value != null)
            {
                kvp.Value.RemoveFromScene();
            }
        }
        // The dictionaries are cleared after the loop, because removing entries inside a foreach
        // over them would throw.
        MonsterControllers.Clear();
        MonsterInfos.Clear();
    }

    /// <summary>
    /// A monster (or a boss showing its death) comes back: s2c_monster_spawn.
    /// </summary>
    public void WhenMonsterRelive(s2c_monster_spawn msg)
    {
        MonsterController mc;
        // A respawn for a monster that isn't held is dropped; the message's fields are copied into
        // a MonsterRespawnInfo for the controller.
        if (!MonsterControllers.TryGetValue(msg.iid, out mc) || mc == null)
        {
            return;
        }
        MonsterRespawnInfo mr = new MonsterRespawnInfo();
        mr.mid = msg.mid;
        mr.respawntm = msg.respawntm;
        mr.iid = msg.iid;
        mr.hp = msg.hp;
        mr.max_hp = msg.max_hp;
        mr.x = msg.x;
        mr.y = msg.y;
        mr.speed = msg.speed;
        mr.face = msg.face;
        mr.ltpid = msg.ltpid;
        mc.WhenMonsterReSpawn(mr);
    }

    /// <summary>
    /// A monster casts a skill on a target (0: on the ground or itself).
    /// </summary>
    public void HandleCastSkill(uint frm_iid, uint to_iid, uint skillid, int hp, msg_jump jump = null, msg_fly fly = null, msg_telep telep = null, uint targetx = 0, uint targety = 0)
    {
        MonsterController mc;
        // Casts from unknown or invalid monsters are ignored, and so are casts from monsters for
        // which IsShield is true.
        if (!MonsterControllers.TryGetValue(frm_iid, out mc) || mc == null || !mc.IsValid() || mc.IsShield())
        {
            return;
        }
        // Skill id 0 only turns the monster toward its target's x and z; no skill is looked up.
        if (skillid == 0)
        {
            // A plain attack turns the monster to its target.
            BaseController target = PlayerManager.Instance.get_Character_by_iid(to_iid);
            if (target != null && target.CacheTrans != null)
            {
                mc.LookAtTargePos(new Vector2(target.CacheTrans.position.x, target.CacheTrans.position.z));
            }
            return;
        }
        SkillTemplate skill = SystemManager.database.GetSkill((int)skillid);
        if (skill == null)
        {
            return;
        }
        // When to_iid is 0, the skill is given a null target, and the jump, fly, teleport and
        // target point go with it.
        mc.components.skillmgr.AttackTarget(to_iid == 0 ? null : PlayerManager.Instance.get_Character_by_iid(to_iid), skill, jump, fly, telep, targetx, targety);
    }

    public void HandleSkillUnderAttck(s2c_single_skill_res msg)
    {
        MonsterController mc;
        if (!MonsterControllers.TryGetValue(msg.to_iid, out mc) || mc == null)
        {
            return;
        }
        // A skill a monster casts on itself doesn't trigger its under-attack reaction.
        if (msg.frm_iid != msg.to_iid)
        {
            mc.HandleUnderAttack();
        }
        if (msg.states != null)
        {
            // The message carries one state, so it is wrapped in a one-item list for AddStates.
            mc.AddStates(new List<msg_state_par>() { msg.states });
        }
    }

    /// <summary>
    /// Hits on monsters: shown in steps as the skill's damage show says (SkillManager), a death
    /// flagged at once.
    /// </summary>
    public void UpdateHpValues(s2c_attchange msg)
    {
        MonsterController mc;
        if (!MonsterControllers.TryGetValue(msg.iid, out mc) || mc == null)
        {
            return;
        }
        // A maxhp of 0 leaves the current maximum as it is.
        if (msg.maxhp > 0 && mc.components.health != null)
        {
            mc.components.health.maxHp = (int)msg.maxhp;
        }
        if (msg.hpchange == null)
        {
            return;
        }
        // The death flag is set at once, even when the damage itself is shown later.
        if (msg.hpchange.die)
        {
            mc.SetDeathFlag(true);
        }
        // A skill hit on a monster that can be seen is handed to SkillManager to show with a
        // delay; any other change goes straight to the health component.
        if (msg.hpchange.sid != 0 && mc.IsValidToSee())
        {
            SkillManager.InitialSkillDelayDamage(msg);
        }
        else if (mc.components.health != null)
        {
            mc.components.health.OnHpChange(msg.hpchange);
        }
    }

    public void HandleMonsterMove(s2c_move msg)
    {
        MonsterController mc;
        if (MonsterControllers.TryGetValue(msg.iid, out mc) && mc != null && mc.components.locomotor != null)
        {
            mc.components.locomotor.onMsgMoveTo(msg);
        }
    }

    public void HandleMonsterStopMove(s2c_stop msg)
    {
        MonsterController mc;
        if (!MonsterControllers.TryGetValue(msg.iid, out mc) || mc == null)
        {
            return;
        }
        BaseController child = mc.GetReadyBc();
        if (child == null || !child.IsValid() || child.components.locomotor == null)
        {
            return;
        }
        // Server coordinates are in hundredths: x 2550 becomes 25.5. The path starts at the moving
        // body's current position, and the old path is passed to findPath.
        child.components.locomotor._curMovePath = MapManager.Instance.findPath(
            new Point(child.CacheTrans.position.x, child.CacheTrans.position.z),
            new Point(msg.x / 100f, msg.y / 100f),
            child.components.locomotor._curMovePath);
        // With no path, or a path of only one point, the monster simply stops where it is.
        if (child.components.locomotor._curMovePath == null || child.components.locomotor._curMovePath.Count <= 1)
        {
            child.components.locomotor.Stop();
            return;
        }
        child.components.locomotor.moveOnPath(child.components.locomotor._curMovePath, 0, -1);
    }

    #region 查询
    /// <summary>
    /// Walks the controllers in turn and returns the first one with this mid, or null if none has
    /// it.
    /// </summary>
    public MonsterController GetMonsterByMid(uint mid)
    {
        foreach (MonsterController mc in MonsterControllers.Values)
        {
            if (mc != null && mc.mid == mid)
            {
                return mc;
            }
        }
        return null;
    }

    /// <summary>
    /// Bosses show their names from their birth on; other monsters once fought.
    /// </summary>
    public bool CanShowNameOnBorn(uint mid)
    {
        Monster mon;
        // Gives true only when the database has this mid and its type is 3; an unknown mid gives
        // false.
        return SystemManager.database.monsterIndexs.TryGetValue((int)mid, out mon) && mon.type == 3;
    }

    /// <summary>
    /// Whether the monster model carries a camera of its own (its "xiangji" child).
    /// </summary>
    public bool OwnCameraMon(int modelId)
    {
        foreach (MonsterController mc in MonsterControllers.Values)
        {
            // Only monsters held now are checked, so a model with none in the scene gives false.
            if (mc != null && mc.modelId == modelId && mc.CoreModel != null && mc.CoreModel.transform.Find("xiangji") != null)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A boss that has drops configured for the player.
    /// </summary>
    public bool IsDropDownBoss(uint mid)
    {
        List<cfg_client_general_worldbossDrop_boss_item> drops = CfgDatabase.clientGeneralConfig.GetBossAwds(mid, PlayerManager.characterInfo);
        return drops != null && drops.Count > 0;
    }

    /// <summary>
    /// Gatherable monsters have yellow names, monsters of the player's own camp blue ones.
    /// </summary>
    public SpecialNameColorType CheckMonNameColorSpecial(int mid)
    {
        cfg_monster_mon conf = CfgDatabase.svrMonsterConfig.get_monster_data((uint)mid);
        // The gatherable check comes first, so a gatherable monster of the player's own camp is
        // still yellow.
        if (conf != null && conf.collect_tar > 0)
        {
            return SpecialNameColorType.yellow;
        }
        Monster mon;
        // A camp of 0 never counts as the player's own camp.
        if (SystemManager.database.monsterIndexs.TryGetValue(mid, out mon) && mon.camp > 0 && mon.camp == PlayerManager.characterInfo.camp)
        {
            return SpecialNameColorType.blue;
        }
        return SpecialNameColorType.none;
    }
    #endregion
}
