/*
 * Runs millisecond timers and frame-based timers that are stored in a dictionary keyed by the
 * callback delegate, and fires them whenever the owner calls update. It also holds static helpers
 * that turn a count of seconds into a localized day/hour/minute/second string, and methods that
 * convert between DateTime and seconds since the 1970 epoch. The four do* methods all pass through
 * create, which works out a due time on the getTimer clock. Each update compares that clock with
 * every due time and then applies the removals queued by clearTimer. Callbacks run only inside
 * update, on the caller's thread.
 */
using System;
using System.Collections.Generic;

public class TimerManager
{
	/// <summary>
	/// Maps each scheduled delegate, which is also the handle returned to callers, to its timer
	/// state. Delegates compare by target and method, so scheduling the same method again
	/// overwrites its earlier entry.
	/// </summary>
	private Dictionary<object, TimerHandler> _handlers;
	/// <summary>
	/// Environment.TickCount captured at construction; getTimer measures from here.
	/// </summary>
	private int SinceStartUp;
	private System.DateTime dtBegin;
	/// <summary>
	/// Handles queued by clearTimer, drained at the end of each update.
	/// </summary>
	private List<object> delllst;
	/// <summary>
	/// Unix epoch expressed in local clock time, fixed at construction for ConvertIntDateTime.
	/// </summary>
	private System.DateTime cacheStartTime;
    /// <summary>
    /// -9999 marks the value as not yet computed for LocalTimeOffset.
    /// </summary>
    private long localSecOffset;
    public TimerManager()
    {
        _handlers = new Dictionary<object, TimerHandler>();
        delllst = new List<object>(100);
        cacheStartTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        localSecOffset = -9999;
        SinceStartUp = Environment.TickCount;
        dtBegin = DateTime.Parse("1970-1-1");
    }

    //获取自1970年1月1日以来到现在经历的时间(单位:毫秒)
    public long getTime()
    {
        // dtBegin has Unspecified kind and DateTime.Now is local, and subtraction ignores the
        // kind. The result therefore counts from midnight 1970-1-1 on the local clock and differs
        // from Unix milliseconds by the UTC offset.
        var result = DateTime.Now - dtBegin;

        long cu = (long)result.TotalMilliseconds;

        return cu;
    }

    //按 日-时-分-秒 格式
    public static string get_time_ydms(uint sec, bool symbol = false)
    {
        // Example: 90061 splits into 1 day, 1 hour, 1 min and 1 s. With symbol true this gives
        // "1:1:1:1", because seconds carry no suffix.
        uint day = sec / 86400;
        uint hour = (sec - day * 86400) / 3600;
        uint min = (sec - day * 86400-hour*3600) / 60;
        uint s = sec - day * 86400 - hour * 3600 - min * 60;
        string strStr = string.Empty;

        string daySymbol = ":", hourSymbol = ":", minSymbol = ":";
        string sSymbol = string.Empty;
        if (!symbol)
        {
            daySymbol = SystemManager.database.GetLanguagePark("time", "day");
            hourSymbol = SystemManager.database.GetLanguagePark("time", "hour");
            minSymbol = SystemManager.database.GetLanguagePark("time", "min");
            sSymbol = SystemManager.database.GetLanguagePark("time", "sec");
        }

        // Zero day, hour and minute parts are left out, while seconds are always appended because
        // an unsigned value always passes s >= 0.
        if (day > 0)
            strStr += day.ToString() + daySymbol;

        if (hour > 0)
            strStr += hour.ToString() + hourSymbol;

        if (min > 0)
            strStr += min.ToString() + minSymbol;

        if (s >= 0)
            strStr += s.ToString() + sSymbol;
        return strStr;
    }

    /// <summary>
    /// 按日时分格式
    /// </summary>
    /// <param name="sec"></param>
    /// <returns></returns>
    public static string get_time_dhm(uint sec, bool symbol = false)
    {
        // Seconds are dropped, so any value under 60 yields an empty string.
        uint day = sec / 86400;
        uint hour = (sec - day * 86400) / 3600;
        uint min = (sec - day * 86400 - hour * 3600) / 60;
        string strStr = string.Empty;

        string daySymbol = ":", hourSymbol = ":", minSymbol = ":";
        if (!symbol)
        {
            daySymbol = SystemManager.database.GetLanguagePark("time", "day");
            hourSymbol = SystemManager.database.GetLanguagePark("time", "hour");
            minSymbol = SystemManager.database.GetLanguagePark("time", "min");
        }
        if (day > 0)
            strStr += day.ToString() + daySymbol;

        if (hour > 0)
            strStr += hour.ToString() + hourSymbol;

        if (min > 0)
            strStr += min.ToString() + minSymbol;
        return strStr;
    }

    /// <summary>
    /// 按照时分秒显示
    /// </summary>
    /// <param name="sec"></param>
    /// <returns></returns>
    public static string get_time_hms(uint sec, bool symbol = false)
    {
        uint day = sec / 86400;
        // Hours are taken from the whole value, not reduced by days, so 90061 gives "25:01:01"
        // with symbol true.
        uint hour = sec / 3600;
        uint min = (sec - (hour * 3600)) /60;
        uint s = sec - hour * 3600 - min * 60;
        string strStr = string.Empty;
        string daySymbol = ":", hourSymbol = ":", minSymbol = ":";
        string sSymbol = string.Empty;
        if (!symbol)
        {
            daySymbol = SystemManager.database.GetLanguagePark("time", "day");
            hourSymbol = SystemManager.database.GetLanguagePark("time", "hour");
            minSymbol = SystemManager.database.GetLanguagePark("time", "min");
            sSymbol = SystemManager.database.GetLanguagePark("time", "sec");
        }

        // Each part is padded to two digits, and zero becomes "00".
        if (hour > 0)
            strStr += (hour < 10 ? "0" + hour : hour.ToString()) + hourSymbol;
        else
            strStr += "00" + hourSymbol;

        if (min > 0)
            strStr += (min < 10 ? "0" + min : min.ToString()) + minSymbol;
        else
            strStr += "00" + minSymbol;

        if (s > 0)
            strStr += (s < 10 ? "0" + s : s.ToString()) + sSymbol;
        else
            strStr += "00" + sSymbol;
        return strStr;
    }


    public int getTimer()
    {
        // Milliseconds since construction. The int subtraction stays correct across TickCount
        // wraparound while elapsed time is below about 24.8 days.
        return Environment.TickCount - SinceStartUp;
    }

    public object doOnce(int delay,System.Action method,bool cover=true)
    {
        return create(false, false, delay, method, cover);
    }

    public object doLoop(int delay, System.Action method, bool cover = true)
    {
        return create(false, true, delay, method, cover);
    }

    public object doFrameOnce(int delay, System.Action method, bool cover = true)
    {
        return create(true, false, delay, method, cover);
    }

    public object doFrameLoop(int delay, System.Action method, bool cover = true)
    {
        return create(true, true, delay, method, cover);
    }

    public bool hasTimer(System.Action method)
    {
        return _handlers.ContainsKey(method);
    }

    private object create(bool useFrame, bool repeat, int delay, System.Action method, bool cover=true)
    {
        object methodObj=new object();
        methodObj = method;

        // Delays below 1 run the callback synchronously and return a boxed -1 instead of a handle,
        // storing nothing.
        if (delay < 1)
        {
            (methodObj as System.Action).Invoke();
            return -1;
        }

        var handle = new TimerHandler();
        handle.userFrame = useFrame;
        handle.repeat = repeat;
        handle.delay = delay;
        handle.method = method;

        if (useFrame)
        {
            // Frame timers count 30 ms per frame, so a delay of 2 becomes due 60 ms from now.
            handle.exeTime = getTimer() + delay * 30f;
        }
        else
        {
            handle.exeTime = getTimer() + delay;
        }
        // The delegate is both the key and the returned handle, so passing it to clearTimer or
        // hasTimer finds this entry.
        _handlers[methodObj] = handle;
        return methodObj;
    }

    /// <summary>
    /// 清除定时器
    /// </summary>
    /// <param name="method"></param>
    public void clearTimer(object method)
    {
        // Removal is deferred to the end of the next update, so a timer due in that same update
        // still fires once first.
        delllst.Add(method);
    }

    /// <summary>
    /// 清除所有定时器
    /// </summary>
    public void ClearAll()
    {
        // Takes effect at once, even during update, because each snapshot entry is re-checked with
        // TryGetValue. Queued removals in delllst are left in place.
        _handlers.Clear();
    }

    public void update()
    {
        if (_handlers != null)
        {
            // Iterates a copy so callbacks may schedule or clear timers without invalidating the
            // enumerator. Entries removed meanwhile are skipped by TryGetValue below.
            foreach (var data in new List<KeyValuePair<object, TimerHandler>>(_handlers))
            {
                TimerHandler handle;
                if (!_handlers.TryGetValue(data.Key, out handle))
                    continue;

                if (handle.repeat)
                {
                    if (handle.userFrame)
                    {
                        if (getTimer() >= handle.exeTime)
                        {
                            handle.method.Invoke();
                            // The next due time counts from this update, not from the previous due
                            // time, so a late update pushes the schedule back rather than firing
                            // catch-up calls.
                            handle.exeTime = getTimer() + handle.delay * 30f;
                        }
                    }
                    else
                    {
                        if (getTimer() >= handle.exeTime)
                        {
                            handle.method.Invoke();
                            handle.exeTime = getTimer() + handle.delay;
                        }
                    }
                }
                else
                {
                    if (handle.exeTime > 0 && getTimer() >= handle.exeTime)
                    {
                        // The entry is removed before invoking, so the callback can reschedule the
                        // same method without its new entry being deleted.
                        handle.exeTime = 0;
                        _handlers.Remove(data.Key);
                        handle.method.Invoke();
                    }
                }
            }

            // Removals requested through clearTimer run after the loop.
            for (var i = 0; i < delllst.Count; i++)
            {
                // Null handles and handles no longer present, such as one-shot timers that already
                // fired, are ignored.
                if (delllst[i] != null && _handlers.ContainsKey(delllst[i]))
                {
                    _handlers.Remove(delllst[i]);
                }

            }

            delllst.Clear();
        }
    }

    /// <summary>
	/// 把DateTime 转换为从1970年1月1日开始 的秒数的方法
	/// </summary>
	/// <param name="time"></param>
	/// <returns></returns>
	public static double ConvertDateTimeInt(System.DateTime time)
    {
        double intResult = 0;
        // TimeZone.ToLocalTime treats this Unspecified value as UTC, giving the Unix epoch in
        // local time, so a local DateTime yields Unix seconds. For example, in UTC+8 the epoch is
        // 08:00 local and 08:00:10 returns 10.
        System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        intResult = (time - startTime).TotalSeconds;

        return intResult;
    }
   
   /// <summary>
   /// 根据年月日确认时间
   /// </summary>
   /// <param name="y"></param>
   /// <param name="m"></param>
   /// <param name="d"></param>
   /// <returns></returns>
    public int createByYMDHMS(int y=0, int m=0, int d=0, 
        int h=0, int min=0, int s=0,int ms=0)
    {
        // Hour 24 means midnight at the start of the following day. AddDays(1) advances the date
        // across month and year ends, minutes and seconds are zeroed, and ms is kept.
        if (h == 24)
        {
            h = 0;
            min = 0;
            s = 0;
            DateTime dt = new DateTime(y, m, d);
            DateTime dt2 = dt.AddDays(1);
            y = dt2.Year;
            m = dt2.Month;
            d = dt2.Day;
        }

        try
        {
            // The default zeros for year, month and day are out of range for DateTime and throw
            // ArgumentOutOfRangeException, which the catch rethrows unchanged.
            System.DateTime dt = new System.DateTime(y, m, d, h, min, s, ms);
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            TimeSpan ts = dt - startTime;
            // Fractional seconds are truncated.
            int ret = (int)ts.TotalSeconds;
            return ret;
        } 
        catch(Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// 把从1970年1月1日开始的秒数 转换为DateTime
    /// </summary>
    /// <param name="d"></param>
    /// <returns></returns>
    public DateTime ConvertIntDateTime(double d)
    {
        System.DateTime time = DateTime.MinValue;

        // Inverse of ConvertDateTimeInt, but it uses the epoch cached at construction, so a later
        // time zone change is not reflected.
        time = cacheStartTime.AddSeconds(d);

        return time;
    }

    public long LocalTimeOffset()
    {
        if(localSecOffset == -9999)
        {
            // Offset of the local zone from UTC+8 in seconds, counting only whole hours. UTC+0
            // gives -28800, and UTC+5:30 gives (5-8)*3600 = -10800. The value is computed once and
            // then cached.
            long offset = TimeZone.CurrentTimeZone.GetUtcOffset(new DateTime()).Hours - 8;
            localSecOffset = offset * 60 * 60;
            return localSecOffset;
        }
        else
        {
            return localSecOffset;
        }
    }
}
