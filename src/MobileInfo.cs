using System;
using System.IO;
using UnityEngine;
using XLua;

/// <summary>
/// Shows a ping tier label, the current time and battery and signal sprites in NGUI widgets. Update
/// refreshes them every four seconds of real time, and the battery is re-read at most every forty
/// seconds.
/// </summary>
public class MobileInfo : MonoBehaviour
{
    [SerializeField]
	public UILabel text;
    [SerializeField]
    public UISprite battertPic;
    [SerializeField]
    public UISprite Signal;

    float updateGap = 0;//更新屏幕时间
    /// <summary>
    /// Real time of the last battery read; zero means it was never read, which forces a read on the
    /// first call.
    /// </summary>
    float batteryTime = 0;
    //缓存屏幕数据
    string cachePing = null;
    string cacheBattery = null;
    string strSignal=null;
    void Awake()
    {
    }

    void Start()
    {
    }

    /// <summary>
    /// 同步物理身份代码
    /// </summary>
    public static string GetMoblieIDFA
    {
        get
        {
            return (SystemInfo.deviceUniqueIdentifier);
        }
    }

    /// <summary>
    /// 手机系统信息
    /// </summary>
    public static String GetMoblieSystem
    {
        get
        {
            return SystemInfo.operatingSystem;
        }
    }

    /// <summary>
    /// 手动机型号信息
    /// </summary>
    public static String GetMobileModel
    {
        get
        {
            return SystemInfo.deviceModel;
        }
    }

    /// <summary>
    /// 获取Ping值
    /// </summary>
    string ping
    {
        get
        {
            // Ping picks one of three localized labels: 0 to 99 gives mobileinfolab0, 100 to 200
            // gives mobileinfolab1, and above 200 gives mobileinfolab2. For example, 150 gives
            // mobileinfolab1.
            if (NetworkManager.ClientHandle.Ping >= 0 && NetworkManager.ClientHandle.Ping < 100)
            {
                cachePing = SystemManager.database.GetLanguagePark("mobileinfopanel", "mobileinfolab0");
                return cachePing;
            }
            else if (NetworkManager.ClientHandle.Ping >= 100 && NetworkManager.ClientHandle.Ping <=200)
            {
                cachePing = SystemManager.database.GetLanguagePark("mobileinfopanel", "mobileinfolab1");
                return cachePing;
            }
            else if (NetworkManager.ClientHandle.Ping > 200)
            {
                cachePing = SystemManager.database.GetLanguagePark("mobileinfopanel", "mobileinfolab2");
                return cachePing;
            }
            // Only a negative ping reaches here, and it returns the previous label, which is null
            // before any tier has matched.
            return cachePing;
        }
    }

    /// <summary>
    /// 获取系统时间
    /// </summary>
    string time
    {
        get
        {
            // The NGUI colour tag makes the time render in that colour, e.g. "[5BFF2F]14:05[-]".
            return "[5BFF2F]" + DateTime.Now.ToString("HH:mm")+"[-]";
        }
    }

    /// <summary>
    /// 电池
    /// </summary>
    void battery()
    {
        // Re-reads when more than forty seconds have passed or on the first call;
        // realtimeSinceStartup is unaffected by time scale.
        if (Time.realtimeSinceStartup - batteryTime > 40.0f || batteryTime == 0)
        {
            batteryTime = Time.realtimeSinceStartup;
            string _batteryLevel = GetBatteryLevel();
            int _batteryLevelNum = 0;
            // A failed parse leaves 0, which falls to the lowest tier; int.TryParse accepts the
            // trailing newline such a file may end with.
            int.TryParse(_batteryLevel, out _batteryLevelNum);
            // Both sprites follow the battery level: 95 gives tier 1, 50 gives tier 2, and 20 or
            // less gives tier 3.
            if (_batteryLevelNum > 90)
            {
                cacheBattery = "电池1";
                strSignal = "信号强";
            }
            else if ((_batteryLevelNum > 20) && (_batteryLevelNum <= 90))
            {
                cacheBattery = "电池2";
                strSignal = "信号中";
            }
            else
            {
                cacheBattery = "电池3";
                strSignal = "信号弱";
            }
            battertPic.spriteName = cacheBattery;
           
            Signal.spriteName = strSignal;
        }
        // These are reassigned on every call, so any other change to these sprites is overwritten
        // at the next refresh.
        battertPic.spriteName = cacheBattery;
        Signal.spriteName = strSignal;
    }
    private string GetAndroidBatteryLevel()
    {
        try
        {
            string result = File.ReadAllText("/sys/class/power_supply/battery/capacity");
            return result;
        }
        catch (Exception)
        {
        }

        // When the read throws, this fallback counts as full, so the top tier is shown.
        return "100";
    }
    /// <summary>
    /// 获取电池电量
    /// </summary>
    /// <returns></returns>
    private string GetBatteryLevel()
    {
        return GetAndroidBatteryLevel();
    }


    void Update()
    {
        // Real time keeps the refresh running even while Time.timeScale is zero.
        if (Time.realtimeSinceStartup - updateGap > 4.0f)
        {
            updateGap = Time.realtimeSinceStartup;
            text.text = ping + "  " + time;

            battery();
        }
    }
}
