/*
 * Keeps a small queue of locally made broadcast messages and shows one at a time as a rolling tip
 * once its scheduled server time has passed. AddBroadCast admits a message only while a configured
 * activity window is open and a random roll succeeds. Accepted messages are stored by id and
 * re-ordered by send time after each insert. FixedUpdate polls every few seconds: Check picks the
 * earliest entry and records its id in _lastCid, then that entry is shown and removed. Each
 * message's text is built at send time by swapping its listed substrings for a random generated
 * player name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LocalVirtualBroadcastControl : MonoBehaviour
{
    private static LocalVirtualBroadcastControl _instance;
    public static LocalVirtualBroadcastControl instance => _instance;
    
    //<C_ID,LoaclBradcastData>
    private Dictionary<uint, LoaclBradcastData> BroadCastData;
    
    /// <summary>
    /// Id of the entry Check last picked; FixedUpdate reads it right after Check, and Remove resets
    /// it to 0.
    /// </summary>
    private uint _lastCid;

    /// <summary>
    /// Inclusive id range of activities that count as the broadcast switch; both stay 0 unless
    /// config supplies at least two values.
    /// </summary>
    private uint _maxId;
    private uint _minId;
    
    //展示权重
    private int _addRage;
    //检查时间间隔
    private float _spaceTime;
    /// <summary>
    /// Seconds accumulated by FixedUpdate, compared against _nextCheckTime to space out checks.
    /// </summary>
    private float _curTime;
    private float _nextCheckTime;

    /// <summary>
    /// These defaults apply when the config keys are missing or empty: a 50 percent add rate and a
    /// 300 second check interval, with the first check at 300 seconds.
    /// </summary>
    public LocalVirtualBroadcastControl()
    {
        _addRage = 50;
        _spaceTime = 300;
        _nextCheckTime = 300;
    }
    
    public void Awake()
    {
        _instance = this;
        BroadCastData = new Dictionary<uint, LoaclBradcastData>();
        InitIntervalId();
    }

    private void InitIntervalId()
    {
        // The first list value is the lowest activity id and the second is the highest; extra
        // values are ignored.
        List<int> list = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("LocalVirtualBroadcastId");
        if (null != list && list.Count >= 2)
        {
            _minId = System.Convert.ToUInt32(list[0]);
            _maxId = System.Convert.ToUInt32(list[1]);
        }

        string time = CfgDatabase.clientGeneralConfig.GetCommonConf("LocalVirtualBroadcastCheckTm");
        if (!string.IsNullOrEmpty(time))
        {
            _spaceTime = System.Convert.ToInt32(time);
        }

        string rate = CfgDatabase.clientGeneralConfig.GetCommonConf("LocalVirtualBroadcastAddRate");
        if (!string.IsNullOrEmpty(rate))
        {
            _addRage = System.Convert.ToInt32(rate);
        }
    }

    private void SetLastCid(uint cid)
    {
        _lastCid = cid;
    }
    
    /// <summary>
    /// 移除广播
    /// </summary>
    /// <param name="cid"></param>
    private void Remove(uint cid)
    {
        // A uint cannot be negative, so this test only rejects id 0, the value Remove itself
        // leaves in _lastCid.
        if (cid <= 0 || BroadCastData.ContainsKey(cid) == false)
        {
            return;
        }
        BroadCastData.Remove(cid);
        SetLastCid(0);
    }

    /// <summary>
    /// 添加广播
    /// </summary>
    /// <param name="cid"></param>
    /// <param name="strs">让表的数据</param>
    /// <param name="addTime"></param>
    public void AddBroadCast(uint cid,List<string> strs,int addTime)
    {
        // The message is built before the checks, so its random send time is drawn even when it is
        // then dropped.
        LoaclBradcastData msg = new LoaclBradcastData(cid,strs,addTime);
        if (IsBroadCastSwitchOpen(GameDataManager.playerFunData.GetSpecialControlTime()) == false)
        {
            return;
        }
        if (CanRnadomAdd() == false)
        {
            return;
        }
        
        Add(cid,msg);
    }

    /// <summary>
    /// 检查广播开关是否开启
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    private bool IsBroadCastSwitchOpen(List<msg_app_act> list)
    {
        if (null != list && list.Count > 0)
        {
            // cur_server_tm is divided by 1000, which treats it as milliseconds and gives seconds
            // to match the window bounds.
            long servertime = NetSocket.Connection.cur_server_tm / 1000;
            System.DateTime nowDateTime = APP.Instance.timer.ConvertIntDateTime(servertime);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id >= _minId && list[i].id <= _maxId)
                {
                    // Only the hour and minute of each stored bound are used, moved onto today's
                    // date, so a window repeats daily.
                    int start = getRelativeTime(nowDateTime, (int)list[i].starttm);
                    int end = getRelativeTime(nowDateTime, (int)list[i].endtm);
                    if (servertime >= start && servertime < end)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the timestamp's hour and minute placed on nowDateTime's year, month and day, with
    /// seconds set to 0.
    /// </summary>
    private int getRelativeTime(System.DateTime nowDateTime, int timestamp)
    {
        System.DateTime dateTime = APP.Instance.timer.ConvertIntDateTime(timestamp);
        int relativeTime = APP.Instance.timer.createByYMDHMS(nowDateTime.Year, nowDateTime.Month, nowDateTime.Day,
            dateTime.Hour, dateTime.Minute, 0);

        return relativeTime;
    }
    
    /// <summary>
    /// 按概率开放
    /// </summary>
    /// <returns></returns>
    private bool CanRnadomAdd()
    {
        // The integer overload excludes the upper bound, so rate is 1 to 99; with _addRage 50, 50
        // of the 99 values pass.
        int rate = UnityEngine.Random.Range(1, 100);
        return rate <= _addRage;
    }
    
    /// <summary>
    /// 插入广播信息
    /// </summary>
    /// <param name="cid"></param>
    /// <param name="msg"></param>
    private void Add(uint cid,LoaclBradcastData msg)
    {
        // A duplicate cid keeps the entry already stored, and the new message is discarded.
        if (BroadCastData.ContainsKey(cid) == false)
        {
            BroadCastData.Add(cid,msg);
        }
        Sort();
    }
    
    /// <summary>
    /// 排序
    /// </summary>
    private void Sort()
    {
        // Rebuilds the dictionary in ascending SendTime so that Check can treat the first entry as
        // the earliest.
        var newBroadCastData = from n in BroadCastData orderby n.Value.SendTime select n;
        BroadCastData = newBroadCastData.ToDictionary(k =>k.Key,v=>v.Value);
    }

    public void FixedUpdate()
    {
        _curTime += Time.deltaTime;
        if (_curTime > _nextCheckTime)
        {
            // Check must run first because it sets _lastCid, which the indexer and Remove then
            // use.
            if (Check(BroadCastData))
            {
                SendBoardCast(BroadCastData[_lastCid].GetBroadcastStr());
                // The entry is removed even when SendBoardCast shows nothing, so each message gets
                // only one try.
                Remove(_lastCid);
            }
            // The next check is scheduled relative to now, so with the default 300 the checks come
            // at about 300, 600, 900 seconds.
            _nextCheckTime = _spaceTime + _curTime;
        }
    }

    /// <summary>
    /// 检查广播时间
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private bool Check(Dictionary<uint, LoaclBradcastData> data)
    {
        if (null!= data && data.Count > 0)
        {
            long servertime = NetSocket.Connection.cur_server_tm / 1000;
            // Only the first entry is tested; later entries wait for later checks, even if they
            // are already due.
            if (servertime >= data.Values.First().SendTime)
            {
                SetLastCid(data.Keys.First());
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 发送广播
    /// </summary>
    /// <param name="txt"></param>
    private void SendBoardCast(string txt)
    {
        // A text still holding "%s" means the name was not filled in, so it is not shown.
        if (string.IsNullOrEmpty(txt) || txt.Contains("%s"))
        {
            return;
        }
        // The tip is shown only when the chat panel's getLocalRefresh is false.
        if (GUIManager.chattingroomPanel.getLocalRefresh==false)
        {
            UIToolTipManager.Instance.ShowRollTipMessage(txt, 1);
        }
    }
}

public class LoaclBradcastData
{
    public uint Cid;
    public List<string> ShowStrs;
    public int SendTime;
    public int AddTime;

    public LoaclBradcastData(uint cid, List<string> strs, int addTime = 0)
    {
        Cid = cid;
        ShowStrs = strs;
        AddTime = addTime;
        SendTime = GetSendTime(AddTime);
    }

    /// <summary>
    /// Minutes are picked from config min up to max, excluding max, then turned into seconds.
    /// Default example: addTime 1000 plus 15 to 29 minutes gives a SendTime between 1900 and 2740.
    /// </summary>
    private int GetSendTime(int addTime)
    {
        List<int> times = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("LocalVirtualBroadcastCD");
        if (null != times && times.Count >= 2)
        {
            int min = times[0];
            int max = times[1];
            int sendTime = addTime + UnityEngine.Random.Range(min, max) * 60;
            return sendTime;
        }
        else
        {
            return addTime + UnityEngine.Random.Range(15, 30) * 60;
        }
    }

    /// <summary>
    /// 替换文本随机显示名字
    /// </summary>
    /// <returns></returns>
    public string GetBroadcastStr()
    {
        // With fewer than two strings no substitution happens and an empty template is formatted.
        string tmp = string.Empty;
        List<string> strList = ShowStrs;
        if (null != strList && strList.Count > 1)
        {
            // Each pass works on the result of the previous one, so every listed name is replaced
            // in tmp.
            tmp = strList[0];
            for (int i = 1; i < strList.Count; i++)
            {
                tmp = tmp.Replace(strList[i], "%s");
            }
        }

        return DebugTrace.Printf(tmp, new string[] { GetRandomPlayerName() });
    }

    private string GetRandomPlayerName()
    {
        int index = 0;
        // type is 0 to 10, so six even values choose a boy name and five odd values choose a girl
        // name.
        int type = UnityEngine.Random.Range(0, 11);

        // Count as the exclusive bound lets every name in each list be picked.
        index = UnityEngine.Random.Range(0, SystemManager.database.Surname_surname_list.Count);
        string xing = SystemManager.database.Surname_surname_list[index];

        string name;
        if (type % 2 == 0)
        {
            index = UnityEngine.Random.Range(0, SystemManager.database.Surname_boyname_List.Count);
            name = SystemManager.database.Surname_boyname_List[index];
        }
        else
        {
            index = UnityEngine.Random.Range(0, SystemManager.database.Surname_girlname_List.Count);
            name = SystemManager.database.Surname_girlname_List[index];
        }
        return xing + name;
    }
}
