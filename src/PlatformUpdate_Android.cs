/*
 * Android update handler: passes the download URL to the current Unity activity.
 */
using UnityEngine;

public class PlatformUpdate_Android : IPlatformUpdate
{
    void IPlatformUpdate.DoPlatformUpdate(string downLoadURL)
    {
        AndroidJavaClass mAndroidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject mAndroidJavaObject = mAndroidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
        // Runs the Java method DownLoadNewApk on that activity, which must define it.
        mAndroidJavaObject.Call("DownLoadNewApk", downLoadURL);
    }
}
