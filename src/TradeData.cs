using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// A trade between the player and another: who asked, whether it runs, what each side put in and
/// whether it is locked; the trade requests (ask, answer, put in, take out, lock, done, cancel) and
/// the day's trade limits.
/// </summary>
public class TradeData
{
    public uint tradeCid;
    public string tradeName;
    public bool isTrading;
    public bool isLocked;

    private List<EquipInfo> _mine = new List<EquipInfo>();
    private List<EquipInfo> _theirs = new List<EquipInfo>();
    // The ids of the items that the player put in (an item's id is its owner's: the other's may be the same).
    private List<uint> _offered = new List<uint>();
    // The gold that the player put in and the server has not yet echoed (the echo names no side).
    private uint _goldOffered;
    private s2c_ply_msg _limit;

    public void trade_req(uint cid)
    {
        c2s_trade_req msg = new c2s_trade_req();
        msg.cid = cid;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void trade_req_confirm(uint cid, bool confirm)
    {
        c2s_trade_req_confirm msg = new c2s_trade_req_confirm();
        msg.cid = cid;
        msg.confirm = confirm;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Puts gold and items (by instance id) into the trade.
    /// </summary>
    public void trade_add_itm(uint gold, int yb = 0, List<uint> ids = null)
    {
        c2s_trade_add_itm msg = new c2s_trade_add_itm();
        msg.gold = (int)gold;
        msg.addids = ids;
        if (ids != null)
        {
            _offered.AddRange(ids);
        }
        _goldOffered += gold;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void trade_rmv_itm(List<uint> ids)
    {
        c2s_trade_rmv_itm msg = new c2s_trade_rmv_itm();
        msg.rmvids = ids;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void trade_lock()
    {
        NetworkManager.ClientHandle.Send(new c2s_trade_lock());
    }

    public void trade_done()
    {
        NetworkManager.ClientHandle.Send(new c2s_trade_done());
    }

    public void cancel_trade()
    {
        NetworkManager.ClientHandle.Send(new c2s_cancel_trade());
        initStatus();
    }

    /// <summary>
    /// Someone asks the player to trade.
    /// </summary>
    public void setTradeReqData(s2c_trade_req msg)
    {
        tradeCid = msg.cid;
        tradeName = msg.name;
        if (GUIManager.TradPanel != null)
        {
            GUIManager.TradPanel.ShowPanel(true, trade_panel_type.Apply);
            GUIManager.TradPanel.addTradeApply(msg);
        }
    }

    /// <summary>
    /// The trade begins (msg.cid is who said yes: the other, or the player to the other's request): its screen opens.
    /// </summary>
    public void startTrade(s2c_trade_req_confirm_res msg)
    {
        if (msg.cid != PlayerManager.characterInfo.cid)
        {
            tradeCid = msg.cid;
        }
        isTrading = true;
        isLocked = false;
        _mine.Clear();
        _theirs.Clear();
        _offered.Clear();
        _goldOffered = 0;
        if (GUIManager.TradPanel != null)
        {
            GUIManager.TradPanel.TradePid = tradeCid;
            GUIManager.TradPanel.ShowPanel(true, trade_panel_type.Trade);
            GUIManager.TradPanel.setOppoName(tradeCid, tradeName);
        }
    }

    public void initStatus()
    {
        tradeCid = 0;
        tradeName = null;
        isTrading = false;
        isLocked = false;
        _mine.Clear();
        _theirs.Clear();
        _offered.Clear();
        _goldOffered = 0;
    }

    /// <summary>
    /// Items put in: the player's own (they are in its bag) or the other's; gold alone, the player's own when it is
    /// the gold that the player put in.
    /// </summary>
    public void addItem(s2c_trade_add_itm msg)
    {
        BagItem own;
        bool goldMine = (msg.add == null || msg.add.Count == 0) && msg.gold > 0 && msg.gold <= _goldOffered;
        if (goldMine)
        {
            _goldOffered -= msg.gold;
        }
        bool mine = goldMine || msg.add != null && msg.add.Count > 0 && _offered.Contains(msg.add[0].id)
            && PlayerManager.bagPacks.BagItemPackIndexs.TryGetValue(msg.add[0].id, out own) && own.info.tpid == msg.add[0].tpid;
        if (msg.add != null)
        {
            (mine ? _mine : _theirs).AddRange(msg.add);
        }
        if (GUIManager.TradPanel == null)
        {
            return;
        }
        if (mine)
        {
            GUIManager.TradPanel.addSelfTrade(msg);
        }
        else
        {
            GUIManager.TradPanel.addOppTradeBag(msg);
        }
    }

    public void rmvItem(s2c_trade_rmv_itm msg)
    {
        if (msg.rmv == null)
        {
            return;
        }
        bool mine = msg.rmv.Count > 0 && _mine.Exists(e => e.id == msg.rmv[0].id);
        for (int i = 0; i < msg.rmv.Count; i++)
        {
            uint id = msg.rmv[i].id;
            (mine ? _mine : _theirs).RemoveAll(e => e.id == id);
        }
        if (GUIManager.TradPanel == null)
        {
            return;
        }
        if (mine)
        {
            GUIManager.TradPanel.rmvMyItem(msg);
        }
        else
        {
            GUIManager.TradPanel.rmvOppoItem(msg);
        }
    }

    /// <summary>
    /// A side locked: the player's own lock button goes, or the other's side is masked.
    /// </summary>
    public void lockTrade(s2c_trade_lock_state msg)
    {
        bool mine = msg.cid == PlayerManager.characterInfo.cid;
        isLocked |= mine;
        if (GUIManager.TradPanel == null)
        {
            return;
        }
        if (mine)
        {
            GUIManager.TradPanel.refreshSelfLock(true);
        }
        else
        {
            GUIManager.TradPanel.refreshTradeMask(true);
        }
    }

    public void tradeDone(s2c_trade_done msg)
    {
        initStatus();
        if (GUIManager.TradPanel != null)
        {
            GUIManager.TradPanel.OnCloseTradePanel();
        }
    }

    public void SetTradeLimitInfo(s2c_ply_msg msg)
    {
        _limit = msg;
    }
}
