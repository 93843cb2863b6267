using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// The config load job: LoadConfigManager.LoadFromLocal on the desktop path, where
/// CfgDatabase.LoadAll builds every table from the config server's do.php and the client XML
/// files, and the language table comes from the shipped CSV.
/// </summary>
public class ConfigTests
{
    static string StreamingAssets()
    {
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
        {
            string path = Path.Combine(dir.FullName, "StreamingAssets");
            if (Directory.Exists(Path.Combine(path, "DataBase")))
                return path;
        }
        throw new DirectoryNotFoundException("StreamingAssets");
    }

    /// <summary>
    /// do.php on loopback: get_conf&amp;name=X, get_mons and get_maps answer the table file of
    /// that name from the server tables' folder.
    /// </summary>
    sealed class ConfigServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        public readonly string Url;

        public ConfigServer(string tables)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/do.php";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = _listener.GetContext(); }
                    catch (Exception) { return; }
                    string query = ctx.Request.Url.Query;
                    string name = query.Contains("get_mons") ? "mons" : query.Contains("get_maps") ? "maps" : ctx.Request.QueryString["name"];
                    string file = Path.Combine(tables, name + ".cxml");
                    byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                    ctx.Response.StatusCode = body.Length > 0 ? 200 : 404;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    [Fact]
    public void LoadFromLocalFillsTheServerAndClientTables()
    {
        EngineHost.Reset();
        EngineHost.StreamingAssetsPath = StreamingAssets();
        using (var server = new ConfigServer(Path.Combine(EngineHost.StreamingAssetsPath, "assetbundles_android", "config")))
        {
            SystemManager.sid = 1;
            SystemManager.server_config_url = server.Url;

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
            Assert.Equal(600, CfgDatabase.svrLevelConfig.get_level_data(101u).tm);
            Assert.Equal("30", CfgDatabase.clientGeneralConfig.GetCommonConf("curlvl"));
            Assert.Equal("Connecting to the server...", SystemManager.database.GetLanguagePark("systemprompt", "0"));
        }
        EngineHost.Reset();
    }

    static IEnumerator Run(LoadConfigManager loader, Action done)
    {
        yield return loader.StartCoroutine(loader.LoadFromLocal());
        done();
    }
}
