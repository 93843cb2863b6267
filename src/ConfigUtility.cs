using System;
using System.Collections.Generic;
using Cross;

/// <summary>
/// The time checks (tmchk) of the config tables. One check holds any of: days since the server
/// opened (optm..cltm, from the first open time) or since the servers were combined
/// (cb_optm..cb_cltm), an absolute span (tb..te), a daily span (dtb..dte) and week days (wd, 1 to
/// 7, 7 or 0 being Sunday). A time passes a check when it is inside every part the check holds,
/// and passes a list of checks when it passes one of them. Open and combine times are in seconds.
/// </summary>
public class ConfigUtility
{
    private const long DaySeconds = 86400;

    /// <summary>One check with its parts as seconds; -1 (and NullValue for days) where unset.</summary>
    private class TmChk
    {
        public int optm = cfg_root_base.NullValue;
        public int cltm = cfg_root_base.NullValue;
        public int cb_optm = cfg_root_base.NullValue;
        public int cb_cltm = cfg_root_base.NullValue;
        public long tb = -1;
        public long te = -1;
        public int dtb = -1;
        public int dte = -1;
        public List<int> wd = new List<int>();
    }

    /// <summary>
    /// True when tm (milliseconds) passes one of the checks (as APP.TransTmchks gives them); no
    /// checks at all pass.
    /// </summary>
    public static bool check_tm(long tm, Variant tmchks, long firstracttmt, long combracttm)
    {
        List<TmChk> checks = FromVariants(tmchks);
        if (checks.Count == 0)
        {
            return true;
        }
        foreach (TmChk chk in checks)
        {
            if (Inside(chk, tm / 1000, firstracttmt, combracttm))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The next time (seconds) one of the checks begins after ctm (milliseconds); 0 while one of
    /// them holds now, and -1 when none will begin again.
    /// </summary>
    public static long next_start_tm(long ctm, List<cfg_tmchk> tmchks, long firstracttmt, long combracttm)
    {
        long now = ctm / 1000;
        long next = -1;
        foreach (cfg_tmchk item in tmchks)
        {
            TmChk chk = From(item);
            if (Inside(chk, now, firstracttmt, combracttm))
            {
                return 0;
            }
            long start = NextStart(chk, now, firstracttmt, combracttm);
            if (start > 0 && (next < 0 || start < next))
            {
                next = start;
            }
        }
        return next;
    }

    /// <summary>
    /// The span (milliseconds) of the check that holds at tm (milliseconds), or else its next one.
    /// </summary>
    public static start_end_tm get_tmchk_time(long tm, Variant tmchk)
    {
        return Span(FromVariant(tmchk), tm / 1000, 0, 0);
    }

    /// <summary>
    /// The span (milliseconds) of the check that holds at tm (seconds), or else its next one.
    /// </summary>
    public static start_end_tm get_tmchk_time(long tm, cfg_tmchk tmchk, int firstracttmt = 0, int combracttm = 0)
    {
        return Span(From(tmchk), tm, firstracttmt, combracttm);
    }

    private static start_end_tm Span(TmChk chk, long now, long first, long comb)
    {
        start_end_tm span = new start_end_tm();
        long start = Inside(chk, now, first, comb) ? now : NextStart(chk, now, first, comb);
        if (start < 0)
        {
            return span;
        }
        // The span is bounded by every part the check holds, on the day it begins.
        long day = DayStart(start);
        long begin = chk.dtb >= 0 ? day + chk.dtb : (chk.wd.Count > 0 ? day : long.MinValue);
        long end = chk.dte >= 0 ? day + chk.dte : (chk.wd.Count > 0 ? day + DaySeconds : long.MaxValue);
        if (chk.tb >= 0) begin = Math.Max(begin, chk.tb);
        if (chk.te >= 0) end = Math.Min(end, chk.te);
        if (chk.optm != cfg_root_base.NullValue) Bound(first, chk.optm, chk.cltm, ref begin, ref end);
        if (chk.cb_optm != cfg_root_base.NullValue) Bound(comb, chk.cb_optm, chk.cb_cltm, ref begin, ref end);
        span.start_tm = begin == long.MinValue ? 0 : begin * 1000;
        span.end_tm = end == long.MaxValue ? 0 : end * 1000;
        return span;
    }

    private static void Bound(long baseTm, int fromDay, int toDay, ref long begin, ref long end)
    {
        begin = Math.Max(begin, baseTm + DaySeconds * fromDay);
        if (toDay != cfg_root_base.NullValue)
        {
            end = Math.Min(end, baseTm + DaySeconds * (toDay + 1));
        }
    }

    /// <summary>
    /// The first minute after now (seconds) at which the check holds, within a year; -1 when none.
    /// </summary>
    private static long NextStart(TmChk chk, long now, long first, long comb)
    {
        long t = now - now % 60 + 60;
        List<long> candidates = new List<long>();
        candidates.Add(t);
        if (chk.tb > t) candidates.Add(chk.tb);
        if (chk.optm != cfg_root_base.NullValue && first > 0) candidates.Add(first + DaySeconds * chk.optm);
        if (chk.cb_optm != cfg_root_base.NullValue && comb > 0) candidates.Add(comb + DaySeconds * chk.cb_optm);
        foreach (long c in candidates)
        {
            if (c >= t && Inside(chk, c, first, comb))
            {
                return c;
            }
        }
        // Day by day from the later of now and those starts, at the daily start (or midnight).
        long from = t;
        foreach (long c in candidates)
        {
            from = Math.Max(from, c);
        }
        DateTime day = ToLocal(from).Date;
        for (int i = 0; i < 366; i++, day = day.AddDays(1))
        {
            long c = ToSeconds(day) + (chk.dtb >= 0 ? chk.dtb : 0);
            if (c >= t && Inside(chk, c, first, comb))
            {
                return c;
            }
        }
        return -1;
    }

    private static bool Inside(TmChk chk, long sec, long first, long comb)
    {
        if (chk.optm != cfg_root_base.NullValue && !InDays(sec, first, chk.optm, chk.cltm))
        {
            return false;
        }
        if (chk.cb_optm != cfg_root_base.NullValue && !InDays(sec, comb, chk.cb_optm, chk.cb_cltm))
        {
            return false;
        }
        if (chk.tb >= 0 && sec < chk.tb)
        {
            return false;
        }
        if (chk.te >= 0 && sec > chk.te)
        {
            return false;
        }
        DateTime local = ToLocal(sec);
        int ofDay = (int)local.TimeOfDay.TotalSeconds;
        if (chk.dtb >= 0 && ofDay < chk.dtb)
        {
            return false;
        }
        if (chk.dte >= 0 && ofDay > chk.dte)
        {
            return false;
        }
        if (chk.wd.Count > 0)
        {
            int weekday = (int)local.DayOfWeek;
            if (!chk.wd.Contains(weekday) && !(weekday == 0 && chk.wd.Contains(7)))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>Whole days counted from base (day 0); the last day counts in full.</summary>
    private static bool InDays(long sec, long baseTm, int fromDay, int toDay)
    {
        if (baseTm <= 0)
        {
            return false;
        }
        if (sec < baseTm + DaySeconds * fromDay)
        {
            return false;
        }
        return toDay == cfg_root_base.NullValue || sec < baseTm + DaySeconds * (toDay + 1);
    }

    /// <summary>The local midnight that begins the day of sec.</summary>
    private static long DayStart(long sec)
    {
        return ToSeconds(ToLocal(sec).Date);
    }

    private static DateTime ToLocal(long sec)
    {
        return DateTimeOffset.FromUnixTimeSeconds(sec).LocalDateTime;
    }

    private static long ToSeconds(DateTime local)
    {
        return new DateTimeOffset(local).ToUnixTimeSeconds();
    }

    private static TmChk From(cfg_tmchk item)
    {
        TmChk chk = new TmChk();
        chk.optm = item.optm;
        chk.cltm = item.cltm;
        chk.cb_optm = item.cb_optm;
        chk.cb_cltm = item.cb_cltm;
        if (item.ContainsKey("tb")) chk.tb = ToSeconds(new DateTime(item.tb.y, item.tb.mon, item.tb.d, item.tb.h, item.tb.min, item.tb.s));
        if (item.ContainsKey("te")) chk.te = ToSeconds(new DateTime(item.te.y, item.te.mon, item.te.d, item.te.h, item.te.min, item.te.s));
        if (item.ContainsKey("dtb")) chk.dtb = item.dtb.h * 3600 + item.dtb.min * 60 + item.dtb.s;
        if (item.ContainsKey("dte")) chk.dte = item.dte.h * 3600 + item.dte.min * 60 + item.dte.s;
        chk.wd.AddRange(item.wd);
        return chk;
    }

    private static List<TmChk> FromVariants(Variant tmchks)
    {
        List<TmChk> checks = new List<TmChk>();
        if (tmchks == null)
        {
            return checks;
        }
        if (tmchks.isArr)
        {
            foreach (Variant item in tmchks._arr)
            {
                checks.Add(FromVariant(item));
            }
        }
        else
        {
            checks.Add(FromVariant(tmchks));
        }
        return checks;
    }

    /// <summary>
    /// A check as the config gives it ("h:min:s" and "y-mon-d h:min:s" texts) or as
    /// APP.TransTmchks turns it into groups.
    /// </summary>
    private static TmChk FromVariant(Variant item)
    {
        TmChk chk = new TmChk();
        if (item == null)
        {
            return chk;
        }
        if (item.ContainsKey("optm")) chk.optm = item["optm"]._int;
        if (item.ContainsKey("cltm")) chk.cltm = item["cltm"]._int;
        if (item.ContainsKey("cb_optm")) chk.cb_optm = item["cb_optm"]._int;
        if (item.ContainsKey("cb_cltm")) chk.cb_cltm = item["cb_cltm"]._int;
        if (item.ContainsKey("tb")) chk.tb = DateOf(item["tb"]);
        if (item.ContainsKey("te")) chk.te = DateOf(item["te"]);
        if (item.ContainsKey("dtb")) chk.dtb = TimeOf(item["dtb"]);
        if (item.ContainsKey("dte")) chk.dte = TimeOf(item["dte"]);
        if (item.ContainsKey("wd") && item["wd"].isArr)
        {
            foreach (Variant d in item["wd"]._arr)
            {
                chk.wd.Add(d._int);
            }
        }
        return chk;
    }

    private static long DateOf(Variant v)
    {
        if (!v.isDct)
        {
            v = APP.GetTmchkAbs(v._str);
        }
        return ToSeconds(new DateTime(v["y"]._int, v["mon"]._int, v["d"]._int, v["h"]._int, v["min"]._int, v["s"]._int));
    }

    private static int TimeOf(Variant v)
    {
        if (!v.isDct)
        {
            string[] parts = v._str.Split(':');
            return int.Parse(parts[0]) * 3600 + int.Parse(parts[1]) * 60 + int.Parse(parts[2]);
        }
        return v["h"]._int * 3600 + v["min"]._int * 60 + v["s"]._int;
    }
}
