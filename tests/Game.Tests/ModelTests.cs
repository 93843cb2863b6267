using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using AssetBundles;
using NetSocket.Request;
using ServerStandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// The world's model jobs, driven by the messages the server would send (handed to the game's
/// handlers as MsgProcesser hands them) and checked on the model, on the screens built from the
/// placeholder bundles, and on the requests the game writes to its connection. The game is
/// started once (GameWorld) with the config the game-server stand-in serves; a loopback listener
/// plays the server's socket.
/// </summary>
[Collection("Engine")]
public class ModelTests : IClassFixture<ModelTests.GameWorld>
{
    public class GameWorld : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "model-" + Guid.NewGuid().ToString("N"));
        private readonly GameServerStandIn configServer;
        private readonly TcpListener listener;
        private readonly Socket serverSide;

        public GameWorld()
        {
            EngineHost.Reset();
            Directory.CreateDirectory(dir + AssetBundleManagerNew.AssetBundleDir);
            File.WriteAllText(dir + AssetBundleManagerNew.AssetBundleDir + AssetBundleManagerNew.GetManifestName(AssetType.UI), string.Empty);
            File.WriteAllText(dir + AssetBundleManagerNew.AssetBundleDir + AssetBundleManagerNew.GetManifestName(AssetType.Normal), string.Empty);
            EngineHost.PersistentDataPath = dir;
            EngineHost.StreamingAssetsPath = Path.Combine(RepoRoot(), "StreamingAssets");
            configServer = GameServerStandIn.Start(Path.Combine(RepoRoot(), "stubs", "server"), 0, 0);
            SystemManager.sid = 1;
            SystemManager.server_config_url = configServer.BaseUrl + "do.php";

            GameObject uiRoot = new GameObject("UI Root");
            new GameObject("Camera").transform.parent = uiRoot.transform;
            GameObject game = new GameObject("GameManager");
            game.AddComponent<Audio.AudioManager>();
            game.AddComponent<CutSceneManager>();
            game.AddComponent<ParticleManager>();
            game.AddComponent<CfgDatabase>().dbObjs = new List<GameObject>();
            game.AddComponent<GameManager>();
            game.AddComponent<DLManager>();
            SystemManager system = game.AddComponent<SystemManager>();
            system.SetDatabase(new GameObject("DataBase").AddComponent<DataBase>());
            system.BindDB();
            new GameObject("PlatformSdkManager").AddComponent<PlatformSdkManager>();
            new GameObject("LuaPanelManager").AddComponent<LuaPanelManager>();
            new GameObject("PreLoadUIManager").AddComponent<PreLoadUIManager>().StartPreloadUI();
            LoadConfigManager loader = game.AddComponent<LoadConfigManager>();
            bool loaded = false;
            loader.StartCoroutine(Load(loader, () => loaded = true));
            RunUntil(() => loaded);

            AssetBundleManagerNew.LoadAssetbundleFromStreamAssets = false;
            AssetBundleManagerNew.LoadAssetbundleFromPersistPath = true;
            AssetBundleManagerNew.SetSourceAssetBundleDirectory();
            AssetBundleLoadManifestOperation load = AssetBundleManagerNew.Initialize(AssetType.UI);
            RunUntil(() => load.IsDone());
            load = AssetBundleManagerNew.Initialize(AssetType.Normal);
            RunUntil(() => load.IsDone());
            // GUIManager starts loading every screen when it starts.
            new GameObject("GUIManager").AddComponent<GUIManager>();
            RunUntil(() => GUIManager.MainGUIPanel != null && GUIManager.WuxunPanel != null && GUIManager.BagPanel != null);
            // The main screen's mission track shows the main line in its first row, which its
            // prefab carries.
            UnityEngine.Object.Instantiate(Resources.Load<missionTemplate>("missionTemplate").gameObject, GUIManager.MainGUIPanel._taskList.transform);
            // Its rows of icons and buttons (arrays in the prefab; the placeholder leaves them empty).
            FillArrays(GUIManager.MainGUIPanel, 40);
            new GameObject("MsgManager").AddComponent<MsgManager>();
            new GameObject("WorldManager").AddComponent<WorldManager>();
            new GameObject("PlayerManager").AddComponent<PlayerManager>();
            new GameObject("MonsterManager").AddComponent<MonsterManager>();
            new GameObject("RemotePlayerManager").AddComponent<RemotePlayerManager>();
            new GameObject("MapManager").AddComponent<MapManager>();
            // The head texts' pool, as the scene's prefab carries it (its "InitialHudtext" menu).
            HeadTextEffectManager heads = new GameObject("HeadTextEffectManager").AddComponent<HeadTextEffectManager>();
            HeadTextDisplay display = Resources.Load<HeadTextDisplay>("HudText");
            heads.HudTextPrefab = display.gameObject;
            HUDText hud = display.hudText;
            hud.HeadwordPrefabs = new List<GameObject>();
            hud.CurveList = new List<HeadWordsCurve>();
            foreach (HeadWordsUsage usage in Enum.GetValues(typeof(HeadWordsUsage)))
            {
                hud.HeadwordPrefabs.Add(Resources.Load<UILabel>("HeadWord" + usage).gameObject);
                hud.CurveList.Add(new HeadWordsCurve());
            }
            heads.InitialHudtext();

            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            NetworkManager.ClientHandle.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            serverSide = listener.AcceptSocket();
            RunUntil(() => NetworkManager.ClientHandle.IsConnected);
        }

        public void Dispose()
        {
            NetworkManager.ClientHandle.Disconnect(false);
            serverSide.Close();
            listener.Stop();
            configServer.Stop();
            // The bundle manager's cache is the game's own (static) and outlives the engine's reset.
            AssetBundleManagerNew.ReleaseAllAssetbundles();
            EngineHost.Reset();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The bytes the game wrote to its connection since the last call.
        /// </summary>
        public byte[] Sent()
        {
            MemoryStream ms = new MemoryStream();
            for (int i = 0; i < 3; i++)
                EngineHost.RunFrame();
            System.Threading.Thread.Sleep(50);
            byte[] buf = new byte[65536];
            while (serverSide.Available > 0)
                ms.Write(buf, 0, serverSide.Receive(buf));
            return ms.ToArray();
        }
    }

    private readonly GameWorld world;

    public ModelTests(GameWorld world)
    {
        this.world = world;
        world.Sent();
    }

    static string RepoRoot()
    {
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (Directory.Exists(Path.Combine(d.FullName, "StreamingAssets", "DataBase")))
                return d.FullName;
        throw new DirectoryNotFoundException("StreamingAssets");
    }

    static IEnumerator Load(LoadConfigManager loader, Action done)
    {
        yield return loader.StartCoroutine(loader.LoadFromLocal());
        done();
    }

    private static void RunUntil(Func<bool> done)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed < TimeSpan.FromSeconds(30))
            EngineHost.RunFrame();
        Assert.True(done());
    }

    /// <summary>
    /// Gives a screen's empty arrays of engine objects the entries its prefab lists (blank
    /// children carrying what the array holds).
    /// </summary>
    private static void FillArrays(Component screen, int count)
    {
        foreach (var f in screen.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
        {
            Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : null;
            Array a = f.GetValue(screen) as Array;
            if (t == null || (a != null && a.Length > 0) || !(t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)))
                continue;
            a = Array.CreateInstance(t, count);
            for (int i = 0; i < count; i++)
            {
                GameObject go = new GameObject(f.Name + i);
                go.transform.parent = screen.transform;
                a.SetValue(t == typeof(GameObject) ? (object)go : (t == typeof(Transform) ? (object)go.transform : go.AddComponent(t)), i);
            }
            f.SetValue(screen, a);
        }
    }

    /// <summary>
    /// Fills a screen part's empty engine-object fields with children carrying what each field
    /// holds, two levels deep, as its prefab would (the engine's placeholder fills one level).
    /// </summary>
    private static void AsThePrefab(Component part, int depth = 2)
    {
        foreach (var f in part.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
        {
            if (f.GetValue(part) as UnityEngine.Object != null)
                continue;
            Type t = f.FieldType;
            if (t != typeof(GameObject) && !(typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Transform)))
                continue;
            GameObject go = new GameObject(f.Name);
            go.transform.parent = part.transform;
            if (t == typeof(GameObject))
            {
                f.SetValue(part, go);
                continue;
            }
            Component c = go.AddComponent(t);
            f.SetValue(part, c);
            if (depth > 1)
                AsThePrefab(c, depth - 1);
        }
    }

    private static void Receive(Protocol_base msg)
    {
        new MsgProcesser().ProceedMsg(msg.msg_type_, msg);
    }

    private static bool Contains(byte[] all, byte[] part)
    {
        for (int i = 0; i + part.Length <= all.Length; i++)
        {
            int j = 0;
            while (j < part.Length && all[i + j] == part[j]) j++;
            if (j == part.Length) return true;
        }
        return false;
    }

    private void AssertSent(Protocol_base expected)
    {
        Assert.True(Contains(world.Sent(), expected.writebyte()), "the game did not send this " + expected.GetType().Name);
    }

    private static void JoinWorld(uint level = 2)
    {
        s2c_join_world_res msg = new s2c_join_world_res();
        msg.cid = 77;
        msg.iid = 5001;
        msg.name = "hero";
        msg.level = level;
        msg.carr = 1;
        msg.map_id = 1001;
        msg.x = 40;
        msg.y = 60;
        msg.hp = 900;
        msg.max_hp = 1000;
        msg.gold = 123;
        Receive(msg);
        // The server answers the entry's request for the offline fighting's state.
        s2c_ply_msg offline = new s2c_ply_msg();
        offline.tp = 14;
        offline.subtp = 1;
        offline.offline_robot_start_data = new msg_offline_robot_start_data();
        Receive(offline);
    }

    [Fact]
    public void EnteringTheWorldSetsTheRoleItsAttributesAndMap()
    {
        JoinWorld();
        byte[] sentOnEntry = world.Sent();
        RoleInfo role = PlayerManager.characterInfo;
        Assert.Equal(77u, role.cid);
        Assert.Equal("hero", role.name);
        Assert.Equal(2u, role.level);
        Assert.Equal(1001u, role.map_id);
        Assert.Equal(900, role.hp);
        Assert.Equal(1000, role.max_hp);
        Assert.Equal(123u, role.gold);
        // The carr-level table gives the exp that the role's level needs.
        Assert.Equal(300L, role.max_exp_);
        // Among the entry's requests: the offline fighting's state.
        c2s_ply_msg offline = new c2s_ply_msg();
        offline.tp = 14;
        offline.subtp = 1;
        Assert.True(Contains(sentOnEntry, offline.writebyte()));
    }

    private static s2c_item_change CountChange(uint id, uint cnt, int gold = 0)
    {
        s2c_item_change change = new s2c_item_change();
        change.modcnts = new List<modcnts> { new modcnts { id = id, cnt = cnt } };
        change.gold = gold;
        return change;
    }

    /// <summary>
    /// The bag job: the items the server lists show in the bag screen; using, splitting, selling
    /// and sorting send their requests, and the server's answers change the bag.
    /// </summary>
    [Fact]
    public void ItemsArriveInTheBagAndAreUsedSplitSoldAndSorted()
    {
        JoinWorld();
        s2c_get_items_res res = new s2c_get_items_res();
        res.info = new itemInfo();
        res.info.maxi = 30;
        res.info.itm = new List<ItemInfo>
        {
            new ItemInfo { id = 11, tpid = 1001, cnt = 5 },
            new ItemInfo { id = 12, tpid = 1002, cnt = 3 },
        };
        Receive(res);
        BagPad bag = GUIManager.BagPanel;
        // The bag's grid, as the prefab carries it (built by the editor's "creatBag" menu).
        bag.creatBag();
        bag.ShowPad(true);
        bag.SetBagItems();
        bag.RefreshBagItems();
        EngineHost.RunFrame();
        GuiBagItem shown = Array.Find(bag.gbisBagItem, g => g.bagItem != null && g.bagItem.info.id == 11);
        Assert.NotNull(shown);
        Assert.Equal(5u, shown.bagItem.info.cnt);

        // Used (the tooltip's button): the request, then the server's new count.
        GameDataManager.itemData._realUseItem(11, 1001);
        AssertSent(new c2s_use_uitem { id = 11, idx = -9999999, batch = -9999999 });
        Receive(CountChange(11, 4));
        Receive(new s2c_use_uitem_res { res = 1 });
        Assert.Equal(4u, PlayerManager.bagPacks.BagItemPackIndexs[11].info.cnt);

        // Split (the trade and stall screens): two of the four go to a new stack.
        GameDataManager.itemData.split_item(11, 2);
        AssertSent(new c2s_split_item { id = 11, spcnt = 2 });
        s2c_split_item_res split = new s2c_split_item_res { res = 1 };
        split.frm = new s2c_split_item_res.frmC { id = 11, cnt = 2 };
        split.to = new s2c_split_item_res.toC { id = 13, cnt = 2 };
        Receive(split);
        Assert.Equal(2u, PlayerManager.bagPacks.BagItemPackIndexs[11].info.cnt);
        Assert.Equal(2u, PlayerManager.bagPacks.BagItemPackIndexs[13].info.cnt);
        Assert.Equal(1001u, PlayerManager.bagPacks.BagItemPackIndexs[13].info.tpid);

        // Sold from the bag's sale page: the stack goes and its price comes in.
        uint gold = PlayerManager.characterInfo.gold;
        bag.SaleItemById(shown);
        AssertSent(new c2s_sell_item { id = 11 });
        Receive(CountChange(11, 0, 20));
        Receive(new s2c_sell_item_res { res = 1, id = 11 });
        Assert.False(PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(11));
        Assert.Equal(gold + 20, PlayerManager.characterInfo.gold);

        // Sorted by the bag's arrange button.
        bag.OnClickBtnArrange();
        AssertSent(new c2s_sort_pkg { tp = 0 });
    }

    /// <summary>
    /// The monsters job: a monster the server shows enters the monster manager with its place
    /// and life; the server's blow that kills it marks it dead, and it goes when it leaves the
    /// player's sight.
    /// </summary>
    [Fact]
    public void MonstersAppearDieAndLeave()
    {
        JoinWorld();
        // The client's monster table row (Monster.csv) of the server's monster 3002.
        SystemManager.database.monsterIndexs[3002] = new Monster { id = 3002, name = "Boar King", modelId = 301, monLvl = 5 };
        SystemManager.database.MonsterModels = new[] { new MonsterModel { id = 301, bundlelName = "mon_boar" } };
        MonsterInfo boar = new MonsterInfo();
        boar.iid = 9001;
        boar.mid = 3002;
        boar.x = 44;
        boar.y = 62;
        boar.hp = 500;
        boar.max_hp = 500;
        Receive(new s2c_monster_enter_zone { monsters = new List<MonsterInfo> { boar } });
        EngineHost.RunFrame();
        MonsterController mc = MonsterManager.Instance.MonsterControllers[9001];
        Assert.Same(mc, PlayerManager.Instance.Recipients[9001]);
        RunUntil(() => mc.IsValid());

        s2c_attchange blow = new s2c_attchange { iid = 9001 };
        blow.hpchange = new msg_hpchange { hpadd = -500, die = true, frm_iid = 5001 };
        Receive(blow);
        EngineHost.RunFrame();
        Assert.False(mc.IsValid());

        Receive(new s2c_sprite_leave_zone { iidary = new List<uint> { 9001 } });
        Assert.False(MonsterManager.Instance.MonsterControllers.ContainsKey(9001));
        Assert.False(PlayerManager.Instance.Recipients.ContainsKey(9001));
    }

    /// <summary>
    /// The skills job: the server's skill list fills the skill data and the skill bar; training a
    /// skill sends its request and the server's level-up raises it.
    /// </summary>
    [Fact]
    public void TheSkillListArrivesAndASkillLevelsUp()
    {
        JoinWorld();
        // The skill bar's buttons, as the main screen's prefab carries them.
        AsThePrefab(GUIManager.MainGUIPanel.playerskillusec);
        s2c_get_skill_info_res info = new s2c_get_skill_info_res();
        info.skills = new List<skillsInfo> { new skillsInfo { skid = 1, sklvl = 1, islearn = true } };
        Receive(info);
        Assert.Equal(1u, GameDataManager.skillData.get_skill_list()[1].sklvl);

        GameDataManager.skillData.SendSkillUpMsg(1);
        AssertSent(new c2s_skexp_up { skid = 1 });
        Receive(new s2c_skillup_res { skid = 1, sklvl = 2 });
        Assert.Equal(2u, GameDataManager.skillData.get_skill_list()[1].sklvl);
    }
}
