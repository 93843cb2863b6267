/*
 * Holds one file's download entry: its version record, state, WWW request and retry counters. The
 * constructor starts it as Waiting, StartDownload creates the request and marks it Downloading,
 * and DisPose releases the request.
 */
using System;
using UnityEngine;
using LitJson;

public class DownLoadFile
{
    public GameFileVersionConfig gameFile;
    public int retryTime;
    public int saveFailedTime;
    public string url;
    public DownloadState state;
    public string error;
    public WWW www;
    public bool isConfig;
    public string configName;
    public NetSocket.OnConfigLoadComplate doAction;
    public bool LoadLocal = false;  //本地配置文件没有发生变化  从persistentDataPath下读取

    public DownLoadFile( GameFileVersionConfig gameFile)
    {
        this.configName = string.Empty;
        this.gameFile = gameFile;
        this.state = DownloadState.Waiting;
    }

    //文件准备好，开始下载。
    public void StartDownload()
    {
        try
        {
            // Config entries and entries with useLocal set keep the url assigned earlier. Others
            // build it from the server path with spaces escaped, so "a b.txt" becomes ServerPath
            // plus "a%20b.txt".
            if (!isConfig&&gameFile.useLocal==0)
            {
                this.url = DownloadFilesManager.ServerPath + gameFile.filename.Replace(" ", "%20");
            }
            this.www = new WWW(url);
            this.state = DownloadState.Downloading;
        }
        catch (Exception e)
        {
            DebugTrace.Log(e);
            throw;
        }
    }

    public void DisPose()
    {
        if (null != this.www)
        {
            if (null != www.error && www.isDone)
            {
                if (null != www.assetBundle)
                {
                    www.assetBundle.Unload(false);
                }
            }
            www.Dispose();
            www = null;
        }
    }

}
