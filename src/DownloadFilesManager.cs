using System;
using System.Collections.Generic;
using Mogo.Util;

/// <summary>
/// Downloads a list of resource files from the server path into the local asset folder, at most
/// CountMax at once, each tried up to ReTryMax times again. The owner drives it by calling Update
/// every frame; it starts fetching once CanDownLoad is set (the owner sets it from
/// Event_StartUpdate, which reports the total size).
/// </summary>
public class DownloadFilesManager
{
    /// <summary>Where the files are fetched from (DownLoadFile builds each url on it).</summary>
    public static string ServerPath = string.Empty;

    private static int CountMax = 5;
    private static int ReTryMax = 3;

    public Action<string> Event_StartUpdate;
    public Action GetResPathFailCallBack;
    public Action<string> CurDownLoadFailCallBack;
    public Action<GameFileVersionConfig> CurDownLoadSuccessCallBack;
    public Action<string> CurWriteFailCallBack;
    public Action<DownLoadFile> CheckDownLoadProgressCallback;
    public Action<bool> Event_AllComplete;

    public bool CanDownLoad;

    public List<DownLoadFile> totalDownloadFiles = new List<DownLoadFile>();
    public int totalFileSize;
    public int totalFileCounrt;
    public int downLoadedFileCount;

    private bool isDownloading;

    public void StartDownload(List<GameFileVersionConfig> files, string svrPath)
    {
        StopDownLoad();
        if (string.IsNullOrEmpty(svrPath))
        {
            if (GetResPathFailCallBack != null)
            {
                GetResPathFailCallBack();
            }
            return;
        }
        ServerPath = svrPath;
        totalDownloadFiles.Clear();
        totalFileSize = 0;
        downLoadedFileCount = 0;
        for (int i = 0; i < files.Count; i++)
        {
            totalDownloadFiles.Add(new DownLoadFile(files[i]));
            totalFileSize += files[i].fileSize;
        }
        totalFileCounrt = totalDownloadFiles.Count;
        isDownloading = true;
        if (Event_StartUpdate != null)
        {
            Event_StartUpdate(totalFileSize.ToString());
        }
    }

    /// <summary>
    /// Drops the requests in flight; the files not yet done wait for the next StartDownload.
    /// </summary>
    public void StopDownLoad()
    {
        for (int i = 0; i < totalDownloadFiles.Count; i++)
        {
            DownLoadFile file = totalDownloadFiles[i];
            if (file.state == DownloadState.Downloading)
            {
                file.DisPose();
                file.state = DownloadState.Waiting;
            }
        }
        isDownloading = false;
        CanDownLoad = false;
    }

    public void Update()
    {
        if (!isDownloading || !CanDownLoad)
        {
            return;
        }
        int active = 0;
        bool allOk = true;
        bool allDone = true;
        for (int i = 0; i < totalDownloadFiles.Count; i++)
        {
            DownLoadFile file = totalDownloadFiles[i];
            if (file.state == DownloadState.Downloading)
            {
                if (file.www != null && !file.www.isDone)
                {
                    active++;
                }
                else
                {
                    FinishFile(file);
                }
            }
            if (file.state == DownloadState.Waiting)
            {
                if (file.retryTime > ReTryMax)
                {
                    file.state = DownloadState.Fail;
                    if (CurDownLoadFailCallBack != null)
                    {
                        CurDownLoadFailCallBack(file.gameFile.filename + " failed " + file.retryTime + " times: " + file.error);
                    }
                }
                else if (active < CountMax)
                {
                    file.StartDownload();
                    active++;
                    if (CheckDownLoadProgressCallback != null)
                    {
                        CheckDownLoadProgressCallback(file);
                    }
                }
            }
            if (file.state == DownloadState.Waiting || file.state == DownloadState.Downloading)
            {
                allDone = false;
            }
            else if (file.state == DownloadState.Fail)
            {
                allOk = false;
            }
        }
        if (allDone)
        {
            isDownloading = false;
            if (Event_AllComplete != null)
            {
                Event_AllComplete(allOk);
            }
        }
    }

    /// <summary>
    /// A finished request: an error sends the file back to wait for another try; the bytes are
    /// written under the local asset folder, and a failed write gives the file up.
    /// </summary>
    private void FinishFile(DownLoadFile file)
    {
        if (file.www == null || !string.IsNullOrEmpty(file.www.error))
        {
            file.error = file.www != null ? file.www.error : "no request";
            file.retryTime++;
            file.state = DownloadState.Waiting;
            file.DisPose();
            LoggerHelper.Warning("download failed: " + file.url + " " + file.error);
            return;
        }
        try
        {
            FileApp.WriteFileToDisk(DLManager.LocalAssetsPath + file.gameFile.filename, file.www.bytes);
            file.state = DownloadState.Success;
            downLoadedFileCount++;
            if (CurDownLoadSuccessCallBack != null)
            {
                CurDownLoadSuccessCallBack(file.gameFile);
            }
        }
        catch (Exception e)
        {
            file.state = DownloadState.Fail;
            if (CurWriteFailCallBack != null)
            {
                CurWriteFailCallBack(file.gameFile.filename + ": " + e.Message);
            }
        }
        file.DisPose();
    }
}
