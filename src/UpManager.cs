/*
 * Checks a remote server for changed asset bundles and queues them for download. StartUpdate
 * starts two coroutines that run independently: one fetches the remote version text and then reads
 * or seeds the local version file, and the other parses the remote and local file lists into
 * GameFileVersionConfig entries and hands each missing remote entry to DLManager. Both request
 * URLs are built before either coroutine yields, so both query strings use the LocalVersion held
 * when StartUpdate is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using AssetBundles;
using UnityEngine;
using XLua;
using Random = UnityEngine.Random;

public class UpManager : MonoBehaviour
{
    private string RemoteFileListName = "rr.unity3d";
    public static string VersionNumberFileName = "version.txt";
    public static string LocalFileListName = "rr.dat";

    public string assetIp = "192.168.1.139";
    private string LocalVersion = "100";
    private string RemoteVersion = string.Empty;

    private List<GameFileVersionConfig> LocalFileList = new List<GameFileVersionConfig>();
    private List<GameFileVersionConfig> RemoteFileList = new List<GameFileVersionConfig>();

    public static UpManager Instance;

    public string ResPath
    {
        get { return "http://" + assetIp + AssetBundleManagerNew.AssetBundleDir; }
    }

    public string VerRandom
    {
        // Makes each request URL differ, such as "?100_457". The integer Random.Range excludes its
        // upper bound, so the number is 1 to 999.
        get { return "?" + LocalVersion + "_" + Random.Range(1, 1000); }
    }

    public static string LocalAssetsPath
    {
        get { return Application.persistentDataPath + AssetBundleManagerNew.AssetBundleDir; }
    }

    // Use this for initialization
    private void Awake()
    {
        // Exposes this component through a static field; OnDestroy clears it again.
        Instance = this;
    }

    public void StartUpdate()
    {
        DoCheckVerFile();
        DoCheckFileList();
    }

    private void DoCheckVerFile()
    {
        StartCoroutine(_LoadRemoteVerFile());
    }

    private IEnumerator _LoadRemoteVerFile()
    {
        WWW Down = new WWW(ResPath + VersionNumberFileName + VerRandom);
        // Suspends the coroutine until the request completes.
        yield return Down;
        RemoteVersion = Down.text;
        LoadLocalVerFile();
    }

    private List<GameFileVersionConfig> LoadLocalFileList()
    {
        if (!File.Exists(LocalAssetsPath + LocalFileListName))
        {
            // Seeds a missing list with only VerHead. ConvertToVerConfg strips that header, so a
            // new install yields an empty list and every remote entry counts as new.
            FileApp.WriteFileToDisk(LocalAssetsPath + LocalFileListName, SystemManager.instance.VerHead);
        }
        return ConvertToVerConfg(FileApp.ReadLocalFile(LocalAssetsPath + LocalFileListName), 1);
    }

    private void DoCheckFileList()
    {
        StartCoroutine(_LoadRemoteFileList());
    }

    private IEnumerator _LoadRemoteFileList()
    {
        int TotalSuccNum = 0;

        WWW Down = new WWW(ResPath + RemoteFileListName + VerRandom);
        yield return Down;
        // On a failed request nothing is queued and the local list is not loaded.
        if (Down.error != null)
        {
            yield break;
        }
        RemoteFileList = ConvertToVerConfg(Down.text, 0);
        LocalFileList = LoadLocalFileList();
        for (int i = 0, max = RemoteFileList.Count; i < max; ++i)
        {
            // Relies on GameFileVersionConfig equality to match entries. Every remote entry
            // without a match is queued.
            if (!LocalFileList.Contains(RemoteFileList[i]))
            {
                DownLoadFile NewFile = new DownLoadFile(RemoteFileList[i]);
                DLManager.Instance.Add(NewFile);
                TotalSuccNum++;
            }
        }
        // Downloading starts only when at least one file was queued.
        if (TotalSuccNum > 0)
        {
            DLManager.Instance.StartDownLoad();
        }
    }

    private void LoadLocalVerFile()
    {
        // The version file is written only when it is missing, so an existing local version is
        // kept and read back.
        if (!File.Exists(LocalAssetsPath + VersionNumberFileName))
        {
            if (string.IsNullOrEmpty(RemoteVersion))
            {
                FileApp.WriteFileToDisk(LocalAssetsPath + VersionNumberFileName, LocalVersion);
            }
            else
            {
                FileApp.WriteFileToDisk(LocalAssetsPath + VersionNumberFileName, RemoteVersion);
            }
        }
        LocalVersion = FileApp.ReadLocalFile(LocalAssetsPath + VersionNumberFileName);
    }

    private List<GameFileVersionConfig> ConvertToVerConfg(string str, int usrLocal)
    {
        str = str.Replace(SystemManager.instance.VerHead, string.Empty);
        // Splitting on commas and line breaks flattens each record into filename, md5 and size
        // tokens.
        string[] strArray = str.Split(new string[] {",", "\n", "\r"}, StringSplitOptions.RemoveEmptyEntries);
        int classArraySectionCount = GameFileVersionConfig.Length;
        // One triple is subtracted. For example, 12 tokens give 12/3 - 1 = 3 entries.
        int FileNum = (strArray.Length/3) - 1;
        var files = new List<GameFileVersionConfig>();
        if (FileNum > 0)
        {
            for (var i = 0; i < FileNum; i++)
            {
                var NewFile = new GameFileVersionConfig();
                NewFile.filename = strArray[i*classArraySectionCount];
                NewFile.md5text = strArray[i*classArraySectionCount + 1];
                // Convert.ToInt32 throws FormatException on a non-numeric size.
                NewFile.fileSize = Convert.ToInt32(strArray[i*classArraySectionCount + 2]);
                NewFile.useLocal = usrLocal;
                files.Add(NewFile);
            }
        }
        return files;
    }

    private void StartDownLoad()
    {
        
    }

    public void OnDestroy()
    {
        Instance = null;
    }
}
