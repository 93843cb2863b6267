/*
 * Keeps one grave object per boss on the current map, each showing a boss whose respawn is still
 * pending. GetCurMapBossGraveData builds a table of boss entries keyed by monster id from config
 * and the world boss spawn list. It then removes graves missing from that table, refreshes the
 * rest, and creates graves for new entries. Update ticks every grave each frame and drops those
 * flagged as removed. Grave objects are parented to this object, and Instance is set in Awake and
 * cleared in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;

public class BossGraveManager : MonoBehaviour
{
    private int _gravemodelID = 0;
    /// <summary>
    /// Re-reads and parses the config value on every access; if parsing fails, TryParse sets the
    /// field to 0.
    /// </summary>
    public int gravemodelID { get { int.TryParse(CfgDatabase.clientGeneralConfig.GetCommonConf("bossgravemodelid"), out _gravemodelID); return _gravemodelID; } }

    public Dictionary<int, BossGraveController> bossgraves = new Dictionary<int, BossGraveController>();

    private static BossGraveManager _instance = null;
    /// <summary>
    /// Holds the most recently awakened manager; null before Awake and after OnDestroy.
    /// </summary>
    public static BossGraveManager Instance
    {
        get { return _instance; }
    }

    void Awake()
    {
        _instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        foreach (var item in bossgraves)
        {
            item.Value.UpdateBossGraveData();
        }

        // Removes one entry per pass and restarts the scan, because removing from a Dictionary
        // while enumerating it makes the enumerator throw; stops after a pass that removes
        // nothing.
        while (true)
        {
            bool removed = false;
            foreach (var item in bossgraves)
            {
                if (item.Value.isRemoved)
                {
                    bossgraves.Remove(item.Key);
                    removed = true;
                    break;
                }
            }
            if (!removed) break;
        }
    }

    public void UpdateBossDate(int mid) 
    {
      
    }

    Dictionary<int, Variant> curLvlMapBossinfo = new Dictionary<int, Variant>();
    public void GetCurMapBossGraveData()
    {
        curLvlMapBossinfo.Clear();
        // True when a level config is current; this picks both the config lookup and whether the
        // spawn list is filtered to world bosses.
        bool hasLgt = false;
        cfg_level_lvl lvl = GameDataManager.levelData.get_curr_lvl_conf();
        uint diff = GameDataManager.levelData.current_diff;
        uint mapId = MapManager.Instance.currentId;
        uint lgtid = 0;
        uint battleLine = PlayerManager.characterInfo.line + 1;//客户端线位存在0，服务器端线为为1


        if (lvl != null)
        {
            hasLgt = true;
            lgtid = GameDataManager.levelData.Curltpid;
        }

        List<cfg_client_general_worldboss_boss> list = null;

        if (hasLgt)
        {
            list = CfgDatabase.clientGeneralConfig.getWorldBossConfByLtpid(mapId, lgtid, diff, PlayerManager.characterInfo);
        }
        else
        {
            list = CfgDatabase.clientGeneralConfig.getWorldBossConfByMapId(mapId, PlayerManager.characterInfo);
        }

        // Returning here skips the cleanup below, so existing graves stay as they are.
        if (list == null) return;

        List<boss_spawn> clientMonsterARRData = new List<boss_spawn>();
        if (hasLgt)
        {
            clientMonsterARRData = GameDataManager.worldboss.GetAllBossInfo();
        }
        else
        {
            clientMonsterARRData = getWorldBossArr(GameDataManager.worldboss.GetAllBossInfo());
        }

        for (int i = 0; i < list.Count; i++)
        {
            var data = list[i];
            long tm = 0;
            for (int mIndex = 0; mIndex < clientMonsterARRData.Count; mIndex++)
            {
                var mon = clientMonsterARRData[mIndex];
                if (data.mid == mon.mid )
                {
                    tm = NetSocket.Connection.cur_server_tm / 1000;
                    // respawntm is compared in seconds. Example: respawntm 1000 and server time
                    // 997000 ms give remainTM 3, which is not above 4, so no entry is made unless
                    // outside a level on a line other than 1. A past respawn time gives a negative
                    // value and is also excluded.
                    int remainTM = (int)(mon.respawntm - tm);
                    if (remainTM > 4 || (!hasLgt && battleLine != 1))
                    {
                        Variant tempData = APP.createGroup("respawntm", mon.respawntm, "mid", mon.mid, "x", (float)data.x, "y", (float)data.y, "name", SystemManager.database.GetLanguagePark("monName", data.mid.ToString()),"pos",data.transpos.ToString());
                        // Keyed by mid, so a later config entry with the same mid overwrites an
                        // earlier one.
                        curLvlMapBossinfo[(int)mon.mid] = tempData;

                    }

                    break;
                }
            }
        }
       
        //删除场上没有对应Boss的坟墓
        while (true&&bossgraves.Count>0)
        {
            bool removed = false;
            foreach (var item in bossgraves)
            {
                if (!curLvlMapBossinfo.ContainsKey(item.Key))
                {
                    bossgraves[item.Key].RemoveGraveFromScene();
                    bossgraves.Remove(item.Key);
                    removed = true;
                    break;
                }
                else
                {
                    bossgraves[item.Key].UpdateBossInfo(curLvlMapBossinfo[item.Key]);
                }
            }

            if (!removed) break;
        }
        foreach (var item in curLvlMapBossinfo)
        {
            Variant data = item.Value;
            // Creates a grave only for mids that have none; existing ones were refreshed above.
            if (!bossgraves.ContainsKey(data["mid"]._int))
            {
                GameObject boss = new GameObject(data["mid"]._str);
                boss.transform.parent = transform;
                // Casts from height 100 at the config (x, y), with y used as the world z axis.
                boss.transform.position = TerrainWorldManager.RaycastPos(new Vector3(data["x"]._float, 100, data["y"]._float));//只会调用一次
                boss.transform.localEulerAngles = new Vector3(0, 180, 0);
                BossGraveController ctrl = boss.AddComponent<BossGraveController>();
                ctrl.Spawn(data);

                int mapKey = data["mid"]._int;
                bossgraves[mapKey] = ctrl;
            }
        }

        return;
    }

    /// <summary>
    /// Keeps bosses whose index from isWorldBoss is not -1, stores that index on each one and sorts
    /// by it; bosses with missing config come back as 0 and sort first.
    /// </summary>
    protected List<boss_spawn> getWorldBossArr(List<boss_spawn> bossArr)
    {
        List<boss_spawn> list = new List<boss_spawn>();
        for (int i = 0; i < bossArr.Count; i++)
        {
            boss_spawn boss = bossArr[i];
            int idx = isWorldBoss(boss);
            if (idx == -1) continue;
            boss.idx = (uint)idx;
            list.Add(boss);
        }
        // List.Sort is not stable, so bosses with equal idx may come out in any order.
        list.Sort(CompareByIdx);
        return list;
    }

    static int CompareByIdx(boss_spawn small, boss_spawn big) {
        return small.idx.CompareTo(big.idx);
    }

    /// <summary>
    /// Returns the boss's map index in the world map list, or -1 if that map is not listed; returns
    /// 0 in every other case, logging when the config is missing or mapid is 0.
    /// </summary>
    protected int isWorldBoss(boss_spawn mon)
    {
        cfg_client_general_worldboss_boss gwb = CfgDatabase.clientGeneralConfig.getWorldBossConfById((int)mon.mid, PlayerManager.characterInfo);
        if(gwb!=null && gwb.mapid > 0)
        {
            int idx = isWorldMap((uint)gwb.mapid);
            return idx;
        }
        if (gwb == null) {
            Debug.LogError("isWorldBoss method boss  Err  mid == "+mon.mid);
        } else if(gwb.mapid == 0)
        {
            Debug.LogError("isWorldBoss method  Err : !boss.ContainsKey(mapid) + mid == " + mon.mid);
        }
                
        return 0;
    }



    protected int isWorldMap(uint mapid)
    {
        // Linear scan; the first matching map wins.
        List<cfg_client_general_wm> wmList = CfgDatabase.clientGeneralConfig.getAllWorldmap();
        for (int i = 0; i < wmList.Count; i++)
        {
            if (wmList[i].mapid == mapid)
            {
                return i;
            }
        }
        return -1;
    }

    public void RemoveAllBossGraves()
    {
        // Takes each grave out of the scene before the dictionary is emptied.
        foreach (var item in bossgraves)
        {
            item.Value.RemoveGraveFromScene();
        }
        bossgraves.Clear();
    }

    void OnDestroy()
    {
        // Clears the table without calling RemoveGraveFromScene.
        bossgraves.Clear();
        _instance = null;
    }
}
