/*
 * Declares plain data records that hold only public fields and have no methods. self_clan_infoC
 * extends clan_base_info with extra numeric fields, so it can be passed wherever the base type is
 * expected.
 */
using System.Collections.Generic;

public class clan_base_info
{
    public uint id;
    public uint lvl;
    public uint yb;
    public uint gold;
    public uint clan_pt;
    public uint pcid;
    public uint plycnt;
    public uint rankidx;
    public uint combpt;
    public string name;
    public string clname;
    public string slogen;
    public string board;
    /// <summary>
    /// Defaults to 2 instead of the uint default of 0 when no value is assigned.
    /// </summary>
    public uint direct_join = 2;
    /// <summary>
    /// Only these two start as empty objects; cost_itms, tech, clan_shop and the other class-typed
    /// fields start as null, so code reading them must check for null.
    /// </summary>
    public day_recordC day_record = new day_recordC();
    public List<itms_donateC> itms_donate = new List<itms_donateC>();
    public uint acptm;
    public clanconC clancon;
    public conqclanC conqclan;
    public List<itms_donateC> cost_itms;
    public uint depd;
    public donaterC donater;
    public uint camp;
    public uint suplyfetch;
    public uint errchk;
    /// <summary>
    /// Unlike most fields here, this one is a signed int, and it defaults to -9999999 instead of 0.
    /// </summary>
    public int res = -9999999;
    public uint supclid;
    public List<techC> tech;
    public uint rmis_id;
    public uint rmv_cqclan_id;
    public List<msg_clan_shop> clan_shop;
}
public class self_clan_infoC : clan_base_info
{
    public uint clana;
    public uint clanayb;
    public uint clanagld;
    public uint clang;
    public uint clanid;
    /// <summary>
    /// clanc is signed here, while clan_donatesC and clan_logsC declare clanc as uint.
    /// </summary>
    public int clanc;
    public uint cur_clanagld;
    public uint cur_clanayb;
    public uint cur_clang;
}


public class clan_donatesC
{
    public uint cid;
    public uint clanc;
    public uint clanayb;
    public uint clanagld;
    public uint tm;
    public string name;
    public List<clanaitmC> clanaitm;
}

public class clan_logsC
{
    public uint logtp;
    public uint tm;
    public uint cid;
    public uint oldclanc;
    public uint clanc;
    public string name;
    public uint lvl;
    public uint id;
    public uint techproc;
    public uint gold;
    public uint yb;
    public uint itmtpid;
    public uint chl;
    public string clname;
    /// <summary>
    /// Defaults to 2 instead of 0 when no value is assigned.
    /// </summary>
    public uint win = 2;
    public uint conqtp;
    public string o_clname;
    public uint clteid;
    public uint atk;
    public uint atp;
    public List<clanaitmC> clanaitm;
}

public class clan_reqsC
{
    public uint cid;
    public uint carr;
    public uint sex;
    public uint lvl;
    public string name;
    public uint tm;
    public uint carrlvl;
    public uint camp;
}
