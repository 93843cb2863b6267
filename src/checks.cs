using System.Collections.Generic;
using Cross;

/// <summary>
/// The config's conditions on the player: attribute checks (attchk: name with equal, min, max)
/// against the role, and time checks (tmchk) against the server time.
/// </summary>
public static class checks
{
    // Unset bounds: the config's NullValue, or the messages' -9999999.
    private static bool IsSet(int v)
    {
        return v != cfg_root_base.NullValue && v > -9999999;
    }

    /// <summary>
    /// One attribute check: "carr" must equal, "carrlvl" reaches min (else equal), "finmis" is a
    /// finished mission; any other name is the role's attribute of that name, equal to equal or
    /// within min and max.
    /// </summary>
    public static bool attchk(RoleInfo self, string name, int equal, int min, int max)
    {
        if (string.IsNullOrEmpty(name))
        {
            return true;
        }
        if (name == "carr")
        {
            return !IsSet(equal) || equal == self.carr;
        }
        if (name == "carrlvl")
        {
            int need = IsSet(min) ? min : equal;
            return (!IsSet(need) || self.carrlvl >= need) && (!IsSet(max) || self.carrlvl <= max);
        }
        if (name == "finmis")
        {
            return GameDataManager.missionData.is_mis_complete(equal);
        }
        if (!self.hasOwnProperty(name))
        {
            return false;
        }
        int value = self.get_value(name);
        if (IsSet(equal))
        {
            return value == equal;
        }
        if (IsSet(min) && value < min)
        {
            return false;
        }
        if (IsSet(max) && value > max)
        {
            return false;
        }
        return true;
    }

    public static bool attchk(RoleInfo self, cfg_attchk_base chk)
    {
        return chk == null || attchk(self, chk.name, chk.equal, chk.min, chk.max);
    }

    public static bool attchk(RoleInfo self, cfg_client_general_attchk chk)
    {
        return chk == null || attchk(self, chk.name, chk.equal, chk.min, chk.max);
    }

    public static bool attchk(RoleInfo self, msg_php_attchk chk)
    {
        return chk == null || attchk(self, chk.name, chk.equal, chk.min, chk.max);
    }

    /// <summary>
    /// Whether the role passes every check of the list (an empty or missing list passes). failed,
    /// when given, collects the checks that fail; with checkAll false the first failure ends it.
    /// </summary>
    public static bool is_attchk(IEnumerable<cfg_attchk_base> chks, RoleInfo self, Variant failed = null, bool checkAll = true)
    {
        if (chks == null)
        {
            return true;
        }
        bool ok = true;
        foreach (cfg_attchk_base chk in chks)
        {
            if (attchk(self, chk))
            {
                continue;
            }
            ok = false;
            if (failed != null)
            {
                failed.pushBack(ChkToObj(chk));
            }
            if (!checkAll)
            {
                break;
            }
        }
        return ok;
    }

    public static bool is_attchk(IEnumerable<cfg_client_general_attchk> chks, RoleInfo self, Variant failed = null, bool checkAll = true)
    {
        if (chks == null)
        {
            return true;
        }
        foreach (cfg_client_general_attchk chk in chks)
        {
            if (!attchk(self, chk))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The bag's use of the checks: only the checks on the role's level and career decide there.
    /// </summary>
    public static bool is_attchk_bagPad(IEnumerable<cfg_attchk_base> chks, RoleInfo self)
    {
        if (chks == null)
        {
            return true;
        }
        foreach (cfg_attchk_base chk in chks)
        {
            if ((chk.name == "level" || chk.name == "carr" || chk.name == "carrlvl") && !attchk(self, chk))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// A check as a Variant keyed by the attribute's name: { name: { equal, min, max } }, with the
    /// set bounds only.
    /// </summary>
    public static Variant ChkToObj(cfg_attchk_base chk)
    {
        Variant bounds = new Variant();
        if (IsSet(chk.equal)) bounds["equal"] = chk.equal;
        if (IsSet(chk.min)) bounds["min"] = chk.min;
        if (IsSet(chk.max)) bounds["max"] = chk.max;
        Variant ret = new Variant();
        ret[chk.name] = bounds;
        return ret;
    }

    /// <summary>
    /// Whether now (serv_tm, ms) falls in one of the windows: days optm..cltm after the server
    /// opened (firsttm, s), days cb_optm..cb_cltm after the servers combined (combinetm, s), or
    /// the dated window tb..te.
    /// </summary>
    public static bool check_tm(long serv_tm, List<cfg_tmchk> tmchks, long firsttm, long combinetm)
    {
        if (tmchks == null || tmchks.Count == 0)
        {
            return true;
        }
        for (int i = 0; i < tmchks.Count; i++)
        {
            cfg_tmchk t = tmchks[i];
            long start;
            long end;
            if (IsSet(t.optm))
            {
                if (firsttm < 0) continue;
                start = firsttm * 1000 + 86400000L * t.optm;
                end = firsttm * 1000 + 86400000L * (t.cltm + 1);
            }
            else if (IsSet(t.cb_optm))
            {
                if (combinetm < 0) continue;
                start = combinetm * 1000 + 86400000L * t.cb_optm;
                end = combinetm * 1000 + 86400000L * (t.cb_cltm + 1);
            }
            else
            {
                start_end_tm se = ConfigUtility.get_tmchk_time(serv_tm / 1000, t);
                if (se == null) continue;
                start = se.start_tm;
                end = se.end_tm;
            }
            if (serv_tm >= start && serv_tm < end)
            {
                return true;
            }
        }
        return false;
    }
}
