using NetSocket.Request;

/// <summary>
/// The daily missions (s2c_dmis_res): the ones accepted, finished and under way, the day's points
/// and the awards fetched; asked and fetched with c2s_dmis.
/// </summary>
public class DMissionData
{
    private const uint TP_GET = 1;
    private const uint TP_PRIZE = 2;

    private s2c_dmis_res _dmis;

    public bool isAllComplete
    {
        get
        {
            return _dmis != null && _dmis.acp_ids != null && _dmis.fin_ids != null
                && _dmis.acp_ids.Count > 0 && _dmis.fin_ids.Count >= _dmis.acp_ids.Count;
        }
    }

    public void GetDmis()
    {
        c2s_dmis msg = new c2s_dmis();
        msg.tp = TP_GET;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void GetDmisPrize(int awdid)
    {
        c2s_dmis msg = new c2s_dmis();
        msg.tp = TP_PRIZE;
        msg.awdid = (uint)awdid;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void DmisRes(s2c_dmis_res msg)
    {
        _dmis = msg;
        GUIManager.PadGiftBad.ToSetDmisInfo(msg);
    }

    public s2c_dmis_res GetDmisData()
    {
        return _dmis;
    }

    public void ResetDmisInfo()
    {
        _dmis = null;
    }

    /// <summary>
    /// The day's points: the role's dmispt.
    /// </summary>
    public int GetDmisPoint()
    {
        return PlayerManager.characterInfo.dmispt;
    }

    /// <summary>
    /// Whether the award was fetched (the one the message names: id).
    /// </summary>
    public bool IsGetPrize(int awdid)
    {
        return _dmis != null && _dmis.id == (uint)awdid;
    }
}
