/*
 * Downloads the server's file list, parses it and the local copy with GetGameFileVersionConfig,
 * and hands DownloadFilesManager each server row that Array.IndexOf cannot find in the local rows.
 * The coroutine then drives the manager once per frame until its completion callback sets
 * downloadOver. On success, Finish writes the server list and version to the local folder and
 * moves on to LoadRes. On failure, a dialog offers to rerun the update.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Fetches the server's resource file list, downloads the files whose digest differs from the
/// local list, then keeps the server's list and version as the local ones and goes on to load
/// the resources.
/// </summary>
public class UpdateStep_CompareAndLoadFiles : UpdateStep_Base
{
    private DownloadFilesManager downloadManager;
    private byte[] serverFileList;
    private bool downloadOver;

    public UpdateStep_CompareAndLoadFiles()
    {
        UpdateStep_Base.CurStep = UpdateStep_Base.Step.CompareAndLoadFiles;
    }

    public override void Operation(string GameConfigPath, string assetIp)
    {
        base.Operation(GameConfigPath, assetIp);
        UpdateStep_Base.StepInfor.Mono.StartCoroutine(this.CompareFiles());
    }

    /// <summary>
    /// The rows of a file list's text (after its header row); local marks them as kept locally.
    /// </summary>
    public static GameFileVersionConfig[] GetGameFileVersionConfig(byte[] buffer, int local)
    {
        string[] fields = UtilityTools.BytesToClass(buffer);
        int length = GameFileVersionConfig.Length;
        // The first row is the header, so it is subtracted. With a row length of 3, ten fields
        // give 10 / 3 - 1 = 2 rows, and the leftover field is dropped by integer division.
        int count = fields.Length / length - 1;
        // Empty or header-less input would give -1, and creating an array with that length would
        // throw.
        count = count >= 0 ? count : 0;
        GameFileVersionConfig[] files = new GameFileVersionConfig[count];
        for (int i = 0; i < count; i++)
        {
            files[i] = new GameFileVersionConfig();
            files[i].filename = fields[(i + 1) * length + 0];
            files[i].md5text = fields[(i + 1) * length + 1];
            // int.Parse throws on a size that is not a number, which ends the coroutine.
            files[i].fileSize = int.Parse(fields[(i + 1) * length + 2]);
            files[i].useLocal = local;
        }
        return files;
    }

    private IEnumerator CompareFiles()
    {
        string rrName = GameManager.Instance != null ? GameManager.Instance.GetCurRRName() : "rr0.unity3d";
        WWW www = new WWW(UpdateManager.Instance.ServerPath + rrName);
        yield return www;
        if (www.error != null)
        {
            ShowConfirm(UpdateManager.Instance.GetLangueTxtValue("YC"), UpdateManager.Instance.GetLangueTxtValue("WLBGL"), UpdateManager.Instance.GetLangueTxtValue("CS"), delegate()
            {
                UpdateManager.Instance.ReUpdate(false);
            }, "file list " + rrName);
            this.ShowWWWError(www);
            www.Dispose();
            // The step stops here, and the dialog's retry button is the only way forward.
            yield break;
        }
        // The bytes are kept until every download succeeds, so Finish writes exactly the list that
        // was compared.
        serverFileList = www.bytes;
        www.Dispose();

        GameFileVersionConfig[] localFiles = new GameFileVersionConfig[0];
        string localPath = UpdateStep_Base.StepInfor.LocalAssetsPath + UpdateStep_Base.LocalRRFileName;
        if (File.Exists(localPath))
        {
            localFiles = GetGameFileVersionConfig(File.ReadAllBytes(localPath), 1);
        }
        List<GameFileVersionConfig> changed = new List<GameFileVersionConfig>();
        foreach (GameFileVersionConfig file in GetGameFileVersionConfig(serverFileList, 0))
        {
            if (System.Array.IndexOf(localFiles, file) < 0)
            {
                changed.Add(file);
            }
        }

        downloadManager = new DownloadFilesManager();
        downloadManager.Event_StartUpdate = delegate(string size)
        {
            // The download starts at once, and the size text is not shown to the player.
            downloadManager.CanDownLoad = true;
        };
        downloadManager.Event_AllComplete = delegate(bool allOk)
        {
            // The flag is set on both outcomes, so the pumping loop below always ends.
            downloadOver = true;
            if (!allOk)
            {
                ShowConfirm(UpdateManager.Instance.GetLangueTxtValue("YC"), UpdateManager.Instance.GetLangueTxtValue("WLBGL"), UpdateManager.Instance.GetLangueTxtValue("CS"), delegate()
                {
                    UpdateManager.Instance.ReUpdate(false);
                }, "download of changed files failed");
                return;
            }
            this.Finish();
        };
        downloadManager.StartDownload(changed, UpdateManager.Instance.ServerPath);
        // The manager advances only through these Update calls, one per frame.
        while (!downloadOver)
        {
            downloadManager.Update();
            yield return null;
        }
    }

    private void Finish()
    {
        string local = UpdateStep_Base.StepInfor.LocalAssetsPath;
        // The list and version are written only after all files are in. After a failed run, the
        // old local list is still in place, so the next run compares against it again.
        FileApp.WriteFileToDisk(local + UpdateStep_Base.LocalRRFileName, serverFileList);
        FileApp.WriteFileToDisk(local + UpManager.VersionNumberFileName, UpdateStep_CheckVersionNumber.ServerVersion.ToString());
        GameManager.ResourceVersion = UpdateStep_CheckVersionNumber.ServerVersion;
        UpdateStep_Base.Event_SkipToStep(UpdateStep_Base.Step.LoadRes);
    }
}
