using Mogo.Util;
using UnityEngine;

/// <summary>
/// The platform SDK's manager, on its own object that outlives the scenes: it holds the connector
/// of the platform (the device SDK on Android, the stand-in elsewhere), reports the game's event
/// points, and runs the coroutines that must survive the managers' teardown.
/// </summary>
public class PlatformSdkManager : MonoBehaviour
{
    public static PlatformSdkManager Instance;

    /// <summary>Where this build was published; reports start with it.</summary>
    public string platformSource = string.Empty;

    /// <summary>The app's bundle id, which limits some shop items to one store.</summary>
    public string _bundleIdentifier = string.Empty;

    private PlatformSdkConnector _connector;

    public PlatformSdkConnector Connector
    {
        get
        {
            if (_connector == null)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    _connector = new PlatformSdkConnector_android();
                }
                else
                {
                    _connector = new PlatformSdkConnector_standin(() => SystemManager.Username, () => SystemManager.Password);
                }
                _connector.Init();
            }
            return _connector;
        }
    }

    void Awake()
    {
        // The first one stays for the whole run; the update scene brings a new one each time it
        // is loaded again.
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Reports a step of the game's flow (type 0) or a click (type 1).
    /// </summary>
    public void SDKEventPoint(string eventName, int type = 0)
    {
        LoggerHelper.Debug("SDKEventPoint " + type + " " + eventName);
    }

    /// <summary>
    /// The SDK's account was logged out: its sign-in result no longer holds.
    /// </summary>
    public void LogOutCallBack()
    {
        Connector.ParamLogin = string.Empty;
    }

    public void OnClickLogout()
    {
        Connector.Logout();
    }

    /// <summary>
    /// Opens the SDK's page of that kind ("FB", "Official", "UserCenter").
    /// </summary>
    public void OnClickUserCenter(string type)
    {
        LoggerHelper.Info("user center " + type);
    }
}
