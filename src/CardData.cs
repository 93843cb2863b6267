using System.Collections.Generic;
using SimpleJSON;
using NetSocket.Request;

/// <summary>
/// The player's cards: the gift cards it has (s2c_item_card_res) by kind, the ones fetched, the
/// first-charge yuanbao (tcyb) and the investment plans' state; fetching a card by its code, and
/// the cards mailed to the player (mail ids above ADD_MAIL_CARDS_NUMBER).
/// </summary>
public class CardData
{
    /// <summary>
    /// Mails of cards have this added to their card kind as their id.
    /// </summary>
    public uint ADD_MAIL_CARDS_NUMBER = 100000;

    // msg_cards.functp of the kinds the activities list.
    private const uint FUNC_HF_DAY = 1;
    private const uint FUNC_HF_CUM = 2;
    private const uint FUNC_COM_DAY = 3;
    private const uint FUNC_COM_CUM = 4;

    private List<msg_cards> _cards = new List<msg_cards>();
    private List<msg_fetched_cards> _fetched = new List<msg_fetched_cards>();
    private List<msg_tpawds> _tpawds = new List<msg_tpawds>();
    private s2c_ply_msg _uplvlInvest;
    private s2c_ply_msg _weekInvest;
    private bool _firstChargeGot;

    public void initCardData()
    {
        _cards.Clear();
        _fetched.Clear();
        _tpawds.Clear();
        get_itmcards(null);
    }

    /// <summary>
    /// Asks for the cards (of these award kinds; null: all).
    /// </summary>
    public void get_itmcards(List<uint> awdtps)
    {
        c2s_get_itmcards msg = new c2s_get_itmcards();
        msg.awdtps = awdtps != null ? awdtps : new List<uint>();
        NetworkManager.ClientHandle.Send(msg);
    }

    public void item_card_res(s2c_item_card_res msg)
    {
        if (msg.cards != null) _cards = msg.cards;
        if (msg.fetched_cards != null) _fetched = msg.fetched_cards;
        if (msg.tpawds != null) _tpawds = msg.tpawds;
        if (msg.card_fetch != null)
        {
            msg_fetched_cards f = new msg_fetched_cards();
            f.cardid = msg.card_fetch.cardid;
            f.cards = msg.card_fetch;
            _fetched.Add(f);
        }
    }

    /// <summary>
    /// When the card of this kind was fetched (0: not yet).
    /// </summary>
    public uint is_card_fetched(uint tp)
    {
        msg_fetched_cards f = _fetched.Find(c => c.tp == tp);
        return f != null ? f.tm : 0;
    }

    /// <summary>
    /// The award kinds with a function of their own (functp).
    /// </summary>
    public List<msg_tpawds> get_special_cards()
    {
        return _tpawds.FindAll(a => a.functp != 0);
    }

    public List<msg_tpawds> get_normal_cards()
    {
        return _tpawds.FindAll(a => a.functp == 0);
    }

    public msg_tpawds get_tpawd(uint tp)
    {
        return _tpawds.Find(a => a.tp == tp);
    }

    public void FetchItmCard(string code)
    {
        c2s_fetch_itm_card msg = new c2s_fetch_itm_card();
        msg.cardid = code;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// The card of a mailed kind, from the cards' web service.
    /// </summary>
    public void php_get_card_id(uint tp)
    {
        APP.Instance.php_get_card_id(PlayerManager.characterInfo.cid, tp, (JSONNode node) =>
        {
            get_itmcards(null);
        });
    }

    public List<msg_cards> getHfDayCards() { return Cards(FUNC_HF_DAY); }
    public List<msg_cards> getHfCumCards() { return Cards(FUNC_HF_CUM); }
    public List<msg_cards> getComDayCards() { return Cards(FUNC_COM_DAY); }
    public List<msg_cards> getComCumCards() { return Cards(FUNC_COM_CUM); }

    private List<msg_cards> Cards(uint functp)
    {
        return _cards.FindAll(c => c.functp == functp);
    }

    /// <summary>
    /// The yuanbao charged toward the first charge's gift.
    /// </summary>
    public uint getTcyb()
    {
        uint tcyb = 0;
        for (int i = 0; i < _cards.Count; i++)
        {
            tcyb += _cards[i].tcyb;
        }
        return tcyb;
    }

    public _kf_charge_cumulate getDataKfchargeCumulate()
    {
        _kf_charge_cumulate kf = new _kf_charge_cumulate();
        kf.tcyb_kf = getTcyb();
        return kf;
    }

    public bool IsFirstChargeGet()
    {
        return _firstChargeGot;
    }

    /// <summary>
    /// The first charge's gift: "getgift" fetches it.
    /// </summary>
    public void eventFstChargeCB(string evt)
    {
        if (evt == "getgift")
        {
            _firstChargeGot = true;
            get_itmcards(null);
        }
    }

    public void RefreshUplvlInvest(s2c_ply_msg msg)
    {
        _uplvlInvest = msg;
    }

    public void OnGetUplvlInvestBack(s2c_ply_msg msg)
    {
        _uplvlInvest = msg;
    }

    public void RefreshTouziState(s2c_ply_msg msg)
    {
        _weekInvest = msg;
    }
}
