// Stand-in for the YunVa voice-chat SDK's entry point (YunVaSDK_YuYin). There is no voice service
// here: logging in reports that the network is down (an ImNetStateNotify with netState NoNet on the
// event queue), and a voice clip ends at once without playing (the log says which).
using System;
using YunvaIM;

public class YunVaSDK_YuYin
{
    public static readonly YunVaSDK_YuYin Instance = new YunVaSDK_YuYin();

    public void YunVaOnLogin(string uid, string nickName, string serverId)
    {
        YunvaLogPrint.YvDebugLog("YunVaOnLogin", "no voice service for uid " + uid);
        // Parser 0 holds no fields, so the notice reads netState NoNet.
        new ImNetStateNotify(0u);
    }

    /// <summary>Plays a voice clip, from filePath or else from url; onFinish runs when it has ended.</summary>
    public void RecordStartPlayRequest(string filePath, string url, Action onFinish)
    {
        YunvaLogPrint.YvDebugLog("RecordStartPlayRequest", "no voice service: " + (filePath ?? url) + " is not played");
        if (onFinish != null)
            onFinish();
    }

    public void RecordStopPlayRequest()
    {
    }
}
