/*
 * Queues client configuration downloads through DLManager and counts their completions.
 * LoadFromLocal acts only while resInfo is null. It resets step, stops DLManager, creates a new
 * ResVerInfo and waits for GameManager.CfgDB.LoadAll. It then queues ten config files and restarts
 * DLManager. DownLoadConifg chooses a local file or a server URL for each file and attaches a
 * completion callback. Each callback stores a version field of resInfo in PlayerPrefs and adds one
 * to step, and isLoadComplate polls until all ten are counted. The general and mission callbacks
 * use GameDataManager objects that InitSvrNetData creates, so it must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class LoadConfigManager : MonoBehaviour {
    /// <summary>
    /// When true, DownLoadConifg takes the server URL even on mobile platforms.
    /// </summary>
    public static bool alwaysRead = false;

    /// <summary>
    /// LoadFromLocal assigns this on its first pass, so later calls skip all loading while it stays
    /// non-null.
    /// </summary>
    public static ResVerInfo resInfo;

    /// <summary>
    /// Filled by the map completion callback and emptied by DisposSvrConfig.
    /// </summary>
    public static SvrMapConfig svrMapConfig = new SvrMapConfig();

    private static LoadConfigManager _instance;

    public static LoadConfigManager Instance {
        get { return _instance; }
    }

    void Awake() {
        _instance = this;
    }

    public static void LoadClientConfig() {
        Mogo.Util.LoggerHelper.Warning("LoadClientConfig");
    }

    public static void DisPoseClientConfig() {
    }

    public static void InitSvrNetData() {
        GameDataManager.educationData = new EducationData();
        GameDataManager.educationData.initNetData();
        GameDataManager.rmissionData = new RMissionData();
        GameDataManager.rmissionData.InitRmisData();
    }

    public static void DisposSvrConfig() {
        Mogo.Util.LoggerHelper.Warning("DisposSvrConfig");
        svrMapConfig.ClearInfo();
    }

    /// <summary>
    /// Each completion callback adds one; isLoadComplate compares this with 10.
    /// </summary>
    public int step = 0;

    public void DoCheckConfig(ResVerInfo res) {
    }

    public IEnumerator LoadFromLocal() {
        if (resInfo == null) {
            Mogo.Util.LoggerHelper.Warning("LoadFromLocal");
            this.step = 0;
            DLManager.Instance.StopDownLoad();
            resInfo = new ResVerInfo();
            // Milliseconds elapsed since a fixed epoch, measured on local time; the double's
            // string form becomes the ver query value and differs between runs.
            TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1);
            string timestmp = ts.TotalMilliseconds.ToString();
            // All downloads are queued only after the local config database has finished loading.
            yield return StartCoroutine(GameManager.CfgDB.LoadAll(false, false));
            DownLoadConifg("get_maps", timestmp, "config/maps.cxml", LoadMapComplate);
            DownLoadConifg("get_conf&name=general", timestmp, "config/general.cxml", LoadGeneralComplate);
            DownLoadConifg("get_conf&name=items", timestmp, "config/items.cxml", LoadItemComplate);
            DownLoadConifg("get_conf&name=skils", timestmp, "config/skils.cxml", LoadSkillComplate);
            DownLoadConifg("get_conf&name=npcs", timestmp, "config/npcs.cxml", LoadNPCComplate);
            DownLoadConifg("get_mons", timestmp, "config/mons.cxml", LoadMonsterComplate);
            DownLoadConifg("get_conf&name=carr_lvl", timestmp, "config/carr_lvl.cxml", LoadCarrComplate);
            DownLoadConifg("get_conf&name=mis", timestmp, "config/mis.cxml", LoadMissionComplate);
            DownLoadConifg("get_conf&name=level", timestmp, "config/level.cxml", LoadLevelComplate);
            DownLoadConifg("get_conf&name=market", timestmp, "config/market.cxml", LoadMarketComplate);
            // DLManager was stopped earlier in this method, so all ten queued files are started
            // together here.
            DLManager.Instance.StartDownLoad();
        }
    }

    public static void DownLoadConifg(string type, string ver, string name, NetSocket.OnConfigLoadComplate act = null) {
        DownLoadFile d = new DownLoadFile(null);
        d.isConfig = true;
        // On mobile, unless alwaysRead is set, a copy under persistentDataPath is preferred, with
        // streaming assets as the fallback; both are marked LoadLocal.
        if (Application.isMobilePlatform && LoadConfigManager.alwaysRead == false) {
            if (File.Exists(Application.persistentDataPath + AssetBundles.AssetBundleManagerNew.AssetBundleDir + name)) {
                d.url = "file:///" + Application.persistentDataPath + AssetBundles.AssetBundleManagerNew.AssetBundleDir + name;
                d.LoadLocal = true;
            } else {
                d.url = AssetBundles.AssetBundleManagerNew.GetStreamingAssetsPath() + AssetBundles.AssetBundleManagerNew.AssetBundleDir + name;
                d.LoadLocal = true;
            }
        } else {
            // For type "get_maps" and ver "T", this yields server_config_url + "?sid=" + sid +
            // "&get_maps&ver=T"; the "get_conf&name=..." types add a second query pair.
            d.url = SystemManager.server_config_url + "?sid=" + SystemManager.sid + "&" + type + "&ver=" + ver;
            d.LoadLocal = false;
        }
        d.configName = name;
        d.doAction = act;
        DLManager.Instance.Add(d);
    }

    public static string make_version(uint ver) {
        string str = string.Empty;
        str = (ver >> 24).ToString() + "." + ((ver >> 16) & 0xFF).ToString() + "." + ((ver >> 8) & 0xFF).ToString() + "." + (ver & 0xFF).ToString();
        return str;
    }

    void LoadMapComplate(byte[] data) {
        PlayerPrefs.SetInt("mpver", (int)resInfo.mpver);
        svrMapConfig.LoadMapsConfig(data);
        step++;
    }

    void LoadGeneralComplate(byte[] data) {
        PlayerPrefs.SetInt("genver", (int)resInfo.genver);
        // Dereferences GameDataManager.educationData, which must already be assigned by
        // InitSvrNetData.
        GameDataManager.educationData.initNetData();
        step++;
    }

    void LoadItemComplate(byte[] data) {
        PlayerPrefs.SetInt("itmver", (int)resInfo.itmver);
        step++;
    }

    void LoadSkillComplate(byte[] data) {
        PlayerPrefs.SetInt("sklver", (int)resInfo.sklver);
        step++;
    }

    void LoadNPCComplate(byte[] data) {
        PlayerPrefs.SetInt("npcver", (int)resInfo.npcver);
        step++;
    }

    void LoadMonsterComplate(byte[] data) {
        PlayerPrefs.SetInt("monver", (int)resInfo.monver);
        step++;
    }

    void LoadCarrComplate(byte[] data) {
        PlayerPrefs.SetInt("lver", (int)resInfo.lver);
        step++;
    }

    void LoadMissionComplate(byte[] data) {
        PlayerPrefs.SetInt("misver", (int)resInfo.misver);
        // Dereferences GameDataManager.rmissionData, which must already be assigned by
        // InitSvrNetData.
        GameDataManager.rmissionData.InitRmisData();
        step++;
    }

    void LoadMarketComplate(byte[] data) {
        PlayerPrefs.SetInt("mktver", (int)resInfo.mktver);
        step++;
    }

    void LoadMerComplate(byte[] data) {
        PlayerPrefs.SetInt("meriver", (int)resInfo.meriver);
        step++;
    }

    public bool isLoadComplate() {
        // LoadFromLocal registers ten callbacks that each add one to step, so 10 with an empty
        // DLManager queue counts as finished; that result also stops the downloader.
        if (step == 10 && DLManager.Instance.Count == 0) {
            DLManager.Instance.StopDownLoad();
            return true;
        } else
            return false;
    }

    void LoadLevelComplate(byte[] data) {
        PlayerPrefs.SetInt("lvlver", (int)resInfo.lvlver);
        step++;
    }

}
