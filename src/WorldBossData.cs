using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The world bosses: when each comes back (from the server's list and the spawn messages of
/// bosses that are not in sight), and which were killed.
/// </summary>
public class WorldBossData
{
    private Dictionary<uint, boss_spawn> _bosses = new Dictionary<uint, boss_spawn>();

    public void send_get_wrdboss_respawntm(bool bslvl = false)
    {
        c2s_get_wrdboss_respawntm msg = new c2s_get_wrdboss_respawntm();
        msg.bslvl = bslvl;
        NetworkManager.ClientHandle.Send(msg);
    }

    public List<boss_spawn> GetAllBossInfo()
    {
        send_get_wrdboss_respawntm();
        return new List<boss_spawn>(_bosses.Values);
    }

    /// <summary>
    /// A boss's spawn with no life: when it comes back.
    /// </summary>
    public void on_monster_spawn(s2c_monster_spawn msg)
    {
        boss_spawn b;
        if (!_bosses.TryGetValue(msg.mid, out b))
        {
            b = new boss_spawn();
            b.mid = msg.mid;
            _bosses[msg.mid] = b;
        }
        b.respawntm = msg.respawntm;
    }

    public boss_spawn GetBossData(uint mid)
    {
        boss_spawn b;
        return _bosses.TryGetValue(mid, out b) ? b : null;
    }

    public boss_spawn GetCurMapBoss(uint mid)
    {
        return GetBossData(mid);
    }

    public void GetBossKilledInfo()
    {
        send_get_wrdboss_respawntm();
    }
}
