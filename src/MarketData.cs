using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The market (auction) as the player shop shows it: the items on sale from the last list, and
/// the search by name.
/// </summary>
public class MarketData
{
    private List<sellItemInfo> _sellItems = new List<sellItemInfo>();

    public void setMarketData(s2c_get_ply_auc_list_res msg)
    {
        _sellItems.Clear();
        if (msg.itms == null)
        {
            return;
        }
        for (int i = 0; i < msg.itms.Count; i++)
        {
            auc_itm a = msg.itms[i];
            if (a.itm == null)
            {
                continue;
            }
            sellItemInfo s = new sellItemInfo();
            s.id = a.itmid;
            s.tpid = a.itm.tpid;
            s.name = SystemManager.database.GetLanguagePark("itemname", a.itm.tpid.ToString());
            s.cnt = (int)a.itm.cnt;
            s.total = a.yb > 0 ? a.yb : a.gld;
            s.single = a.itm.cnt > 0 ? s.total / (int)a.itm.cnt : s.total;
            s.tm = (int)a.tm;
            _sellItems.Add(s);
        }
    }

    public List<sellItemInfo> getSellItemIfnos()
    {
        return _sellItems;
    }

    /// <summary>
    /// The search: the request asks for the items on sale whose name holds str (null when none
    /// does).
    /// </summary>
    public c2s_get_ply_auc_list selectAll(c2s_get_ply_auc_list msg, string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return msg;
        }
        List<uint> tpids = new List<uint>();
        for (int i = 0; i < _sellItems.Count; i++)
        {
            if (_sellItems[i].name != null && _sellItems[i].name.Contains(str) && !tpids.Contains(_sellItems[i].tpid))
            {
                tpids.Add(_sellItems[i].tpid);
            }
        }
        if (tpids.Count == 0)
        {
            return null;
        }
        msg.tpids = tpids;
        return msg;
    }
}
