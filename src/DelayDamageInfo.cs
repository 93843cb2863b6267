using System.Collections.Generic;

/// <summary>
/// The parts a skill's damage is shown in: each a msg_hpchange of its own, taken from a pool.
/// </summary>
public static class DelayDamageInfo
{
    private static readonly Stack<msg_hpchange> _pool = new Stack<msg_hpchange>();
    private static readonly HashSet<msg_hpchange> _allocated = new HashSet<msg_hpchange>();

    public static msg_hpchange Allocate(int dpadd, int hpadd, bool die, uint frm_iid, uint sid, uint hited, List<uint> criatk, bool dobdmg)
    {
        msg_hpchange part = _pool.Count > 0 ? _pool.Pop() : new msg_hpchange();
        part.dpadd = dpadd;
        part.hpadd = hpadd;
        part.die = die;
        part.frm_iid = frm_iid;
        part.sid = sid;
        part.hited = hited;
        part.criatk = criatk;
        part.dobdmg = dobdmg;
        _allocated.Add(part);
        return part;
    }

    /// <summary>
    /// Only parts that came from Allocate go back; a message's own hpchange is left alone.
    /// </summary>
    public static void Release(msg_hpchange part)
    {
        if (part != null && _allocated.Remove(part))
        {
            part.criatk = null;
            _pool.Push(part);
        }
    }
}
