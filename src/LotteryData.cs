using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The lotteries (the destiny draw among them, level 26): their config (obj), the player's draws
/// and the logs of the player's and others' wins; drawing, changing the cards and fetching the
/// awards, all with c2s_lottery by its tp.
/// </summary>
public class LotteryData
{
    // c2s_lottery's tp.
    private const int TP_DRAW = 0;
    private const int TP_INIT = 1;
    private const int TP_CHANGE_ONE = 2;
    private const int TP_CHANGE_ALL = 3;
    private const int TP_GET_AWD = 4;

    /// <summary>
    /// The config of the destiny draw.
    /// </summary>
    public cfg_general_lottery obj;

    private s2c_add_self_lottery_log _destiny;
    private List<msg_lotterylogs> _selfLogs = new List<msg_lotterylogs>();
    private List<msg_lotterylogs> _selfDestLogs = new List<msg_lotterylogs>();
    private List<msg_lotterylogs> _otherLogs = new List<msg_lotterylogs>();

    private static void Send(int tp, int lolvl, int cnt = 0, int idx = 0, int tpid = 0)
    {
        c2s_lottery msg = new c2s_lottery();
        msg.tp = tp;
        msg.lolvl = lolvl;
        msg.cnt = cnt;
        msg.idx = idx;
        msg.tpid = tpid;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Draws cnt times at level lolvl; usetp says what pays (0 the draw's item).
    /// </summary>
    public void lottery(uint lolvl, int cnt, int usetp)
    {
        c2s_lottery msg = new c2s_lottery();
        msg.tp = TP_DRAW;
        msg.lolvl = (int)lolvl;
        msg.cnt = cnt;
        msg.usetp = usetp;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void get_lottery_log(uint tp, int curid, uint lolvl)
    {
        c2s_get_lottery_log msg = new c2s_get_lottery_log();
        msg.tp = tp;
        msg.lolvl = (int)lolvl;
        msg.curid = (uint)curid;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void InitAllItem(int lolvl) { Send(TP_INIT, lolvl); }
    public void GetAwdAllItem(int lolvl) { Send(TP_GET_AWD, lolvl); }
    public void changeSingleItem(int lolvl, int idx, int tpid) { Send(TP_CHANGE_ONE, lolvl, 0, idx, tpid); }

    public void changeAllItem(int lolvl, bool all, int tpid)
    {
        c2s_lottery msg = new c2s_lottery();
        msg.tp = TP_CHANGE_ALL;
        msg.lolvl = lolvl;
        msg.tpid = tpid;
        msg.change_all = all;
        NetworkManager.ClientHandle.Send(msg);
    }

    private cfg_general_lottery Conf(int lolvl)
    {
        if (obj == null)
        {
            obj = CfgDatabase.svrGeneralConfig.get_lottery(lolvl);
        }
        return obj;
    }

    /// <summary>
    /// The item a draw costs at this level (idx: which count).
    /// </summary>
    public int _isNeedYb(int lolvl, int idx)
    {
        cfg_general_lottery conf = Conf(lolvl);
        return conf != null && conf.lot_cnt != null && idx < conf.lot_cnt.Count ? conf.lot_cnt[idx].costitm : 0;
    }

    /// <summary>
    /// How many draws the count idx makes.
    /// </summary>
    public int _isCount(int lolvl, int idx)
    {
        cfg_general_lottery conf = Conf(lolvl);
        return conf != null && conf.lot_cnt != null && idx < conf.lot_cnt.Count ? conf.lot_cnt[idx].cnt : 1;
    }

    /// <summary>
    /// The destiny draw's state (tp 1, on opening: the cards drawn and not yet taken in all_tmp_awd),
    /// a draw (tp 0: its cards, which turn over) or a change (tp 2, 3) of cards, or the cards taken
    /// (tp 4): shown on the destiny screen; its draws left count from the config's day limit and free
    /// draws and the draws made today (day_cnt).
    /// </summary>
    public void setDestinyData(s2c_add_self_lottery_log msg)
    {
        _destiny = msg;
        if (msg.tp == 4)
        {
            GUIManager.pad_Destiny.GetAwdSuccess();
            return;
        }
        cfg_general_lottery conf = Conf(26);
        int daycnt = msg.day_cnt > 0 ? msg.day_cnt : 0;
        DestinyData data = new DestinyData();
        data.type = msg.tp;
        data.daycnt = daycnt;
        data.maxcnt = conf.max_cnt;
        data.count = conf.max_cnt - daycnt;
        data.freecnt = System.Math.Max(conf.freecnt - daycnt, 0);
        data.needYb = conf.lot_cnt[0].ybcost;
        data.tmp_awd = msg.tmp_awd;
        data.alltmp_awd = msg.all_tmp_awd;
        GUIManager.pad_Destiny.refurbishCount(data);
        if (msg.tp == 0)
            GUIManager.pad_Destiny.StartEff();
    }

    public void setSelfDestLogData(s2c_add_self_lottery_log msg)
    {
        if (msg.logs != null && msg.lolvl == 26)
        {
            _selfDestLogs.AddRange(msg.logs);
        }
    }

    public void setSelfLogData(s2c_add_self_lottery_log msg)
    {
        if (msg.logs != null && msg.lolvl != 26)
        {
            _selfLogs.AddRange(msg.logs);
        }
    }

    /// <summary>
    /// The wins of a lottery after the log's last one; the destiny screen shows those of destiny.
    /// </summary>
    public void setOtherLogData(s2c_other_lottery_log msg)
    {
        if (msg.logs != null)
        {
            _otherLogs.AddRange(msg.logs);
            if (msg.lolvl == 26)
            {
                GUIManager.pad_Destiny.refreshLog(msg.curid, msg.logs);
            }
        }
    }
}
