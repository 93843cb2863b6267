using System.Collections;
using System.IO;
using Mogo.Util;
using UnityEngine;

/// <summary>
/// Compares the resource version on the asset server with the local one (the downloaded copy, else
/// the shipped one): a newer server version goes on to fetch the changed files, else the
/// resources are loaded as they are.
/// </summary>
public class UpdateStep_CheckVersionNumber : UpdateStep_Base
{
    /// <summary>The server's resource version, which the local copy takes once its files are in.</summary>
    public static int ServerVersion;

    public UpdateStep_CheckVersionNumber()
    {
        UpdateStep_Base.CurStep = UpdateStep_Base.Step.CheckVersionNumber;
    }

    public override void Operation(string GameConfigPath, string assetIp)
    {
        base.Operation(GameConfigPath, assetIp);
        UpdateStep_Base.StepInfor.Mono.StartCoroutine(this.CheckVersion());
    }

    private IEnumerator CheckVersion()
    {
        string localPath = UpdateStep_Base.StepInfor.LocalAssetsPath + UpManager.VersionNumberFileName;
        if (!File.Exists(localPath))
        {
            localPath = UpdateStep_Base.StepInfor.StreamingAssetsPath + UpManager.VersionNumberFileName;
        }
        WWW www = new WWW(localPath);
        yield return www;
        int localVersion = 0;
        if (www.error != null || !int.TryParse(www.text.Trim(), out localVersion))
        {
            LoggerHelper.Warning("no local resource version at " + localPath);
        }
        www.Dispose();

        www = new WWW(UpdateManager.Instance.ServerPath + UpManager.VersionNumberFileName);
        yield return www;
        ServerVersion = localVersion;
        if (www.error != null || !int.TryParse(www.text.Trim(), out ServerVersion))
        {
            this.ShowWWWError(www);
            ServerVersion = localVersion;
        }
        www.Dispose();

        GameManager.ResourceVersion = localVersion;
        LoggerHelper.Info("resource version local " + localVersion + " server " + ServerVersion);
        if (ServerVersion > localVersion)
        {
            UpdateStep_Base.Event_SkipToStep(UpdateStep_Base.Step.CompareAndLoadFiles);
        }
        else
        {
            UpdateStep_Base.Event_SkipToStep(UpdateStep_Base.Step.LoadRes);
        }
    }
}
