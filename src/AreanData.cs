using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The arenas: the player's record in each (s2c_arena by arena id); the arena's data, awards and
/// ranking are asked with c2s_arena.
/// </summary>
public class AreanData
{
    private Dictionary<uint, s2c_arena> _arenas = new Dictionary<uint, s2c_arena>();

    private static void Send()
    {
        NetworkManager.ClientHandle.Send(new c2s_arena());
    }

    public void get_arena_info() { Send(); }
    public void GetWeekArenaAwd(bool fetch = false) { Send(); }
    public void GetWeekArenaList(uint tp, uint begin, uint end) { Send(); }
    public void GetDailyArenaInfo(uint actid) { Send(); }
    public void get_rmis_info(uint rmis) { Send(); }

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
