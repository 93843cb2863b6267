// What each scene of the game holds, in the plainest form: its game objects with the game's own components and the
// inspector fields that the scene sets. The engine stand-in runs a scene's builder when the game loads it by name.
// As when the engine loads a scene, every object is made and its fields set first, and then the roots are shown in
// order (Awake and OnEnable run then). An object that a component's field points at is a child of that component's
// object named after the field (Wire).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Host
{
    public class Scenes
    {
        /// <summary>The first scene, which the engine loads at start.</summary>
        public const string First = "UpdateStep";
        public const string Login = "LoginStep";
        public const string Role = "CharacterBuilder";
        public const string Map = "Map";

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
            managers.AddComponent<GameManager>();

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

            GameObject uiRoot = Root("UI Root");
            uiRoot.AddComponent<UIRoot>();
            GameObject camera = Child(uiRoot, "Camera");
            camera.AddComponent<Camera>();
            camera.AddComponent<UICamera>();
            UnityEngine.Object.DontDestroyOnLoad(uiRoot);

            GameObject loadingObj = Child(camera, "Loading");
            loadingObj.AddComponent<UIPanel>();
            Loading loading = Wire(loadingObj.AddComponent<Loading>());
            system._loading = loading;

            Root("PreloadObjectManager").AddComponent<PreloadObjectManager>();
            Root("PlatformSdkManager").AddComponent<PlatformSdkManager>();
            Root("HotfixManager").AddComponent<HotfixManager>();

            GameObject dialog = Child(camera, "ConfirmDialogUpdate");
            Wire(dialog.AddComponent<ConfirmDialogUpdate>());

            UpdateManager update = Root("UpdateManager").AddComponent<UpdateManager>();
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
            panel.ReturnBtn.SetActive(false);

            panel.server = Child(panelObj, "server");
            panel.server.SetActive(false);
            panel.titleLanel = Label(panel.server, "titleLanel");
            panel.btn_tuijian = Toggle(panel.server, "btn_tuijian", 2, false, panel.OnClickTuijian);
            panel.btn_lastLogin = Toggle(panel.server, "btn_lastLogin", 2, false, panel.OnClickLastLogin);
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
        /// A button whose click (its onClick, set in the inspector) calls the handler.
        /// </summary>
        static UIButton Button(GameObject parent, string name, EventDelegate.Callback onClick)
        {
            UIButton button = Child(parent, name).AddComponent<UIButton>();
            button.onClick.Add(new EventDelegate(onClick));
            return button;
        }

        /// <summary>
        /// A toggle of a group (0: none) whose change (its onChange, set in the inspector) calls the handler.
        /// </summary>
        static UIToggle Toggle(GameObject parent, string name, int group, bool startsActive, EventDelegate.Callback onChange)
        {
            UIToggle toggle = Child(parent, name).AddComponent<UIToggle>();
            toggle.group = group;
            toggle.startsActive = startsActive;
            toggle.onChange.Add(new EventDelegate(onChange));
            return toggle;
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
        /// a component that is still unset, a child named after the field (with that component).
        /// </summary>
        static T Wire<T>(T component) where T : Component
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
                        f.SetValue(component, child.AddComponent(type));
                }
            }
            return component;
        }
    }
}
