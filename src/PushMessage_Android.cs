/*
 * Forwards notification requests to Java methods on the current Unity Android activity, which
 * InitState looks up once; each request is skipped with a warning if that activity was not found.
 */
using UnityEngine;

using Mogo.Util;

public class PushMessage_Android : IPushMessage
{
    private AndroidJavaObject installObj;

    public void InitState()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // Every later call invokes methods by name on this activity object, so the Java side must
        // define NotificationMessageBySeconds, NotificationMessageByHour and StopAlarmById with
        // matching argument lists.
        installObj = jo.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public void NotificationMessageBySeconds(int int_id, string title, string content, int seconds)
    {

        if (installObj != null)
        {
            LoggerHelper.Info("==>MyProject==>int_id:" + int_id);

            installObj.Call("NotificationMessageBySeconds", int_id, title, content, seconds);
        }
        else
        {
            LoggerHelper.Warning("installObj == null");
        }
    }

    public void NotificationMessageByHour(int int_id, string title, string content, int hour, int minutes)
    {
        if (installObj != null)
        {
            LoggerHelper.Info("==>MyProject==>int_id:" + int_id);
            installObj.Call("NotificationMessageByHour", int_id, title, content, hour, minutes);
        }
        else
        {
            LoggerHelper.Warning("==>MyProjectinstallObj == null");
        }
    }

    public void CleanPushMesById(int int_id)
    {
        if (installObj != null)
        {
            installObj.Call("StopAlarmById", int_id);
        }
        else
        {
            LoggerHelper.Warning("installObj == null");
        }
    }

    public void CleanAll()
    {


    }

}
