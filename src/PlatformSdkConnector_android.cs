/*
 * Forwards platform SDK calls (init, login, logout, role updates and exchanges) to the current
 * Android activity by calling the Java methods of the same name, passing the JSON strings through
 * unchanged. The activity object is fetched lazily from UnityPlayer and cached in a static field
 * shared by every instance. Login passes the callbacks to the base implementation before calling
 * Java, and the login result comes back through OnLogin, which defers to the base.
 */
using UnityEngine;

public class PlatformSdkConnector_android : PlatformSdkConnector
{
	static AndroidJavaObject jo;
	#region yingyongbao
	/// <summary>
	/// Looked up on first use only; later calls reuse the cached activity reference without
	/// querying UnityPlayer again.
	/// </summary>
	static AndroidJavaObject javaObject
	{
		get
		{
			if (jo== null)
			{
				AndroidJavaClass cls = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				jo = cls.GetStatic<AndroidJavaObject>("currentActivity");
			}
			return jo;
		}
	}
	

	public override void Init()
	{
		javaObject.Call ("Init");
        Debug.Log("PlatformSdkConnector----------->Init");
	}

	public override void Login(LoginCallback cbSucc, LoginCallback cbFail)
	{
        base.Login(cbSucc, cbFail);
        javaObject.Call("Login");

        Debug.Log("PlatformSdkConnector----------->Login");
    }

	/// <summary>
	/// Adds only a log line after the base handling; nothing is sent to the Java side here.
	/// </summary>
	public override void OnLogin(bool succ,string paramNoti)
	{
        base.OnLogin(succ, paramNoti);
        Debug.Log("PlatformSdkConnector----------->OnLogin");
    }

	public override void Logout()
	{
		javaObject.Call("Logout");
        Debug.Log("PlatformSdkConnector----------->Logout");
    }

	public override void UpdateRoleInfo(string roleJson)
	{
		javaObject.Call ("UpdateRoleInfo",roleJson);

        Debug.Log("PlatformSdkConnector----------->UpdateRoleInfo");
    }

	public override void ExchangeGoods(string payJson)
	{
		javaObject.Call ("ExchangeGoods",payJson);

        Debug.Log("PlatformSdkConnector----------->ExchangeGoods");
    }


	#endregion
}
