using System;
using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The player's VIP: its level (the role's vip), when it ends, the copies' extra counts it gives,
/// and the VIP data asked for by the screens.
/// </summary>
public class VipInfoData
{
    /// <summary>
    /// Days until the VIP ends.
    /// </summary>
    public int expireDay;

    private List<Action<vip_info>> _backs = new List<Action<vip_info>>();
    private vip_info _info;

    public bool isVip()
    {
        return PlayerManager.characterInfo.vip > 0;
    }

    public uint GetVIPlvl()
    {
        return PlayerManager.characterInfo.vip;
    }

    /// <summary>
    /// Asks for the VIP data; back gets it.
    /// </summary>
    public void getVipData(int awdtp, int lvl, Action<vip_info> back)
    {
        if (back != null)
        {
            _backs.Add(back);
        }
        c2s_get_vip msg = new c2s_get_vip();
        msg.awdtp = awdtp;
        msg.lvl = lvl;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// The server's VIP data: its level and awards for the screens that asked, and the days until it ends (its
    /// vip_data's expire, a time in seconds; none once it has ended or when not sent).
    /// </summary>
    public void set_vipData(s2c_get_vip_res msg)
    {
        if (msg.vip > -9999999)
        {
            PlayerManager.characterInfo.vip = (uint)msg.vip;
            PlayerManager.characterInfo.isVip = msg.vip > 0;
        }
        _info = new vip_info();
        _info.vip = msg.vip;
        _info.fbvip_awd = msg.fbvip_awd;
        long left = msg.vip_is_expire || msg.vip_data == null ? 0 : msg.vip_data.expire - NetSocket.Connection.cur_server_tm / 1000;
        expireDay = left > 0 ? (int)Math.Ceiling(left / 86400.0) : 0;
        List<Action<vip_info>> backs = _backs;
        _backs = new List<Action<vip_info>>();
        for (int i = 0; i < backs.Count; i++)
        {
            backs[i](_info);
        }
    }

    /// <summary>
    /// The extra times a VIP may go into the copy ltpid.
    /// </summary>
    public int getLtpcntByID(int ltpid)
    {
        msg_lvlshare share = GameDataManager.levelData.GetLvlShareByTp((uint)ltpid);
        return isVip() && share != null ? (int)share.buycnt : 0;
    }
}
