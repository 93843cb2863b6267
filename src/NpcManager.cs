using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The NPCs of the current map: the map's list (AddNPC) is kept, and each NPC is put in the scene
/// once the player comes near it (CheckSapwnNpc).
/// </summary>
public class NpcManager : MonoBehaviour
{
    // How near (grids) the player must be for an NPC to be put in the scene.
    private const float SpawnRange = 30f;

    private static NpcManager _instance;

    public static NpcManager Instance
    {
        get { return _instance; }
    }

    private Dictionary<uint, NPCInfo> _npcInfos = new Dictionary<uint, NPCInfo>();
    private Dictionary<uint, NPCController> _npcs = new Dictionary<uint, NPCController>();

    private void Awake()
    {
        _instance = this;
    }

    private void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }

    /// <summary>
    /// An NPC of the map.
    /// </summary>
    public void AddNPC(Map_npcInfo npc)
    {
        NPCInfo info = new NPCInfo();
        info.nid = npc.nid;
        info.nr = npc.nr;
        info.pos = new Vector3(npc.x, 0, npc.y);
        info.ctm = npc.ctm;
        _npcInfos[npc.nid] = info;
        CheckSapwnNpc();
    }

    /// <summary>
    /// Puts the map's NPCs near the player in the scene.
    /// </summary>
    public void CheckSapwnNpc()
    {
        if (PlayController.Instance == null || PlayController.Instance.CacheTrans == null)
        {
            return;
        }
        Vector3 self = PlayController.Instance.CacheTrans.position;
        foreach (NPCInfo info in _npcInfos.Values)
        {
            if (_npcs.ContainsKey(info.nid))
            {
                continue;
            }
            if (Vector2.Distance(new Vector2(self.x, self.z), new Vector2(info.pos.x, info.pos.z)) <= SpawnRange)
            {
                Spawn(info, null, false);
            }
        }
    }

    /// <summary>
    /// Puts an NPC in the scene; a fake one (carried, shown) is not one of the map's.
    /// </summary>
    public void Spawn(NPCInfo info, System.Action<NPCController> done, bool isFake)
    {
        GameObject go = new GameObject("Npc_" + info.nid);
        go.transform.parent = transform;
        NPCController npc = go.AddComponent<NPCController>();
        if (!isFake)
        {
            _npcs[info.nid] = npc;
        }
        npc.Spawn(info, done, isFake);
    }

    /// <summary>
    /// The NPC of this id in the scene (null if not there).
    /// </summary>
    public NPCController GetNpc(uint nid)
    {
        NPCController npc;
        return _npcs.TryGetValue(nid, out npc) ? npc : null;
    }

    /// <summary>
    /// Takes an NPC out of the scene and off the map's list (a timed one whose time is up).
    /// </summary>
    public void RemoveNpc(uint iid)
    {
        uint nid = iid > 100000000 ? iid - 100000000 : iid;
        NPCController npc;
        if (_npcs.TryGetValue(nid, out npc))
        {
            _npcs.Remove(nid);
            if (npc != null)
            {
                npc.RemoveFromScene();
            }
        }
        _npcInfos.Remove(nid);
        if (PlayerManager.Instance != null)
        {
            PlayerManager.Instance.Recipients.Remove(iid);
        }
    }

    public void Dispose()
    {
        List<uint> ids = new List<uint>(_npcs.Keys);
        for (int i = 0; i < ids.Count; i++)
        {
            RemoveNpc(ids[i] + 100000000);
        }
        _npcInfos.Clear();
    }
}
