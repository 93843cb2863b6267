using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using AssetBundles;
using Mogo.Util;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the update of the first scene: the update steps (asset host from the game config,
/// resource version, changed files), then the hotfix patch of this release, then the preload of
/// the config tables and strings, and at last the sign-in scene. It also holds the asset host
/// that the config named and the update scene's own strings (the database is not loaded yet).
/// </summary>
public class UpdateManager : MonoBehaviour
{
    public static UpdateManager Instance;

    /// <summary>Which of the config's asset hosts (assetIp, assetIp2, assetIp3) is used.</summary>
    public static int assetIpCurrentIndex = 0;

    /// <summary>Runs each time the asset host is set.</summary>
    public static Action GetAssetIpCallBack;

    /// <summary>Where the sign-in scene reads the announcements.</summary>
    public static string anounceMentPath = string.Empty;

    /// <summary>The resource host that the client ships with (host[:port]), asked when no game config is at hand.</summary>
    public string resAssetIp = string.Empty;

    /// <summary>The game config's file name, in the asset folders.</summary>
    public string GameConfigPath = "gameconfig.txt";

    /// <summary>This client's release version.</summary>
    public int ReleaseVersion;

    /// <summary>The folder of the hotfix patches on the asset host.</summary>
    public string HotfixDir = "hotfix";

    /// <summary>The update scene's strings, one text per language (key,value a line, in Resources).</summary>
    public LanguageConfig[] LanguageConfigs = new LanguageConfig[0];

    public UISlider ProgressSlider;
    public UILabel ProgressLabel;

    /// <summary>The asset host in use (host[:port][/path]).</summary>
    [HideInInspector]
    public string assetIp = string.Empty;

    private List<LanguageTxT> languageTxts;
    private UpdateStep_Base curStep;
    private float loadResProgress;

    public string ServerPath
    {
        get { return "http://" + assetIp + AssetBundleManagerNew.AssetBundleDir; }
    }

    public string resServerPath
    {
        get { return "http://" + resAssetIp + AssetBundleManagerNew.AssetBundleDir; }
    }

    void Awake()
    {
        Instance = this;
        assetIp = resAssetIp;
        UpdateStep_Base.StepInfor.Mono = this;
        UpdateStep_Base.StepInfor.LocalAssetsPath = Application.persistentDataPath + AssetBundleManagerNew.AssetBundleDir;
        UpdateStep_Base.StepInfor.StreamingAssetsPath = Application.streamingAssetsPath + AssetBundleManagerNew.AssetBundleDir;
        UpdateStep_Base.StepInfor.ReleaseVersion = ReleaseVersion;
        GameManager.ReleaseVersion = ReleaseVersion;
        UpdateStep_Base.Event_SkipToStep = SkipToStep;
        UpdateStep_GetIp.Event_SetAssetIp = SetAssetIp;
        UpdateStep_GetIp.Event_SetApkUrl = UpdateStep_LoadPlatform.SetApkUrl;
    }

    void Start()
    {
        SkipToStep(UpdateStep_Base.Step.GetServerIp);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SkipToStep(UpdateStep_Base.Step step)
    {
        LoggerHelper.Info("UpdateManager ==> step " + step);
        switch (step)
        {
            case UpdateStep_Base.Step.GetServerIp:
                curStep = new UpdateStep_GetIp();
                break;
            case UpdateStep_Base.Step.CheckVersionNumber:
                curStep = new UpdateStep_CheckVersionNumber();
                break;
            case UpdateStep_Base.Step.CompareAndLoadFiles:
                curStep = new UpdateStep_CompareAndLoadFiles();
                break;
            case UpdateStep_Base.Step.LoadPlatform:
                curStep = new UpdateStep_LoadPlatform();
                break;
            default:
                UpdateStep_Base.CurStep = step;
                StartCoroutine(LoadRes());
                return;
        }
        curStep.Operation(GameConfigPath, assetIp);
    }

    /// <summary>
    /// Runs the update again from the start; deleteLocalConfig drops the local game config first
    /// (when it could not be read).
    /// </summary>
    public void ReUpdate(bool deleteLocalConfig)
    {
        string localConfig = UpdateStep_Base.StepInfor.LocalAssetsPath + GameConfigPath;
        if (deleteLocalConfig && File.Exists(localConfig))
        {
            File.Delete(localConfig);
        }
        SkipToStep(UpdateStep_Base.Step.GetServerIp);
    }

    private void SetAssetIp(string ip)
    {
        assetIp = ip;
        GameData.AssetIp = ip;
        SystemManager.AssetIp = ip;
        DownloadFilesManager.ServerPath = ServerPath;
        anounceMentPath = ServerPath + "anouncementFile.txt";
        if (GetAssetIpCallBack != null)
        {
            GetAssetIpCallBack();
        }
    }

    private IEnumerator LoadRes()
    {
        HotfixManager.Instance.SetConfig(ServerPath, HotfixDir, ReleaseVersion);
        yield return StartCoroutine(HotfixManager.Instance.DownLoadHotfixFile());
        loadResProgress = 0f;
        PreloadObjectManager.Instance.StartPreloadObject(OnPreloadOver);
    }

    private void OnPreloadOver()
    {
        UpdateLoadResStep(1f - loadResProgress, "PreloadOver");
        SceneManager.LoadSceneAsync(SystemManager.siginLevel);
    }

    /// <summary>
    /// The preload moved on by add (of 1) with the part named step.
    /// </summary>
    public void UpdateLoadResStep(float add, string step)
    {
        loadResProgress = Mathf.Clamp01(loadResProgress + add);
        LoggerHelper.Info("UpdateLoadResStep " + step + " " + loadResProgress);
        if (ProgressSlider != null)
        {
            ProgressSlider.value = loadResProgress;
        }
        if (ProgressLabel != null)
        {
            ProgressLabel.text = loadResProgress.ToString("0%");
        }
    }

    /// <summary>
    /// The update scene's string of that key in the player's language; empty when there is none.
    /// </summary>
    public string GetLangueTxtValue(string key)
    {
        if (languageTxts == null)
        {
            LoadLanguageTxt();
        }
        for (int i = 0; i < languageTxts.Count; i++)
        {
            if (languageTxts[i].key == key)
            {
                return languageTxts[i].value;
            }
        }
        return string.Empty;
    }

    private void LoadLanguageTxt()
    {
        languageTxts = new List<LanguageTxT>();
        LanguageConfig config = null;
        for (int i = 0; i < LanguageConfigs.Length; i++)
        {
            if (config == null || (LocalizationManager.Instance != null && LanguageConfigs[i].lantype == LocalizationManager.Instance.LanguageType))
            {
                config = LanguageConfigs[i];
            }
        }
        TextAsset text = config != null ? Resources.Load<TextAsset>(config.txtname) : null;
        if (text == null)
        {
            LoggerHelper.Warning("no update strings");
            return;
        }
        foreach (string line in text.text.Split('\n'))
        {
            int comma = line.IndexOf(',');
            if (comma > 0)
            {
                LanguageTxT txt = new LanguageTxT();
                txt.key = line.Substring(0, comma).Trim();
                txt.value = line.Substring(comma + 1).Trim();
                languageTxts.Add(txt);
            }
        }
    }
}
