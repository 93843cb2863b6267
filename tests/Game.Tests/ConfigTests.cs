using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using AssetBundles;
using ServerStandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// The config load job: LoadConfigManager.LoadFromLocal on the desktop path, where
/// CfgDatabase.LoadAll builds every table from the config server's do.php and the client XML
/// files, and the language table comes from the shipped CSV. The config server is the
/// game-server stand-in's do.php.
/// </summary>
[Collection("Engine")]
public class ConfigTests
{
    internal static string RepoRoot()
    {
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
        {
            if (Directory.Exists(Path.Combine(dir.FullName, "StreamingAssets", "DataBase")))
                return dir.FullName;
        }
        throw new DirectoryNotFoundException("StreamingAssets");
    }

    [Fact]
    public void LoadFromLocalFillsTheServerAndClientTables()
    {
        EngineHost.Reset();
        EngineHost.StreamingAssetsPath = Path.Combine(RepoRoot(), "StreamingAssets");
        GameServerStandIn server = GameServerStandIn.Start(Path.Combine(RepoRoot(), "stubs", "server"));
        try
        {
            SystemManager.sid = 1;
            SystemManager.server_config_url = server.BaseUrl + "do.php";

            GameObject game = new GameObject("GameManager");
            game.AddComponent<CfgDatabase>().dbObjs = new List<GameObject>();
            game.AddComponent<GameManager>();
            game.AddComponent<DLManager>();
            SystemManager system = game.AddComponent<SystemManager>();
            system.SetDatabase(new GameObject("DataBase").AddComponent<DataBase>());
            system.BindDB();
            LoadConfigManager loader = game.AddComponent<LoadConfigManager>();

            bool done = false;
            loader.StartCoroutine(Run(loader, () => done = true));
            Stopwatch clock = Stopwatch.StartNew();
            while (!done && clock.Elapsed < TimeSpan.FromSeconds(30))
                EngineHost.RunFrame();
            Assert.True(done);

            Assert.Equal("Healing Potion", CfgDatabase.svrItemConfig.get_item_conf(1001).GetStr("itemname"));
            Assert.Equal("Boar King", CfgDatabase.svrMonsterConfig.get_monster_data(3002).name);
            Assert.Equal(10, CfgDatabase.svrLevelConfig.get_level_data(101u).tm);
            Assert.Equal("30", CfgDatabase.clientGeneralConfig.GetCommonConf("curlvl"));
            Assert.Equal("Connecting to the server...", SystemManager.database.GetLanguagePark("systemprompt", "0"));
        }
        finally
        {
            server.Stop();
            EngineHost.Reset();
        }
    }

    /// <summary>
    /// The language table read as the program reads it (DataBase through CsvImporter): a text that holds a comma is
    /// written quoted and comes back whole, not cut at its first comma.
    /// </summary>
    [Fact]
    public void LanguageTextsWithACommaComeBackWhole()
    {
        EngineHost.Reset();
        EngineHost.StreamingAssetsPath = Path.Combine(RepoRoot(), "StreamingAssets");
        try
        {
            DataBase db = new GameObject("DataBase").AddComponent<DataBase>();
            db.Initial(true);
            Assert.Equal("A plain iron sword, the first blade of every warrior.", db.GetLanguagePark("itemname", "desc_2001"));
            foreach (string line in File.ReadLines(Path.Combine(EngineHost.StreamingAssetsPath, "DataBase", "LanguagePack.csv")))
            {
                string[] cells = line.Split(',', 3);
                if (cells.Length == 3 && cells[2].StartsWith("\""))
                    Assert.Equal(cells[2].Trim('"'), db.GetLanguagePark(cells[0], cells[1]));
            }
        }
        finally
        {
            EngineHost.Reset();
        }
    }

    /// <summary>
    /// The downloader stopped while its downloads run (LoadFromLocal stops it before its batch) still starts the
    /// next batch's file.
    /// </summary>
    [Fact]
    public void ABatchAfterAStopDuringDownloadsStarts()
    {
        EngineHost.Reset();
        try
        {
            DLManager dl = new GameObject("GameManager").AddComponent<DLManager>();
            string url = "file:///" + Path.Combine(RepoRoot(), "StreamingAssets", "DataBase", "LanguagePack.csv");
            for (int i = 0; i < 5; i++)
                dl.Add(new DownLoadFile(null) { isConfig = true, url = url });
            dl.StartDownLoad();
            EngineHost.RunFrame();
            dl.StopDownLoad();
            DownLoadFile next = new DownLoadFile(null) { isConfig = true, url = url };
            dl.Add(next);
            dl.StartDownLoad();
            EngineHost.RunFrame();
            Assert.Equal(DownloadState.Downloading, next.state);
        }
        finally
        {
            EngineHost.Reset();
        }
    }

    /// <summary>
    /// A per-thousand attribute (named in general.xml's thousand_Str list) is given in hundredths with its fraction.
    /// </summary>
    [Fact]
    public void APerThousandValueComesInHundredthsWithItsFraction()
    {
        EngineHost.Reset();
        try
        {
            GameObject obj = new GameObject("client_general");
            DatabaseClientGeneral general = obj.AddComponent<DatabaseClientGeneral>();
            byte[] xml = System.Text.Encoding.UTF8.GetBytes("<root><common><cfg id=\"thousand_Str\" val=\"crit_rate,dodge_rate\"/></common></root>");
            new GameObject("GameManager").AddComponent<CfgDatabase>().LoadClientCfgByData("general", xml, false, true, obj);
            cfg_root_base.DeserializeAll(general.data);
            Assert.Equal(12.5, general.ChangeThousandToHundred("crit_rate", 125));
        }
        finally
        {
            EngineHost.Reset();
        }
    }

    /// <summary>
    /// The mission that a class's next level asks (general.cxml carr's carrlvl rows, attchk "finmis") comes from the
    /// row of the level asked: a role of class level 1 is asked the second row's, not the first's.
    /// </summary>
    [Fact]
    public void AClassLevelsMissionIsReadFromItsOwnRow()
    {
        EngineHost.Reset();
        try
        {
            DatabaseGeneral general = new GameObject("general").AddComponent<DatabaseGeneral>();
            cfg_general_carr carr = new cfg_general_carr { id = 1 };
            for (int lvl = 1; lvl <= 2; lvl++)
            {
                cfg_general_carrlvl row = new cfg_general_carrlvl { lvl = lvl };
                row.attchk.Add(new cfg_attchk_base { name = "level", min = 50 * lvl });
                row.attchk.Add(new cfg_attchk_base { name = "finmis", equal = 49 + lvl });
                carr.carrlvl.AddToList(lvl, row);
            }
            carr.carrlvl.OnAfterDeserialize();
            general.data.carr[1] = carr;
            Assert.Equal(50u, general.GetCarrlvlNeedMis(1, 0));
            Assert.Equal(51u, general.GetCarrlvlNeedMis(1, 1));
        }
        finally
        {
            EngineHost.Reset();
        }
    }

    /// <summary>
    /// A screen's bundle released (ReleaseUIAssetbundle) while it still downloads is unloaded once it lands, and the
    /// request waiting on it still finishes.
    /// </summary>
    [Fact]
    public void AScreenBundleReleasedWhileDownloadingIsUnloadedOnceItLands()
    {
        EngineHost.Reset();
        string dir = Path.Combine(Path.GetTempPath(), "bundles-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir + AssetBundleManagerNew.AssetBundleDir);
        File.WriteAllText(dir + AssetBundleManagerNew.AssetBundleDir + AssetBundleManagerNew.GetManifestName(AssetType.UI), string.Empty);
        EngineHost.PersistentDataPath = dir;
        try
        {
            AssetBundleManagerNew.LoadAssetbundleFromPersistPath = true;
            AssetBundleManagerNew.SetSourceAssetBundleDirectory();
            AssetBundleManagerNew bundles = new GameObject("GameManager").AddComponent<AssetBundleManagerNew>();
            AssetBundleLoadManifestOperation manifest = AssetBundleManagerNew.Initialize(AssetType.UI);
            for (int i = 0; i < 100 && !manifest.IsDone(); i++)
                EngineHost.RunFrame();
            ABLoadInfo info = bundles.CreatUIAB("releasedpanel", true);
            AssetBundleManagerNew.ReleaseUIAssetbundle("releasedpanel");
            for (int i = 0; i < 100 && !info.IsDone; i++)
                EngineHost.RunFrame();
            Assert.True(info.IsDone);
            string error;
            Assert.Null(AssetBundleManagerNew.GetLoadedAssetBundle(info.AssetbundleName, true, out error));
        }
        finally
        {
            AssetBundleManagerNew.ReleaseAllAssetbundles();
            EngineHost.Reset();
            Directory.Delete(dir, true);
        }
    }

    static IEnumerator Run(LoadConfigManager loader, Action done)
    {
        yield return loader.StartCoroutine(loader.LoadFromLocal());
        done();
    }
}
