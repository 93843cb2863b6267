// What each scene of the game holds, in the plainest form: its game objects with the game's own components and the
// inspector fields that the scene sets; and what the prefabs of the screens that the jobs use hold beyond the engine's
// placeholder (their rows of buttons, the buttons whose handlers the inspector sets). The engine stand-in runs a
// scene's builder when the game loads it by name, a prefab's when it makes the placeholder.
// As when the engine loads a scene, every object is made and its fields set first, and then the roots are shown in
// order (Awake and OnEnable run then). An object that a component's field points at is a child of that component's
// object named after the field (Wire).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        /// <summary>The first scene, which the engine loads at start.</summary>
        public const string First = "UpdateStep";
        public const string Login = "LoginStep";
        public const string Role = "CharacterBuilder";
        public const string Map = "Map";
        /// <summary>The role scene's backdrop (its models and camera), which CharacterBuilder loads from its bundle.</summary>
        public const string RoleBackdrop = "land0_2";

        /// <summary>The client's release version (the server stand-in's game config must not be newer).</summary>
        public const int ReleaseVersion = 1;

        readonly Uri server;
        readonly List<GameObject> roots = new List<GameObject>();

        /// <summary>
        /// server: the web side of the game-server stand-in (http://127.0.0.1:PORT/), where the scenes' addresses point.
        /// </summary>
        public Scenes(Uri server)
        {
            this.server = server;
        }

        public void Register()
        {
            EngineHost.RegisterScene(First, UpdateStep);
            EngineHost.RegisterScene(Login, LoginStep);
            EngineHost.RegisterScene(Role, RoleScene);
            EngineHost.RegisterScene(RoleBackdrop, Land);
            EngineHost.RegisterScene(Map, World);
            EngineHost.RegisterPrefab("Pad_MainGUI", MainScreen);
            EngineHost.RegisterPrefab("Pad_Bag", BagScreen);
            EngineHost.RegisterPrefab("Pad_System", SystemScreen);
            EngineHost.RegisterPrefab("Panel_HeadsDisplay", HeadsDisplayScreen);
            RegisterCombat();
            RegisterEquipment();
            RegisterCharacter();
            RegisterSocial();
            RegisterTeams();
            RegisterCommerce();
            RegisterMissions();
            RegisterActivities();
            RegisterChargeBack();
        }

        /// <summary>Each area's prefabs, in its own file (Scenes.AREA.cs).</summary>
        partial void RegisterCombat();
        partial void RegisterEquipment();
        partial void RegisterCharacter();
        partial void RegisterSocial();
        partial void RegisterTeams();
        partial void RegisterCommerce();
        partial void RegisterMissions();
        partial void RegisterActivities();
        partial void RegisterChargeBack();

        /// <summary>
        /// The head display's prefab: the panel of its root, its templates (hidden, each bound by the editor's
        /// "bindheadInfo" menu, named as that menu asks) and the pools of labels made from them (its "InitialHeadInfos"
        /// menu).
        /// </summary>
        static void HeadsDisplayScreen(GameObject prefab)
        {
            HeadsDisplay heads = prefab.GetComponent<HeadsDisplay>();
            heads.mRootObj.AddComponent<UIPanel>();
            heads.cloneBodyDelyvery.name = "cloneBodyDeliveryName";
            heads.cloneBodyGrave.name = "cloneBodyGraveName";
            foreach (GameObject template in new[] { heads.cloneBody, heads.cloneBodyName, heads.cloneBodyDelyvery, heads.cloneBodyGrave })
            {
                template.AddComponent<HeadTexInfo>().BindHeadinfo();
                template.SetActive(false);
            }
            heads.InitialHeadInfos();
        }

        /// <summary>
        /// The system screen's prefab: its change-role and rename buttons, the offline robot's pick toggles (six, then all),
        /// the labels of its pages that it captions as it wakes, the side tabs of the mail and friends screens too.
        /// </summary>
        static void SystemScreen(GameObject prefab)
        {
            Button(prefab, "btn_changerole", prefab.GetComponent<pad_system>().OnClickChangeRole);
            Button(prefab, "btn_changename", prefab.GetComponent<pad_system>().OnClickChangeName);
            string[] picks = { "autoPickBlueEqp", "autoPickPurpleEqp", "autoPickOrangeEqp", "autoPickStone", "autoPickMater", "autoPickDrugs", "autoPickAll" };
            prefab.GetComponent<pad_system>().OffLinePickToggles = Array.ConvertAll(picks, name => Toggle(prefab, name, 0, false, null));
            pad_system system = prefab.GetComponent<pad_system>();
            system.SystemTitle = Labels(prefab, "SystemTitle", 7);
            system.afklab = Labels(prefab, "afklab", 29);
            system.language_label = Labels(prefab, "language_label", 3);
            system.offLabs = Labels(prefab, "offLabs", 21);
            // The system page's options, of which the fourth (the user centre and service) it shows or hides.
            GameObject options = Child(Child(system.PanelSystem, "page"), "options");
            for (int i = 0; i < 4; i++)
                Child(options, "option_" + i);
            // The system page's captions, on it after its options.
            system.SystemLabs = Labels(system.PanelSystem, "SystemLabs", 18);
            SystemScreenCombat(prefab, system);
            SideTabs(prefab, "setting");
        }

        /// <summary>
        /// The bag screen's prefab: saved on its bag page (the attribute page hidden), with its grid of cells (built by
        /// the editor's "creatBag" menu) under the bag page's panel, the arrange and close buttons.
        /// </summary>
        static void BagScreen(GameObject prefab)
        {
            BagPad bag = prefab.GetComponent<BagPad>();
            bag.goAttributePanel.SetActive(false);
            bag.creatBag();
            // The cells are the bag panel's (goBagPanel, which the bag and sale pages and the warehouse show), hidden with
            // it on the attribute and titles pages.
            bag.tfBagTtems.parent = bag.goBagPanel.transform;
            Button(prefab, "btn_arrange", bag.OnClickBtnArrange);
            Button(prefab, "btn_close", bag.OnClickClose);
            // The tabs by kind of item: all, equipment.
            Toggle(prefab, "BtnAll", 202, true, bag.SwitchToggleShowItemByType);
            Toggle(prefab, "BtnEquipment", 202, false, bag.SwitchToggleShowItemByType);
            BagAttributePage(prefab);
            BagPages(prefab);
        }

        /// <summary>
        /// The main screen's prefab: its rows of buttons and marks, as many as the screen's code counts on, and its local
        /// broadcasts.
        /// </summary>
        static void MainScreen(GameObject prefab)
        {
            Pad_MainGUI main = prefab.GetComponent<Pad_MainGUI>();
            // The local broadcasts, which read the general table when they wake (it is loaded at login).
            prefab.AddComponent<LocalVirtualBroadcastControl>();
            main.FirstIcons = Objects(prefab, "FirstIcons", "Treasure Hunt", "Welfare", "Activities", "Dungeons", "Market",
                "Festival", "New Server", "First Top-up", "Shop", "Lottery", "", "Web Shop", "Rebates", "Events", "Seven-Day Goals");
            main.IconAllBtn = Objects(prefab, "IconAllBtn", "Bag", "Skills", "Cloak", "Forge", "Compose", "Merits", "Pets", "Partner",
                "", "Clan", "Friends", "Rankings", "Shield", "Cloak Exchange", "System", "Class Change", "Rebirth", "Mail",
                "Legend Forge", "Divine Feather", "Cross-Server", "Facebook", "Promotions");
            // The festival and merged-server icons: their sprite, which the screen names as the events open.
            main.FirstIcons[5].AddComponent<UISprite>();
            main.FirstIcons[13].AddComponent<UISprite>();
            main.ArrButton = Objects(prefab, "ArrButton", 7);
            main.MessageRedPoint = Objects(prefab, "MessageRedPoint", 11);
            main.SelfRedPoint = Objects(prefab, "SelfRedPoint", 13);
            // The collect shortcut's button.
            Child(main.CollectIcon, "button");
            // The mission track's first row (the main line).
            GameObject track = Child(main._taskList, "missionTemplate");
            Wire(track.AddComponent<missionTemplate>());
            track.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickMain));
            // The track's other rows (copies of its template): a link in a row's text is followed on a click.
            Wire(main._missionTemplate.AddComponent<missionTemplate>()).desc.gameObject.AddComponent<UrlTrigger>();
            // The missions screen's button.
            Button(prefab, "btn_task", main.OnClickTask);
            // The parts that a cutscene hides (HideMainUIPart): the mission track, the skill bar and the auto-battle button.
            main.HidePart = new[] { main._taskList, main.BranchStoryList.gameObject, main.playerskillusec.gameObject, main.autoGame.gameObject };
            // The progress shortcut: its labels and its pulse.
            Wire(main._experience)._Exp.gameObject.AddComponent<TweenScale>();
            // The head of another player tapped (ShowOtherPlayerHead shows it as it fills them): its picture, name, level,
            // hp and camp.
            foreach (Component part in new Component[] { main.otherPlayerHeadSp, main.otherPlayerSprite, main.otherPlayerName, main.otherPlayerHp, main.otherLvl, main.otherCamp })
                part.transform.parent = main.otherPlayerHead.transform;
            // The chat box's lines (ShowTalkMsg shows the box as a line comes, closetalkicon hides it 30 s on).
            main._talkTable.transform.parent = main.talkList.transform;
            MainScreenCombat(prefab, main);
            MainScreenTeams(prefab, main);
            MainScreenCharacter(prefab, main);
            MainScreenEquipment(prefab, main);
            MainScreenSocial(prefab, main);
            MainScreenCommerce(prefab, main);
            MainScreenMissions(prefab, main);
            MainScreenActivities(prefab, main);
            // The marriage's bottom tip: a divorce that the mate asks.
            Label(main.BottomTips[8], "Label").text = "Divorce asked";
            main.BottomTips[8].AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickMarryTip));
        }

        /// <summary>The main screen's buttons of each area, in its own file (Scenes.AREA.cs).</summary>
        static partial void MainScreenCharacter(GameObject prefab, Pad_MainGUI main);
        static partial void MainScreenEquipment(GameObject prefab, Pad_MainGUI main);
        static partial void MainScreenSocial(GameObject prefab, Pad_MainGUI main);
        static partial void MainScreenCommerce(GameObject prefab, Pad_MainGUI main);
        static partial void MainScreenMissions(GameObject prefab, Pad_MainGUI main);
        static partial void MainScreenActivities(GameObject prefab, Pad_MainGUI main);

        /// <summary>The world's tips of each area (each hidden after), in its own file (Scenes.AREA.cs).</summary>
        static partial void TipsCombat(UIToolTipManager tips);
        static partial void TipsCharacter(UIToolTipManager tips);
        static partial void TipsEquipment(UIToolTipManager tips);
        static partial void TipsSocial(UIToolTipManager tips);
        static partial void TipsTeams(UIToolTipManager tips);
        static partial void TipsCommerce(UIToolTipManager tips);
        static partial void TipsMissions(UIToolTipManager tips);
        static partial void TipsActivities(UIToolTipManager tips);

        /// <summary>
        /// n children named NAME_0.. of the parent.
        /// </summary>
        static GameObject[] Objects(GameObject parent, string name, int n)
        {
            GameObject[] objects = new GameObject[n];
            for (int i = 0; i < n; i++)
                objects[i] = Child(parent, name + "_" + i);
            return objects;
        }

        /// <summary>
        /// n labels named NAME_0.. of the parent.
        /// </summary>
        static UILabel[] Labels(GameObject parent, string name, int n)
        {
            UILabel[] labels = new UILabel[n];
            for (int i = 0; i < n; i++)
                labels[i] = Label(parent, name + "_" + i);
            return labels;
        }

        /// <summary>
        /// Buttons named NAME_0.., each with its caption on a label (none when empty).
        /// </summary>
        static GameObject[] Objects(GameObject parent, string name, params string[] captions)
        {
            GameObject[] objects = Objects(parent, name, captions.Length);
            for (int i = 0; i < captions.Length; i++)
                if (captions[i].Length > 0)
                    Label(objects[i], "Label").text = captions[i];
            return objects;
        }

        /// <summary>
        /// The first scene: the managers that live through the whole game (kept by GameManager and the others), the
        /// update's dialog and the loading screen.
        /// </summary>
        void UpdateStep()
        {
            GameObject managers = Root("ManagerControl");
            managers.AddComponent<APP>();
            managers.AddComponent<Audio.AudioManager>();
            managers.AddComponent<ParticleManager>();
            managers.AddComponent<CutSceneManager>();
            managers.AddComponent<CfgDatabase>().dbObjs = new List<GameObject>();
            GameObject movie = new GameObject("scrMedia");
            movie.SetActive(false);
            movie.transform.parent = managers.transform;
            managers.AddComponent<MovieUgui>().scrMedia = movie.AddComponent<MovieUgui.CgMediaPlayer>();
            GameManager game = managers.AddComponent<GameManager>();
            Set(game, "_terrainWorldManager", managers.AddComponent<TerrainWorldManager>());

            SystemManager system = managers.AddComponent<SystemManager>();
            system.Login_url = server + "login";
            system.Reg_url = server + "register";
            system.Sdk_login_url = server + "login";
            system.isLoginSDK = false;
            system.Securitykey = string.Empty;
            system.Securitytype = 0;
            Set(system, "m_siginLevel", Login);
            Set(system, "m_charCreateLevel", Role);
            Set(system, "m_charChoseLevel", Role);
            Set(system, "m_mapLevel", Map);

            managers.AddComponent<NetworkManager>();
            managers.AddComponent<MsgManager>();
            managers.AddComponent<DLManager>();
            managers.AddComponent<LoadConfigManager>();
            managers.AddComponent<LocalizationManager>();
            managers.AddComponent<LuaPanelManager>();
            managers.AddComponent<PreLoadUIManager>();
            managers.AddComponent<BackGroundDownLoad>();
            // The hit and death effects' shaders, in eEffectShaderType's order.
            managers.AddComponent<ShaderEffectManager>().ListShader = new List<Shader> { Shader.Find("Effect/Hit"), Shader.Find("Effect/Die") };
            managers.AddComponent<BossPushMesMgr>();
            managers.AddComponent<audioMgr>().audioSource = managers.AddComponent<AudioSource>();
            // The item cells' maker, with the cell's prefab.
            managers.AddComponent<GuiBagItemTools>().templateBg = Resources.Load<GuiBagItem>("GuiBagItem");

            // The screens' root, kept with the managers: the game's screens go under its camera.
            GameObject uiRoot = Child(managers, "UI Root");
            uiRoot.AddComponent<UIRoot>();
            GameObject camera = Child(uiRoot, "Camera");
            camera.AddComponent<Camera>();
            camera.AddComponent<UICamera>();

            // The loading screen, shown by the game when a scene loads.
            GameObject loadingObj = Child(camera, "Loading");
            loadingObj.SetActive(false);
            loadingObj.AddComponent<UIPanel>();
            system._loading = Wire(loadingObj.AddComponent<Loading>());

            PreloadObjectManager preload = Root("PreloadObjectManager").AddComponent<PreloadObjectManager>();
            // The head words' atlases of each language (the heads' force icons take them; a language change clears them).
            foreach (string atlas in new[] { "HeadWords_Atlas", "HeadWords_Atlas_EN", "HeadWords_Atlas_TAI" })
                Set(preload, atlas, Child(preload.gameObject, atlas).AddComponent<UIAtlas>());
            // The app's bundle identifier, which the recharge table's rows name as their area.
            Root("PlatformSdkManager").AddComponent<PlatformSdkManager>()._bundleIdentifier = "com.loopback.game";
            Root("HotfixManager").AddComponent<HotfixManager>();

            GameObject dialog = Child(camera, "ConfirmDialogUpdate");
            Wire(dialog.AddComponent<ConfirmDialogUpdate>());

            // The update's own screen: its progress.
            GameObject updateRoot = Root("UI Root(update)");
            updateRoot.AddComponent<UIRoot>();
            UpdateManager update = Root("UpdateManager").AddComponent<UpdateManager>();
            update.ProgressLabel = Label(updateRoot, "ProgressLabel");
            update.ProgressSlider = Child(updateRoot, "ProgressSlider").AddComponent<UISlider>();
            update.resAssetIp = server.Authority;
            update.GameConfigPath = "GameConfig.json";
            update.ReleaseVersion = ReleaseVersion;
            update.LanguageConfigs = new[] { Language(LanguageType.English, "updatestrings_en") };
            Show();
        }

        /// <summary>
        /// A root object of the scene being built, not shown until Show.
        /// </summary>
        GameObject Root(string name)
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            roots.Add(go);
            return go;
        }

        /// <summary>
        /// Shows the scene's roots in the order they were made: their components wake up.
        /// </summary>
        void Show()
        {
            foreach (GameObject go in roots)
                Serialized(go.transform);
            foreach (GameObject go in roots)
                go.SetActive(true);
            roots.Clear();
        }

        /// <summary>
        /// What the engine's loading of a scene gives the game's components: every serialized string, array and list
        /// field that the scene leaves unset is empty, not null.
        /// </summary>
        static void Serialized(Transform t)
        {
            foreach (MonoBehaviour c in t.GetComponents<MonoBehaviour>())
            {
                for (Type type = c.GetType(); type != null && type.Assembly != typeof(MonoBehaviour).Assembly; type = type.BaseType)
                {
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.IsNotSerialized || f.GetValue(c) != null)
                            continue;
                        Type ft = f.FieldType;
                        if (ft == typeof(string))
                            f.SetValue(c, string.Empty);
                        else if (ft.IsArray && ft.GetArrayRank() == 1)
                            f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                            f.SetValue(c, Activator.CreateInstance(ft));
                    }
                }
            }
            for (int i = 0; i < t.childCount; i++)
                Serialized(t.GetChild(i));
        }

        /// <summary>
        /// The sign-in scene: the login screen (account login and registration, the announcement, the server list and
        /// the chosen server) under its own UI root.
        /// </summary>
        void LoginStep()
        {
            GameObject uiRoot = Root("UI Root(login)");
            uiRoot.AddComponent<UIRoot>();
            GameObject camera = Child(uiRoot, "Camera");
            camera.AddComponent<Camera>();
            camera.AddComponent<UICamera>();
            GameObject panelObj = Child(camera, "LoginPanel");
            panelObj.AddComponent<UIPanel>();
            LoginPanel panel = panelObj.AddComponent<LoginPanel>();
            List<UILabel> texts = new List<UILabel>();

            panel.bg = Child(panelObj, "bg");
            Toggle(panel.bg, "tog_login", 1, true, panel.OnToggleLogReg);
            Toggle(panel.bg, "tog_reg", 1, false, panel.OnToggleLogReg);
            panel.GuideTog = Child(panel.bg, "GuideTog");

            panel.login = Child(panelObj, "login");
            texts.Add(Label(panel.login, "lab_account"));
            panel._username = Input(panel.login, "username");
            texts.Add(Label(panel.login, "lab_password"));
            panel._password = Input(panel.login, "password");
            panel.uipop = Child(panel.login, "accounts").AddComponent<UIPopupList>();
            panel.uipop.onChange.Add(new EventDelegate(panel.PoplistChanged));
            panel.btn_Login = Button(panel.login, "btn_Login", panel.DoLogin).gameObject;
            texts.Add(Label(panel.btn_Login, "Label"));

            panel.reg = Child(panelObj, "reg");
            panel.reg.SetActive(false);
            panel._reg_username = Input(panel.reg, "username");
            panel._reg_password = Input(panel.reg, "password");
            panel._reg_rpassword = Input(panel.reg, "rpassword");
            texts.Add(Label(Button(panel.reg, "btn_reg", panel.OnClickReg).gameObject, "Label"));

            panel.Sdk_Login = Child(panelObj, "Sdk_Login");
            panel.Sdk_Login.SetActive(false);
            panel.lab_SdkLogin = Label(panel.Sdk_Login, "lab_SdkLogin");
            panel.lab_sdk_lab = Label(panel.Sdk_Login, "lab_sdk_lab");
            panel.lab_sdk_BtnLab = Label(Button(panel.Sdk_Login, "btn_guest", panel.OnClickAndrodSdkReg).gameObject, "lab_sdk_BtnLab");

            panel.waitPanel = Child(panelObj, "waitPanel");
            panel.waitPanel.SetActive(false);
            texts.Add(Label(panel.waitPanel, "lab_server"));
            panel.quick_label = Label(panel.waitPanel, "quick_label");
            panel.srvStatus = Child(panel.waitPanel, "srvStatus").AddComponent<UISprite>();
            texts.Add(Label(Button(panel.waitPanel, "btn_select", panel.OnClickSelectServer).gameObject, "Label"));
            panel.enterLabel = Label(Button(panel.waitPanel, "btn_enter", panel.OnClickQuickLogin).gameObject, "Label");
            panel.ReturnBtn = Button(panel.waitPanel, "btn_return", panel.OnClickRetrun).gameObject;
            Button(panel.waitPanel, "btn_notice", panel.OnClickNotice);
            panel.ReturnBtn.SetActive(false);

            panel.server = Child(panelObj, "server");
            panel.server.SetActive(false);
            panel.titleLanel = Label(panel.server, "titleLanel");
            panel.btn_tuijian = Toggle(panel.server, "btn_tuijian", 2, false, null);
            panel.btn_tuijian.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(panel.OnClickTuijian));
            panel.btn_lastLogin = Toggle(panel.server, "btn_lastLogin", 2, false, null);
            panel.btn_lastLogin.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(panel.OnClickLastLogin));
            Label(panel.btn_tuijian.gameObject, "Label");
            Label(panel.btn_lastLogin.gameObject, "Label");
            panel.titleBtn = new UILabel[6];
            for (int i = 0; i < 3; i++)
            {
                GameObject tab = Child(panel.server, "tab_" + (i + 1));
                panel.titleBtn[2 * i] = Label(tab, "normal");
                panel.titleBtn[2 * i + 1] = Label(tab, "selected");
            }
            panel.xinMaGo = Child(panel.server, "xinma");
            panel.yinNiGo = Child(panel.server, "yinni");
            panel.taiGo = Child(panel.server, "tai");
            foreach (GameObject lan in new[] { panel.xinMaGo, panel.yinNiGo, panel.taiGo })
                Child(lan, "selected");
            panel.toggleParent = Child(panel.server, "toggleParent");
            panel.toggleParent.AddComponent<UIGrid>();
            panel.btnParent = Child(panel.server, "btnParent");
            panel.btnParent.AddComponent<UIGrid>();
            panel.toggle_tmp = Toggle(panel.server, "toggle_tmp", 3, false, panel.OnClickServerList);
            Label(panel.toggle_tmp.gameObject, "Label");
            panel.toggle_tmp.gameObject.SetActive(false);
            // A server's button: its name, its frame, its mark and (child 3) its state's picture.
            panel.btn_tmp = Button(panel.server, "btn_tmp", panel.OnClickServers);
            Label(panel.btn_tmp.gameObject, "Label");
            Child(panel.btn_tmp.gameObject, "frame").AddComponent<UISprite>();
            Child(panel.btn_tmp.gameObject, "mark").AddComponent<UISprite>();
            GameObject state = Child(panel.btn_tmp.gameObject, "state");
            TextureManager stateTexture = state.AddComponent<TextureManager>();
            stateTexture.currentTex = state.AddComponent<UITexture>();
            Child(state, "stateName").AddComponent<UISprite>();
            panel.btn_tmp.gameObject.SetActive(false);
            Button(panel.server, "btn_close", panel.OnClickServerListClose);

            panel.notice = Child(panelObj, "notice");
            panel.notice.SetActive(false);
            panel.noticLeftGrid = Child(panel.notice, "noticLeftGrid").AddComponent<UIGrid>();
            panel.ButtonLable = new UILabel[2];
            for (int i = 0; i < panel.ButtonLable.Length; i++)
            {
                GameObject tab = Child(panel.noticLeftGrid.gameObject, (i + 1).ToString());
                UIEventListener.Get(tab).onClick = panel.ClickAnounceButton;
                panel.ButtonLable[i] = Label(tab, "Label");
            }
            GameObject scroll = Child(panel.notice, "content");
            scroll.AddComponent<UIScrollView>();
            panel.AnounceMentContent = Label(scroll, "AnounceMentContent");
            Button(panel.notice, "btn_close", panel.OnClickCloseNotice);
            panel.noticeMask = Child(panelObj, "noticeMask");
            panel.noticeMask.SetActive(false);

            panel.tips = Child(panelObj, "tips");
            panel.tips.SetActive(false);
            Label(panel.tips, "Label");
            panel.mask = Child(panelObj, "mask").AddComponent<UIPanel>();
            panel.mask.gameObject.SetActive(false);
            panel.background = Child(panelObj, "background").AddComponent<UITexture>();
            panel.GameVersionInfo = Label(panelObj, "GameVersionInfo");
            panel.toolbox = Wire(Child(panelObj, "toolbox").AddComponent<UIToolBoxTip>());
            panel.toolbox.gameObject.SetActive(false);
            panel.uilable = texts.ToArray();
            Show();
        }

        /// <summary>
        /// The role scene (loaded on top of the sign-in scene): the role list and the role builder under their own UI
        /// root, and the scripts that drive them.
        /// </summary>
        void RoleScene()
        {
            GameObject uiRoot = Root("UI Root(charbuilder)");
            uiRoot.AddComponent<UIRoot>();
            GameObject camera = Child(uiRoot, "Camera");
            GameObject scripts = Root("CharBuilderScripts");
            CharacterBuilder builder = scripts.AddComponent<CharacterBuilder>();
            Root("CharbuilderManager").AddComponent<CharbuilderManager>();
            builder.UiCamera = camera.AddComponent<Camera>();
            camera.AddComponent<UICamera>();

            // The role list: three roles (toggles char_c_0..2, the index into the list), three free places.
            builder.mCharChoosePanel = Child(camera, "CharChoosePanel");
            builder.mCharName = Label(builder.mCharChoosePanel, "mCharName");
            GameObject[] roles = new GameObject[3];
            UILabel[] jobs = new UILabel[3];
            UILabel[] levels = new UILabel[3];
            UISprite[] heads = new UISprite[3];
            builder.mChar_c_blk = new UILabel[3];
            for (int i = 0; i < 3; i++)
            {
                UIToggle role = Toggle(builder.mCharChoosePanel, "char_c_" + i, 4, false, builder.OnClickChar);
                roles[i] = role.gameObject;
                jobs[i] = Label(roles[i], "job");
                levels[i] = Label(roles[i], "level");
                heads[i] = Child(roles[i], "head").AddComponent<UISprite>();
                builder.mChar_c_blk[i] = Label(roles[i], "blk");
            }
            builder.mChar_c_1 = roles[0];
            builder.mChar_c_2 = roles[1];
            builder.mChar_c_3 = roles[2];
            builder.mChar_c_1_job = jobs[0];
            builder.mChar_c_2_job = jobs[1];
            builder.mChar_c_3_job = jobs[2];
            builder.mChar_c_1_level = levels[0];
            builder.mChar_c_2_level = levels[1];
            builder.mChar_c_3_level = levels[2];
            builder.mChar_c_1_head = heads[0];
            builder.mChar_c_2_head = heads[1];
            builder.mChar_c_3_head = heads[2];
            builder.mChar_1 = Button(builder.mCharChoosePanel, "char_new_0", builder.OnClickCreatChar).gameObject;
            builder.mChar_2 = Button(builder.mCharChoosePanel, "char_new_1", builder.OnClickCreatChar).gameObject;
            builder.mChar_3 = Button(builder.mCharChoosePanel, "char_new_2", builder.OnClickCreatChar).gameObject;
            Button(builder.mCharChoosePanel, "btn_enter", () => builder.OnClickEnter(false));
            Button(builder.mCharChoosePanel, "btn_del", builder.OnClickDel);
            Button(builder.mCharChoosePanel, "btn_back", builder.OnClickBack);
            builder.delTip = Child(builder.mCharChoosePanel, "delTip").AddComponent<UIPanel>();
            Button(builder.delTip.gameObject, "btn_sure", builder.OnClickSureDel);
            Button(builder.delTip.gameObject, "btn_cancel", builder.OnClickCancelDel);
            builder.delTip.gameObject.SetActive(false);
            builder.dragobj = Child(builder.mCharChoosePanel, "dragobj");

            // The role builder: the classes (btn_job1..3), the sexes (btn_sex0/1), the name.
            builder.mCharBuilderPanel = Child(camera, "CharBuilderPanel");
            builder.carrToggleParent = Child(builder.mCharBuilderPanel, "carr");
            builder.jobLab = new UILabel[3];
            builder.builderJobLab = new UILabel[3];
            for (int i = 1; i <= 3; i++)
            {
                UIToggle job = Toggle(builder.carrToggleParent, "btn_job" + i, 5, false, null);
                job.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(builder.OnClickJob));
                builder.jobLab[i - 1] = Label(job.gameObject, "Label");
                builder.builderJobLab[i - 1] = builder.jobLab[i - 1];
            }
            builder.sexToggleParent = Child(builder.mCharBuilderPanel, "sex");
            builder.charSex = new UILabel[2];
            for (int i = 0; i < 2; i++)
                builder.charSex[i] = Label(Toggle(builder.sexToggleParent, "btn_sex" + i, 6, i == 0, builder.OnToggleSex).gameObject, "Label");
            builder.mJobTop = Child(builder.mCharBuilderPanel, "mJobTop").AddComponent<UISprite>();
            builder.mJobTop.atlas = Child(builder.mCharBuilderPanel, "CharBuilder_Atlas").AddComponent<UIAtlas>();
            builder.playerName = Input(builder.mCharBuilderPanel, "playerName");
            Button(builder.mCharBuilderPanel, "btn_random", builder.OnClickRandomName);
            Button(builder.mCharBuilderPanel, "btn_create", builder.OnClickCreat);
            Button(builder.mCharBuilderPanel, "btn_back", builder.OnClickBack);
            builder.mChoseCampDialog = Child(builder.mCharBuilderPanel, "ChoseCampDialog");
            builder.campToggleParent = Child(builder.mChoseCampDialog, "camp");
            Toggle(builder.campToggleParent, "btn_good", 7, true, builder.OnToggleCamp);
            Toggle(builder.campToggleParent, "btn_evil", 7, false, builder.OnToggleCamp);
            builder.mChoseCampDialog.SetActive(false);
            builder.dragobj2 = Child(builder.mCharBuilderPanel, "dragobj2");
            builder.mCharBuilderPanel.SetActive(false);

            builder.createBox = Child(camera, "createBox").AddComponent<UIPanel>();
            builder.tipsPanel = Child(camera, "tipsPanel").AddComponent<UIPanel>();
            builder.tipsText = Label(builder.tipsPanel.gameObject, "tipsText");
            builder.tipsPanel.gameObject.SetActive(false);
            builder.mask = Child(camera, "mask").AddComponent<UIPanel>();
            builder.mask.gameObject.SetActive(false);
            Show();
        }

        /// <summary>
        /// The role scene's backdrop: the ground, its music, and the binds of the models shown for each class and sex,
        /// with their effects and the scene's camera.
        /// </summary>
        void Land()
        {
            Root(RoleBackdrop);
            Root("Music");
            CharBuildSceneBinds binds = Wire(Root("GameObjectBinds").AddComponent<CharBuildSceneBinds>());
            for (int carr = 1; carr <= 4; carr++)
            {
                for (int sex = 1; sex <= 2; sex++)
                {
                    GameObject model = (GameObject)typeof(CharBuildSceneBinds).GetField("char_" + carr + "_" + sex).GetValue(binds);
                    model.AddComponent<Animator>();
                    model.SetActive(false);
                    ((GameObject)typeof(CharBuildSceneBinds).GetField("showeffect_" + carr + "_" + sex).GetValue(binds)).SetActive(false);
                }
            }
            Show();
        }

        /// <summary>
        /// The world (loaded on top of the first scene during the preload, and kept): the world's managers, the screens'
        /// registry, the player with its joystick, and the camera that follows it.
        /// </summary>
        void World()
        {
            GameObject world = Root("World");
            world.AddComponent<DonNotDestroy>();
            // The camera at the origin of its rig, which follows the player (CameraController, below).
            GameObject rig = Child(world, "CameraController");
            GameObject cameraObj = Child(rig, "Main Camera");
            cameraObj.tag = "MainCamera";
            Camera camera = cameraObj.AddComponent<Camera>();
            WorldManager manager = world.AddComponent<WorldManager>();
            manager.controlmanager = Child(world, "controlmanager");
            ETCJoystick joystick = Child(manager.controlmanager, "Joystick").AddComponent<ETCJoystick>();
            world.AddComponent<GUIManager>().titleShow = Child(world, "TitleShow").AddComponent<TitleShow>();
            world.AddComponent<MapManager>();
            PlayerManager players = world.AddComponent<PlayerManager>();
            players.cameraCurrent = camera;
            players.PlayerController = Child(world, "Player").AddComponent<PlayController>();
            players.PlayerController.gameObject.AddComponent<DirParticleShow>();
            players.PlayerController.Joystick = joystick;
            players.PlayerController.cameraCurrent = camera;
            world.AddComponent<RemotePlayerManager>().remotePlayerParent = Child(world, "remotePlayers");
            world.AddComponent<MonsterManager>().monsterParent = Child(world, "monsters");
            world.AddComponent<DropItemManager>();
            world.AddComponent<NpcManager>();
            world.AddComponent<BossGraveManager>();
            // The head texts (hit points, numbers), made from their prefab.
            world.AddComponent<HeadTextEffectManager>().HudTextPrefab = Resources.Load<HeadTextDisplay>("HudText").gameObject;
            // The tips' panel under the screens' camera: each tip hidden until the game shows it.
            GameObject tipsObj = Root("ToolTipsManager");
            tipsObj.AddComponent<UIPanel>();
            UIToolTipManager tips = Wire(tipsObj.AddComponent<UIToolTipManager>(), 3);
            foreach (UIToggle tab in new[] { tips.ToolInvitePanelTip.togFriend, tips.ToolInvitePanelTip.togNearby })
            {
                Child(tab.gameObject, "Background").AddComponent<UISprite>();
                Label(tab.gameObject, "Label");
            }
            tips.ToolInvitePanelTip.nolable.AddComponent<UILabel>();
            tips.ToolDialogTip.queding.AddComponent<UIButton>().onClick.Add(new EventDelegate(tips.ToolDialogTip.OnClickSure));
            // Its cancel and close buttons (one of the two shows, as the question has a cancel or not).
            foreach (GameObject cancel in new[] { tips.ToolDialogTip.quxiao, tips.ToolDialogTip.guanbi })
                cancel.AddComponent<UIButton>().onClick.Add(new EventDelegate(tips.ToolDialogTip.OnClickCancel));
            // The confirm dialog's sure and cancel buttons: their captions take the clicks.
            tips.ToolSystemTip.SureBtnLab.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(tips.ToolSystemTip.OnClickSure));
            tips.ToolSystemTip.CanelBtnLab.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(tips.ToolSystemTip.OnClickCancel));
            // The help tip's close (the screens' rule and help buttons open it).
            Button(tips.ToolHelpTip.gameObject, "btn_close", tips.ToolHelpTip.OnCloseTip);
            DeathTip(tips.ToolDeathTip);
            ShopTips(tips);
            PlayerTips(tips);
            TipsCombat(tips);
            TipsCharacter(tips);
            TipsEquipment(tips);
            TipsSocial(tips);
            TipsTeams(tips);
            TipsCommerce(tips);
            TipsMissions(tips);
            TipsActivities(tips);
            // The bottom-right tip's notice as the editor serializes it: an empty one until a notice shows.
            tips.ToolRightBottonTip._SisterNoticeData = new SisterNoticeData();
            RightBottomTip(tips.ToolRightBottonTip);
            // An item's and an equipment's tip show the item in a cell of the bag's cell prefab; the wear button's label; the
            // labels of its rows (a section's title, as the gem slots', centred) and a gem slot's sprite.
            foreach (UIToolTipBase tip in new[] { tips.ToolTipItem, tips.ToolTipEquip })
            {
                Label(tip.ButtonPutOnEquipment, "lab");
                tip.pfLeft.AddComponent<UILabel>();
                tip.pfRight.AddComponent<UILabel>();
                tip.pfCenter.AddComponent<UILabel>();
                tip.pfHole.AddComponent<UISprite>();
                UnityEngine.Object.DestroyImmediate(tip.guiBagItem.gameObject);
                tip.guiBagItem = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), tip.transform);
            }
            for (int i = 0; i < tipsObj.transform.childCount; i++)
                tipsObj.transform.GetChild(i).gameObject.SetActive(false);
            TeamTips(tips);
            LadderBuyTip(tips.ToolPvpBuyCountTip);
            // The small map of the main screen: the map's picture, its name and the player's place.
            GameObject miniMap = Root("MiniMap");
            Wire(miniMap.AddComponent<MiniMap>());
            Button(miniMap, "mapBtn", miniMap.GetComponent<MiniMap>().OnClickMiniMap);
            CameraController follow = rig.AddComponent<CameraController>();
            follow.theCamera = camera;
            follow.TargetTransform = players.PlayerController.transform;
            // As its inspector gives it: behind and above the player, turned down to him; the system screen's draw distance
            // takes it from there (1, as the slider starts) to the near end (0).
            follow.RelateCameraPos = follow.StartPos = new Vector3(0f, 15f, -15f);
            follow.EndPos = new Vector3(0f, 10f, -10f);
            rig.transform.localEulerAngles = follow.StartTPos = follow.EndTPos = new Vector3(40f, 0f, 0f);
            // The boss kill's slow motion, which a cutscene's end clears.
            follow.gameObject.AddComponent<SlowPlay>();
            // Under the screens' camera, kept while it lives: a role change destroys the world and loads it again, and the
            // tips and the mini map of the world before stay (those made again go before they wake).
            Transform screens = GameObject.Find("UI Root/Camera").transform;
            foreach (GameObject part in new[] { tipsObj, miniMap })
            {
                if (screens.Find(part.name) != null)
                {
                    roots.Remove(part);
                    UnityEngine.Object.DestroyImmediate(part);
                }
            }
            Show();
            foreach (GameObject part in new[] { tipsObj, miniMap })
            {
                if (part != null)
                    part.transform.parent = screens;
            }
        }

        static UILabel Label(GameObject parent, string name)
        {
            return Child(parent, name).AddComponent<UILabel>();
        }

        static UIInput Input(GameObject parent, string name)
        {
            UIInput input = Child(parent, name).AddComponent<UIInput>();
            input.label = Label(input.gameObject, "Label");
            return input;
        }

        /// <summary>
        /// The handler of that name of the screen, called with the objects (the inspector's parameters).
        /// </summary>
        static EventDelegate Handler(MonoBehaviour screen, string method, params UnityEngine.Object[] args)
        {
            EventDelegate handler = new EventDelegate(screen, method);
            handler.parameters = System.Array.ConvertAll(args, a => new EventDelegate.Parameter { obj = a });
            return handler;
        }

        /// <summary>
        /// A button whose click (its onClick, set in the inspector) calls the handler.
        /// </summary>
        static UIButton Button(GameObject parent, string name, EventDelegate.Callback onClick)
        {
            UIButton button = Child(parent, name).AddComponent<UIButton>();
            button.onClick.Add(new EventDelegate(onClick));
            return button;
        }

        /// <summary>
        /// A toggle of a group (0: none) whose change (its onChange, set in the inspector) calls the handler, if any.
        /// </summary>
        static UIToggle Toggle(GameObject parent, string name, int group, bool startsActive, EventDelegate.Callback onChange)
        {
            UIToggle toggle = Child(parent, name).AddComponent<UIToggle>();
            toggle.group = group;
            toggle.startsActive = startsActive;
            if (onChange != null)
                toggle.onChange.Add(new EventDelegate(onChange));
            return toggle;
        }

        /// <summary>
        /// A widget of the UI kit (its fields are the kit's own, not objects of the scene).
        /// </summary>
        static bool IsKitWidget(Type type)
        {
            return typeof(UIRect).IsAssignableFrom(type) || typeof(UIWidgetContainer).IsAssignableFrom(type) || typeof(UITweener).IsAssignableFrom(type);
        }

        static LanguageConfig Language(LanguageType type, string txtname)
        {
            LanguageConfig config = new LanguageConfig();
            config.lantype = type;
            config.txtname = txtname;
            return config;
        }

        static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.parent = parent.transform;
            return go;
        }

        /// <summary>
        /// Sets a serialized field that the component keeps private.
        /// </summary>
        static void Set(object component, string field, object value)
        {
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        }

        /// <summary>
        /// The objects that the component's inspector fields point at: for each field of a game object, a transform or
        /// a component that is still unset, a child named after the field (with that component); depth levels deep, a
        /// game component made so is wired in turn.
        /// </summary>
        static T Wire<T>(T component, int depth = 1) where T : Component
        {
            for (Type t = component.GetType(); t != null && t.Assembly != typeof(MonoBehaviour).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.GetValue(component) != null)
                        continue;
                    Type type = f.FieldType;
                    if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
                        continue;
                    GameObject child = Child(component.gameObject, f.Name);
                    if (type == typeof(GameObject))
                        f.SetValue(component, child);
                    else if (type == typeof(Transform))
                        f.SetValue(component, child.transform);
                    else if (!type.IsAbstract && type != typeof(Component))
                    {
                        Component part = child.AddComponent(type);
                        f.SetValue(component, part);
                        if (depth > 1 && type.Assembly == typeof(GameManager).Assembly && !IsKitWidget(type))
                            Wire(part, depth - 1);
                    }
                }
            }
            return component;
        }
    }
}
