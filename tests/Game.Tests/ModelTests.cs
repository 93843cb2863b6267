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
            EngineHost.StreamingAssetsPath = Path.Combine(ConfigTests.RepoRoot(), "StreamingAssets");
            configServer = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"), 0, 0);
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
            game.AddComponent<LocalizationManager>();
            SystemManager system = game.AddComponent<SystemManager>();
            system.SetDatabase(new GameObject("DataBase").AddComponent<DataBase>());
            system.BindDB();
            new GameObject("PlatformSdkManager").AddComponent<PlatformSdkManager>();
            new GameObject("LuaPanelManager").AddComponent<LuaPanelManager>();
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
            // The common atlases load once the manifests are in.
            new GameObject("PreLoadUIManager").AddComponent<PreLoadUIManager>().StartPreloadUI();
            // GUIManager starts loading every screen when it starts.
            new GameObject("GUIManager").AddComponent<GUIManager>();
            RunUntil(() => GUIManager.MainGUIPanel != null && GUIManager.WuxunPanel != null && GUIManager.BagPanel != null);
            // The title bar above the big screens, an object of the UI root that the manager points at.
            GUIManager.Instance.titleShow = new GameObject("TitleShow").AddComponent<TitleShow>();
            GUIManager.Instance.titleShow.transform.parent = GameObject.Find("UI Root/Camera").transform;
            // The main screen's mission track shows the main line in its first row, which its
            // prefab carries.
            UnityEngine.Object.Instantiate(Resources.Load<missionTemplate>("missionTemplate").gameObject, GUIManager.MainGUIPanel._taskList.transform);
            // Its rows of icons and buttons (arrays in the prefab; the placeholder leaves them empty).
            FillArrays(GUIManager.MainGUIPanel, 40);
            // The festival and merged-server icons carry their sprite.
            GUIManager.MainGUIPanel.FirstIcons[5].AddComponent<UISprite>();
            GUIManager.MainGUIPanel.FirstIcons[13].AddComponent<UISprite>();
            // The skill bar's buttons, as the main screen's prefab carries them.
            AsThePrefab(GUIManager.MainGUIPanel.playerskillusec);
            // and their cooldown parts, one a button (the anger skill's, the fifth, is read by auto-battle).
            GUIManager.MainGUIPanel.playerskillusec.skills = new List<SkillCoolDownCom>();
            for (int i = 0; i < 6; i++)
                GUIManager.MainGUIPanel.playerskillusec.skills.Add(new SkillCoolDownCom { CoolTimeShow = new GameObject("CoolTimeShow").AddComponent<UILabel>() });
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

            MapScene(game);

            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            NetworkManager.ClientHandle.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            serverSide = listener.AcceptSocket();
            RunUntil(() => NetworkManager.ClientHandle.IsConnected);
        }

        /// <summary>
        /// What the "Map" scene holds for the player in the world: the terrain manager (GameManager's
        /// field), the camera that follows the player, the player with its joystick (the world
        /// manager's controls), the mini map and the loading screen.
        /// </summary>
        private static void MapScene(GameObject game)
        {
            typeof(GameManager).GetField("_terrainWorldManager", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(game.GetComponent<GameManager>(), game.AddComponent<TerrainWorldManager>());
            Loading loading = new GameObject("Loading").AddComponent<Loading>();
            AsThePrefab(loading, 1);
            SystemManager.instance._loading = loading;
            // The loading screen's tips (the LoadingTips table): it shows one as it opens.
            SystemManager.database.LoadingTips = new[] { new LoadingTips { id = 1, str = "Rest in town to heal." }, new LoadingTips { id = 2, str = "Potions sell at the shop." } };
            new GameObject("DirParticleShow").AddComponent<DirParticleShow>();
            new GameObject("BossGraveManager").AddComponent<BossGraveManager>();
            new GameObject("NpcManager").AddComponent<NpcManager>();
            new GameObject("DropItemManager").AddComponent<DropItemManager>();
            GameObject camera = new GameObject("Main Camera");
            camera.AddComponent<Camera>();
            camera.tag = "MainCamera";
            GameObject rig = new GameObject("CameraController");
            rig.SetActive(false);
            CameraController follow = rig.AddComponent<CameraController>();
            follow.theCamera = camera.GetComponent<Camera>();
            GameObject joystick = new GameObject("Joystick");
            WorldManager.Instance.controlmanager = joystick;
            GameObject player = new GameObject("Player");
            player.SetActive(false);
            PlayController pc = player.AddComponent<PlayController>();
            pc.Joystick = joystick.AddComponent<ETCJoystick>();
            pc.cameraCurrent = follow.theCamera;
            follow.TargetTransform = player.transform;
            rig.SetActive(true);
            player.SetActive(true);
            GameObject mini = new GameObject("MiniMap");
            mini.transform.parent = GameObject.Find("UI Root/Camera").transform;
            AsThePrefab(mini.AddComponent<MiniMap>(), 1);
            // The world's roots carry DonNotDestroy: they outlive the terrain scenes that map changes load.
            foreach (GameObject root in UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects())
                root.AddComponent<DonNotDestroy>();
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
    /// Monster 3002 (a boar) as the server shows it (x and y in hundredths of a tile).
    /// </summary>
    private static MonsterInfo Boar(uint iid, uint x, uint y)
    {
        // The client's monster table row (Monster.csv) of the server's monster 3002.
        SystemManager.database.monsterIndexs[3002] = new Monster { id = 3002, name = "Boar King", modelId = 301, monLvl = 5 };
        SystemManager.database.MonsterModels = new[] { new MonsterModel { id = 301, bundlelName = "mon_boar" } };
        return new MonsterInfo { iid = iid, mid = 3002, x = x, y = y, hp = 500, max_hp = 500 };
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
        Receive(new s2c_monster_enter_zone { monsters = new List<MonsterInfo> { Boar(9001, 44, 62) } });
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
        s2c_get_skill_info_res info = new s2c_get_skill_info_res();
        info.skills = new List<skillsInfo> { new skillsInfo { skid = 1, sklvl = 1, islearn = true } };
        Receive(info);
        Assert.Equal(1u, GameDataManager.skillData.get_skill_list()[1].sklvl);

        GameDataManager.skillData.SendSkillUpMsg(1);
        AssertSent(new c2s_skexp_up { skid = 1 });
        Receive(new s2c_skillup_res { skid = 1, sklvl = 2 });
        Assert.Equal(2u, GameDataManager.skillData.get_skill_list()[1].sklvl);
    }

    /// <summary>
    /// The server's answer that puts the player on a map (x and y in hundredths of a tile).
    /// </summary>
    private static void MapChange(uint mapid, uint iid, uint x, uint y)
    {
        // The client's map table rows and the map's tiles (all walkable), as the map's config gives them.
        SystemManager.database.MapInfos = new[]
        {
            new MapInfoConfig { id = 1001, fileName = "map_village", name = "Newbie Village" },
            new MapInfoConfig { id = 1002, fileName = "map_plains", name = "Green Plains" },
        };
        mapInfo grid = new mapInfo { param = new mapInfo.paramC { id = mapid, tile_size = 1, width = 100, height = 100 } };
        grid.gridData = new List<ushort>(new ushort[100 * 100]);
        grid.Link = new List<LinkInfo>();
        grid.Npc = new List<Map_npcInfo>();
        MapManager.Instance._mapInfo = grid;
        Receive(new s2c_ret_map_change { mapid = mapid, iid = iid, x = x, y = y, speed = 5 });
        RunUntil(() => !SystemManager.IsChangingMap && PlayController.Instance.IsValid());
    }

    /// <summary>
    /// Entering a new map: the game asks to begin the change, the server's yes ends it, and the
    /// server's map change puts the player on the new map at its place.
    /// </summary>
    [Fact]
    public void AMapChangeSetsThePlayersMapAndPosition()
    {
        JoinWorld();
        MapChange(1001, 5001, 4000, 6000);
        MsgManager.instance.reqChangeMap(1002);
        AssertSent(new c2s_begin_change_map { gto = 1002 });
        Receive(new s2c_begin_change_map_res { res = 1 });
        AssertSent(new c2s_end_change_map());
        MapChange(1002, 5002, 1000, 2000);

        Assert.Equal(1002u, PlayerManager.characterInfo.map_id);
        Assert.Equal(1002u, MapManager.Instance.currentId);
        Assert.Same(PlayController.Instance, PlayerManager.Instance.Recipients[5002]);
        Vector3 pos = PlayController.Instance.GetReadyBc().CacheTrans.position;
        Assert.Equal(10f, pos.x);
        Assert.Equal(20f, pos.z);
        Assert.Equal("10,20", MiniMap.instance.mapPos.text);
    }

    /// <summary>
    /// Auto-battle (the main screen's button): the AI picks the nearest monster around the player
    /// as its target, walks the player toward it, frame by frame, telling the server, and strikes it.
    /// </summary>
    [Fact]
    public void AutoBattleWalksToTheNearestMonsterAndStrikesIt()
    {
        JoinWorld();
        MapChange(1001, 5001, 4000, 6000);
        Receive(new s2c_monster_enter_zone { monsters = new List<MonsterInfo> { Boar(9102, 4000, 6700), Boar(9101, 4500, 6000) } });
        MonsterController near = MonsterManager.Instance.MonsterControllers[9101];
        RunUntil(() => near.IsValid() && MonsterManager.Instance.MonsterControllers[9102].IsValid());
        world.Sent();

        // The client's skill table row of the warrior's basic attack (skill 100): at one enemy within 3 tiles.
        // and the server's row (skils): cast at a target.
        SystemManager.database.Skills = new[] { new SkillTemplate { skillID = 100, skillUseTarget = 1, rangeType = 1, effectRadius = 3f } };
        CfgDatabase.svrSkillConfig.data.skill[100] = new cfg_skill_skill { id = 100, tar_tp = 1 };
        GUIManager.MainGUIPanel.OnClickAutoGame();
        Assert.True(GUIManager.MainGUIPanel.autoEffect.activeSelf);
        SkillMgr skills = PlayController.Instance.components.skillmgr;
        RunUntil(() => skills.target != null);
        Assert.Same(near, skills.target);

        // It walks toward the target until the basic attack reaches (3 tiles and a half, on the ground), then strikes.
        Transform player = PlayController.Instance.GetReadyBc().CacheTrans;
        Func<float> apart = () => Vector2.Distance(new Vector2(player.position.x, player.position.z), new Vector2(near.CacheTrans.position.x, near.CacheTrans.position.z));
        float start = apart();
        Assert.Equal(ObjectState.Run, PlayController.Instance.ObState);
        RunUntil(() => PlayController.Instance.ObState != ObjectState.Run);
        Assert.True(start > 3.5f && apart() < 3.5f);
        byte[] sent = world.Sent();
        Assert.True(Contains(sent, new c2s_move().writebyte().AsSpan(0, 3).ToArray()), "the game did not tell the server of the move");
        Assert.True(Contains(sent, new c2s_cast_target_skill().writebyte().AsSpan(0, 3).ToArray()), "the game did not strike the target");

        // With auto revive on, another player's respawn leaves the auto-battle on.
        Cross.Variant autoRespawn = GameDataManager.systemData._autoData["autoRespawn"];
        GameDataManager.systemData._autoData["autoRespawn"] = true;
        try
        {
            Receive(new s2c_player_respawn { iid = 6001, hp = 500, x = 4100, y = 6000 });
            Assert.True(GUIManager.MainGUIPanel.isAutoFight());
        }
        finally
        {
            GameDataManager.systemData._autoData["autoRespawn"] = autoRespawn;
        }
    }

    /// <summary>
    /// The words over the player's own character: a combo hit (the blow's criatk kind 3, which a
    /// remote player's blow puts on its target) has no word of its own, and it is passed over, where
    /// the player's other words are merged by their text.
    /// </summary>
    [Fact]
    public void AComboHitOverThePlayersHeadThrowsNothing()
    {
        JoinWorld();
        MapChange(1001, 5001, 4000, 6000);
        uint self = PlayController.Instance.GUID;
        Assert.True(HeadTextEffectManager.Instance.HudTextDic.ContainsKey(self));
        HeadTextEffectManager.Instance.AddHeadTextByTargetID(self, ObjectType.MajorCharacter, 0, 0, false, HeadsDisplay.eNumType.lianji);
        HeadTextEffectManager.Instance.AddHeadTextByTargetID(self, ObjectType.MajorCharacter, -30, 0, false, HeadsDisplay.eNumType.normal);
    }

    /// <summary>
    /// A path to a blocked tile next to the player, with no open tile between them, finds no
    /// route (null), not one to the map's corner (0,0).
    /// </summary>
    [Fact]
    public void APathToABlockedTileBesideThePlayerFindsNoRoute()
    {
        JoinWorld();
        MapChange(1001, 5001, 4000, 6000);
        List<MapManager.BlockZone> zone = new List<MapManager.BlockZone> { new MapManager.BlockZone { id = 1, left = 41, right = 42, top = 60, bottom = 61 } };
        MapManager.Instance.addBlockZone(zone);
        try
        {
            Assert.Null(MapManager.Instance.findPath(new Point(40, 60), new Point(41, 60)));
        }
        finally
        {
            MapManager.Instance.rmvBlockZone(zone);
        }
    }

}
