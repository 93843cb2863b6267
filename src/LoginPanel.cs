/*
 * Drives the login screen. On start it either passes credentials to the SDK login flow or fills
 * the account form from locally saved name and password pairs, installs the network cipher pair,
 * and starts login music once assets are ready. Server selection builds paged toggles and buttons
 * from SystemManager.serverData, or from a region subset kept in currServerData, and stores the
 * chosen sid under the lastLogin preference. It then enters through DoEnter or DoJoinGameEx, and
 * cacheServer holds a one-second guard against repeated clicks. A successful login response sorts
 * the character list and runs StartLogin, which waits for the CG and then loads the
 * character-creation scene additively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using UnityEngine;
using XLua;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;
using Mogo.Util;
using NetSocket;
using SimpleJSON;

/// <summary>
/// Marks the class for xLua hotfix injection, so Lua code can replace its methods at runtime.
/// </summary>
[Hotfix]

public class LoginPanel : MonoBehaviour
{
    public UIPopupList uipop;
    public UIInput _username;
    public UIInput _password;
    public UIInput _reg_username;
    public UIInput _reg_password;
    public UIInput _reg_rpassword;
    public UITexture background;
    public GameObject GuideTog;
    public UIPanel mask;
    public GameObject bg, login, Sdk_Login, server, reg, waitPanel, notice, noticeMask;
    public UIGrid noticLeftGrid;
    public GameObject tips;
    public UIToggle toggle_tmp;
    public UIButton btn_tmp;
    public UIToggle btn_lastLogin;//默认登录
    public UIToggle btn_tuijian;//推荐
    public UILabel quick_label;
    public UISprite srvStatus;
    public GameObject toggleParent;
    public GameObject btnParent;
    public GameObject btn_Login;
    /// <summary>
    /// Number of ten-server page toggles last built by ShowServerArea; 23 servers give 3.
    /// </summary>
    private int serverArea = 1;
    /// <summary>
    /// Region list set by ShowServerArea(List); null means pages come from the full
    /// SystemManager.serverData, and OnClickServerList chooses its ShowServerList overload by this.
    /// </summary>
    private List<JSONNode> currServerData;
    public GameObject ReturnBtn;

#region 多语言
    public UILabel[] uilable;
    public UILabel GameVersionInfo;
    public AudioListener ac;
    public UILabel lab_SdkLogin;
    public UILabel lab_sdk_lab;
    public UILabel lab_sdk_BtnLab;
    [Header("多语言Toggle")]
    public UILabel[] titleBtn;
    public GameObject xinMaGo;
    public GameObject yinNiGo;
    public GameObject taiGo;
    public UILabel enterLabel;
    public UILabel titleLanel;

    /// <summary>
    /// ShowWait uses this so DoJoinGameEx(false) runs at most once after each Start.
    /// </summary>
    bool first = true;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null once this panel is destroyed.
    /// </summary>
    private static LoginPanel _instance;
    /// <summary>
    /// Realtime of the last accepted enter click; the enter handlers ignore clicks within one
    /// second of it. It starts at 0, so a click passes once more than a second has passed since
    /// startup.
    /// </summary>
    private float cacheServer;
    public UIToolBoxTip toolbox;
    public static bool CharacterBack = true;
    public static LoginPanel Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// uilable[i] reads key loginpanellab plus its index, and titleBtn entries are filled in pairs,
    /// so titleBtn needs at least six elements.
    /// </summary>
    void initlab()
    {
        for (int i = 0; i < uilable.Length; i++)
        {
            uilable[i].text = SystemManager.database.GetLanguagePark("loginpanel", "loginpanellab" + i);
        }
        titleBtn[0].text = titleBtn[1].text = SystemManager.database.GetLanguagePark("ui_text", "titleBtn_1");
        titleBtn[2].text = titleBtn[3].text = SystemManager.database.GetLanguagePark("ui_text", "titleBtn_2");
        titleBtn[4].text = titleBtn[5].text = SystemManager.database.GetLanguagePark("ui_text", "titleBtn_3");
        lab_SdkLogin.text = SystemManager.database.GetLanguagePark("loginpanel", "visitor");
        lab_sdk_BtnLab.text = SystemManager.database.GetLanguagePark("loginpanel", "visitorbtn");
        lab_sdk_lab.text = SystemManager.database.GetLanguagePark("loginpanel", "visitordesc");
        enterLabel.text = SystemManager.database.GetLanguagePark("UI_Character_create", "entergame");
        titleLanel.text = SystemManager.database.GetLanguagePark("loginpanel", "loginpanellab18");
    }
#endregion

    void Awake()
    {
        // Assigned first, so other code that reaches Instance while this object starts up sees
        // this panel.
        _instance = this;
        HotFix();
    }

    public void HotFix()
    {
    }

    /// <summary>
    /// The guide toggle follows ShowGuideLogin only when SystemManager exists; otherwise it keeps
    /// its scene state.
    /// </summary>
    void Starthotfix()
    {
        if (SystemManager.instance != null)
        {
            GuideTog.SetActive(SystemManager.instance.ShowGuideLogin);
        }
    }

    void Start()
    {
        first = true;
        ShowGameVersionInfo();
        // AnouncementShowed is static, so the announcement opens on its own only the first time a
        // login panel starts in this process; later starts hide it.
        if (!AnouncementShowed)
        {
            AnouncementShowed = true;
            StartCoroutine(ShowAnouncement(true));
        }
        else
        {
            notice.SetActive(false);
        }
        StartCoroutine(PlayMusic());
        initlab();
        Starthotfix();
        PlatformSdkManager.Instance.SDKEventPoint("Game_Login_Start", 0);
        // SDK path. With no stored username, the JSON login body carries getlist in every field;
        // otherwise it carries the stored username, password and SDKCID. When the connector
        // already holds ParamLogin, SDKDoLogin runs instead of building JSON.
        if (SystemManager.instance.isLoginSDK)
        {
            if (SystemManager.Username.IsNullOrEmpty())
            {
                if (PlatformSdkManager.Instance.Connector.ParamLogin.IsNullOrEmpty())
                    StartCoroutine(SystemManager.instance._SDKDoLogin("{\"uid\":\"getlist\",\"token\":\"getlist\",\"channelid\":\"getlist\"}", false));
                else
                    SystemManager.instance.SDKDoLogin(false);
            }
            else
            {
                if (PlatformSdkManager.Instance.Connector.ParamLogin.IsNullOrEmpty())
                    StartCoroutine(SystemManager.instance._SDKDoLogin("{\"uid\":\"" + SystemManager.Username + "\",\"token\":\"" + SystemManager.Password + "\",\"channelid\":\"" + SystemManager.SDKCID + "\"}", false));
                else
                    SystemManager.instance.SDKDoLogin(false);
            }
        }
        else
        {
            // Non-SDK path. Once a server list exists and the stored username is not the getlist
            // sentinel, the panel goes straight to the wait view.
            if (SystemManager.serverData != null && (SystemManager.serverData.Count > 0 && SystemManager.Username != "getlist"))
            {
                ShowWait();
            }
            // The cipher pair is installed before the form can send any login request.
            securitySet();
            // 账户信息
            string[] accs = GetAccountName();
            // Saved accounts are a flat array of name and password pairs, newest first. accs[0]
            // and accs[1] prefill the form, and each even index goes into the dropdown: [a, 1, b,
            // 2] prefills a/1 and lists a and b.
            uipop.Clear();
            // 初始化隐藏
            if (accs.Length > 0)
            {
                _username.value = accs[0];
                _password.value = accs[1];
                for (int i = 0; i < accs.Length; i += 2)
                {
                    uipop.AddItem(accs[i]);
                }
            }
            else
            {
                // 登陆信息置空
                _username.value = string.Empty;
                _password.value = string.Empty;
            }
        }
    }

    /// <summary>
    /// Polls once per frame until asset bundles report initialised, then starts the looping
    /// persistent login track that StartLogin stops by the same name.
    /// </summary>
    IEnumerator PlayMusic()
    {
        while (!GameManager.AssetbundleNewInitialized)
        {
            yield return null;
        }
        GameManager.audioManager.PlayPeristSoundWithName("loginmusic", "rj_enter", true, false);
    }

    /// <summary>
    /// UIToggle.current fires both when a toggle turns on and when it turns off, so only the toggle
    /// that became active chooses which of reg, login and Sdk_Login is shown.
    /// </summary>
    public void OnToggleLogReg()
    {
        if (UIToggle.current.value)
        {
            if (UIToggle.current.name == "tog_login")//login
            {
                reg.SetActive(false);
                login.SetActive(true);
                Sdk_Login.SetActive(false);
            }
            else if (UIToggle.current.name == "tog_reg")//regist
            {
                reg.SetActive(true);
                login.SetActive(false);
                Sdk_Login.SetActive(false);
            }
            else if (UIToggle.current.name == "tog_sdkreg")//sdkregist
            {
                reg.SetActive(false);
                login.SetActive(false);
                Sdk_Login.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Builds two Crypt objects from the same key and type, each from its own MsgStream, so
    /// encryption and decryption keep separate state. If Init fails, createCrypt returns null and
    /// that null is what the client handle receives.
    /// </summary>
    private void securitySet()
    {
        MsgStream stream = new MsgStream();
        stream.WriteBytesText(SystemManager.instance.Securitykey);
        Crypt encrypt = createCrypt(SystemManager.instance.Securitytype, stream, stream.OutByte());
        NetworkManager.ClientHandle.encrypt = encrypt;

        MsgStream stream1 = new MsgStream();
        stream1.WriteBytesText(SystemManager.instance.Securitykey);
        Crypt decrypt = createCrypt(SystemManager.instance.Securitytype, stream1, stream1.OutByte());
        NetworkManager.ClientHandle.decrypt = decrypt;
    }

	//设置密钥
	public Crypt createCrypt(int type , MsgStream data , byte[] b)
	{
		// A false result from Init returns null instead of the Crypt.
		Crypt crypt = new Crypt();
		if(crypt.Init(type , data , b) == false)
            return null;
        return crypt;
    }


    //选定服务器
    public void OnClickServer()
    {
        // Server buttons are named Btn_ plus their sid or combine_sid (see ShowServerList), so the
        // number is read back from the name; a non-numeric name makes Convert.ToInt32 throw.
        int ip = System.Convert.ToInt32(UIButton.current.name.Replace("Btn_", string.Empty));
        PlayerPrefs.SetInt("lastLogin", ip);
        SystemManager.sid = ip;
        if (server.activeSelf)
        {
            server.SetActive(false);
        }
        // Reads back the lastLogin entry just saved; GetServerByType falls back to the highest sid
        // in currSvrList when no serverData entry has that sid.
        quick_label.text = GetServerByType("lastLogin")["srv_name"].Value;
        PlatformSdkManager.Instance.SDKEventPoint("Game_OnClick_Chose_Server", 0);
    }

    /// <summary>
    /// Opens the toolbox dialog for the region in currname. Its confirm callback stores a
    /// LanguageType preference and reloads localisation, after which OnClickServers no longer shows
    /// this dialog.
    /// </summary>
    private void TipsWin()
    {
        string btn_qr = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_4");
        string btn_qx = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_7");
        string btn_gb = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_6");
        string des = SystemManager.database.GetLanguagePark("ui_text", "languagedes");
        if (currname == "xinma")
        {
            toolbox.Show("temp1", "des", "temp2",
                "temp3", () => { PlayerPrefs.SetString("LanguageType", "EN"); LocalizationManager.Instance.ReSetLanguage(); },
                null);
        }
        else if (currname == "yinni")
        {
            toolbox.Show("temp1", "des", "temp2",
                "temp3", () => { PlayerPrefs.SetString("LanguageType", "EN"); LocalizationManager.Instance.ReSetLanguage(); },
                null);
        }
        else if (currname == "tai")
        {
            toolbox.Show("temp1", "des", "temp2",
               "temp3", () => { PlayerPrefs.SetString("LanguageType", "TAI"); LocalizationManager.Instance.ReSetLanguage(); },
               null);
        }
    }

    /// <summary>
    /// True when the region picked in OnClickChangeSvr differs from the default that ShowTitle
    /// stored.
    /// </summary>
    private bool CurrLan()
    {
        if (ddefaultLan != currname)
            return true;
        else
            return false;
    }

    //选择服务器
    public void OnClickServers()
    {
        var slan = PlayerPrefs.GetString("LanguageType");
        // The language dialog replaces entering only while no LanguageType is saved and the chosen
        // region is not the default.
        if (string.IsNullOrEmpty(slan) && CurrLan())
        {
            TipsWin();
        }
        else
        {
            SystemManager.sid = System.Convert.ToInt32(UIButton.current.name.Replace("Btn_", string.Empty));
            //*** 解析登录界面背景层信息
            string tag = "0";
            // The button's fourth child holds the status texture that ShowServerList loaded by
            // GetStatusName's key, so its name gives the status back. baoman or an empty name maps
            // to 5, any other name maps to 1, and with no texture the tag stays 0, which also maps
            // to 1.
            UITexture texAniRes = UIButton.current.transform.GetChild(3).GetComponent<UITexture>();
            if (texAniRes.mainTexture != null && texAniRes.name != null)
            {
                tag = UIButton.current.transform.GetChild(3).GetComponent<UITexture>().mainTexture.name;
            }
            SystemManager.serStatus = GetCurrentSrvStatus(tag);
            // One-second debounce on cacheServer; here the timer moves forward only when the
            // server is found.
            if (Time.realtimeSinceStartup - cacheServer > 1f)
            {
                if (SystemManager.GetServerData(SystemManager.sid) != null)
                {
                    cacheServer = Time.realtimeSinceStartup;
                    PlayerPrefs.SetInt("lastLogin", SystemManager.sid);
                    PlatformSdkManager.Instance.SDKEventPoint("Game_OnClick_Enter_Server", 0);
                    // Username and password both equal to getlist mark the state with no account
                    // login yet (Start and OnClickRetrun set it), so the join call runs instead of
                    // connecting to the server url.
                    if (SystemManager.Username == "getlist" && SystemManager.Password == "getlist")
                    {
                        SystemManager.instance.DoJoinGameEx(true);
                    }
                    else
                    {
                        StartCoroutine(SystemManager.instance.DoEnter(SystemManager.GetServerData(SystemManager.sid)["url"]));
                    }
                }
            }
        }
    }

    //当前区服的状态
    private string GetCurrentSrvStatus(string str)
    {
        // Reduces the texture key to two status codes: 5 for baoman or empty, 1 for anything else.
        if (str == "baoman" || str == string.Empty)//已满
        {
            return "5";
        }
        else
        {
            return "1";
        }
    }

    //点击了关闭服务器列表
    public void OnClickServerListClose()
    {
        // name is this GameObject's name, so the event key carries the panel object's name.
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickServerListClose", 1);
        server.SetActive(false);
    }

    //点击了界面上的关闭按钮
    public void OnClickClose()
    {
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickClose", 1);
        gameObject.SetActive(false);
    }

    //开始登陆
    public void DoLogin()
    {
        // Login starts only when both fields are non-empty; otherwise the click does nothing and
        // shows no tip.
        if (!string.IsNullOrEmpty(this._username.value) && !string.IsNullOrEmpty(this._password.value))
        {
            StartCoroutine(SystemManager.instance._DoLogin());
        }
    }
    //选择当前账号下拉栏
    public void PoplistChanged()
    {
        // The password comes from the saved pairs; a name not found there gives an empty password.
        this._username.value = uipop.value;
        this._password.value = ReturnCurrentPassword(this._username.value);
    }

    public static string[] GetAccountName()
    {
        // With no saved AccountLength the count is 0 and an empty array is returned. Entries
        // alternate name and password.
        int count = PlayerPrefs.GetInt("AccountLength");
        string[] arr = new string[count];
        for (int i = 0; i < arr.Length; i++)
        {
            arr[i] = PlayerPrefs.GetString("accName[" + i + "]");
        }
        return arr;
    }

    public static void SetAccountName(string acc, string psd)
    {
        // Rewrites the list with the given pair first and the old pairs after it, dropping any old
        // pair with the same name. Example: stored [a, 1, b, 2] and SetAccountName(b, 3). Indexes
        // 0 and 1 copy a and 1, index 2 matches b and the extra increment skips its password,
        // giving [b, 3, a, 1]. An empty name leaves storage unchanged.
        if (!string.IsNullOrEmpty(acc))
        {
            string[] saveAcc = GetAccountName();
            List<string> savetempAcc = new List<string>();
            savetempAcc.Add(acc);
            savetempAcc.Add(psd);
            for (int i = 0; i < saveAcc.Length; i++)
            {
                if (i % 2 == 0 && saveAcc[i] == acc)
                {
                    i += 1;
                }
                else
                {
                    savetempAcc.Add(saveAcc[i]);
                }
            }
            // Only the first AccountLength keys are read back, so keys past a shorter new count
            // are ignored, not deleted.
            PlayerPrefs.SetInt("AccountLength", savetempAcc.Count);

            for (int i = 0; i < savetempAcc.Count; i++)
            {
                PlayerPrefs.SetString("accName[" + i + "]", savetempAcc[i]);
            }
        }
    }

    public static string ReturnCurrentPassword(string acc)
    {
        string currentPassword = string.Empty;
        string[] arr = GetAccountName();
        // Only even indexes, which hold names, are compared, so a password equal to some account
        // name is never matched as a name.
        for (int i = 0; i < arr.Length; i += 2)
        {
            if (arr[i].Equals(acc))
            {
                currentPassword = arr[i + 1];
                break;
            }
        }
        return currentPassword;
    }
    //区服列表
    public void OnClickSelectServer()
    {
        // Hides all three forms, then rebuilds the area toggles over the full server list.
        NGUITools.SetActive(server, true);
        NGUITools.SetActive(login, false);
        NGUITools.SetActive(reg, false);
        NGUITools.SetActive(Sdk_Login, false);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickSelectServer", 1);
        ShowServerArea();
    }

    /// <summary>
    /// Static, so the flag is shared by every panel instance; Start and ShowWait set it.
    /// </summary>
    public static bool AnouncementShowed;

    public void ShowWait()
    {
        // Moves from the forms to the wait view showing the last-login server. GetStatusName is
        // called here only to set sssssname, which becomes the status sprite; an unknown status
        // leaves the previous sprite name.
        if (!AnouncementShowed)
        {
            AnouncementShowed = true;
            StartCoroutine(ShowAnouncement(true));
        }
        else
        {
            waitPanel.SetActive(true);
        }
        NGUITools.SetActive(bg, false);
        NGUITools.SetActive(Sdk_Login, false);
        NGUITools.SetActive(login, false);
        NGUITools.SetActive(reg, false);
        string currSrvName = GetServerByType("lastLogin")["srv_name"].Value;
        quick_label.text = currSrvName;
        GetStatusName(GetServerByType("lastLogin")["srv_status"].Value);
        srvStatus.spriteName = sssssname;

        if (first)
        {
            SystemManager.instance.DoJoinGameEx(false);
            first = false;
        }
    }

    public void OnClickQuickLogin()
    {
        // The sprite name checked below is the label GetStatusName sets for status 5, so a full
        // server sets serStatus to 5 before entering; other statuses leave serStatus unchanged.
        SystemManager.sid = GetServerByType("lastLogin")["sid"].AsInt;
        SystemManager.server_name = GetServerByType("lastLogin")["srv_name"].Value;
        if (srvStatus.spriteName == "爆满")
        {
            SystemManager.serStatus = GetCurrentSrvStatus("baoman");
        }
        if (Time.realtimeSinceStartup - cacheServer > 1f)
        {
            cacheServer = Time.realtimeSinceStartup;
            // Records for MsgManager the moment the quick login was accepted.
            MsgManager.loginST = Time.realtimeSinceStartup;
            PlatformSdkManager.Instance.SDKEventPoint("Game_OnClick_Quick_Login", 0);
            if (SystemManager.Username == "getlist" && SystemManager.Password == "getlist")
            {
                SystemManager.instance.DoJoinGameEx(true);
            }
            else
            {
                StartCoroutine(SystemManager.instance.DoEnter(SystemManager.GetServerData(SystemManager.sid)["url"]));
            }
        }
    }

    private void ShowServerArea()
    {
        // Unity's Destroy takes effect at the end of the frame, so childCount stays fixed while
        // the old toggles are removed by index. With 23 servers, serverArea is 3 and Toggle_3,
        // Toggle_2 and Toggle_1 are created with the labels 21-30, 11-20 and 1-10.
        int i = 0;
        //清空Toggle
        for (i = 0; i < toggleParent.transform.childCount; i++)
        {
            DestroyObject(toggleParent.transform.GetChild(i).gameObject);
        }
        // Clearing the region list makes later page toggles page through SystemManager.serverData.
        currServerData = null;
        serverArea = (int)(Math.Ceiling(SystemManager.serverData.Count / 10.0));
        for (i = serverArea; i > 0; i--)
        {
            GameObject go = GameObject.Instantiate(toggle_tmp.gameObject);
            NGUITools.SetActive(go, true);
            go.name = "Toggle_" + i;
            go.transform.parent = toggleParent.transform;
            go.transform.localScale = new Vector3(1, 1, 1);
            go.transform.localPosition = Vector3.zero;

            go.GetComponentInChildren<UILabel>().text = ((i - 1) * 10 + 1) + "-" + i * 10;

        }
        toggleParent.GetComponent<UIGrid>().repositionNow = true;
        ShowServerList(0);
        btn_lastLogin.GetComponentInChildren<UILabel>().text = GetServerByType("lastLogin")["srv_name"].Value;
    }

    private void ShowServerArea(List<JSONNode> serverData)
    {
        // Same as the full-list version, but pages through the given region list and keeps it in
        // currServerData for OnClickServerList.
        int i = 0;
        //清空Toggle
        for (i = 0; i < toggleParent.transform.childCount; i++)
        {
            DestroyObject(toggleParent.transform.GetChild(i).gameObject);
        }
        currServerData = serverData;
        serverArea = (int)(Math.Ceiling(serverData.Count / 10.0));
        for (i = serverArea; i > 0; i--)
        {
            GameObject go = GameObject.Instantiate(toggle_tmp.gameObject);
            NGUITools.SetActive(go, true);
            go.name = "Toggle_" + i;
            go.transform.parent = toggleParent.transform;
            go.transform.localScale = new Vector3(1, 1, 1);
            go.transform.localPosition = Vector3.zero;

            go.GetComponentInChildren<UILabel>().text = ((i - 1) * 10 + 1) + "-" + i * 10;

        }
        toggleParent.GetComponent<UIGrid>().repositionNow = true;
        ShowServerList(0, serverData);
        btn_lastLogin.GetComponentInChildren<UILabel>().text = GetServerByType("lastLogin")["srv_name"].Value;
    }

    //returns last/pre Login Server 
    public JSONNode GetServerByType(string type)
    {
        // Returns the serverData entry whose sid equals the positive int saved under the given
        // key. Otherwise it takes the currSvrList entry with the largest sid, saves that sid under
        // lastLogin whatever key was asked for, and returns it. With no saved key and sids 3, 7, 5
        // it returns the sid 7 entry and stores lastLogin = 7. currSvrList must hold at least one
        // entry.
        int i;
        if (PlayerPrefs.HasKey(type))
        {
            if (PlayerPrefs.GetInt(type) > 0)
            {
                for (i = 0; i < SystemManager.serverData.Count; i++)
                {
                    if (SystemManager.serverData[i]["sid"].AsInt == PlayerPrefs.GetInt(type))
                    {
                        return SystemManager.serverData[i];
                    }
                }
            }
        }
        int maxSid = 0;
        int index = 0;
        for (i = 0; i < SystemManager.currSvrList.Count; i++)
        {
            JSONNode node = SystemManager.currSvrList[i];
            if (node["sid"].AsInt > maxSid)
            {
                maxSid = node["sid"].AsInt;
                index = i;
            }
        }
        PlayerPrefs.SetInt("lastLogin", maxSid);
        return SystemManager.currSvrList[index];
    }

    //点击了默认登录
    public void OnClickLastLogin()
    {
        SystemManager.sid = GetServerByType("lastLogin")["sid"].AsInt;
        SystemManager.server_name = GetServerByType("lastLogin")["srv_name"].Value;
        PlatformSdkManager.Instance.SDKEventPoint("Game_OnClick_Last_Login", 0);
        if (Time.realtimeSinceStartup - cacheServer > 1f)
        {
            cacheServer = Time.realtimeSinceStartup;
            if (SystemManager.GetServerData(SystemManager.sid) != null)
            {
                if (SystemManager.Username == "getlist" && SystemManager.Password == "getlist")
                {
                    SystemManager.instance.DoJoinGameEx(true);
                }
                else
                {
                    StartCoroutine(SystemManager.instance.DoEnter(SystemManager.GetServerData(SystemManager.sid)["url"]));
                }
            }
        }
    }

    //关闭公告
    public void OnClickCloseNotice()
    {
        notice.SetActive(false);
        // The wait panel comes back only when neither form is showing, that is, when the notice
        // was covering the wait view.
        if (!login.gameObject.activeSelf && !reg.gameObject.activeSelf)
        {
            waitPanel.SetActive(true);
        }
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickCloseNotice", 1);
    }

    //点击toggle来设定当前显示的frame
    private void ShowServerList(int page)
    {
        // Page 0 holds the last ten serverData entries, counted from the end backwards. With 23
        // servers, page 0 shows indexes 22 to 13 and page 2 shows 2, 1 and 0. Buttons are named
        // Btn_ plus combine_sid when it is positive, else sid.
        int i = 0;

        for (i = 0; i < btnParent.transform.childCount; i++)
        {
            DestroyObject(btnParent.transform.GetChild(i).gameObject);
        }
        for (i = SystemManager.serverData.Count - 1 - page * 10; i >= 0 && i >= SystemManager.serverData.Count - (page + 1) * 10; i--)
        {
            GameObject go = GameObject.Instantiate(btn_tmp.gameObject);
            go.transform.parent = btnParent.transform;
            NGUITools.SetActive(go, true);
            if (SystemManager.serverData[i]["combine_sid"].AsInt > 0)

                go.name = "Btn_" + SystemManager.serverData[i]["combine_sid"].AsInt;
            else

                go.name = "Btn_" + SystemManager.serverData[i]["sid"].Value;
            go.transform.localScale = new Vector3(1, 1, 1);
            go.transform.localPosition = Vector3.zero;
            go.GetComponentInChildren<UILabel>().text = SystemManager.serverData[i]["srv_name"].Value;
            // GetStatusName returns the texture key and also sets sssssname, which the next line
            // uses as the sprite name, so these two calls must stay in this order.
            go.GetComponentInChildren<TextureManager>().LoadTextureNow(GetStatusName(SystemManager.serverData[i]["srv_status"].Value));
            go.GetComponentInChildren<TextureManager>().transform.GetComponentInChildren<UISprite>().spriteName = sssssname;

        }
        btnParent.GetComponent<UIGrid>().repositionNow = true;
        InitTuijian();
    }

    private void ShowServerList(int page, List<JSONNode> serverData)
    {
        // Same paging as the full-list version, applied to the region list passed in.
        int i = 0;

        for (i = 0; i < btnParent.transform.childCount; i++)
        {
            DestroyObject(btnParent.transform.GetChild(i).gameObject);
        }
        for (i = serverData.Count - 1 - page * 10; i >= 0 && i >= serverData.Count - (page + 1) * 10; i--)
        {
            GameObject go = GameObject.Instantiate(btn_tmp.gameObject);
            go.transform.parent = btnParent.transform;
            NGUITools.SetActive(go, true);
            if (serverData[i]["combine_sid"].AsInt > 0)

                go.name = "Btn_" + serverData[i]["combine_sid"].AsInt;
            else

                go.name = "Btn_" + serverData[i]["sid"].Value;
            go.transform.localScale = new Vector3(1, 1, 1);
            go.transform.localPosition = Vector3.zero;
            go.GetComponentInChildren<UILabel>().text = serverData[i]["srv_name"].Value;
            go.GetComponentInChildren<TextureManager>().LoadTextureNow(GetStatusName(serverData[i]["srv_status"].Value));
            go.GetComponentInChildren<TextureManager>().transform.GetComponentInChildren<UISprite>().spriteName = sssssname;

        }
        btnParent.GetComponent<UIGrid>().repositionNow = true;
        InitTuijian();
    }

    //区服状态
    private string GetStatusName(string index)
    {
        // Maps status codes 0 to 5 to a texture key and stores the matching sprite label in
        // sssssname. Any other code returns an empty key and leaves sssssname unchanged, so the
        // caller reuses the previous label.
        string temp = string.Empty;
        switch (index)
        {
            
            case "0":
                temp = "xinfu";
                sssssname = "新服";
                break;
            case "1":
                temp = "huobao";
                sssssname = "火爆";
                break;
            case "2":
                temp = "yongji";
                sssssname = "拥挤";
                break;
            case "3":
                temp = "liuchang";
                sssssname = "流畅";
                break;
            case "4":
                temp = "weihu";
                sssssname = "维护";
                break;
            case "5":
                temp = "baoman";
                sssssname = "爆满";
                break;
            default:
                temp = string.Empty;
                break;
        }

        return temp;
    }
    //推荐服务器
    private void InitTuijian()
    {
        // Picks the currSvrList entry with the largest sid, the same rule GetServerByType falls
        // back to, and shows its name on the recommended toggle.
        int maxSid = 0;
        int index = 0;
        for (int i = 0; i < SystemManager.currSvrList.Count; i++)
        {
            JSONNode node = SystemManager.currSvrList[i];
            if (node["sid"].AsInt > maxSid)
            {
                maxSid = node["sid"].AsInt;
                index = i;
            }
        }
        btn_tuijian.GetComponentInChildren<UILabel>().text = SystemManager.currSvrList[index]["srv_name"].Value;
    }

    //点击了推荐的服务器
    public void OnClickTuijian()
    {
        // Targets the same highest-sid server that InitTuijian shows. sid and server_name are set
        // before the debounce check, so they change even when the click is ignored.
        int maxSid = 0;
        int index = 0;
        for (int i = 0; i < SystemManager.currSvrList.Count; i++)
        {
            JSONNode node = SystemManager.currSvrList[i];
            if (node["sid"].AsInt > maxSid)
            {
                maxSid = node["sid"].AsInt;
                index = i;
            }
        }
        SystemManager.sid = SystemManager.currSvrList[index]["sid"].AsInt;
        SystemManager.server_name = SystemManager.currSvrList[index]["srv_name"].Value;

        if (SystemManager.GetServerData(SystemManager.sid) != null)
        {
            if (Time.realtimeSinceStartup - cacheServer > 1f)
            {
                if (SystemManager.Username == "getlist" && SystemManager.Password == "getlist")
                {
                    SystemManager.instance.DoJoinGameEx(true);
                }
                else
                {
                    PlatformSdkManager.Instance.SDKEventPoint("Game_OnClick_TuiJian_Login", 0);
                    cacheServer = Time.realtimeSinceStartup;
                    StartCoroutine(SystemManager.instance.DoEnter(SystemManager.GetServerData(SystemManager.sid)["url"]));
                }
            }
        }

    }

    public void OnLoginResOk(NetSocket.Request.s2c_ret_login msg)
    {

        // A null character list skips the scene switch; the server version request is sent either
        // way.
        if (msg.chas != null)
        {
            SystemManager.instance.mCharList = msg.chas;
            // The comparer compares big to small, so the list ends up in descending order of last:
            // 5, 9, 2 becomes 9, 5, 2.
            SystemManager.instance.mCharList.Sort(delegate(CharInfo small, CharInfo big)
            {
                return (big.last).CompareTo(small.last);
            });

            NGUITools.SetActive(server, false);
            MsgManager.instance.Requie_WorldCount();           //请求已封测天数，下线更改玩家朝向

            if (LoginPanel.Instance != null)
            {
                // Started by method name, the form that StopCoroutine(string) can stop.
                StartCoroutine("StartLogin");
            }
        }

        MsgManager.instance.Requie_ServerVer();
    }

    IEnumerator StartLogin()
    {
        // Stops the login music, releases map bundles and requests the CG. It then waits frame by
        // frame for the CG to show, for it to end, one extra frame, and for the character-creation
        // scene to become loadable, updating loading steps 1, 2 and 6 of 8, before loading that
        // scene additively.
        GameManager.audioManager.StopPersistAudio("loginmusic");
        GameManager.audioManager.ClearAllPersistSound();
        AssetBundles.AssetBundleManagerNew.ReleaseMapRelevantBundle();
        PlayCg(SystemManager.sid);
        while (!GameManager.MovieUgui.scrMedia.IsCgShown)
            yield return null;
        PlatformSdkManager.Instance.SDKEventPoint("Game_CharBuild_Load_Start", 0);
        SystemManager.Loading.UpadteStep(1, 8, false);
        SystemManager.Loading.UpadteStep(2, 8, false);
        PlatformSdkManager.Instance.SDKEventPoint("Game_CharBuild_Load_Step_1", 0);
        while (!GameManager.MovieUgui.cgEnd)
            yield return null;
        yield return null;
        while (!Application.CanStreamedLevelBeLoaded(SystemManager.charCreateLevel))
            yield return null;
        SystemManager.Loading.UpadteStep(6, 8, false);
        PlatformSdkManager.Instance.SDKEventPoint("Game_CharBuild_Load_Step_2", 0);
        // The panel's listener is turned off before the additive load because Unity expects only
        // one active AudioListener.
        if (ac != null)
        {
            ac.enabled = false;
        }
        AsyncOperation async;

        async = SceneManager.LoadSceneAsync(SystemManager.charCreateLevel, LoadSceneMode.Additive);
        //异步等待场景载入完成
        yield return async;
        PlatformSdkManager.Instance.SDKEventPoint("Game_CharBuild_Load_Step_3", 0);
    }

    //点击区服分页
    public void OnClickServerList()
    {
        if (UIToggle.current.value)
        {
            // Toggle_n maps to page n-1; paging uses currServerData when a region is set,
            // otherwise the full list.
            string page = UIToggle.current.name.Replace("Toggle_", string.Empty);
            if (currServerData != null)
                ShowServerList(ExtensionMethods.ToInt(page) - 1, currServerData);
            else
                ShowServerList(ExtensionMethods.ToInt(page) - 1);
        }
    }

    //游客登录
    public void OnClickAndrodSdkReg()
    {
        // The token is written into the password field first and read back into the JSON body,
        // with the device IDFA as uid.
        _password.value = "VISITOR_TOKEN_PLACEHOLDER";
        string idfa = MobileInfo.GetMoblieIDFA;
        StartCoroutine(SystemManager.instance._SDKDoLogin("{\"uid\":\"" + idfa + "\",\"token\":\"" + _password.value + "\",\"channelid\":\"123456\"}", false));
    }

    //注册账号
    public void OnClickReg()
    {
        // Empty fields return silently, and mismatched passwords show a tip. The length check
        // applies to the user name only and lets the name 1 through: abc is rejected, while abcd
        // and 1 pass.
        if (_reg_username.value.IsNullOrEmpty() || _reg_password.value.IsNullOrEmpty() || _reg_rpassword.value.IsNullOrEmpty())
        {
            return;
        }
        if (_reg_password.value != _reg_rpassword.value)
        {
            ShowTips("输入密码不一致");
            return;
        }
        if (_reg_username.value.Length < 4 && _reg_username.value != "1")
        {
            ShowTips("密码或账号最短为4位");
            return;
        }
        // The mask blocks input while DoReg runs; each DoReg branch hides it again.
        mask.gameObject.SetActive(true);
        StartCoroutine(DoReg());
    }

    IEnumerator DoReg()
    {
        // Posts the form to Reg_url and polls until it is done. A res field of 1 copies the new
        // credentials into the login form, saves them as the newest account, waits three seconds
        // and runs the normal login. Any other reply shows the duplicate-account tip, and a
        // transport error shows its error text.
        WWWForm form = new WWWForm();
        form.AddField("passport", string.Empty);
        form.AddField("username", this._reg_username.value);
        form.AddField("name", this._reg_username.value);
        form.AddField("password", this._reg_password.value);
        WWW www = new WWW(SystemManager.instance.Reg_url, form);
        while (!www.isDone)
        {
            yield return null;
        }
        if (www.error == null)
        {
            JSONNode json = JSONNode.Parse(www.text);
            www.Dispose();
            if (json != null && json["res"].Value == "1")
            {
                _username.value = _reg_username.value;
                _password.value = _reg_password.value;
                SetAccountName(_username.value, _password.value);
                yield return new WaitForSeconds(3f);
                yield return StartCoroutine(SystemManager.instance._DoLogin());
                mask.gameObject.SetActive(false);
            }
            else
            {
                mask.gameObject.SetActive(false);
                ShowTips("账号重复");
            }
        }
        else
        {
            mask.gameObject.SetActive(false);
            ShowTips(www.error);
            www.Dispose();
        }
    }

    //tips显示时长
    private float tipsRemain;

    void Update()
    {
        // Counts the tip timer down by frame time and hides the tip once it drops below zero.
        // ShowTips sets it to 3, so a tip lasts about three seconds and a new tip restarts the
        // count.
        if (tipsRemain > 0)
        {
            tipsRemain -= Time.deltaTime;
            if (tipsRemain < 0)
            {
                tips.SetActive(false);
                tipsRemain = 0;
            }
        }
    }

    //显示tips
    public void ShowTips(string str)
    {
        // An empty message shows nothing and leaves any current tip and its timer as they are.
        if (!str.IsNullOrEmpty())
        {
            tipsRemain = 3;
            tips.SetActive(true);
            tips.GetComponentInChildren<UILabel>().text = str;
        }
    }

    //点击了动态公告
    public void OnClickNotice()
    {
        // Closing the notice brings back the wait panel when no form is visible. Opening it reruns
        // ShowAnouncement, which reuses the cached titles once loaded.
        if (notice.activeSelf)
        {
            notice.SetActive(false);
            if (!login.gameObject.activeSelf && !reg.gameObject.activeSelf)
            {
                waitPanel.SetActive(true);
            }
        }
        else
        {
            StartCoroutine(ShowAnouncement(true));
            waitPanel.SetActive(false);
        }
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickNotice", 1);

    }
    //透传按钮返回登录界面
    public void OnClickRetrun()
    {
        // Logs out of the platform SDK and resets the stored credentials to getlist, so later
        // enter clicks take the DoJoinGameEx path.
        PlatformSdkManager.Instance.LogOutCallBack();

        _username.value = string.Empty;
        _password.value = string.Empty;
        SystemManager.Username = "getlist";
        SystemManager.Password = "getlist";
        PlatformSdkManager.Instance.OnClickLogout();
        ReturnBtn.SetActive(false);
    }

    string channelDir = "Channels/normal";
    public string ChannelDir
    {
        set
        {
            channelDir = value;
        }
        get
        {
            return channelDir;
        }
    }

    public UILabel AnounceMentContent;
    public UILabel[] ButtonLable;
    public string[] title;
    public string[] content;

    IEnumerator ShowAnouncement(bool isShow)
    {
        // Downloads only while title or content is empty; after one successful parse both arrays
        // stay cached, and later calls only rebuild the buttons. A local localAnouncementFile.txt
        // under persistentDataPath takes precedence over UpdateManager.anounceMentPath.
        LoggerHelper.Info("Start ShowAnoucement time :" + Time.realtimeSinceStartup);
        noticeMask.SetActive(true);
        if (isShow)
        {
            if (title.Length == 0 || content.Length == 0)
            {
                string url = null;
                string localPath = Application.persistentDataPath + AssetBundles.AssetBundleManagerNew.AssetBundleDir + "localAnouncementFile.txt";
                if (File.Exists(localPath))
                {
                    url = "file:///" + localPath;
                }
                else
                    url = UpdateManager.anounceMentPath;
                LoggerHelper.Info("ShowAnouncement path = " + url);
                WWW w = new WWW(url);
                while (!w.isDone)
                {
                    yield return null;
                }
                // A failed download hides the mask and stops, leaving the notice as it was.
                if (w.error != null)
                {
                    Debug.LogError("download announcement + " + w.error.ToString());
                    w.Dispose();
                    w = null;
                    noticeMask.SetActive(false);
                    yield break;
                }
                string content = w.text;
                // Empty text means there is no announcement, so the notice and its mask are
                // hidden.
                if (content == string.Empty)
                {
                    if (w.assetBundle != null)
                    {
                        w.assetBundle.Unload(false);
                    }
                    w.Dispose();
                    w = null;
                    notice.SetActive(false);
                    noticeMask.SetActive(false);
                    yield break;
                }
                else
                {
                    if (w.assetBundle != null)
                    {
                        w.assetBundle.Unload(false);
                    }
                    w.Dispose();
                    w = null;
                    try
                    {
                        // Expects a JSON array whose items carry type and anouncement_content
                        // strings. A parse or cast exception is logged and the notice is not
                        // opened. The local content shadows the field, hence this.content below.
                        var data = LitJson.JsonMapper.ToObject(content);
                        title = new string[data.Count];
                        this.content = new string[data.Count];
                        for (int i = 0; i < data.Count; i++)
                        {
                            title[i] = (string)data[i]["type"];
                            this.content[i] = (string)data[i]["anouncement_content"];
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Except(e);
                        noticeMask.SetActive(false);
                        yield break;
                    }
                }
            }
            // Each button parent is hidden first, then only as many are shown as there are titles;
            // titles beyond ButtonLable.Length get no button.
            for (int i = 0; i < ButtonLable.Length; i++)
            {
                ButtonLable[i].transform.parent.gameObject.SetActive(false);
                if (i < title.Length)
                {
                    ButtonLable[i].text = title[i];
                    ButtonLable[i].transform.parent.gameObject.SetActive(true);
                }
            }
        }
        notice.SetActive(true);
        noticLeftGrid.enabled = true;
        // Opens the first tab. ClickAnounceButton reads the index from the parent's name, so the
        // first button parent must be named 1.
        ClickAnounceButton(ButtonLable[0].transform.parent.gameObject);
        noticeMask.SetActive(false);
        waitPanel.SetActive(false);
        LoggerHelper.Info("Finish ShowAnoucement time :" + Time.realtimeSinceStartup);
    }

    /// <summary>
    /// Only the non-SDK flow shows the background and the account form; under SDK login the call
    /// changes nothing.
    /// </summary>
    public void ShowLoginMenu()
    {
        if (!SystemManager.instance.isLoginSDK)
        {
            bg.SetActive(true);
            login.SetActive(true);

        }
    }

    public void ClickAnounceButton(GameObject obj)
    {
        // The object's name is a 1-based index into content, so a button named 2 shows content[1].
        // The scroll view is reset before the text changes, and the collider is resized to fit the
        // new text.
        int index = int.Parse(obj.name);
        var scroller = AnounceMentContent.transform.parent.GetComponent<UIScrollView>();
        if (scroller != null)
        {
            scroller.SetDragAmount(0, 0, false);
        }
        AnounceMentContent.text = content[index - 1];
        AnounceMentContent.ResizeCollider();//右边公告文本调整触发范围大小
        AnounceMentContent.autoResizeBoxCollider = true;
    }
    //播放cg
    void PlayCg(int sid)
    {
        if (GameManager.MovieUgui != null)
        {
            // Only flags the CG as shown; StartLogin then waits on IsCgShown and cgEnd.
            GameManager.MovieUgui.scrMedia.SetCgShow(true);
        }
    }

    void PlayCgInternal(int sid)
    {
        // Plays the CG named by path once per sid. The sid string is stored as a PlayerPrefs key,
        // and an existing key returns early.
        LoggerHelper.Info("play cg internal " + sid);
        string key = sid.ToString();
        if (PlayerPrefs.HasKey(key))
        {
            return;
        }
        PlayerPrefs.SetString(key, "1");
        if (GameManager.MovieUgui != null)
        {
            GameManager.MovieUgui.PlayCgWithName(path, null);
        }
    }

    /// <summary>
    /// Name passed to PlayCgWithName by PlayCgInternal.
    /// </summary>
    public string path;

    void OnDestroy()
    {
        _instance = null;
    }

    public void ShowGameVersionInfo()
    {
        if (GameVersionInfo != null)
        {
            // Joins the release and resource versions as App v{release}  Res v{resource}.
            GameVersionInfo.text = string.Format("{0}{1}{2}{3}", "App v", GameManager.ReleaseVersion, "  Res v", GameManager.ResourceVersion);
        }
    }

    /// <summary>
    /// Sprite label written by GetStatusName and read right after by its callers; it holds the
    /// result of the latest call.
    /// </summary>
    private string sssssname = string.Empty;
    /// <summary>
    /// Holds the region object last picked in OnClickChangeSvr. ddefaultLan below is set only by
    /// ShowTitle, and CurrLan compares the two.
    /// </summary>
    string currname = string.Empty;
    string ddefaultLan = string.Empty;

    //修改默认语言
    public void OnClickChangeSvr(GameObject go)
    {
        // Clears all three markers, marks the first child of the picked region object, and
        // rebuilds the server pages from that region's list. Names other than xinma, yinni and tai
        // only clear the markers and record currname.
        InitActive();
        currname = go.name;
        if (go.name == "xinma")
        {
            xinMaGo.transform.GetChild(0).gameObject.SetActive(true);
            ShowServerArea(SystemManager.instance.GetServerLan("新加坡"));
        }
        else if (go.name == "yinni")
        {
            yinNiGo.transform.GetChild(0).gameObject.SetActive(true);
            ShowServerArea(SystemManager.instance.GetServerLan("菲律宾"));
        }
        else if (go.name == "tai")
        {
            taiGo.transform.GetChild(0).gameObject.SetActive(true);
            ShowServerArea(SystemManager.instance.GetServerLan("泰国"));
        }
    }

    List<JSONNode> GetCurrentSvr(string currSt)
    {
        return SystemManager.instance.GetServerLan(currSt);
    }

    void ShowTitle(string str)
    {
        // Maps a region string to the default region key, stores it in ddefaultLan and selects
        // that region. Paired case labels share one region, and any unmatched string falls back to
        // yinni.
        switch (str)
        {
            case "新加坡"://新马
            case "马来西亚":
                ddefaultLan = "xinma";
                OnClickChangeSvr(xinMaGo);
                break;
            case "印度"://印度&&菲律宾
            case "菲律宾":
                ddefaultLan = "yinni";
                OnClickChangeSvr(yinNiGo);
                break;
            case "泰国"://泰国
                ddefaultLan = "tai";
                OnClickChangeSvr(taiGo);
                break;
            default:
                ddefaultLan = "yinni";
                OnClickChangeSvr(yinNiGo);
                break;
        }
    }
    void InitActive()
    {
        // Each region object's first child is its selection marker.
        xinMaGo.transform.GetChild(0).gameObject.SetActive(false);
        yinNiGo.transform.GetChild(0).gameObject.SetActive(false);
        taiGo.transform.GetChild(0).gameObject.SetActive(false);
    }

    public void OpenReturnBtn()
    {
    }
}
