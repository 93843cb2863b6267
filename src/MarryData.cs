using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The player's marriage: the state the server sends (s2c_marry_res: the mate, sweetness, the
/// rings worn, the couple's copies) and the marriage requests, all one message (c2s_marry) told
/// apart by its tp.
/// </summary>
public class MarryData
{
    // c2s_marry's tp: what the request is.
    private const uint TP_INFO = 0;
    // A proposal and its answer are the kinds whose fields the request carries (4: cid, id; 5: cid, agree, id); a
    // divorce's answer, the kind that carries agree alone (9); a forced divorce, the kind that carries a force flag (8).
    private const uint TP_APPLY_MARRY = 4;
    private const uint TP_REPLY_MARRY = 5;
    private const uint TP_APPLY_DIVORCE = 3;
    private const uint TP_REPLY_DIVORCE = 9;
    private const uint TP_FORCE_DIVORCE = 8;
    // An interaction, the kind that carries its row's id (7: dlgid); flowers, the kind that carries the item, its count,
    // the auto-buy and the mate (16); the ring change, the kind that carries an id alone, in the 32 bits of a bag item's
    // id (11: the ring's, ToMarry.OnClickChange); the couple's tree's state, asked with nothing, the kind that carries
    // nothing and that no other request takes (2).
    private const uint TP_SWEET_LVLUP = 6;
    private const uint TP_LOVERS_LVLUP = 10;
    private const uint TP_CHANGE_RING = 11;
    private const uint TP_FLOWERS = 16;
    private const uint TP_INTERACT = 7;
    private const uint TP_TREE_INFO = 2;
    private const uint TP_TREE_TRAIN = 12;
    private const uint TP_TREE_UPGRADE = 13;
    private const uint TP_LEVELS = 14;
    private const uint TP_TRANS = 15;

    public List<msg_marry_marryeqp> marryeqp = new List<msg_marry_marryeqp>();

    private s2c_marry_res _marry;
    private List<msg_marry_marry_levels> _levels = new List<msg_marry_marry_levels>();

    public s2c_marry_res getMarryData()
    {
        return _marry;
    }

    public s2c_marry_res GetSweetData()
    {
        return _marry != null ? _marry : new s2c_marry_res();
    }

    public int getMatelvl()
    {
        return _marry != null ? _marry.lvl : 0;
    }

    public List<msg_marry_marry_levels> marryLevelInfo()
    {
        return _levels;
    }

    /// <summary>
    /// The couple's points spent on a skill (s2c_skexp_up_res).
    /// </summary>
    public void SetMarryPt(int cost)
    {
        if (cost > -9999999 && _marry != null)
        {
            _marry.pt -= cost;
        }
    }

    /// <summary>
    /// The marriage's state (its rings worn; the marriage screen's married view shows it); a proposal to the player (the
    /// marriage screen asks it, when it is loaded); a proposal's answer: married (the mate, the bag's spouse) or
    /// refused; a divorce that the mate asks (the main screen's tip); a divorce's answer: divorced, or still married;
    /// the sweetness that an interaction or a raise changed (the sweetness tab).
    /// </summary>
    public void MarryS2cBack(s2c_marry_res msg)
    {
        Pad_Marry panel = GUIManager.MarryPanel;
        if (msg.tp == TP_APPLY_DIVORCE)
        {
            GUIManager.MainGUIPanel.ShowBottomTip(8);
            return;
        }
        if (msg.tp == TP_REPLY_DIVORCE)
        {
            if (msg.mate != null)
            {
                panel._toDivorce.DivorForceDefeated();
                return;
            }
            PlayerManager.characterInfo.marryid = 0;
            PlayerManager.characterInfo.mate_cid = 0;
            marryeqp.Clear();
            _marry = null;
            panel._toDivorce.DivorForceSucess();
            panel.CloseMarry();
            if (GUIManager.BagPanel != null)
            {
                GUIManager.BagPanel.SetRoleName();
            }
            return;
        }
        if (msg.tp == TP_APPLY_MARRY)
        {
            if (panel != null)
            {
                panel.OpenAskMarryPage(msg);
            }
            return;
        }
        if (msg.tp == TP_REPLY_MARRY)
        {
            if (msg.mate == null)
            {
                if (panel != null)
                {
                    panel.DefeteMarry();
                }
                return;
            }
            PlayerManager.characterInfo.marryid = (uint)msg.id;
            PlayerManager.characterInfo.mate_cid = msg.mate.cid;
            if (panel != null)
            {
                panel.MarrySucess();
            }
            // The bag's name row shows the spouse (as it shows a new name).
            if (GUIManager.BagPanel != null)
            {
                GUIManager.BagPanel.SetRoleName();
            }
        }
        if (msg.marryeqp != null)
        {
            marryeqp = msg.marryeqp;
        }
        if (msg.marry_levels != null)
        {
            _levels = msg.marry_levels;
        }
        _marry = msg;
        if (panel != null && msg.mate != null)
        {
            panel.RefreshMarryInfoData(msg);
            // An interaction's or a raise's sweetness, on the sweetness tab.
            if (msg.tp == TP_INTERACT || msg.tp == TP_SWEET_LVLUP)
            {
                panel.ReflushSweetlvl(msg, msg.tp == TP_SWEET_LVLUP);
            }
        }
    }

    private static void Send(uint tp, uint cid = 0, uint id = 0, bool agree = false)
    {
        c2s_marry msg = new c2s_marry();
        msg.tp = tp;
        msg.cid = cid;
        msg.id = id;
        msg.agree = agree;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void GetMarrylevelInfo() { Send(TP_LEVELS); }
    public void Get_MarryTreeInfo() { Send(TP_TREE_INFO); }
    public void ApplyMarry(uint cid, uint ringid) { Send(TP_APPLY_MARRY, cid, ringid); }
    public void ReplyMarry(uint cid, bool agree, uint ringid) { Send(TP_REPLY_MARRY, cid, ringid, agree); }
    public void ApplyDivorce() { Send(TP_APPLY_DIVORCE); }
    public void ReplyDivorce(bool agree) { Send(TP_REPLY_DIVORCE, 0, 0, agree); }
    /// <summary>
    /// A divorce without the mate's answer: forced (force), or for a mate that is gone.
    /// </summary>
    public void ForceDivorce(bool force)
    {
        c2s_marry msg = new c2s_marry();
        msg.tp = TP_FORCE_DIVORCE;
        msg.force = force;
        NetworkManager.ClientHandle.Send(msg);
    }
    public void LvlupSweetlvl() { Send(TP_SWEET_LVLUP); }
    public void UpLoversLvl() { Send(TP_LOVERS_LVLUP); }
    public void ChangeRing(uint ringid) { Send(TP_CHANGE_RING, 0, ringid); }
    public void LoversInteract(uint id)
    {
        c2s_marry msg = new c2s_marry();
        msg.tp = TP_INTERACT;
        msg.dlgid = id;
        NetworkManager.ClientHandle.Send(msg);
    }
    /// <summary>
    /// Goes to the mate (or, with a non-zero tp, where the mate asks).
    /// </summary>
    public void TransToLovers(uint tp = 0) { Send(TP_TRANS, PlayerManager.characterInfo.mate_cid, tp); }

    public void SendFlowers(uint tpid, uint cnt, bool autobuy, uint cid)
    {
        c2s_marry msg = new c2s_marry();
        msg.tp = TP_FLOWERS;
        msg.tpid = tpid;
        msg.cnt = cnt;
        msg.autobuy = autobuy;
        msg.tarcid = (int)cid;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Feeds the couple's tree with an item (cnt of it).
    /// </summary>
    public void TrainMarryTree(uint itmtpid, uint cnt, uint startid, uint end_idx)
    {
        c2s_marry msg = new c2s_marry();
        msg.tp = TP_TREE_TRAIN;
        msg.itmtpid = itmtpid;
        msg.cnt = cnt;
        msg.startid = startid;
        msg.end_idx = end_idx;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void UpGradeMarryTree(uint id) { Send(TP_TREE_UPGRADE, 0, id); }
}
