/*
 * Persistent singleton component that holds game-wide settings, scene names and the data database,
 * plus static helpers for searching and formatting times. Awake lets the first instance win,
 * clones the local database prefab under it and keeps it alive across scene loads. Later copies
 * destroy themselves. The static properties all read through Instance, so they need that instance
 * to exist. OnDestroy on the kept instance clears the database and the singleton reference.
 */
using System;
using System.Collections;
using UnityEngine;
using Mogo.Util;
using Object = UnityEngine.Object;
using XLua;

public class SystemClass: MonoBehaviour
{
	public static string username = string.Empty;
	/// <summary>
	/// Counter handed out by GeneResSN; starts at 1.
	/// </summary>
	public static int ResSN = 1;

    public static bool isNeedCall = false;

    [SerializeField]
    private string m_charCreateLevel;
    [SerializeField]
    private string m_charChoseLevel;
    [SerializeField]
    private string m_mapLevel;
    [SerializeField]
    private string m_siginLevel;

    /// <summary>
    /// These accessors dereference Instance directly, so reading them with no live instance throws
    /// a NullReferenceException.
    /// </summary>
    public static string charCreateLevel { get { return Instance.m_charCreateLevel; } }
    public static string charChoseLevel { get { return Instance.m_charChoseLevel; } }
    public static string mapLevel { get { return Instance.m_mapLevel; } }
    public static string siginLevel { get { return Instance.m_siginLevel; } }

    /// <summary>
    /// Copies this component's two importer flags onto the current database, or logs an error when
    /// there is none.
    /// </summary>
    public void setDatabaseStatus()
    {
        if (database != null)
        {
            database.disableCsvImporter = disableCsvImporter;
            database.loadDataBaseFromStreamingAsset = loadDataBaseFromStreamingAsset;
        }
        else
        {
            Debug.LogError("database is null");
        }
    }

	private static SystemClass s_instance;
	
	[DoNotToLua()]
	[SerializeField]
	public int m_version = 1;

	[DoNotToLua()]
	public DataBase m_database;
	public static bool enablePing = false;
	public static float pingDelta = 0;
    public bool disableDynamicLoadAtlas = true;
    public bool loadAssetBundleFromStreamingAsset = false;
    public bool disableCsvImporter;
    public bool loadDataBaseFromStreamingAsset;
    public bool diableTutorial = true;
    public bool loadLuaScriptFromStreamingAsset = true;
    public bool EnableDataReport = true;
    [HideInInspector]
    public bool inCity = true;
    public LogLevel currLogLevel = LogLevel.Info;
    public bool openRemoteLog = false;
    public bool ShowMainPlayerPos = false;

	void Awake()
	{
		if(null != s_instance)
		{
			Debug.LogError("Destroy " + this);
			Destroy(gameObject);
			return;
		}
		// The serialized reference is replaced by an instantiated clone parented under this
		// object, so the clone moves and is destroyed together with it.
		if(null != m_database)
		{
			Debug.LogWarning("Use Local DataBase Prefab");
			m_database = Instantiate(m_database);
			m_database.transform.parent = transform;
		}
		
		s_instance = this;
		DontDestroyOnLoad(this);

        LoggerHelper.Info("Begin SystemClass:ListenMessage");
		// Keeps the game updating while the application window is unfocused.
		Application.runInBackground = true;
        LoggerHelper.Info("End SystemClass:ListenMessage");
	}

	void Start()
	{
		// ReferenceEquals skips Unity's overloaded null check, so the lookup by the "_System"
		// object name runs only when the field was never assigned.
		if (ReferenceEquals(s_instance, null))
		{
			GameObject systemObject = GameObject.Find("_System");
			if (systemObject)
			{
				s_instance = systemObject.GetComponent<SystemClass>();
			}
		}

        isNeedCall = false;
	}

	void OnDestroy()
	{
		Debug.Log("systemclass destroy");
		// A copy that destroyed itself in Awake leaves the kept instance and its database as they
		// are.
		if (s_instance != this)
		{
			return;
		}
		// Must run before s_instance is cleared, because the database setter reaches the field
		// through Instance and does nothing without it.
		database = null;
        s_instance = null;
        LuaHelper.RemoveAllCachedListenMessage();
	}

	public static SystemClass Instance
	{
		get
		{
			return s_instance;
		}
	}

	public static int version
	{
		get
		{
			return Instance.m_version;
		}
	}

	public static void SendMsg(object msg)
	{
	}

	public static void DebugLog()
	{
        LoggerHelper.Debug("LoggerHelper", true);
        Debug.Log("debuglog");

	}

	public static DataBase database
	{
		get
		{
			SystemClass a = Instance;
			if(!ReferenceEquals(a, null))
			{
				return a.m_database;
			}
			return null;
		}

		// Any assignment, whatever its value, sets m_database to null on the live instance; with
		// no instance it does nothing.
		set
		{
			SystemClass a = Instance;
			if(!ReferenceEquals(a, null))
			{
				a.m_database = null;
			}
		}
	}

	/// <summary>
	/// A null argument is ignored. A previous database whose name contains "_copy" has its
	/// GameObject destroyed before replacement, while other databases are only dropped.
	/// </summary>
	public void SetDatabase(DataBase db)
	{
		if(null == db)
		{
			return;
		}
		if(null != m_database && m_database.name.IndexOf("_copy") >= 0)
		{
			Destroy(m_database.gameObject);
		}
		m_database = db;
	}

	public bool HasDatabaseCopy()
	{
		return (null != m_database && m_database.name.IndexOf("_copy") >= 0);
	}

	/// <summary>
	/// Returns the string items that contain reference as a substring, or null when the reference
	/// is empty, the list is empty or nothing matches. Items must be strings, or the cast throws.
	/// </summary>
	public ArrayList FuzzySearch(ArrayList list, string reference)
	{
		if (!string.IsNullOrEmpty(reference) && reference!=string.Empty && list.Count > 0)
		{
			ArrayList newList = new ArrayList();
			int refLength = reference.Length;
			char refFirstChar = reference[0];
			foreach (var item in list)
			{
				string tempStr = (string)item;
				bool searching = true;
				while (searching)
				{
					// For reference "ab" and item "xaab": 'a' at 1 gives "aa", which does not
					// match. The search resumes on "ab", where it matches and the item is added.
					int index = tempStr.IndexOf(refFirstChar);
					if (index != -1)
					{
						// A candidate running past the end of the string compares as empty, so it
						// cannot match.
						string tempRefStr = index + refLength <= tempStr.Length ? tempStr.Substring(index, refLength) : string.Empty;
						if (reference == tempRefStr)
						{
							newList.Add(item);
							searching = false;
						}
						else if (index < (tempStr.Length - 1))
						{
							tempStr = tempStr.Substring(index + 1);
						}
						else
						{
							searching = false;
						}
					}
					else
					{
						searching = false;
					}
				}
				
			}
			if (newList.Count > 0)
			{
				return newList;
			}
		}
		return null;
	}


	public static int GeneResSN()
	{
		// Post-increment: the first call returns 1, the next 2, and so on.
		return ResSN++;
	}
	 

	/// <summary>
	/// 时间转换（已1970年1月1日为开始的字符串）
	/// </summary>
	public static string getTimestring(uint time)
	{
		// Zero yields an empty string; otherwise the value is counted in seconds from the Unix
		// epoch shifted to local time.
		if (time > 0)
		{
		    DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
		    startTime = startTime.AddSeconds(time);
		    return startTime.ToString("MM/dd  HH:mm");
		}
	    return string.Empty;
	}

	public static string getSurplusTimestring(uint time)
	{
	    if (time>=0)
	    {
	        // 93784 traces to second 4, allMin 1563, min 3, allHour 26, hour 2 and day 1. The day
	        // part is omitted when zero, while hour, minute and second always print with their
	        // units.
	        uint second = time%60;  //算出秒
	        uint allMin = (time - second)/60; //算出总分
	        uint min = allMin%60;  //算出分
	        uint allHour = (allMin - min)/60; //算出总时
	        uint hour = allHour%24;  //算出时
	        uint day = (allHour - hour)/24; //算出天

	        return (day <= 0 ? string.Empty : day + "天") +
	               (hour < 0 ? string.Empty : hour + "时") +
	               (min < 0 ? string.Empty : min + "分") +
                   (second < 0 ? string.Empty : second + "秒");

	    }
	    return string.Empty;
	}

    public static string getSurplusTimestring2(uint time)
    {
        if (time >= 0)
        {
            uint second = time % 60;  //算出秒
            uint allMin = (time - second) / 60; //算出总分
            uint min = allMin % 60;  //算出分
            uint allHour = (allMin - min) / 60; //算出总时
            uint hour = allHour % 24;  //算出时
            uint day = (allHour - hour) / 24; //算出天

            // Zero fields print "00", but non-zero fields are not padded, so 93784 gives
            // "1:2:3:4".
            return (day <= 0 ? "00:" : day + ":") +
                   (hour <= 0 ? "00:" : hour + ":") +
                   (min <= 0 ? "00:" : min + ":") +
                   (second <= 0 ? "00" : second.ToString());

        }
        return string.Empty;
    }

    public static string getSurplusTimestring3(uint time)
    {
        if (time >= 0)
        {
            uint second = time % 60;  //算出秒
            uint allMin = (time - second) / 60; //算出总分
            uint min = allMin % 60;  //算出分
            uint allHour = (allMin - min) / 60; //算出总时
            uint hour = allHour % 24;  //算出时

            // Days are dropped and hours wrap at 24, so 90000 seconds gives "1:00:00".
            return (hour <= 0 ? "00:" : hour + ":") +
                   (min <= 0 ? "00:" : min + ":") +
                   (second <= 0 ? "00" : second.ToString());

        }
        return string.Empty;
    }

	public static string FormatTotalSecondsToHours(uint totalSeconds)
	{
		uint hour, min;
		uint second = 0;
		// Hours do not wrap and "d2" pads each field to at least two digits: 90061 gives
		// "25:01:01".
		hour = totalSeconds / 3600;
		min = (totalSeconds - hour * 3600) / 60;
		second = totalSeconds - hour * 3600 - min * 60;
		return hour.ToString("d2") + ":" + min.ToString("d2") + ":" + second.ToString("d2");
	}

	public static Vector3 GetTrsPos(Transform trs)
	{
		// Unity's null check also treats a destroyed transform as null, which yields Vector3.zero.
		if(null != trs)
		{
			return trs.localPosition;
		}
		return Vector3.zero;
	}

    public void StartChangeRole(bool isChangeAccount)
    {
        // Starts the coroutine by its method name, so it must exist on this component under
        // exactly the name "ChangeRole".
        StartCoroutine("ChangeRole", isChangeAccount);
    }


	/// <summary>
	/// 当前方法不再被使用
	/// </summary>
    public void SetCenterOnChildDelegate(GameObject Obj)
	{


	}

	public void ShopRemoveBillNo(string BillNo)
	{
	}

	public void ShopToSDKPurchase(int price, string billNo, string title)
	{
	}

}
