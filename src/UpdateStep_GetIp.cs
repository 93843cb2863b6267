/*
 * Resolves which asset server address the updater uses and reads the server-side game config, then
 * moves on to the version check, a forced-update path or a quit dialog. Operation looks for a
 * config in the local assets folder first and falls back to the copy bundled under
 * StreamingAssets. It then requests the config from a server through GetServerAssetIp. Each stage
 * runs as a coroutine on StepInfor.Mono and starts the next stage itself. Chosen addresses are
 * published through the static Event_SetAssetIp, the server response fills shared GameData fields
 * and PlayerPrefs keys, and several failure paths clear GameData.CheckUserName and CheckServerIP
 * so later steps find no check data.
 */
using Mogo.Util;
using UnityEngine;
using System;
using System.Collections;
using System.IO;
using LitJson;

// Token: 0x020002E5 RID: 741
public class UpdateStep_GetIp : UpdateStep_Base
{
    // Token: 0x06000E99 RID: 3737 RVA: 0x0005EE0A File Offset: 0x0005D20A
    public UpdateStep_GetIp()
    {
        // Marks this step as current as soon as it is constructed, before Operation runs.
        UpdateStep_Base.CurStep = UpdateStep_Base.Step.GetServerIp;
    }

    // Token: 0x06000E9A RID: 3738 RVA: 0x0005EE13 File Offset: 0x0005D213
    public override void Operation(string GameConfigPath, string assetIp)
    {
        base.Operation(GameConfigPath, assetIp);
        // Operation returns as soon as the first coroutine has been started; the step then
        // continues over later frames.
        this.GetGameConfigInfor();
    }

    // Token: 0x06000E9B RID: 3739 RVA: 0x0005EE34 File Offset: 0x0005D234
    private void GetGameConfigInfor()
    {
        // LocalAssetsPath and GameConfigPath are joined by plain concatenation, so LocalAssetsPath
        // must already end with a separator for the file to be found.
        FileInfo fileInfo = new FileInfo(UpdateStep_Base.StepInfor.LocalAssetsPath + GameConfigPath);
        if (fileInfo.Exists)
        {
            Debug.Log("UpdateManager--->GetAssetIp()===>持久化目录存在" + GameConfigPath);
            string localVersionPath = "file:///" + UpdateStep_Base.StepInfor.LocalAssetsPath + GameConfigPath;
            Debug.Log("localVersionPath  " + localVersionPath);
            UpdateStep_Base.StepInfor.Mono.StartCoroutine(this.LoadGameConfigInfor(localVersionPath, GameConfigPath));
        }
        else
        {
            Debug.Log("UpdateManager--->GetAssetIp()===>持久化目录不存在" + GameConfigPath);
            // With no local copy, the config shipped inside the application is tried instead.
            UpdateStep_Base.StepInfor.Mono.StartCoroutine(this.CheckStreamingAssetsGameConfig());
        }
    }

    // Token: 0x06000E9C RID: 3740 RVA: 0x0005EED0 File Offset: 0x0005D2D0
    private IEnumerator CheckStreamingAssetsGameConfig()
    {
        string path_sAP = string.Empty;
        // Path.GetDirectoryName drops the last segment of StreamingAssetsPath, so the config is
        // looked up one directory above it.
        path_sAP = Path.GetDirectoryName(UpdateStep_Base.StepInfor.StreamingAssetsPath) + "/" + this.GameConfigPath;
        Debug.Log("UpdateManager--->CheckStreamingAssetsAssetIp()===>path_sAP:" + path_sAP);
        WWW www = new WWW(path_sAP);
        // Suspends the coroutine until the download finishes or fails.
        yield return www;
        if (www.error != null)
        {
            // When the bundled copy cannot be loaded, the server request uses
            // UpdateManager.Instance.resServerPath (isUseLocal true) instead of ServerPath.
            UpdateStep_Base.StepInfor.Mono.StartCoroutine(this.GetServerAssetIp(true));
            www.Dispose();
            www = null;
        }
        else
        {
            // The text is copied out first because the WWW object is disposed further down while
            // the string is still needed.
            string tempText = www.text;
            LoggerHelper.Info("1===>tempText:" + tempText, true);
            if(tempText == string.Empty)
            {
                // Unload(false) releases the bundle data but keeps any objects already loaded from
                // it.
                if (www.assetBundle != null)
                {
                    www.assetBundle.Unload(false);
                }
                www.Dispose();
                www = null;
                // An empty bundled file is handled the same way as a failed load.
                UpdateStep_Base.StepInfor.Mono.StartCoroutine(this.GetServerAssetIp(true));
            }
            else
	        {
                if (www != null)
                {
                    if (www.assetBundle != null)
                    {
                        www.assetBundle.Unload(false);
                    }
                    www.Dispose();
                    www = null;
                }
                
                // Unlike UpdateAssetIp, this parse has no try/catch, so malformed JSON throws
                // inside the coroutine and no server request is started.
                JsonData obj = JsonMapper.ToObject(tempText);
                // All three keys must be present to pick by UpdateManager.assetIpCurrentIndex,
                // which must be 0, 1 or 2 or the array access throws. For example, an index of 1
                // selects the value of "assetIp2".
                if (UtilityTools.JsonDataContainsKey(obj, "assetIp") && UtilityTools.JsonDataContainsKey(obj, "assetIp2") && UtilityTools.JsonDataContainsKey(obj, "assetIp3"))
                {
                    string[] str_assetip2Arr = new string[3]
                    {
                       (string) obj["assetIp"],
                       (string) obj["assetIp2"],
                       (string) obj["assetIp3"]
                    };

                   UnityEngine.Debug.Log("current str_assetIp === " + str_assetip2Arr[UpdateManager.assetIpCurrentIndex]);
                   if (Event_SetAssetIp != null)
                   {
                       // Subscribers receive only the selected entry, not the whole list.
                       Event_SetAssetIp(str_assetip2Arr[UpdateManager.assetIpCurrentIndex]);
                   }
                    LoggerHelper.Info("-->CheckStreamingAssetsGameConfig()===>str_path"
                        + path_sAP + "===>assetIp:" + UpdateManager.Instance.assetIp +
                        "==>str_assetIp:" + str_assetip2Arr[UpdateManager.assetIpCurrentIndex], true);
                }
                else if (UtilityTools.JsonDataContainsKey(obj, "assetIp"))
                {
                   // With a single address there is nothing to switch between, so
                   // assetIpCurrentIndex is ignored.
                   string str_assetip = (string) obj["assetIp"];
                   UnityEngine.Debug.LogWarning("streamasse 只存在一个 Assetip！无法切换！");
                   if (Event_SetAssetIp != null)
                   {
                       Event_SetAssetIp(str_assetip);
                   }
                    LoggerHelper.Info("-->CheckStreamingAssetsGameConfig()===>str_path"
                        + path_sAP + "===>assetIp:" + UpdateManager.Instance.assetIp + 
                        "==>str_assetIp:" + str_assetip, true);
                }
                else
                {
                    // No address is published in this case, but the server request below still
                    // starts.
                    LoggerHelper.Error("-->CheckStreamingAssetsGameConfig()JsonData do not Contain assetIp key ", true);
                }
                LoggerHelper.Info("-->CheckStreamingAssetsGameConfig()" + "===>str_path" +
                path_sAP + "===>assetIp:" + UpdateManager.Instance.assetIp, true);

                // Whichever branch ran, the server copy is requested from ServerPath next, and its
                // values can override the address just published.
                UpdateStep_Base.StepInfor.Mono.StartCoroutine(this.GetServerAssetIp(false));
            }
        }
        yield break;
    }

    // Token: 0x06000E9E RID: 3742 RVA: 0x0005EF30 File Offset: 0x0005D330
    private IEnumerator LoadGameConfigInfor(string str_path, string name)
    {
        // An empty path ends the coroutine without starting any further step or dialog.
        if (!str_path.IsNullOrEmpty())
        {
            WWW www = new WWW(str_path);
            yield return www;
            if (www.error != null)
            {
                // Clearing the check data means later steps find no check user names or check
                // server when the local config cannot be read.
                GameData.CheckUserName = new string[0];
                GameData.CheckServerIP = string.Empty;
                string str_content = "加载本地文件失败==>str_path:" + str_path + "==>www.error:" + www.error;
                // The dialog text comes from language keys, and its button only calls
                // UpdateManager.Instance.ReUpdate(true), so this step does not continue on its
                // own.
                ShowConfirm(UpdateManager.Instance.GetLangueTxtValue("YC"), UpdateManager.Instance.GetLangueTxtValue("JZBDWJSB"), UpdateManager.Instance.GetLangueTxtValue("CS"), delegate ()
                {
                    UpdateManager.Instance.ReUpdate(true);
                }, str_content);
                this.ShowWWWError(www);
                www.Dispose();
                www = null;
            }
            else
            {
                string tempText = www.text;
                LoggerHelper.Info("1===>tempText:" + tempText, true);
                // An empty local file falls back to the bundled StreamingAssets copy rather than
                // failing, after the check data is cleared.
                if(tempText == string.Empty)
                {
                    if (www.assetBundle != null)
                    {
                        www.assetBundle.Unload(false);
                    }
                    GameData.CheckUserName = new string[0];
                    GameData.CheckServerIP = string.Empty;
                    www.Dispose();
                    www = null;
                    UpdateStep_Base.StepInfor.Mono.StartCoroutine(this.CheckStreamingAssetsGameConfig());
                }
                else
                {
                    if (www != null)
                    {
                        if (www.assetBundle != null)
                        {
                            www.assetBundle.Unload(false);
                        }
                        www.Dispose();
                        www = null;
                    }
                    
                    // Parse errors are swallowed inside UpdateAssetIp, so the server request below
                    // runs even if the local text is not valid JSON.
                    this.UpdateAssetIp(tempText);

                    UpdateStep_Base.StepInfor.Mono.StartCoroutine(this.GetServerAssetIp(false));
                }
            }
        }
        yield break;
    }

    // Token: 0x06000E9F RID: 3743 RVA: 0x0005EF9C File Offset: 0x0005D39C
    private void UpdateAssetIp(string tempText)
    {
        // Any exception from parsing or from reading the key is logged as a warning and not
        // rethrown, so the caller carries on and the previously published address stays in effect.
        try
        {
            JsonData obj = JsonMapper.ToObject(tempText);
            // Only "assetIp" is read for the local copy; the alternative keys used by
            // CheckStreamingAssetsGameConfig are ignored here.
            if (UtilityTools.JsonDataContainsKey(obj, "assetIp"))
            {
                string str_assetip = (string) obj["assetIp"];
                if (Event_SetAssetIp != null)
                {
                    Event_SetAssetIp(str_assetip);
                }
            }
            else
            {
                LoggerHelper.Warning("JsonData do not Contain assetIp key ", true);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.Warning("LitJson.JsonMapper.ToObject error!!!!!  " + ex.ToString(), true);
        }
    }

    // Token: 0x06000EA0 RID: 3744 RVA: 0x0005EFC4 File Offset: 0x0005D3C4
    private IEnumerator GetServerAssetIp(bool isUseLocal = false)
    {
        string path_gc = string.Empty;

        // isUseLocal is true only when the bundled config was missing or empty. Every other
        // caller, including the live-server retry, uses ServerPath. The base path and
        // GameConfigPath are joined directly, so the base path must end with a separator.
        if (isUseLocal)
        {
            path_gc = UpdateManager.Instance.resServerPath + this.GameConfigPath;
        }
        else
        {
            path_gc = UpdateManager.Instance.ServerPath + this.GameConfigPath;
        }
        UnityEngine.Debug.Log("Current get server path ==> " + path_gc);
        LoggerHelper.Info("-->GetServerAssetIp()=====>ServerPath:" + path_gc, true);
        WWW www = new WWW(path_gc);
        yield return www;
        // When the request fails, the base step's assetIp is published and the update goes on to
        // the version check without showing a dialog.
        if (www.error != null)
        {
            if (www.assetBundle != null)
            {
                www.assetBundle.Unload(false);
            }
            GameData.CheckUserName = new string[0];
            GameData.CheckServerIP = string.Empty;
            LoggerHelper.Error("-->GetServerAssetIp()==>www.error:" + www.error, true);
            www.Dispose();
            www = null;
            if (Event_SetAssetIp != null)
            {
                Event_SetAssetIp(assetIp);
            }
            if (UpdateStep_Base.Event_SkipToStep != null)
            {
                UpdateStep_Base.Event_SkipToStep(UpdateStep_Base.Step.CheckVersionNumber);
            }
        }
        else
        {
            string tempText = www.text;
            // An empty response also skips to the version check, but unlike the error branch it
            // leaves the published address unchanged.
            if (tempText == string.Empty)
            {
                if (www.assetBundle != null)
                {
                    www.assetBundle.Unload(false);
                }
                GameData.CheckUserName = new string[0];
                GameData.CheckServerIP = string.Empty;
                LoggerHelper.Error("-->GetServerAssetIp()1111====>tempText:" + tempText, true);
                www.Dispose();
                www = null;
                UpdateStep_Base.Event_SkipToStep(UpdateStep_Base.Step.CheckVersionNumber);
            }
            else
	        {
                
                if (www.assetBundle != null)
                {
                    www.assetBundle.Unload(false);
                }
                www.Dispose();
                www = null;
                LoggerHelper.Info("-->GetServerAssetIp()2222=====>tempText:" + tempText, true);
                
                // No try/catch here either, so malformed JSON throws inside the coroutine and the
                // update is left without a next step.
                JsonData obj = JsonMapper.ToObject(tempText);

                // live server the ip
                if (UtilityTools.JsonDataContainsKey(obj, "liveAssetIp") && UtilityTools.JsonDataContainsKey(obj, "skipVersion"))
                {
                    // Both keys must be present, and skipVersion must parse as an int or int.Parse
                    // throws. For example, skipVersion "5" with a client ReleaseVersion of 4
                    // switches to liveAssetIp, while a ReleaseVersion of 5 or higher keeps using
                    // this response.
                    string liveIP = (string)obj["liveAssetIp"];
                    string str_check = (string)obj["skipVersion"];
                    int serverSkipVersion = 0;
                    serverSkipVersion = int.Parse(str_check);
                    LoggerHelper.Info("-->GetServerAssetIp()=====>serverSkipVersion:" + serverSkipVersion, true);
                    LoggerHelper.Info("-->GetServerAssetIp()=====>liveAssetIp:" + liveIP, true);
                    if (serverSkipVersion > UpdateStep_Base.StepInfor.ReleaseVersion)
                    {
                        if (Event_SetAssetIp != null)
                        {
                            Event_SetAssetIp(liveIP);
                        }
                        LoggerHelper.Warning("serverSkipVersion > Cleint ReleaseVersion Use LiveAssetIp！！ ", true);
                        // Starts a fresh request and abandons the rest of this response; the new
                        // request goes to whatever ServerPath holds at that moment.
                        UpdateStep_Base.StepInfor.Mono.StartCoroutine(this.GetServerAssetIp(false));
                        yield break;
                    }
                    else
                    {
                        LoggerHelper.Warning("serverSkipVersion <=  Cleint ReleaseVersion Use TestAssetIp！！ ", true);
                    }
                }
                else
                {
                    LoggerHelper.Warning("Do Not Contains testAssetIp！！ ", true);
                }

                // assetIp
                if (UtilityTools.JsonDataContainsKey(obj, "assetIp"))
                {
                    // Reached when no live switch happened; this value overrides any address
                    // published from the local or bundled config.
                    string str_assetip = (string)obj["assetIp"];
                    if (Event_SetAssetIp != null)
                    {
                        Event_SetAssetIp(str_assetip);
                    }
                }
                else
                {
                    LoggerHelper.Warning("JsonData do not Contain assetIp key ", true);
                }

                // hintcontent
                string str_HintContent = "请重新下载最新的客户端！";
                // The built-in default is kept when the key is absent. GameData.HintContent is
                // written in both cases and is what the forced-update dialog below shows.
                if (UtilityTools.JsonDataContainsKey(obj, "hintContent"))
                {
                    str_HintContent = (string)obj["hintContent"];
                    LoggerHelper.Info("-->GetServerAssetIp()=====>hintContent:" + str_HintContent, true);
                }
                else
                {
                    LoggerHelper.Warning("JsonData do not Contain hintContent key ", true);
                }
                GameData.HintContent = str_HintContent;

                // If releaseVersion is missing, the server version stays 0. That is never above a
                // client ReleaseVersion of 0 or more, so the normal branch at the end is taken.
                int int_serverReleaseVersion = 0;
                if (UtilityTools.JsonDataContainsKey(obj, "releaseVersion"))
                {
                    string str_sRV = (string)obj["releaseVersion"];
                    int_serverReleaseVersion = int.Parse(str_sRV);

                    LoggerHelper.Info("-->GetServerAssetIp()=====>str_sRV:" + str_sRV, true);
                }
                else
                {
                    LoggerHelper.Warning("JsonData do not Contain releaseVersion key ", true);
                }
                LoggerHelper.Info("-->GetServerAssetIp()=====>int_serverReleaseVersion:" + int_serverReleaseVersion, true);
                //状态 0 正常 1 维护 
                if (UtilityTools.JsonDataContainsKey(obj, "svrClosed"))
                {
                    // Example: svrClosed "1" with a server releaseVersion of 10 shows the closing
                    // dialog to a client at 10 or below, while a client at 11 passes. Any value
                    // other than 1 passes every client.
                    string str_svrClosed = (string)obj["svrClosed"];
                    int int_svrClosed = int.Parse(str_svrClosed);

                    LoggerHelper.Info("-->GetServerAssetIp()=====>svrClosed:" + int_svrClosed, true);

                    // The default tip comes from a language key and is replaced by svrClosedTips
                    // when the config supplies one.
                    string str_svrClosedTips = UpdateManager.Instance.GetLangueTxtValue("YXZZJXZDGX");
                    if (UtilityTools.JsonDataContainsKey(obj, "svrClosedTips"))
                    {
                        str_svrClosedTips = (string)obj["svrClosedTips"];
                    }

                    if (int_svrClosed == 1 &&
                        UpdateStep_Base.StepInfor.ReleaseVersion <= int_serverReleaseVersion)
                    {
                        ShowConfirm(UpdateManager.Instance.GetLangueTxtValue("BBGX"), str_svrClosedTips, UpdateManager.Instance.GetLangueTxtValue("QD"), delegate()
                        {
                            Application.Quit();
                        }, "update Error");
                        // The coroutine ends without moving to any step; the dialog's only action
                        // quits the application.
                        yield break;
                    }
                }

                // 服务器资源级别配置
                if (UtilityTools.JsonDataContainsKey(obj, "svrResLvlCfg"))
                {
                    // The string is passed on unparsed, and it is skipped silently when there is
                    // no GameManager instance.
                    string str_svrreslvlcfg = (string)obj["svrResLvlCfg"];
                    LoggerHelper.Info("-->GetServerAssetIp()=====>svrResLvlCfg:" + str_svrreslvlcfg, true);
                    if (GameManager.Instance != null)
                    {
                        GameManager.Instance.InitLvlResCfg(str_svrreslvlcfg);
                    }
                }

                // 服务器资源级别
                if (UtilityTools.JsonDataContainsKey(obj, "svrResLvl"))
                {
                    string str_svrreslvl = (string)obj["svrResLvl"];
                    int int_svrreslvl = int.Parse(str_svrreslvl);

                    LoggerHelper.Info("-->GetServerAssetIp()=====>int_svrreslvl:" + int_svrreslvl, true);

                    // Stored in PlayerPrefs under a fixed key. Like the other numeric fields, it
                    // must parse as an int or the coroutine throws.
                    PlayerPrefs.SetInt("CurSvrResLvl",int_svrreslvl);
                }

                // 服务器资源强制更新级别
                if (UtilityTools.JsonDataContainsKey(obj, "EnterGameForceUpdateLevel"))
                {
                    string strEnterGameForceUpdateLevel = (string)obj["EnterGameForceUpdateLevel"];
                    int intEnterGameForceUpdateLevel = int.Parse(strEnterGameForceUpdateLevel);

                    LoggerHelper.Info("-->GetServerAssetIp()=====>EnterGameForceUpdateLevel:" + intEnterGameForceUpdateLevel, true);

                    PlayerPrefs.SetInt("EnterGameForceUpdateLevel", intEnterGameForceUpdateLevel);
                }

                // 资源级别配置初始化
                if (GameManager.Instance != null)
                {
                    // Called after the level keys above have been stored, whether or not any of
                    // them were present.
                    GameManager.Instance.SetCurLvlResInfo();
                }
                
                // 资源预加载信息
                if (GameManager.Instance != null)
                {
                    GameManager.Instance.SetAllPreDownLoadInfo();
                }

                // Example: with a server releaseVersion of 12, a client at 12 or 13 continues to
                // the version check, while a client at 11 gets the forced-update dialog.
                if (int_serverReleaseVersion <= UpdateStep_Base.StepInfor.ReleaseVersion)
                {
                    // CheckName, CheckServerIp and CheckServerPort are read without a key check,
                    // unlike the optional keys that follow. CheckName is split on commas, so "a,b"
                    // gives two names.
                    string str_checkName = (string)obj["CheckName"];
                    GameData.CheckUserName = str_checkName.Split(new char[]
                    {
                        ','
                    });
                    GameData.CheckServerIP = (string)obj["CheckServerIp"];
                    GameData.CheckServerPort = (string)obj["CheckServerPort"];
                    if (UtilityTools.JsonDataContainsKey(obj, "CheckType"))
                    {
                        string str_checktype = (string)obj["CheckType"];
                        int int_checktype = int.Parse(str_checktype);
                        GameData.CheckType = int_checktype;
                    }
                    else
                    {
                        LoggerHelper.Warning("JsonData do not Contain checkType key ", true);
                    }
                    if (UtilityTools.JsonDataContainsKey(obj, "CheckIp"))
                    {
                        string str_checkip = (string)obj["CheckIp"];
                        GameData.CheckUserIp = str_checkip.Split(new char[]
                        {
                            ','
                        });
                    }
                    else
                    {
                        LoggerHelper.Warning("JsonData do not Contain CheckIp key ", true);
                    }
                    if (UtilityTools.JsonDataContainsKey(obj, "snAddress"))
                    {
                        string str_snAddress = (string)obj["snAddress"];
                        GameData.SnAddress = str_snAddress;
                    }
                    else
                    {
                        LoggerHelper.Warning("JsonData do not Contain snAddress key ", true);
                    }
                    if (UtilityTools.JsonDataContainsKey(obj, "reportServerIp"))
                    {
                        string str_reportServerIp = (string)obj["reportServerIp"];
                    }
                    else
                    {
                        LoggerHelper.Warning("JsonData do not Contain reportServerIp key ", true);
                    }
                    if (UtilityTools.JsonDataContainsKey(obj, "sdkPayBackUrl"))
                    {
                        string str_sdkPayBackUrl = (string)obj["sdkPayBackUrl"];
                        GameData.SdkPayBackUrl = str_sdkPayBackUrl;
                        LoggerHelper.Info("-->GetServerAssetIp()============>str_sdkPayBackUrl:" + str_sdkPayBackUrl, true);
                    }
                    else
                    {
                        LoggerHelper.Warning("JsonData do not Contain sdkPayBackUrl key ", true);
                    }
                    // Within this coroutine, only this branch and the error and empty-response
                    // paths move to CheckVersionNumber; the forced-update branch waits on the
                    // dialog.
                    UpdateStep_Base.Event_SkipToStep(UpdateStep_Base.Step.CheckVersionNumber);
                }
                else
                {
                    // The logged error text appends the client ReleaseVersion to the hint, while
                    // the dialog body shows the hint alone.
                    string str_errorContent = GameData.HintContent + "==>releaseVersion:" + UpdateStep_Base.StepInfor.ReleaseVersion;
                    // The callback captures obj and reads skipUrl and upGameType when the button
                    // is pressed, not when the response arrives.
                    ShowConfirm(UpdateManager.Instance.GetLangueTxtValue("BBGX"), GameData.HintContent, UpdateManager.Instance.GetLangueTxtValue("QD"), delegate()
                    {
                        string str_skipUrl = string.Empty;
                        if (UtilityTools.JsonDataContainsKey(obj, "skipUrl"))
                        {
                          str_skipUrl = (string)obj["skipUrl"];
                          LoggerHelper.Info("-->GetServerAssetIp()============>skipUrl:" + str_skipUrl, true);
                        }
                        else
                        {
                          LoggerHelper.Warning("JsonData do not Contain skipUrl key ", true);
                        }

                        //强制更新类型： 1跳转切游戏退出游戏  2游戏安装apk切场景
                        int upGameType = 1;
                        // upGameType defaults to 1 when the key is missing, and it must parse as
                        // an int when present.
                        if (UtilityTools.JsonDataContainsKey(obj, "upGameType"))
                        {
                          string upGameType_Str = (string)obj["upGameType"];
                          upGameType = int.Parse(upGameType_Str);
                          LoggerHelper.Info("-->GetServerAssetIp()============>upGameType:" + upGameType, true);
                        }
                        else
                          LoggerHelper.Warning("JsonData do not Contain skipUrl key ", true);
                        
                        LoggerHelper.Info("-->GetServerAssetIp()upGameType:" + upGameType, true);

                        //跳转
                        if (upGameType == 1)
                        {
                            // Example: upGameType 1 with an empty skipUrl just quits, and with a
                            // URL it opens the URL before quitting.
                            if (!str_skipUrl.IsNullOrEmpty())
                            {
                                Application.OpenURL(str_skipUrl);
                            }
                            Application.Quit();
                        }
                        //游戏安装包
                        else if (upGameType == 2)
                        {
                            // With type 2, the URL reaches the platform step only through handlers
                            // attached to Event_SetApkUrl. UpdateStep_LoadPlatform reads its own
                            // static apkUrl, set by SetApkUrl, and shows an error dialog when that
                            // is empty.
                            if (Event_SetApkUrl != null)
                            {
                              Event_SetApkUrl(str_skipUrl);
                            }
                            UpdateStep_Base.Event_SkipToStep(UpdateStep_Base.Step.LoadPlatform);
                        }
                        //错误类型
                        else
                        {
                            // Any other type, such as 3, shows an error dialog whose button quits
                            // the application.
                            string errorMes = "强制更新类型错误，upGameType：" + upGameType;
                            ShowConfirm(UpdateManager.Instance.GetLangueTxtValue("YC"), UpdateManager.Instance.GetLangueTxtValue("WFZQGX"), UpdateManager.Instance.GetLangueTxtValue("TCYX"), delegate ()
                            {
                                Application.Quit();
                              }, errorMes);
                            LoggerHelper.Error(errorMes, true);
                        }
                    }, str_errorContent);
                }
                // Runs right after the dialog is shown and before the player responds, so it logs
                // the address as this response left it.
                LoggerHelper.Info("cur server assetIp===>assetIp:" + UpdateManager.Instance.assetIp, true);
            }
        }
        yield break;
    }

    // Token: 0x04000E30 RID: 3632
    public static Action<string> Event_SetAssetIp;

    // Token: 0x04000E31 RID: 3633
    public static Action<string> Event_SetApkUrl;
}
