using System;
using Mogo.Util;
using UnityEngine;

/// <summary>
/// One step of the update that runs before the game: learn the asset host from the game config
/// (GetServerIp), compare the resource version (CheckVersionNumber), fetch the changed files
/// (CompareAndLoadFiles), install a new client (LoadPlatform), load the resources (LoadRes). A step
/// ends by asking Event_SkipToStep for the next one; StepInfor holds what every step shares.
/// </summary>
public class UpdateStep_Base
{
    public enum Step
    {
        GetServerIp,
        CheckVersionNumber,
        CompareAndLoadFiles,
        LoadPlatform,
        LoadRes
    }

    /// <summary>
    /// What the steps share: the behaviour that runs their coroutines, the local and shipped
    /// asset folders, and the client's release version.
    /// </summary>
    public class StepInformation
    {
        public MonoBehaviour Mono;
        public string LocalAssetsPath = string.Empty;
        public string StreamingAssetsPath = string.Empty;
        public int ReleaseVersion;
    }

    public static Step CurStep;

    public static Action<Step> Event_SkipToStep;

    public static StepInformation StepInfor = new StepInformation();

    /// <summary>The local copy of the resource file list, in the local asset folder.</summary>
    public static string LocalRRFileName = UpManager.LocalFileListName;

    protected string GameConfigPath = string.Empty;

    protected string assetIp = string.Empty;

    public virtual void Operation(string GameConfigPath, string assetIp)
    {
        this.GameConfigPath = GameConfigPath;
        this.assetIp = assetIp;
    }

    /// <summary>
    /// Tells the player what went wrong, with one button; errorContent goes to the log.
    /// </summary>
    protected void ShowConfirm(string title, string content, string confirmText, Action confirmAction, string errorContent)
    {
        LoggerHelper.Error(CurStep + ": " + errorContent);
        if (ConfirmDialogUpdate.Instance != null)
        {
            ConfirmDialogUpdate.Instance.ShowConfirm(title, content, confirmText, confirmAction);
        }
    }

    protected void ShowWWWError(WWW www)
    {
        if (www != null)
        {
            LoggerHelper.Error(CurStep + ": " + www.url + " ==> " + www.error);
        }
    }
}
