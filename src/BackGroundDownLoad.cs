/*
 * Manages background pre-download of resource files for a preload level.
 * SetAllPreDownloadFileConfig stores the server's per-level file lists. ReProcessPredownLoadInfo
 * compares one level's list with the local record file by md5 and keeps the missing or changed
 * entries. StartDownload hands that waiting list to a DownloadFilesManager, which is created in
 * Awake, advanced from Update each frame, and reports back through the callbacks wired there. Each
 * successful file is removed from the waiting list, so UpdateCompleted turns true once the list is
 * empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System;
using System.Linq;
using Mogo.Util;

public class BackGroundDownLoad : MonoBehaviour
{
    #region Private Member

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null before the component wakes and
    /// after it is destroyed.
    /// </summary>
    private static BackGroundDownLoad _instance;
    private bool isDownLoading = false;
    private bool refuseDownLoad = false;
    private bool _isPaused = false;

    private DownloadFilesManager downloadManager;
    private string svrPath;
    public static BackGroundDownLoad Instance
    {
        get { return _instance; }
    }

    private Dictionary<int, GameFileVersionConfig[]> allPreDownLoadFileInfo = new Dictionary<int, GameFileVersionConfig[]>();//缓存服务器传来的所有预加载信息
    /// <summary>
    /// Entries are removed as each file succeeds, so whatever is left is what the next
    /// StartDownload resumes with.
    /// </summary>
    private List<GameFileVersionConfig> waitingPreDownloadFileList = new List<GameFileVersionConfig>();//缓存已经和本地信息比较后的等待下载信息
    #endregion

    #region Public Member

    public bool IsDownLoading
    {
        get
        {
            return isDownLoading;
        }
        set
        {
            isDownLoading = value;
        }
    }
    public bool RefuseDownLoad
    {
        get { return refuseDownLoad; }
        set { refuseDownLoad = value; }
    }

    public bool IsPaused
    {
        get
        {
            return _isPaused;
        }
        private set
        {
            _isPaused = value;
        }
    }
    #endregion

    #region Private Methods



    void Awake()
    {
        _instance = this;
        downloadManager = new DownloadFilesManager();
        // Each callback field is set to null before += so that only this component's handler stays
        // attached.
        downloadManager.Event_StartUpdate = null;
        downloadManager.Event_StartUpdate += StartDownLoadCallBack;
        //下载失败回调函数  防止没有成功
        downloadManager.GetResPathFailCallBack = null;
        downloadManager.GetResPathFailCallBack += GetResPathFailedWhenDownload;

        //下载一个文件失败回调函数
        downloadManager.CurDownLoadFailCallBack = null;
        downloadManager.CurDownLoadFailCallBack += this.DownLoadFailCallBack;


        downloadManager.CurDownLoadSuccessCallBack = null;
        downloadManager.CurDownLoadSuccessCallBack += DownLoadAndWriteSuccessCallBack;


        downloadManager.CurWriteFailCallBack = null;
        downloadManager.CurWriteFailCallBack += this.WriteFailCallBack;

        downloadManager.CheckDownLoadProgressCallback = null;
        downloadManager.CheckDownLoadProgressCallback += this.CheckDownLoadFileTime;

        downloadManager.Event_AllComplete = null;
        downloadManager.Event_AllComplete += AllCompleted;
    }


    //服务器返回预加载文件信息
    public void SetAllPreDownloadFileConfig(Dictionary<int, GameFileVersionConfig[]> infos, string _svrPath)
    {
        // The dictionary reference is kept as given; its keys are the preload levels later passed
        // to ReProcessPredownLoadInfo.
        allPreDownLoadFileInfo = infos;
        svrPath = _svrPath;

    }

    /// <summary>
    /// 处理当前加载等级下需要加载的文件
    /// </summary>
    public void ReProcessPredownLoadInfo(int curPreLoadLvl)
    {
        if (allPreDownLoadFileInfo.Count <= 0)
        {
            Debug.LogError("No preload info need process");
            return;
        }

        // Any running download is stopped before the waiting list is cleared and rebuilt, and
        // StartDownload has to be called again to resume.
        StopDownLoad();
        waitingPreDownloadFileList.Clear();
        // A missing local record file yields null, which becomes an empty array, so every server
        // entry not marked useLocal is queued.
        GameFileVersionConfig[] localInfos = GetLocalLoadedFileInfo() ?? new GameFileVersionConfig[0];

        GameFileVersionConfig[] curPredownLoadFileInfo = null;
        // An unknown level leaves the waiting list empty, so UpdateCompleted reports true and
        // StartDownload starts nothing.
        if (!allPreDownLoadFileInfo.TryGetValue(curPreLoadLvl, out curPredownLoadFileInfo))
        {
            Debug.LogError("ReProcessPredownLoadInfo Error Not PreloadRes Exist " + curPreLoadLvl);
            return;
        }

        waitingPreDownloadFileList.Clear();
        foreach (GameFileVersionConfig serverFileInfo in curPredownLoadFileInfo)
        {
            if (serverFileInfo.useLocal == 1) //内网配置或需要写到文件或配置文件的暂时不加载
                continue;

            // If the local record lists a filename more than once, the last entry wins. For
            // example, local md5 "a" against server md5 "b" queues the file, while equal md5
            // values skip it.
            GameFileVersionConfig localFileInfo = localInfos.LastOrDefault(obj => obj != null && obj.filename == serverFileInfo.filename);
            if (localFileInfo == null) //本地从未加载过
            {
                waitingPreDownloadFileList.Add(serverFileInfo);
            }
            else
            {
                if (localFileInfo.md5text != serverFileInfo.md5text) //与本地资源md5对比 与服务器不一样的
                {
                    waitingPreDownloadFileList.Add(serverFileInfo);
                }
            }
        }
    }

    private GameFileVersionConfig[] GetLocalLoadedFileInfo()
    {
        // The three parts are joined with no separator added, so any path separators have to come
        // from ABDir or the file name.
        string localPath = string.Format("{0}{1}{2}", Application.persistentDataPath, AssetBundleManager.ABDir, UpdateStep_Base.LocalRRFileName);
        if (!File.Exists(localPath))
        {
            Debug.LogError("Local RR File Not Exist  Path = " + localPath);
            return null;
        }
        byte[] buffer = File.ReadAllBytes(localPath);
        GameFileVersionConfig[] gameFileArr = UpdateStep_CompareAndLoadFiles.GetGameFileVersionConfig(buffer, 1);
        return gameFileArr;
    }

    /// <summary>
    /// 开始重新开启后台更新
    /// </summary>
    public void StartDownload()
    {
        LoggerHelper.Info("BackGroundDownLoad ==> StartDownload" + Time.time, true);
        if (isDownLoading)
        {
            StopDownLoad();
        }
        // With an empty list nothing starts, isDownLoading stays false and IsPaused keeps its
        // previous value.
        if (waitingPreDownloadFileList.Count > 0 && downloadManager != null)
        {
            downloadManager.StartDownload(waitingPreDownloadFileList, svrPath);
            isDownLoading = true;
            _isPaused = false;
        }
    }

    /// <summary>
    /// 停止后台更新
    /// </summary>
    public void StopDownLoad()
    {
        LoggerHelper.Info("BackGroundDownLoad ==> StopDownLoad" + Time.time, true);
        if (downloadManager != null)
        {
            // _isPaused is left untouched here: DownLoadPaused sets it before calling this, and
            // only StartDownload and AllCompleted clear it.
            downloadManager.StopDownLoad();
            isDownLoading = false;
        }
    }

    /// <summary>
    /// 暂停预加载下载
    /// </summary>
    public void DownLoadPaused()
    {
        _isPaused = true;
        StopDownLoad();
    }

    /// <summary>
    /// 显示控制下载操作
    /// </summary>
    /// <param name="go">按钮组件</param>
    public void ShowDownLoadResOps(GameObject go)
    {
        // The dialog offers the opposite of the current state, pausing while downloading and
        // otherwise resuming through StartDownload. Built-in texts are used when the language
        // lookup returns empty.
        if (isDownLoading)
        {
            string content = SystemManager.database.GetLanguagePark("downloading", "stop");
            string cancel = SystemManager.database.GetLanguagePark("downloading", "pause");
            if (string.IsNullOrEmpty(cancel))
            {
                cancel = "暂停下载";
            }
            UIToolTipManager.Instance.ShowDialogTip(content, DownLoadPaused, null, false, cancel, string.Empty);
        }
        else
        {
            string content = SystemManager.database.GetLanguagePark("downloading", "continue");
            string confirm = SystemManager.database.GetLanguagePark("downloading", "resume");
            if (string.IsNullOrEmpty(confirm))
            {
                confirm = "继续下载";
            }
            UIToolTipManager.Instance.ShowDialogTip(content, StartDownload, null, false, confirm, string.Empty);
        }
    }

    /// <summary>
    /// 更新完成
    /// </summary>
    public bool UpdateCompleted()
    {
        return waitingPreDownloadFileList.Count <= 0;
    }
    /// <summary>
    /// 后台更新的回调
    /// </summary>
    /// <param name="size"></param>
    //过滤之后的所要下载的文件总大小
    public void StartDownLoadCallBack(string size)
    {
        if (downloadManager != null)
        {
            // The reported size is not used here; the manager is simply allowed to proceed.
            downloadManager.CanDownLoad = true;
        }
    }
    public void GetResPathFailedWhenDownload()
    {
        LoggerHelper.Info("GetResPathFailedWhenDownload " + Time.time, true);
    }

    public void DownLoadFailCallBack(string str_erLog)
    {
        LoggerHelper.Info("DownLoadFailCallBack " + str_erLog + Time.time, true);
    }
    public void DownLoadAndWriteSuccessCallBack(GameFileVersionConfig fileinfo)
    {
        // Removal matches entries with the list's equality check on GameFileVersionConfig. As the
        // list empties, UpdateCompleted turns true.
        if (waitingPreDownloadFileList.Contains(fileinfo))
        {
            waitingPreDownloadFileList.Remove(fileinfo);
        }
        string progress = GetDownloadProgress();
    }


    //写文件出错
    public void WriteFailCallBack(string str_erLog)
    {
        LoggerHelper.Info("WriteFailCallBack " + Time.time, true);
    }

    public void CheckDownLoadFileTime(DownLoadFile dowload)
    {
    }

    //该次更新完成  回调函数
    public void AllCompleted(bool allOk)
    {
        LoggerHelper.Info("BackGroundDownLoad ==>AllCompleted" + Time.time, true);
        // Both flags are cleared whatever allOk says. Files that did not succeed stay in the
        // waiting list, so a later StartDownload queues only those.
        isDownLoading = false;
        _isPaused = false;
    }

    /// <summary>
    /// Coroutine that waits 300 seconds, then restarts the file's request if it is still
    /// unfinished. For example, the first, second and third timeouts each dispose the old WWW and
    /// start a new one, and from the third timeout on an extra error line is logged; a fourth only
    /// logs.
    /// </summary>
    public IEnumerator CheckFileDownloadingProgress(DownLoadFile item)
    {
        yield return new WaitForSeconds(300f);
        if (null != item.www && !item.www.isDone)
        {
            LoggerHelper.Error("超过300s未下载完成==>Filename:" + item.gameFile.filename + "==prg ==" + item.www.progress, true);
            float newProgress = item.www.progress;
            item.retryTime++;
            if (item.retryTime <= 3)
            {
                LoggerHelper.Error("下载超时-->Checktimes()==>Filename:" + item.gameFile.filename + "重试次数：" + item.retryTime, true);
                item.www.Dispose();
                item.www = null;
                item.StartDownload();
            }
            if (item.retryTime >= 3)
            {
                LoggerHelper.Error("下载超时-->Checktimes()==>Filename:" + item.gameFile.filename, true);
            }
        }
    }

    void Update()
    {
        if (downloadManager != null)
        {
            // The manager's per-frame work runs only while this component is enabled.
            downloadManager.Update();
        }
    }


    //计算当前已下载大小与总大小，单位为M
    private string GetDownloadProgress()
    {
        if (downloadManager == null)
        {
            return null;
        }
        // Bytes are summed per file: an active request adds fileSize times its progress, and a
        // finished one adds its full size. For example, a 2,000,000-byte file at 0.5 adds
        // 1,000,000. Integer division then turns 5,242,880 bytes into 5M, and anything under
        // 1,048,576 bytes shows as 0M.
        int totalSize = downloadManager.totalFileSize;
        int downloadedSize = 0;

        int totalFileCount = downloadManager.totalFileCounrt;
        int downloadFileCount = downloadManager.downLoadedFileCount;

        for (int i = 0, max = downloadManager.totalDownloadFiles.Count; i < max; ++i)
        {
            DownLoadFile file = downloadManager.totalDownloadFiles[i];

            if (file.www != null)
            {
                downloadedSize += (int)(file.gameFile.fileSize * (float)file.www.progress);
            }
            else
            {
                downloadedSize += (file.state == DownloadState.Success) ?
                    file.gameFile.fileSize : 0;
            }
        }


        return string.Format("{0}M/{1}M", (downloadedSize /1024/1024), (totalSize / 1024 / 1024));
    }


    void OnDestroy()
    {
        StopDownLoad();
        // After this, StartDownload and StopDownLoad find no manager and do nothing.
        downloadManager = null;
        _instance = null;
    }

    #endregion

}
