/*
 * Runs the character select and create screen. Start picks the page from the server's character
 * list: the chooser (currPage 1) when characters exist, otherwise the builder (currPage 0). It
 * then loads the 3D backdrop scene and the UI atlas. UI callbacks store job (carr), sex and camp
 * in fields and call PlayCharacterAni. That coroutine shows the model and effect whose field names
 * on the scene's CharBuildSceneBinds end in "<carr>_<sex+1>". Creating, deleting and entering send
 * requests through NetworkManager, reconnecting first when the socket is closed. Entering waits
 * for login, tears the scene down and hands over to CharbuilderManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharacterBuilder : MonoBehaviour
{
    public string maplevel = "FreedomStar";
    public string loginlevel = "LoginStep";

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so instance is null whenever no builder exists.
    /// </summary>
    private static CharacterBuilder _instance;

    public GameObject mCharBuilderPanel;
    public GameObject mCharChoosePanel;
    public GameObject mChoseCampDialog;
    public UISprite mJobTop;
    public UILabel[] jobLab;
    public GameObject mChar_1;
    public GameObject mChar_2;
    public GameObject mChar_3;
    public UILabel[] charSex;
    public UILabel[] mChar_c_blk;
    public UILabel[] builderJobLab;
    public GameObject mChar_c_1;
    public UILabel mChar_c_1_job;
    public UILabel mChar_c_1_level;
    public UISprite mChar_c_1_head;
    public GameObject mChar_c_2;
    public UILabel mChar_c_2_job;
    public UILabel mChar_c_2_level;
    public UISprite mChar_c_2_head;
    public GameObject mChar_c_3;
    public UILabel mChar_c_3_job;
    public UILabel mChar_c_3_level;
    public UISprite mChar_c_3_head;
    public UILabel mCharName;
    public GameObject sexToggleParent;
    public GameObject carrToggleParent;
    public GameObject campToggleParent;
    public UIInput playerName;
    public Camera UiCamera;
    public UIPanel mask;
    public UIPanel createBox;
    public UIPanel tipsPanel;
    public UILabel tipsText;
    public UIPanel delTip;

    /// <summary>
    /// Set to 2 by SetTips each time a tip is shown.
    /// </summary>
    private float tipsTime;
    private uint sex;
    private uint camp;
    /// <summary>
    /// 1-based job id taken from the "btn_job&lt;N&gt;" button names; OnClickCreat refuses 0.
    /// </summary>
    private uint carr = 1u;
    /// <summary>
    /// 0 means the builder page is shown and 1 the chooser. PlayCharacterAni and OnJshowComplate
    /// branch on it.
    /// </summary>
    private uint currPage;

    public GameObject dragobj;
    public GameObject dragobj2;

    /// <summary>
    /// Becomes true only through OnJshowComplate2 and gates drag rotation, so the model cannot be
    /// turned before that call.
    /// </summary>
    private bool playdone;
    private uint fpsTimer;
    /// <summary>
    /// Compared with the toggle's name in OnToggleSex; this initial value differs from any
    /// "btn_sex&lt;N&gt;" name, so the first sex toggle that turns on is handled.
    /// </summary>
    private string lastSexName = "male";
    private string lastJobName = "btn_job0";
    /// <summary>
    /// The model currently shown, hidden before another one is shown so only one stays active.
    /// </summary>
    private GameObject models;
    private UIDragRotation _dragRotate;
    /// <summary>
    /// Cleared for good by SetParticleUnshow once the FPS check reports low frame rates.
    /// </summary>
    private bool canPlayParticle = true;
    private float starttime;

    /// <summary>
    /// Seconds of staying connected on this screen before CheckStayTime drops the connection.
    /// </summary>
    public float maxstaytime = 600f;

    private bool needcheckstaytime;
    private float cacheTime;

    public bool DoCheckConfig;
    /// <summary>
    /// Static, so it survives this object; it stays 0 until OnClickEnter runs.
    /// </summary>
    public static float clickEnterTime;

    public static CharacterBuilder instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// Seconds since the last enter click. Before any click it equals time since startup, because
    /// clickEnterTime is still 0.
    /// </summary>
    public static float realtimeSinceClickEnter
    {
        get { return Time.realtimeSinceStartup - clickEnterTime; }
    }

    private void Awake()
    {
        // Registers the singleton before any Start runs, and starts character selection at list
        // index 0.
        _instance = GetComponent<CharacterBuilder>();
        SystemManager.instance.selectIndex = 0u;
        InitJobinfo();
    }

    private void LoadCharBuildAtlas()
    {
        string atlasName = "CharBuilder_Atlas";
        // The downloaded atlas becomes the replacement of mJobTop's atlas, so every sprite that
        // references that atlas draws from the loaded one.
        StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(atlasName.ToLower(), new System.Action<UIAtlas>(obj =>
        {
            if (obj == null)
            {
                Debug.LogError("xiazai shibai===" + atlasName.ToLower());
            }
            Mogo.Util.LoggerHelper.Info("   download CharBuilder_Atlas over ", true);
            mJobTop.atlas.replacement = obj;
        })));
    }

    private void OnDestroy()
    {
        // Also stops a pending FPS timer, so its callback cannot run against a destroyed builder.
        _instance = null;
        if (GameManager.Instance != null)
        {
            GameManager.Instance.StopFpsCheck();
        }
        if (fpsTimer != 0u)
        {
            Mogo.Util.TimerHeap.DelTimer(fpsTimer);
            fpsTimer = 0u;
        }
    }

    /// <summary>
    /// Only opens the confirm dialog; the delete itself is sent by OnClickSureDel.
    /// </summary>
    public void OnClickDel()
    {
        delTip.gameObject.SetActive(true);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickDel", 1);
    }

    public void OnClickSureDel()
    {
        // With no connection, the method registers itself as EnterDo so it runs again once DoEnter
        // has reconnected. The dialog is closed on both paths.
        if (!NetworkManager.ClientHandle.IsConnected)
        {
            NetworkManager.ClientHandle.needReConnect = true;
            NetworkManager.ClientHandle.reChose = true;
            NetworkManager.ClientHandle.EnterDo = new System.Action(OnClickSureDel);
            StartCoroutine(SystemManager.instance.DoEnter((string)SystemManager.GetServerData(SystemManager.sid)["url"]));
        }
        else
        {
            if (models != null)
            {
                models.SetActive(false);
            }
            NetSocket.Request.c2s_delete_char request = new NetSocket.Request.c2s_delete_char();
            // Deletes the character at selectIndex, the slot last chosen in OnClickChar (0 after
            // Awake).
            request.cid = (uint)SystemManager.instance.mCharList[(int)SystemManager.instance.selectIndex].cid;
            NetworkManager.ClientHandle.Send(request);
        }
        delTip.gameObject.SetActive(false);
    }

    public void OnClickCancelDel()
    {
        delTip.gameObject.SetActive(false);
    }

    public void SetTips(string str)
    {
        tipsPanel.gameObject.SetActive(true);
        tipsText.text = str;
        tipsTime = 2f;
    }

    private void Start()
    {
        // The stay timer starts only when already connected.
        if (NetworkManager.ClientHandle.IsConnected)
        {
            StartCheckStayTime();
        }
        // A non-empty list opens the chooser on page 1. An empty one opens the builder on page 0
        // with a random name.
        if (SystemManager.instance.mCharList.Count > 0)
        {
            NGUITools.SetActive(mCharChoosePanel, true);
            NGUITools.SetActive(mCharBuilderPanel, false);
            currPage = 1u;
        }
        else
        {
            NGUITools.SetActive(mCharBuilderPanel, true);
            NGUITools.SetActive(mCharChoosePanel, false);
            currPage = 0u;
            playerName.value = getPlayerName();
        }
        // Audio is forced on at fixed volumes on entering this screen.
        GameManager.audioManager.BlMusicStop = false;
        GameManager.audioManager.BlSoundStop = false;
        GameManager.audioManager.MusicVolume = 50f;
        GameManager.audioManager.SoundVolume = 100f;
        createBox.gameObject.SetActive(false);
        // Called with an empty list, this also switches to the builder and randomises job and sex.
        ShowCharList(false);
        CharbuilderManager.Instance.BindCBGos();
        Mogo.Util.LoggerHelper.Info("  start down load CharBuilder_Atlas" + Time.realtimeSinceStartup, true);
        StartCoroutine(DoloadScene("land0_2"));
        LoadCharBuildAtlas();
        if (GameManager.Instance != null)
        {
            GameManager.Instance.CacheShadow();
        }
    }

    private IEnumerator DoloadScene(string sceneName)
    {
        // Loading progress goes to step 7 of 8 while the scene loads and to 8 of 8 once it is
        // ready.
        SystemManager.Loading.UpadteStep(7, 8, false);
        yield return StartCoroutine(LoadScene(sceneName));

        GameManager.audioManager.LoadMapMusics(0);
        // Only desktop builds that don't read the config from asset bundles wait here for
        // LoadConfigManager to finish.
        if (!Application.isMobilePlatform && !GameManager.CfgDB.UseAssetbundleDB)
        {
            while (!LoadConfigManager.Instance.isLoadComplate())
            {
                yield return null;
            }
        }

        SystemManager.Loading.UpadteStep(8, 8, false);
        PlatformSdkManager.Instance.SDKEventPoint("Game_CharBuild_Load_Step_8", 0);
        // On the chooser the first character is shown; ShowCharList sorts the list so the most
        // recent one comes first.
        if (currPage == 1u)
        {
            StartCoroutine(PlayCharacterAni(SystemManager.instance.mCharList[0].carr, SystemManager.instance.mCharList[0].sex));
        }
        else
        {
            StartCoroutine(PlayCharacterAni((int)carr, (int)sex));
        }
        PlatformSdkManager.Instance.SDKEventPoint("Game_CharBuild_Load_End", 0);
        // After 2500 ms the FPS check starts, with SetParticleUnshow as its low-frame-rate
        // callback. The handle is reset to 0 once it fires, so OnDestroy deletes only a timer
        // still pending.
        fpsTimer = Mogo.Util.TimerHeap.AddTimer(2500u, 0, new System.Action(() =>
        {
            GameManager.Instance.InitialFpsCheck(new System.Action<int>(SetParticleUnshow), 10f, 5, 10, true);
            fpsTimer = 0u;
        }));
    }

    private IEnumerator LoadScene(string sceneName)
    {
        // Waits one frame before starting. An empty name ends the coroutine at once, so
        // DoloadScene goes on without a backdrop.
        yield return null;

        if (string.IsNullOrEmpty(sceneName))
        {
            Debug.Log(sceneName + " obj is empty");
            yield break;
        }

        Mogo.Util.LoggerHelper.Info("begin load land" + sceneName + Time.realtimeSinceStartup, true);
        AssetBundles.ABLoadInfo loadInfo = GameManager.assetBundleNew.CreatScene(sceneName, false, true, false, true);
        // Polls each frame until the asset-bundle scene load reports IsDone.
        while (!loadInfo.IsDone)
        {
            yield return null;
        }

        UiCamera.enabled = false;
        UiCamera.enabled = true;
        if (GameManager.terrainWorldManager != null)
        {
            GameManager.terrainWorldManager.UnloadScene(sceneName);
            GameManager.terrainWorldManager.UnloadScene(sceneName);
        }
        Mogo.Util.LoggerHelper.Info("end load land" + sceneName + Time.realtimeSinceStartup, true);
    }

    public void OnClickRandomName()
    {
        playerName.value = getPlayerName();
        PlatformSdkManager.Instance.SDKEventPoint("Game_CharBuild_RandName", 0);
    }

    /// <summary>
    /// Builds a name as surname plus given name. Sex 0 draws from the boy list and any other value
    /// from the girl list. Integer Random.Range excludes its upper bound, so each index stays
    /// within 0..Count-1; an empty list still makes the lookup fail.
    /// </summary>
    private string getPlayerName()
    {
        List<string> surnames = SystemManager.database.Surname_surname_list;
        string surname = surnames[UnityEngine.Random.Range(0, surnames.Count)];
        string givenName;
        if (sex == 0u)
        {
            List<string> boyNames = SystemManager.database.Surname_boyname_List;
            givenName = boyNames[UnityEngine.Random.Range(0, boyNames.Count)];
        }
        else
        {
            List<string> girlNames = SystemManager.database.Surname_girlname_List;
            givenName = girlNames[UnityEngine.Random.Range(0, girlNames.Count)];
        }
        return surname + givenName;
    }

    /// <summary>
    /// Returns "" for 0. For 2 it returns the "transfar_2" text from the "transfer" table in
    /// parentheses, which is appended after the level.
    /// </summary>
    private string getCarrLvl(uint carrlvl)
    {
        string result = string.Empty;
        if (carrlvl > 0u)
        {
            result = "(" + SystemManager.database.GetLanguagePark("transfer", "transfar_" + carrlvl) + ")";
        }
        return result;
    }

    private void DoRandomCarr()
    {
        // Integer Range excludes the top, so carr is 1, 2 or 3. roll spans 1..999, so 499 of its
        // 999 values give sex 1 and the rest give sex 0.
        carr = (uint)UnityEngine.Random.Range(1, 4);
        int roll = UnityEngine.Random.Range(1, 1000);
        sex = roll < 500 ? 1u : 0u;

        bool sexAlreadySelected = false;
        UIToggle[] jobToggles = carrToggleParent.GetComponentsInChildren<UIToggle>();
        UIToggle[] sexToggles = sexToggleParent.GetComponentsInChildren<UIToggle>();

        // Turns on only the toggle named "btn_job<carr>", for example "btn_job2" when carr is 2,
        // and turns off the others.
        for (int i = 0; i < jobToggles.Length; i++)
        {
            if (jobToggles[i].name == "btn_job" + carr)
            {
                jobToggles[i].value = true;
                jobToggles[i].Set(true);
            }
            else
            {
                jobToggles[i].value = false;
            }
        }

        // sexAlreadySelected records whether the matching toggle was already on before this pass.
        for (int i = 0; i < sexToggles.Length; i++)
        {
            if (sexToggles[i].name == "btn_sex" + sex)
            {
                if (sexToggles[i].value)
                {
                    sexAlreadySelected = true;
                }
                sexToggles[i].value = true;
                sexToggles[i].Set(true);
            }
            else
            {
                sexToggles[i].value = false;
            }
        }

        // When the matching toggle was already on, the toggles are set again by array position.
        // For sex 1 the first child is turned on, and for sex 0 the second.
        if (sexAlreadySelected)
        {
            if (sex == 1u)
            {
                sexToggles[0].value = true;
                sexToggles[0].Set(true);
                sexToggles[1].value = false;
            }
            else if (sex == 0u)
            {
                sexToggles[1].value = true;
                sexToggles[0].value = false;
                sexToggles[1].Set(true);
            }
        }
    }

    /// <summary>
    /// Rebuilds the three chooser slots from mCharList. It hides everything first, then shows a
    /// filled slot per character and the empty placeholders mChar_1..3 for the free ones.
    /// </summary>
    public void ShowCharList(bool isdel = false)
    {
        List<CharInfo> charList = SystemManager.instance.mCharList;
        Mogo.Util.LoggerHelper.Info("ShowCharList" + charList.Count, true);

        mChar_1.SetActive(false);
        mChar_2.SetActive(false);
        mChar_3.SetActive(false);
        mChar_c_1.SetActive(false);
        mChar_c_2.SetActive(false);
        mChar_c_3.SetActive(false);

        // Sorts in place by the last field, largest first, so index 0 is the slot filled first and
        // the one shown first.
        charList.Sort((small, big) => big.last.CompareTo(small.last));

        for (int i = 0; i < charList.Count; i++)
        {
            DebugTrace.Log("----------------bk" + charList[i].blktm);
            DebugTrace.Log("----------------cu" + NetSocket.Connection.cur_server_tm);
            // A character counts as blocked while blktm is non-zero and greater than the server
            // time divided by 1000. With cur_server_tm 5,000,000 and blktm 6000, 6000 > 5000 and
            // the block mark shows.
            bool blocked = charList[i].blktm > 0u && charList[i].blktm > NetSocket.Connection.cur_server_tm / 1000L;
            mChar_c_blk[i].gameObject.SetActive(blocked);
        }

        // With no characters left, for example after the last delete, the builder opens with a
        // random job and sex.
        if (charList.Count == 0)
        {
            NGUITools.SetActive(mCharChoosePanel, false);
            NGUITools.SetActive(mCharBuilderPanel, true);
            currPage = 0u;
            DoRandomCarr();
            return;
        }

        // One character leaves placeholders 2 and 3 visible, and two leave only 3. More than three
        // is only logged.
        if (charList.Count == 1)
        {
            mChar_2.SetActive(true);
            mChar_3.SetActive(true);
        }
        else if (charList.Count == 2)
        {
            mChar_3.SetActive(true);
        }
        else if (charList.Count > 3)
        {
            Mogo.Util.LoggerHelper.Info("mCharList .count is not correct " + charList.Count, true);
        }

        mChar_c_1.SetActive(true);
        UIToggle firstToggle = mChar_c_1.GetComponent<UIToggle>();
        // If the first slot is already on, its animation is started directly; otherwise it is
        // switched on with Set.
        if (firstToggle.value)
        {
            StartCoroutine(PlayCharacterAni(charList[0].carr, charList[0].sex));
        }
        else
        {
            firstToggle.Set(true);
        }
        mCharName.text = charList[0].name;
        mChar_c_2.GetComponent<UIToggle>().Set(false);
        mChar_c_3.GetComponent<UIToggle>().Set(false);
        FillCharSlot(mChar_c_1_job, mChar_c_1_level, mChar_c_1_head, charList[0]);

        if (charList.Count >= 2)
        {
            mChar_c_2.SetActive(true);
            FillCharSlot(mChar_c_2_job, mChar_c_2_level, mChar_c_2_head, charList[1]);
        }
        if (charList.Count >= 3)
        {
            mChar_c_3.SetActive(true);
            FillCharSlot(mChar_c_3_job, mChar_c_3_level, mChar_c_3_head, charList[2]);
        }
    }

    /// <summary>
    /// Writes one slot's job text, level line and head sprite. The head sprite is
    /// "head_&lt;sex&gt;_&lt;carr&gt;", for example "head_1_2" for sex 1 and job 2.
    /// </summary>
    private void FillCharSlot(UILabel jobLabel, UILabel levelLabel, UISprite head, CharInfo info)
    {
        jobLabel.text = SystemManager.database.GetLanguagePark("carr", "carr_" + info.carr);
        // The level template from "ui_text"/"fatallvl" is filled with lvl, and the transfer suffix
        // from getCarrLvl goes after it.
        string level = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { info.lvl.ToString() });
        levelLabel.text = level + getCarrLvl(info.clvl);
        head.spriteName = "head_" + info.sex + "_" + info.carr;
    }

    public void OnToggleSex()
    {
        // Acts only when a toggle turns on and is not already the last handled one. The digit
        // after "btn_sex" becomes sex, so "btn_sex1" gives 1.
        if (UIToggle.current.value && lastSexName != UIToggle.current.name)
        {
            sex = ExtensionMethods.ToUint(UIToggle.current.name.Replace("btn_sex", string.Empty));
            lastSexName = UIToggle.current.name;
            if (models != null)
            {
                models.SetActive(false);
            }
            StartCoroutine(PlayCharacterAni((int)carr, (int)sex));
            // The chosen sex label is tinted with the NGUI color tag [FFb604] and the other set to
            // white.
            if (UIToggle.current.name == "btn_sex0")
            {
                charSex[0].text = "[FFb604]" + SystemManager.database.GetLanguagePark("sex", "sex0");
                charSex[1].text = "[FFFFFF]" + SystemManager.database.GetLanguagePark("sex", "sex1");
            }
            else
            {
                charSex[0].text = "[FFFFFF]" + SystemManager.database.GetLanguagePark("sex", "sex0");
                charSex[1].text = "[FFb604]" + SystemManager.database.GetLanguagePark("sex", "sex1");
            }
        }
        // Runs on every toggle event, so the name is re-rolled to match the current sex even when
        // nothing else changed.
        OnClickRandomName();
    }

    public void OnClickJob()
    {
        // Clicking the current job again is ignored apart from the analytics event. A new one
        // hides the old model and parses "btn_jobN" into carr.
        if (lastJobName != UIButton.current.name)
        {
            if (models != null)
            {
                models.SetActive(false);
            }
            carr = ExtensionMethods.ToUint(UIButton.current.name.Replace("btn_job", string.Empty));
            lastJobName = UIButton.current.name;
            StartCoroutine(PlayCharacterAni((int)carr, (int)sex));
        }
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickJob", 1);
    }

    private void InitJobinfo()
    {
        // Label i shows the "carr_<i+1>" text, so jobLab[0] holds job 1.
        for (int i = 0; i < jobLab.Length; i++)
        {
            jobLab[i].text = SystemManager.database.GetLanguagePark("chuangjue", "carr_" + (i + 1));
        }
    }

    /// <summary>
    /// Shows the model and effect for a job and 0-based sex. The sex is raised by one to match the
    /// binding names, so job 2 sex 0 uses "char_2_1" and "showeffect_2_1". Without a
    /// CharBuildSceneBinds in the scene it just ends after a frame.
    /// </summary>
    private IEnumerator PlayCharacterAni(int _carr, int _sex)
    {
        _sex++;
        if (FindGameBind() == null)
        {
            yield return null;
            yield break;
        }

        // playdone is cleared so dragging stays off until OnJshowComplate2 runs, and all effects
        // are closed before one is turned on.
        playdone = false;
        CloseAllParticle();
        RestAllPos();

        string key = _carr + "_" + _sex;
        // On the builder the model is shown only while the scene's main camera is active. Dragging
        // is wired to dragobj2 here and to dragobj on the chooser.
        if (currPage == 0u)
        {
            GameObject mainCamera = FindGameBind().MainCamera;
            if (mainCamera != null && mainCamera.activeSelf)
            {
                GameObject model = GetBindObject("char_" + key);
                model.SetActive(true);
                PlayParticle(key);
                models = model;
                PlayParticle(key);
                if (model.GetComponent<UIDragRotation>() == null)
                {
                    _dragRotate = model.AddComponent<UIDragRotation>();
                }
                else
                {
                    _dragRotate = model.GetComponent<UIDragRotation>();
                }
                // The handler is removed before it is added, so repeated selections keep a single
                // copy of it on the drag object.
                UIEventListener.Get(dragobj2).onDrag -= OnDragObject;
                UIEventListener.Get(dragobj2).onDrag += OnDragObject;
                // The voice clip name is "cj_cj_<key>" followed by the lowercased localization
                // database path.
                GameManager.audioManager.PlayPeristSoundWithName("charcreat", "cj_cj_" + key + LocalizationManager.Instance.GetDatabasePath().ToLower(), false, false);
            }
        }
        else
        {
            // The chooser path shows the panel and starts the model's "Jshow" animator trigger.
            mCharChoosePanel.SetActive(true);
            mCharBuilderPanel.SetActive(false);
            GameObject model = GetBindObject("char_" + key);
            PlayParticle(key);
            models = model;
            if (model.GetComponent<UIDragRotation>() == null)
            {
                _dragRotate = model.AddComponent<UIDragRotation>();
            }
            else
            {
                _dragRotate = model.GetComponent<UIDragRotation>();
            }
            UIEventListener.Get(dragobj).onDrag -= OnDragObject;
            UIEventListener.Get(dragobj).onDrag += OnDragObject;
            GameManager.audioManager.PlayPeristSoundWithName("charcreat", "cj_cj_" + key + LocalizationManager.Instance.GetDatabasePath().ToLower(), false, false);
            if (model != null)
            {
                model.SetActive(true);
                model.GetComponent<Animator>().SetTrigger("Jshow");
            }
        }

        UiCamera.enabled = false;
        UiCamera.enabled = true;
    }

    /// <summary>
    /// Rotation is scaled down by 3, so a 30-pixel drag turns the model as if it were 10.
    /// </summary>
    private void OnDragObject(GameObject go, Vector2 deltaPos)
    {
        if (_dragRotate != null && playdone)
        {
            _dragRotate.OnDragObject(new Vector2(deltaPos.x / 3f, deltaPos.y / 3f));
        }
    }

    private void RestAllPos()
    {
        // Reads the model fields char_1_1 through char_4_2 through GetBindObject, four jobs times
        // two sexes.
        for (int job = 1; job < 5; job++)
        {
            for (int gender = 1; gender < 3; gender++)
            {
                GetBindObject("char_" + job + "_" + gender);
            }
        }
    }

    /// <summary>
    /// par has the "&lt;carr&gt;_&lt;sex&gt;" form of the binding names and picks the model whose
    /// animator gets the "Yshow" trigger.
    /// </summary>
    private void onSelectcomplete(string par)
    {
        GameObject model = GetBindObject("char_" + par);
        if (model != null)
        {
            model.GetComponent<Animator>().SetTrigger("Yshow");
        }
    }

    public void onMovecomplete(GameObject go)
    {
        OnJshowComplate();
    }

    /// <summary>
    /// Reopens the panel that belongs to the current page.
    /// </summary>
    public void OnJshowComplate()
    {
        if (currPage == 0u)
        {
            mCharBuilderPanel.SetActive(true);
        }
        else
        {
            mCharChoosePanel.SetActive(true);
        }
    }

    public void OnJshowComplate2()
    {
        playdone = true;
    }

    /// <summary>
    /// Replays the show sequence on the given model. It plays the sound named after the object,
    /// restarts "Jshow", clears playdone and turns the model to -180 degrees on Y. Its name is also
    /// used as the effect suffix.
    /// </summary>
    private void onPlaycomplete(GameObject go)
    {
        GameManager.audioManager.PlayPeristSoundWithName("charcreat", "cj_cj_" + go.name, false, false);
        OnJshowComplate();
        go.SetActive(true);
        go.GetComponent<Animator>().SetTrigger("Jshow");
        playdone = false;
        go.transform.localEulerAngles = new Vector3(0f, -180f, 0f);
        PlayParticle(go.name);
    }

    /// <summary>
    /// Looks up the scene object named "GameObjectBinds"; the result is null when the scene isn't
    /// loaded.
    /// </summary>
    private CharBuildSceneBinds FindGameBind()
    {
        if (GameObject.Find("GameObjectBinds") != null)
        {
            return GameObject.Find("GameObjectBinds").GetComponent<CharBuildSceneBinds>();
        }
        return null;
    }

    /// <summary>
    /// Reads a public field of CharBuildSceneBinds by name through reflection. A field that isn't a
    /// GameObject gives null. A missing field or missing binds throw instead of returning null.
    /// </summary>
    private GameObject GetBindObject(string fieldName)
    {
        CharBuildSceneBinds binds = FindGameBind();
        return binds.GetType().GetField(fieldName).GetValue(binds) as GameObject;
    }

    /// <summary>
    /// Hides all eight effects showeffect_1_1..showeffect_4_2 when the binds exist.
    /// </summary>
    private void CloseAllParticle()
    {
        if (FindGameBind() != null)
        {
            for (int job = 1; job < 5; job++)
            {
                for (int gender = 1; gender < 3; gender++)
                {
                    GameObject effect = GetBindObject("showeffect_" + job + "_" + gender);
                    if (effect != null)
                    {
                        effect.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Callback of the FPS check. It turns effects off now and, through canPlayParticle, for every
    /// later PlayParticle call.
    /// </summary>
    private void SetParticleUnshow(int arg)
    {
        Mogo.Util.LoggerHelper.Info(" average fps is too lower auto close particle" + arg, true);
        canPlayParticle = false;
        CloseAllParticle();
    }

    private void PlayParticle(string str)
    {
        if (!canPlayParticle)
        {
            return;
        }
        GameObject effect = GetBindObject("showeffect_" + str);
        if (effect != null)
        {
            effect.SetActive(true);
        }
    }

    public void OnToggleCamp()
    {
        // Only the toggle turning on sets camp: "btn_good" gives 2, "btn_evil" gives 1 and any
        // other name 3.
        if (UIToggle.current.value)
        {
            if (UIToggle.current.name == "btn_good")
            {
                camp = 2u;
            }
            else if (UIToggle.current.name == "btn_evil")
            {
                camp = 1u;
            }
            else
            {
                camp = 3u;
            }
        }
    }

    public void OnClickCloseCamp()
    {
        mChoseCampDialog.SetActive(false);
    }

    public void OnClickSure()
    {
    }

    public void OnClickRandomCamp()
    {
        // Integer Range(0, 1) excludes 1, so roll is always 0 and the "btn_good" toggle is the one
        // turned on.
        int roll = UnityEngine.Random.Range(0, 1);
        if (roll == 0)
        {
            foreach (UIToggle toggle in campToggleParent.GetComponentsInChildren<UIToggle>())
            {
                toggle.value = toggle.transform.name == "btn_good";
            }
        }
    }

    /// <summary>
    /// Checks run in order and the first failure shows its tip and stops. The order is server
    /// status "5", an empty name, more than 10 characters, a name the filter changes or one with
    /// spaces, and job 0.
    /// </summary>
    public void OnClickCreat()
    {
        if (SystemManager.serStatus == "5")
        {
            SetTips(SystemManager.database.GetLanguagePark("character", "no"));
            return;
        }
        if (ExtensionMethods.IsNullOrEmpty(playerName.value))
        {
            SetTips(SystemManager.database.GetLanguagePark("character", "1"));
            return;
        }
        if (playerName.value.Length > 10)
        {
            SetTips(SystemManager.database.GetLanguagePark("character", "2"));
            return;
        }
        string enteredName = playerName.value;
        // Removing spaces shortens any name that contains them. "ab c" has length 4 but 3 without
        // the space, so it is rejected like a filtered name.
        if (SystemManager.database.ShieldString(playerName.value) != playerName.value || enteredName.Replace(" ", string.Empty).Length != playerName.value.Length)
        {
            SetTips(SystemManager.database.GetLanguagePark("character", "3"));
            return;
        }
        if (carr == 0u)
        {
            SetTips(SystemManager.database.GetLanguagePark("character", "4"));
            return;
        }

        // With no connection, this method is registered as EnterDo and runs again after DoEnter
        // reconnects.
        if (!NetworkManager.ClientHandle.IsConnected)
        {
            NetworkManager.ClientHandle.needReConnect = true;
            NetworkManager.ClientHandle.reChose = true;
            NetworkManager.ClientHandle.EnterDo = new System.Action(OnClickCreat);
            StartCoroutine(SystemManager.instance.DoEnter((string)SystemManager.GetServerData(SystemManager.sid)["url"]));
        }
        else if (!ExtensionMethods.IsNullOrEmpty(playerName.value) && carr > 0u)
        {
            Debug.Log("name:" + playerName.value + " carr:" + carr + " sex:" + sex + " camp:" + camp);
            NetSocket.Request.c2s_creat_char request = new NetSocket.Request.c2s_creat_char();
            request.name = playerName.value;
            request.carr = carr;
            request.sex = sex;
            request.camp = 0u;
            NetworkManager.ClientHandle.Send(request);
            // createBox is shown once the create request has been sent.
            createBox.gameObject.SetActive(true);
            PlatformSdkManager.Instance.SDKEventPoint("Game_CharBuild_Creat_" + carr + "_" + sex, 0);
        }
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickCreat", 1);
    }

    public void OnClickBack()
    {
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickBack", 1);
        // From the builder, with characters already on the server, Back returns to the chooser and
        // reselects the first slot. Otherwise it leaves for the login scene.
        if (mCharBuilderPanel.activeSelf && SystemManager.instance.mCharList.Count > 0)
        {
            NGUITools.SetActive(mCharChoosePanel, true);
            NGUITools.SetActive(mCharBuilderPanel, false);
            if (models != null)
            {
                models.SetActive(false);
            }
            currPage = 1u;
            if (mChar_c_1.GetComponent<UIToggle>().value)
            {
                // UIToggle.current is set to the first slot only so OnClickChar reads it as the
                // clicked toggle, and cleared again right after.
                UIToggle.current = mChar_c_1.GetComponent<UIToggle>();
                OnClickChar();
                UIToggle.current = null;
            }
            else
            {
                mChar_c_1.GetComponent<UIToggle>().Set(true);
            }
        }
        else
        {
            StopCheckStayTime();
            StartCoroutine(DoBack());
        }
        // Both paths reset LoginPanel.CharacterBack.
        LoginPanel.CharacterBack = false;
    }

    /// <summary>
    /// Drops the connection once maxstaytime seconds have passed since StartCheckStayTime, but only
    /// while the check is on and the socket is open. With the default 600, a start at 100 s
    /// disconnects after 700 s.
    /// </summary>
    private void CheckStayTime()
    {
        if (needcheckstaytime && starttime + maxstaytime < Time.realtimeSinceStartup && NetworkManager.ClientHandle.IsConnected)
        {
            NetworkManager.ClientHandle.Disconnect(false);
        }
    }

    private void StartCheckStayTime()
    {
        starttime = Time.realtimeSinceStartup;
        needcheckstaytime = true;
    }

    private void StopCheckStayTime()
    {
        needcheckstaytime = false;
    }

    private IEnumerator DoBack()
    {
        // The tip stays visible for one second before the connection is closed. Logged-in state
        // and the character list are then cleared, and the login scene loads.
        SetTips(SystemManager.database.GetLanguagePark("character", "5"));
        yield return new WaitForSeconds(1f);

        NetworkManager.ClientHandle.Disconnect(false);
        SystemManager.instance.isLogin = false;
        SystemManager.instance.mCharList.Clear();
        CharbuilderManager.Instance.DoBack();
        yield return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(loginlevel);
    }

    /// <summary>
    /// Switches to the builder with a fresh random name, job and sex.
    /// </summary>
    public void OnClickCreatChar()
    {
        NGUITools.SetActive(mCharBuilderPanel, true);
        NGUITools.SetActive(mCharChoosePanel, false);
        currPage = 0u;
        playerName.value = getPlayerName();
        DoRandomCarr();
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickCreatChar", 1);
    }

    public void OnClickChar()
    {
        if (UIToggle.current.value)
        {
            // The toggle's name suffix after "char_c_" is the list index, so "char_c_2" selects
            // mCharList[2]. Its cid and camp become the selected character on SystemManager.
            SystemManager.instance.selectIndex = ExtensionMethods.ToUint(UIToggle.current.name.Replace("char_c_", string.Empty));
            CharInfo selected = SystemManager.instance.mCharList[(int)SystemManager.instance.selectIndex];
            SystemManager.instance.cid = (uint)selected.cid;
            SystemManager.instance.selChaCamp = selected.camp;
            mCharName.text = selected.name;
            if (models != null)
            {
                models.SetActive(false);
            }
            StartCoroutine(PlayCharacterAni(selected.carr, selected.sex));
            PlatformSdkManager.Instance.SDKEventPoint("Game_CharBuild_OnClick_Char", 0);
        }
    }

    /// <summary>
    /// Enters the world with the selected character: selects it on the server and waits in
    /// _DoEnterGame for the login. isAuto is true when the code enters by itself (after creating a
    /// character or reconnecting), so no button click is reported.
    /// </summary>
    public void OnClickEnter(bool isAuto)
    {
        // As with creation, a lost connection is reopened and the enter is run again after
        // reconnecting.
        if (!NetworkManager.ClientHandle.IsConnected)
        {
            NetworkManager.ClientHandle.needReConnect = true;
            NetworkManager.ClientHandle.reChose = true;
            NetworkManager.ClientHandle.EnterDo = new System.Action(() => OnClickEnter(isAuto));
            StartCoroutine(SystemManager.instance.DoEnter((string)SystemManager.GetServerData(SystemManager.sid)["url"]));
            return;
        }
        // The enter time is taken here; realtimeSinceClickEnter counts from this moment.
        clickEnterTime = Time.realtimeSinceStartup;
        SystemManager.instance.DoJoinGame();
        StartCoroutine(_DoEnterGame());
        if (!isAuto)
        {
            PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickEnter", 1);
        }
    }

    private IEnumerator _DoEnterGame()
    {
        // Waits every frame until SystemManager reports the login done.
        while (!SystemManager.instance.isLogin)
        {
            yield return null;
        }

        StopCheckStayTime();
        SystemManager.Loading.UpadteStep(23, 30, false);
        // The scene is torn down first, and the map loads only after objectCacheMgr has no objects
        // left caching.
        yield return StartCoroutine(DestroyChacterBuildScene());
        yield return null;

        Mogo.Util.LoggerHelper.Info("waitingfor cache = " + GameManager.objectCacheMgr.cachingObjNum + "Time ==" + Time.realtimeSinceStartup, true);
        while (GameManager.objectCacheMgr.cachingObjNum > 0)
        {
            yield return null;
        }

        SystemManager.Loading.UpadteStep(24, 30, false);
        // Loading shows step 24 of 30 before CharbuilderManager loads the map.
        if (CharbuilderManager.Instance != null)
        {
            CharbuilderManager.Instance.EnterMapLevel();
        }
    }

    /// <summary>
    /// Turns off the backdrop camera and destroys the "land0_2" and "Music" objects if present. It
    /// then unloads the builder atlas and clears persistent sounds. It needs the binds to exist,
    /// because their MainCamera is read first.
    /// </summary>
    private IEnumerator DestroyChacterBuildScene()
    {
        GameObject mainCamera = FindGameBind().MainCamera;
        if (mainCamera != null)
        {
            mainCamera.SetActive(false);
        }
        GameObject land = GameObject.Find("land0_2");
        GameObject music = GameObject.Find("Music");
        if (music != null)
        {
            Destroy(music);
        }
        if (land != null)
        {
            Destroy(land);
        }
        LuaHelper.UnloadObject("charbuilder_atlas" + LocalizationManager.Instance.GetDatabasePath(), false);
        GameManager.audioManager.ClearAllPersistSound();
        yield return null;

        Mogo.Util.LoggerHelper.Info("DestroyChacterBuildScene end " + Time.realtimeSinceStartup, true);
    }
}
