using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The arenas: the player's record in each (s2c_arena, kept under the hall's arena). The record is asked with c2s_arena
/// tp 1; the week's points and ranking (c2s_award tp 3, lw 1 for last week's) and last week's award (tp 4, fetch to
/// take it) answer as s2c_award_res; the day's arena counts with c2s_ply_msg tp 33 subtp 6; a ring mission with c2s_rmis.
/// </summary>
public class AreanData
{
    private Dictionary<uint, s2c_arena> _arenas = new Dictionary<uint, s2c_arena>();

    public void get_arena_info() { NetworkManager.ClientHandle.Send(new c2s_arena { arenaid = (uint)GUIManager.crossServiceHall._curArenaConf.id, tp = 1 }); }
    public void GetWeekArenaAwd(bool fetch = false) { NetworkManager.ClientHandle.Send(new c2s_award { tp = 4, awd = fetch }); }
    public void GetWeekArenaList(uint tp, uint begin, uint end) { NetworkManager.ClientHandle.Send(new c2s_award { tp = 3, lw = tp, begin_idx = begin, end_idx = end }); }
    public void GetDailyArenaInfo(uint actid) { NetworkManager.ClientHandle.Send(new c2s_ply_msg { tp = 33, subtp = 6, ltpid = actid }); }
    public void get_rmis_info(uint rmis) { GameDataManager.rmissionData.requestRmisInfo(rmis); }

    public void Update_arena_info(uint id, s2c_arena arena)
    {
        _arenas[id] = arena;
    }

    public s2c_arena get_arena_info_by_id(uint id)
    {
        s2c_arena a;
        return _arenas.TryGetValue(id, out a) ? a : null;
    }
}
