/*
 * Runs a throttled download queue of DownLoadFile entries, polled from Update each frame once
 * StartDownLoad sets isStart. Each pass starts waiting files while fewer than CountMax are in
 * flight, checks every active www for an error or completion, writes finished bytes under
 * LocalAssetsPath, and marks entries Success or Fail. A www error sends a file back to Waiting,
 * and it is retried until retryTime exceeds ReTryMax. Finished entries are removed at the end of
 * each pass, and the queue stops itself when empty. StopDownLoad clears the list and in-flight
 * count, but the size and success totals keep accumulating.
 */
using System.Collections.Generic;
using UnityEngine;

public class DLManager : MonoBehaviour
{
    private static DLManager _instance;
    private List<DownLoadFile> DownLoadList = new List<DownLoadFile>();
    public bool isStart;
    /// <summary>
    /// Number of files being fetched; Update starts a waiting file only while this is below
    /// CountMax (5).
    /// </summary>
    private int QueueCount;
    private int needNum;
    private int successNum;
    private int needSize;
    private int downloadSize;
    private bool isConfig;

    private static int CountMax = 5;
    private static int ReTryMax = 3;

    public static string LocalAssetsPath
    {
        get { return UpManager.LocalAssetsPath; }
    }

    public static DLManager Instance
    {
        get { return _instance; }
    }

    private void Awake()
    {
        // Assigned on every Awake, so a later DLManager overwrites the singleton.
        _instance = GetComponent<DLManager>();
    }

    public void Add(DownLoadFile file)
    {
        // An entry already in the list, by the list's equality, is ignored, so its size is not
        // counted twice.
        if (!DownLoadList.Contains(file))
        {
            DownLoadList.Add(file);
            if (file.gameFile != null)
            {
                // needSize sums gameFile.fileSize over every added entry and is not reset here;
                // adding files of 100 and 250 gives 350.
                needSize += file.gameFile.fileSize;
            }
        }
    }

    public void StartDownLoad()
    {
        // Starting with an empty list does nothing, so isStart stays false.
        if (DownLoadList.Count > 0)
        {
            needNum = DownLoadList.Count;
            isStart = true;
        }
    }

    public void StopDownLoad()
    {
        isStart = false;
        DownLoadList.Clear();
        QueueCount = 0;
    }

    public int Count
    {
        get { return DownLoadList.Count; }
    }

    private void Update()
    {
        if (!isStart || DownLoadList.Count <= 0)
        {
            return;
        }
        for (int i = 0; i < DownLoadList.Count; i++)
        {
            DownLoadFile file = DownLoadList[i];
            if (file.state == DownloadState.Waiting)
            {
                // With ReTryMax at 3, a waiting file is failed once retryTime exceeds 3, for
                // example at 4.
                if (file.retryTime > ReTryMax)
                {
                    file.state = DownloadState.Fail;
                    QueueCount--;
                }
                else if (QueueCount < CountMax)
                {
                    file.StartDownload();
                    QueueCount++;
                }
            }
            else if (file.www != null)
            {
                if (string.IsNullOrEmpty(file.www.error))
                {
                    // A www that has not finished is left alone and checked again on the next
                    // frame.
                    if (file.www.isDone)
                    {
                        if (!string.IsNullOrEmpty(file.www.error))
                        {
                            file.retryTime++;
                            file.state = DownloadState.Waiting;
                        }
                        else if (!file.isConfig)
                        {
                            // Ordinary files are written under their gameFile name, and on success
                            // their size is added to downloadSize.
                            bool written = FileApp.WriteFileToDisk(LocalAssetsPath + file.gameFile.filename, file.www.bytes);
                            if (written)
                            {
                                file.state = DownloadState.Success;
                                QueueCount--;
                                successNum++;
                                downloadSize += file.gameFile.fileSize;
                            }
                            else
                            {
                                Debug.Log("write error:" + LocalAssetsPath + file.configName);
                            }
                        }
                        else
                        {
                            // Config entries marked LoadLocal count as successes without a disk
                            // write; in both cases doAction, when set, receives the downloaded
                            // bytes.
                            if (!file.LoadLocal)
                            {
                                bool written = FileApp.WriteFileToDisk(LocalAssetsPath + file.configName, file.www.bytes);
                                if (written)
                                {
                                    file.state = DownloadState.Success;
                                    QueueCount--;
                                    successNum++;
                                    isConfig = true;
                                }
                                else
                                {
                                    Debug.Log("write error:" + LocalAssetsPath + file.configName);
                                }
                            }
                            else
                            {
                                file.state = DownloadState.Success;
                                QueueCount--;
                                successNum++;
                            }
                            if (file.doAction != null)
                            {
                                file.doAction(file.www.bytes);
                            }
                        }
                        file.DisPose();
                    }
                }
                else
                {
                    // A www error frees a queue slot and returns the file to Waiting, so a later
                    // pass retries it.
                    file.retryTime++;
                    QueueCount--;
                    file.state = DownloadState.Waiting;
                    Debug.Log("dl www error:" + LocalAssetsPath + file.configName);
                }
            }
            else
            {
                // An entry that is neither waiting nor holding a www is failed outright.
                file.state = DownloadState.Fail;
                QueueCount--;
                Debug.Log("dl www empty:" + LocalAssetsPath + file.configName);
            }
        }
        // Removal happens after the loop, so the indices stay valid while it iterates.
        DownLoadList.RemoveAll(d => d.state == DownloadState.Fail || d.state == DownloadState.Success);
        // Once every entry has succeeded or failed, the queue stays idle until StartDownLoad is
        // called again.
        if (DownLoadList.Count == 0)
        {
            isStart = false;
        }
    }
}
