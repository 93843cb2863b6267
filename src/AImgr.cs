using System.Collections.Generic;
using Cross;
using UnityEngine;

/// <summary>
/// The player's AI: it runs one act at a time (walk somewhere, fight, auto-battle, do a mission,
/// go to another map...) and, all along, the default state (potions when life or mana runs low).
/// It finds the monsters to fight and the drops to pick up for the acts.
/// </summary>
public class AImgr : MonoBehaviour
{
    /// <summary>
    /// The missions of the main line still to do (AIActDoMisLine).
    /// </summary>
    public static Dictionary<int, cfg_mission_mission> _lineMiss = new Dictionary<int, cfg_mission_mission>();

    /// <summary>
    /// The drops the player is on the way to pick up.
    /// </summary>
    public List<dropItem> _currLootItem = new List<dropItem>();

    /// <summary>
    /// Set while the skill target is kept by an act.
    /// </summary>
    public bool isTargeKill;

    // How far drops and monsters are looked for around the player.
    private const uint PickRange = 8;
    private const uint FindRange = 15;

    private BaseController _inst;
    private BaseAI _curAct;
    private bool _activated;
    // Acts given before the running one and not begun: they run after it, the last given first.
    private List<BaseAI> _queued = new List<BaseAI>();
    private bool _changingMap;
    private List<AIStateBase> _states = new List<AIStateBase>();
    private Dictionary<string, uint> _stateParams = new Dictionary<string, uint>();

    public bool running
    {
        get { return _curAct != null; }
    }

    public void SetInst(BaseController inst)
    {
        _inst = inst;
        _states.Clear();
    }

    private void Update()
    {
        if (_inst == null || !_inst.IsValid())
        {
            return;
        }
        // The settings are read at the map's first entry (SystemData.InitSystemSet), after the player is made.
        if (_states.Count == 0 && GameDataManager.systemData != null && GameDataManager.systemData._defaultData != null)
        {
            _states.Add(new AIStateDefault(GameDataManager.systemData._defaultData));
        }
        for (int i = 0; i < _states.Count; i++)
        {
            _states[i].process();
        }
        if (_curAct == null || _changingMap)
        {
            return;
        }
        BaseAI act = _curAct;
        if (!_activated)
        {
            _activated = true;
            act.active();
        }
        if (act == _curAct && act.process() && act == _curAct)
        {
            _curAct = null;
            if (_queued.Count > 0)
            {
                _curAct = _queued[_queued.Count - 1];
                _queued.RemoveAt(_queued.Count - 1);
                _activated = false;
            }
        }
        // While an act keeps the skill target (kill a target, auto-battle), the player fights it:
        // the next skill of the auto-fight order, which walks into range first.
        SkillMgr skills = _inst.components.skillmgr;
        if (_curAct != null && isTargeKill && skills != null && skills.target != null && skills.target.IsValid())
        {
            skills.UseSkill(skills.getNextSkillId(), true);
        }
    }

    #region 行为
    /// <summary>
    /// Runs this act instead of the one running; an act given just before, not begun yet, runs after it (a mission's
    /// act, then the walk to its NPC: the walk first).
    /// </summary>
    public void doAct(BaseAI act)
    {
        BaseAI given = _activated ? null : _curAct;
        List<BaseAI> queued = _queued;
        stop();
        if (given != null)
        {
            _queued = queued;
            _queued.Add(given);
        }
        _curAct = act;
        _activated = false;
    }

    public void stop()
    {
        if (_curAct is AIActAutoGame && GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.SetAutoEffect(false);
        }
        _curAct = null;
        _activated = false;
        _queued = new List<BaseAI>();
        _currLootItem.Clear();
    }

    /// <summary>
    /// Fights the monsters around where the player stands. The target of the player's own attack is let go first:
    /// SkillMgr.AttackRange keeps it without the setter, which arms the fight (isTargeKill), so a kill act that chose the
    /// same monster would find it set and never fight it.
    /// </summary>
    public void AutoGame()
    {
        PlayController.Instance.components.skillmgr.target = null;
        doAct(new AIActAutoGame(new Variant()));
    }

    /// <summary>
    /// Goes to the map's auto-battle place (world map config) and fights there.
    /// </summary>
    public void RecommendAuto(int mapid)
    {
        cfg_client_general_wm conf = CfgDatabase.clientGeneralConfig.getWorldMapConfByMapid(mapid);
        int x = conf != null ? conf.tx : 0;
        int y = conf != null ? conf.ty : 0;
        if (MapManager.Instance.currentId == (uint)mapid)
        {
            Variant par = new Variant();
            Variant nodes = new Variant();
            nodes.pushBack(APP.createGroup("x", x, "y", y));
            par["nodes"] = nodes;
            doAct(new AIActAutoGame(par));
        }
        else
        {
            SystemManager.instance.needAutoGame = true;
            goto_map((uint)mapid, (uint)x, (uint)y);
        }
    }

    /// <summary>
    /// Walks to a grid point of the map along the map's path.
    /// </summary>
    public void MoveToPt(uint x, uint y, int speedup = 0)
    {
        if (_inst == null || _inst.components.locomotor == null)
        {
            return;
        }
        BaseController bc = _inst.GetReadyBc();
        List<MapNode> path = MapManager.Instance.findPath(new Point(bc.CacheTrans.position.x, bc.CacheTrans.position.z), new Point(x, y));
        if (path == null)
        {
            return;
        }
        bc.components.locomotor.moveOnPath(path, speedup, -1);
    }

    /// <summary>
    /// Goes to a point of a map, through the maps between.
    /// </summary>
    public static void goto_map(uint mapid, uint x, uint y, bool showMount = true, Variant para = null)
    {
        if (PlayController.Instance == null || PlayController.Instance.components.aiMgr == null)
        {
            return;
        }
        Variant par = para != null ? para : new Variant();
        par["mpid"] = mapid;
        par["x"] = x;
        par["y"] = y;
        if (showMount)
        {
            par["showmount"] = true;
        }
        PlayController.Instance.components.aiMgr.doAct(new AIActCrossMapMove(par));
    }

    /// <summary>
    /// Goes to a point of the current map for a mission goal; for a "kilmon" goal the player then
    /// fights there.
    /// </summary>
    public static void Transpos(string type, uint x, uint y, uint misid)
    {
        if (PlayController.Instance == null || PlayController.Instance.components.aiMgr == null)
        {
            return;
        }
        Variant pos = APP.createGroup("x", x, "y", y, "showmount", true);
        if (type == "kilmon")
        {
            Variant nodes = new Variant();
            nodes.pushBack(pos);
            Variant par = new Variant();
            par["nodes"] = nodes;
            PlayController.Instance.components.aiMgr.doAct(new AIActAutoGame(par));
        }
        else
        {
            PlayController.Instance.components.aiMgr.doAct(new AIActMoveTo(pos));
        }
    }

    public void DeleteAIKILLAct()
    {
        isTargeKill = false;
    }
    #endregion

    #region 事件
    public void onAcceptMis(uint misid, bool suc)
    {
        if (_curAct != null) _curAct.onAcceptMis(misid, suc);
    }

    public void onCommitMis(uint misid, bool suc)
    {
        if (_curAct != null) _curAct.onCommitMis(misid, suc);
    }

    public void onReachPos()
    {
        if (_curAct != null) _curAct.onReachPos();
    }

    public void onKillMon(int mid)
    {
        if (_curAct != null) _curAct.onKillMon(mid);
    }

    public void reqChangeMap()
    {
        _changingMap = true;
    }

    public void onMapChangeFin()
    {
        _changingMap = false;
    }

    /// <summary>
    /// The player came out on the new map: the act goes on from there.
    /// </summary>
    public void _fast_to_map_arrive()
    {
        _changingMap = false;
        if (_inst != null && _inst.components.locomotor != null)
        {
            _inst.components.locomotor.Stop();
        }
    }
    #endregion

    #region 状态参数
    /// <summary>
    /// "autoPotion": the cooldown group of the potion last drunk, "autoBuy": set while a buy waits.
    /// </summary>
    public void SetAiStateParam(string name, uint value)
    {
        _stateParams[name] = value;
    }

    /// <summary>
    /// Whether the state waits on this: a potion still cooling down, a buy under way.
    /// </summary>
    public bool GetAiStateParam(string name)
    {
        uint value;
        if (!_stateParams.TryGetValue(name, out value))
        {
            return false;
        }
        if (name == "autoPotion")
        {
            Variant cd = GameDataManager.itemData.GetItemCDData(value);
            if (cd == null)
            {
                return false;
            }
            double now = NetSocket.Connection.cur_server_tm / 1000;
            return now < cd["start_tm"]._double + (float)cd["cd_tm"];
        }
        return value != 0;
    }
    #endregion

    #region 目标
    /// <summary>
    /// The iid of the monster to fight (0: none): of this template (0: any), within range of pos
    /// (null: the player), alive and hostile, not a gathering one if filterCollect; the nearest to
    /// the player, or any of them if random.
    /// </summary>
    public uint getTargetMonster(uint monId, Point pos, uint range, bool filterCollect = false, bool random = false)
    {
        if (MonsterManager.Instance == null || _inst == null)
        {
            return 0;
        }
        Vector3 self = _inst.GetReadyBc().CacheTrans.position;
        Vector2 center = pos != null ? new Vector2(pos.x, pos.y) : new Vector2(self.x, self.z);
        float maxRange = range > 0 ? range : FindRange;
        List<MonsterController> found = new List<MonsterController>();
        MonsterController nearest = null;
        float nearestDis = float.MaxValue;
        foreach (MonsterController mc in MonsterManager.Instance.MonsterControllers.Values)
        {
            if (mc == null || !mc.IsValid() || mc.CacheTrans == null || mc.allianceType == AllianceType.FriendMonster)
            {
                continue;
            }
            if (monId != 0 && mc.mid != monId)
            {
                continue;
            }
            if (filterCollect && mc.IsCollect)
            {
                continue;
            }
            Vector3 p = mc.CacheTrans.position;
            if (Vector2.Distance(center, new Vector2(p.x, p.z)) > maxRange)
            {
                continue;
            }
            found.Add(mc);
            float dis = Vector2.Distance(new Vector2(self.x, self.z), new Vector2(p.x, p.z));
            if (dis < nearestDis)
            {
                nearestDis = dis;
                nearest = mc;
            }
        }
        if (found.Count == 0)
        {
            return 0;
        }
        if (random)
        {
            return found[Random.Range(0, found.Count)].IID;
        }
        return nearest.IID;
    }
    #endregion

    #region 掉落
    /// <summary>
    /// The next drop to pick up near the player, as the pick settings allow; none when the bag is
    /// full.
    /// </summary>
    public dropItem GetNearItemDrop()
    {
        if (_currLootItem.Count == 0)
        {
            if (PlayerManager.bagPacks.get_empty_grids() == 0)
            {
                return null;
            }
            List<dropItem> drops = GameDataManager.itemData.FindNearDropItems(PickRange, 0, GameDataManager.systemData.pickItemFilter);
            _currLootItem.AddRange(drops);
        }
        return _currLootItem.Count == 0 ? null : _currLootItem[0];
    }

    public void PickDropItm(uint dpid)
    {
        GameDataManager.itemData.pick_drop_item(dpid, 0u);
        RemovItemDrop(dpid);
    }

    public void RemovItemDrop(uint dpid)
    {
        _currLootItem.RemoveAll(d => d.dpid == dpid);
    }
    #endregion
}
