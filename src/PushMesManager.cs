/*
 * Loads a table of scheduled push messages from the asset server, schedules them as local
 * notifications when the app pauses and cancels them when it resumes; it also sends short report
 * requests over HTTP. Loading starts when UpdateManager raises GetAssetIpCallBack, which Awake
 * subscribes to and OnDestroy unsubscribes from. LoadPushContentCon downloads the text,
 * GetPlatformInfor parses it into PushMesInfor rows held in arr_pushMesInfor, and
 * CleanAllPushAction then cancels alarms for those ids. Until a load succeeds the array is null,
 * so pause and resume only log a warning.
 */
using UnityEngine;

using System.Collections;

using Mogo.Util;
using System;

/*推送消息类*/
[Serializable]
public class PushMesInfor
{
    [ColumnMapping("Id")]
    public int id;
    [ColumnMapping("Type")]
    public int type;
    [ColumnMapping("Title")]
    public string title;
    [ColumnMapping("Content")]
    public string content;
    [ColumnMapping("Hour")]
    public int hour;
    [ColumnMapping("Minutes")]
    public int minutes;
    [ColumnMapping("Seconds")]
    public int seconds;

    /// <summary>
    /// Number of cells per row in the parsed table, matching the seven mapped fields;
    /// GetPlatformInfor walks the flat cell array in steps of this size.
    /// </summary>
    public static int Length = 7;
}
public class PushMesManager : UnityEngine.MonoBehaviour
{
    //推送管理类
    IPushMessage pushMessage;
    /// <summary>
    /// Null until a download succeeds; replaced as a whole on each successful load.
    /// </summary>
    PushMesInfor[] arr_pushMesInfor;

    public static PushMesManager Instance;

    public void Start()
    {
        
    }

    void Awake()
    {
        Instance = this;
        pushMessage = PushMessageFactory.CreatePushMessage("Android");

        UpdateManager.GetAssetIpCallBack += LoadPushContent;
    }

    public void SendReport(string accName, int type, string str = "")
    {
        // Only strings longer than 50 characters are altered: slashes and spaces become commas,
        // then the text is cut to its first 50 characters, so a 60-character string keeps 50.
        if (ExtensionMethods.IsNullOrEmpty(str) == false && str.Equals(string.Empty) == false && str.Length > 50)
        {
            str = str.Replace("/", ",");
            str = str.Replace(" ", ",");
            str = str.Substring(0, 50);
        }

        // The report text is the platform source, or empty when no PlatformSdkManager exists, with
        // an underscore and str appended only when str is non-empty.
        string reportStr = PlatformSdkManager.Instance != null ? PlatformSdkManager.Instance.platformSource : string.Empty;

        if (ExtensionMethods.IsNullOrEmpty(str) == false)
        {
            reportStr = reportStr + "_" + str;
        }

        StartCoroutine(_SendReport(accName, type, reportStr));
    }

    public string ReporIp
    {
        get
        {
            return "report.game-server.example";
        }
    }

    /// <summary>
    /// The query values are URL-escaped before they are appended.
    /// </summary>
    public IEnumerator _SendReport(string accName, int type, string str)
    {
        string url = "http://" + ReporIp + "/server_web/client.php";
        url += "?ID=" + Uri.EscapeDataString(accName ?? string.Empty) + "&type=" + type + "&str=" + Uri.EscapeDataString(str ?? string.Empty);

        LoggerHelper.Info("UpdateManager-->_SendReport()==>url:" + url);

        WWW www = new WWW(url);

        // Polls once per frame until the request finishes; the response is not read, only
        // released.
        while (!www.isDone)
        {
            yield return null;
        }

        if (www.assetBundle != null)
        {
            www.assetBundle.Unload(false);
        }

        www.Dispose();
        www = null;
    }

    public void LoadPushContent()
    {
        // The URL joins GameData.AssetIp, AssetBundleManager.ABDir and a fixed file name.
        string str_path = "http://" + GameData.AssetIp + AssetBundleManager.ABDir + "PushMesConfig.txt";
        StartCoroutine(LoadPushContentCon(str_path));
    }

    IEnumerator LoadPushContentCon(string str_path)
    {
        if (!ExtensionMethods.IsNullOrEmpty(str_path))
        {
            WWW www = new WWW(str_path);

            yield return www;

            // On failure the previous arr_pushMesInfor is kept unchanged.
            if (www.error != null)
            {
                LoggerHelper.Error("==>str_path:" + str_path + "==>www.error:" + www.error);
                

                www.Dispose();
                www = null;
            }
            else
            {

                LoggerHelper.Info("==>MyProject" + www.text);

                // The text is copied to bytes before the WWW object is disposed, because the
                // parser works on the byte form.
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(www.text);

                if (www != null)
                {
                    if (www.assetBundle != null)
                    {
                        www.assetBundle.Unload(false);
                    }

                    www.Dispose();
                    www = null;
                }

                arr_pushMesInfor = GetPlatformInfor(bytes);

                // Cancels any alarms already set for the loaded ids, so none stay pending from
                // earlier.
                CleanAllPushAction();
            }
        }

    }

    public void PushMessages()
    {
        if (pushMessage == null)
        {
            return;
        }

        LoggerHelper.Info("==>PushMesManager==>PushMessages()");
       
        if (arr_pushMesInfor != null && arr_pushMesInfor.Length > 0)
        {
            LoggerHelper.Info("==>PushMesManager==>arr_pushMesInfor.Length:" + arr_pushMesInfor.Length);
            
            for (int i = 0; i < arr_pushMesInfor.Length; i++)
            {
                PushMesInfor pmi = arr_pushMesInfor[i];

                if (pmi != null)
                {
                    // Type 1 rows repeat daily at hour:minutes, type 2 rows fire after seconds,
                    // and any other type is skipped.
                    if (pmi.type == 1)
                    {
                        if (pushMessage != null)
                        {
                            pushMessage.NotificationMessageByHour(pmi.id, pmi.title, pmi.content, pmi.hour, pmi.minutes);
                        }
                        else
                        {
                            LoggerHelper.Error("==>pushMessage == null");
                        }
                    }
                    else if (pmi.type == 2)
                    {
                        if (pushMessage != null)
                        {
                            pushMessage.NotificationMessageBySeconds(pmi.id, pmi.title, pmi.content, pmi.seconds);
                        }
                        else
                        {
                            LoggerHelper.Error("==>pushMessage == null");
                        }
                    }
                    
                }
                else
                {
                    LoggerHelper.Error("==>pmi == null");
                }
                
            }


        }
        else
        {
            LoggerHelper.Warning("==>arr_pushMesInfor == null && arr_pushMesInfor.Length < 0");
        }

    }

    public void OnDestroy()
    {
        UpdateManager.GetAssetIpCallBack -= LoadPushContent;
        Instance = null;
        LoggerHelper.Info("==>MyProject==>OnDestroy()");
    }
    public void CleanAllPushAction()
    {
        if (pushMessage == null)
        {
            return;
        }

        LoggerHelper.Info("==>PushMesManager==>CleanAllPushAction()");

        if (arr_pushMesInfor != null && arr_pushMesInfor.Length > 0)
        {
            for (int i = 0; i < arr_pushMesInfor.Length; i++)
            {
                PushMesInfor pmi = arr_pushMesInfor[i];

                if (pmi != null)
                {
                    pushMessage.CleanPushMesById(pmi.id);
                }
                else
                {
                    LoggerHelper.Error("==>pmi == null");
                }

            }

        }
        else
        {
            LoggerHelper.Warning("==>arr_pushMesInfor == null && arr_pushMesInfor.Length < 0");
        }

    }


    private PushMesInfor[] GetPlatformInfor(byte[] bytes)
    {
        string[] arr_platformInfor = UtilityTools.BytesToClass(bytes);

        int length = PushMesInfor.Length;

        // The first seven cells are skipped as a header row, so N cells give N / 7 - 1 records: 22
        // cells give 3 - 1 = 2, and fewer than seven give -1, clamped to 0.
        int len = arr_platformInfor.Length / length - 1;
        len = len >= 0 ? len : 0;

        PushMesInfor[] arr_pushMesInfor = new PushMesInfor[len];

        for (int i = 0; i < len; i++)
        {
            arr_pushMesInfor[i] = new PushMesInfor();

            try
            {
                // Record i reads cells (i + 1) * 7 through (i + 1) * 7 + 6 in the field order id,
                // type, title, content, hour, minutes, seconds.
                string temp = arr_platformInfor[(i + 1) * length + 0];
                arr_pushMesInfor[i].id = int.Parse(temp);

                temp = arr_platformInfor[(i + 1) * length + 1];
                arr_pushMesInfor[i].type = int.Parse(temp);

                arr_pushMesInfor[i].title = arr_platformInfor[(i + 1) * length + 2];
                arr_pushMesInfor[i].content = arr_platformInfor[(i + 1) * length + 3];

                temp = arr_platformInfor[(i + 1) * length + 4];
                arr_pushMesInfor[i].hour = int.Parse(temp);

                temp = arr_platformInfor[(i + 1) * length + 5];
                arr_pushMesInfor[i].minutes = int.Parse(temp);

                temp = arr_platformInfor[(i + 1) * length + 6];
                arr_pushMesInfor[i].seconds = int.Parse(temp);

            }
            catch (Exception e)
            {
                LoggerHelper.Error("==>e.ToString():" + e.ToString());
                // A non-numeric cell makes int.Parse throw; the rethrow abandons the whole parse,
                // so arr_pushMesInfor keeps its previous value and CleanAllPushAction is not
                // reached.
                throw;
            }

        }
        return arr_pushMesInfor;

    }

    /// <summary>
    /// Pausing schedules every row and resuming cancels them by id, so these notifications fire
    /// only while the app is in the background.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
        if (paused == true)
        {
            PushMessages();
        }
        else
        {
            CleanAllPushAction();
        }
    }
}
