/*
 * Loads the game's configuration tables and publishes each one through a static component
 * reference. There are two runtime routes. LoadAndCreateAllDatabase fetches server tables over
 * HTTP and client XML from streaming assets, parses them with LoadCfgByData or
 * LoadClientCfgByData, and writes the result into a newly added component. DownLoadAllDatabase
 * instead instantiates ready-made table GameObjects from asset bundles. Both routes first clear
 * earlier objects through DestroyAllDBObj, load one table at a time in fixed batches, run
 * cfg_root_base.DeserializeAll on each root and end with OnLoadAllCfgFinish, while
 * GeneAllClassFile reuses the parsing path to generate class files instead of filling components.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using AssetBundle = AssetBundles.AssetBundleManagerNew;


/// <summary>
/// Must live on a scene GameObject because every loader runs through StartCoroutine and parents the
/// table objects it creates under this transform.
/// </summary>
public class CfgDatabase : MonoBehaviour
{

    /// <summary>
    /// When true, LoadAll takes the asset-bundle route even off mobile, and the raw-data route is
    /// never taken.
    /// </summary>
    public bool UseAssetbundleDB = false;
    /// <summary>
    /// Both loaders add each table object they create or instantiate here, so the list must be
    /// non-null before loading; DestroyAllDBObj destroys and clears its contents.
    /// </summary>
    public List<GameObject> dbObjs;

    /// <summary>
    /// Static handles to the loaded server table components; each is set when its table finishes
    /// loading and reset to null by DestroyAllDBObj, so they read null between a reset and the end
    /// of the matching load.
    /// </summary>
    public static DatabasePublic publicConfig;
    public static DatabaseSkill svrSkillConfig;
    public static DatabaseItem svrItemConfig;
    public static DatabaseLevel svrLevelConfig;
    public static DatabaseMission svrMissionConfig;
    public static DatabaseGeneral svrGeneralConfig;
    public static DatabaseMonster svrMonsterConfig;
    public static DatabaseCarrlvl svrCarrLvlConfig;
    public static DatabaseNpc svrNpcConfig;
    public static DatabaseMarket svrMarketConfig;



    /// <summary>
    /// Client table handles, filled from the client_ keys in the same way as the server handles.
    /// </summary>
    public static DatabaseClientGeneral clientGeneralConfig;
    public static DatabaseClientItem clientItemsConf;
    public static DatabaseClientActivityview clientActivityViewConf;
    public static DatabaseClientAI clientAiConf;

    /// <summary>
    /// Shared string hash manager; the raw-data route stores this instance into the public table,
    /// while the bundle route replaces it with the instance held by the downloaded public table.
    /// </summary>
    public static cfg_string_hash_mgr SHMgr = new cfg_string_hash_mgr();

    /// <summary>
    /// Table keys. Names starting with client_ go to the client XML parsers with the prefix
    /// stripped, and public has no file of its own, only the SHMgr hand-off.
    /// </summary>
    private static string[] FileNames =
    {
        "skils",    //技能表
		"items",    //道具表       
		"level",    //关卡表 
		"mis",      //任务表
		"general",     //配置表fn_GENERAL   
		"mons",     //怪物表fn_MONS                
		"carr_lvl", //创业等级表   
		"npcs",     //npc原始数据
        "market",   //市场配置表

        "client_general",     //客户端通用配置表
        "client_items", //客户端道具表fn_ITEMS 
        "client_activityview",   //客户端日常活动列表配置表fn_ACTIVITYVIEW
        "client_ai",            //客户端ai配置

        "public"
    };

    /// <summary>
    /// Returns the array itself rather than a copy, so writing into it changes what
    /// GeneAllClassFile iterates.
    /// </summary>
    public static string[] FileNameList { get { return FileNames; } }
    public static string AssetBundleDir { get { return AssetBundle.AssetBundleDir; } }

    /// <summary>
    /// Reads a server table from the project folder, with AssetBundleDir as the folder between
    /// StreamingAssets and config; for skils the file is config/skils.cxml under it. ReadAllBytes
    /// throws if the file is missing.
    /// </summary>
    byte[] GetCXmlBytes(string fileName)
    {
        string path = "Assets/StreamingAssets/{1}/config/{0}.cxml";
        path = string.Format(path, fileName, AssetBundleDir);
        byte[] bytes = System.IO.File.ReadAllBytes(path);
        return bytes;
    }
    
    /// <summary>
    /// Suffix appended directly to the DataBase folder name when reading client XML; LoadAll resets
    /// it to empty.
    /// </summary>
    string _ClientXmlPathExtName = string.Empty;
    public string ClientXmlPathExtName { get { return _ClientXmlPathExtName;  } set { _ClientXmlPathExtName = value; } }

    /// <summary>
    /// With an empty suffix, items resolves to Assets/res/DataBase/items.xml; a non-empty suffix is
    /// glued onto DataBase with no separator.
    /// </summary>
    byte[] GetClientXmlBytes(string fileName)
    {
        string path = "Assets/res/DataBase{1}/{0}.xml";
        path = string.Format(path, fileName, ClientXmlPathExtName);
        byte[] bytes = System.IO.File.ReadAllBytes(path);
        return bytes;
    }

	/// <summary>
	/// Regenerates class files for every table by parsing the local files with geneClass on and
	/// setDb off, so no GameObject is needed; a missing file ends the loop with an exception.
	/// </summary>
	public void GeneAllClassFile()
	{
		foreach(var fileName in FileNames)
		{
			// public is skipped because there is nothing to parse for it.
			if(fileName == "public")
				continue;
			
			LoadCfg(fileName, true, false);
		}
	}

    /// <summary>
    /// Receives the name without the client_ prefix; the XML is read unless the name is public, in
    /// which case null bytes go on to the parser.
    /// </summary>
    public void LoadClientCfg(string fileName, bool geneClass, bool setDb, GameObject obj = null)
    {
        byte[] bytes = null;
        if (fileName != "public")
        {
            bytes = GetClientXmlBytes(fileName);
        }
        
        LoadClientCfgByData(fileName, bytes, geneClass, setDb, obj);
    }

    /// <summary>
    /// Each branch parses the bytes into a conf object, then optionally generates a class file from
    /// it and optionally writes the converted data into the matching component's data field by
    /// reference. With setDb true, obj must carry that component, or GetComponent returns null and
    /// the call fails. Names other than general, items, activityview and ai do nothing.
    /// </summary>
    public void LoadClientCfgByData(string fileName, byte[] bytes, bool geneClass, bool setDb, GameObject obj = null)
    {
        if (fileName == "general")
        {
            ClientGeneralConfig clientGeneralConfig = new ClientGeneralConfig();
            clientGeneralConfig._loadConifg(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassClientGeneral>(clientGeneralConfig.conf);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataClientGeneral, cfg_client_general_root>(clientGeneralConfig.conf, ref obj.GetComponent<DatabaseClientGeneral>().data);
            }
        }
        else if (fileName == "items")
        {
            ClientItemsConf clientItemsConf = new ClientItemsConf();
            clientItemsConf._loadConifg(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassClientItem>(clientItemsConf.conf);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataClientItem, cfg_client_item_root>(clientItemsConf.conf, ref obj.GetComponent<DatabaseClientItem>().data);
            }
        }
        else if (fileName == "activityview")
        {
            ClientActivityViewConf clientActivityViewConf = new ClientActivityViewConf();
            clientActivityViewConf._loadConifg(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassClientActivityview>(clientActivityViewConf.conf);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataClientActivityview, cfg_client_activityview_root>(clientActivityViewConf.conf, ref obj.GetComponent<DatabaseClientActivityview>().data);
            }
        }
        else if (fileName == "ai")
        {
            ClientAIConf clientAiConf = new ClientAIConf();
            clientAiConf._loadConifg(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassClientAI>(clientAiConf.conf);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataClientAI, cfg_client_ai_root>(clientAiConf.conf, ref obj.GetComponent<DatabaseClientAI>().data);
            }
        }
    }

    /// <summary>
    /// Dispatches by prefix, so client_items becomes items and goes to LoadClientCfg. Other names
    /// read a .cxml file, except public, which passes null bytes straight to LoadCfgByData.
    /// </summary>
    public void LoadCfg(string fileName, bool geneClass, bool setDb, GameObject obj = null)
    {
        if (fileName.IndexOf("client_") == 0)
        {
            LoadClientCfg(fileName.Replace("client_", string.Empty), geneClass, setDb, obj);
            return;
        }

        byte[] bytes = null;

        if (fileName != "public")
        {
            bytes = GetCXmlBytes(fileName);
        }

        LoadCfgByData(fileName, bytes, geneClass, setDb, obj);
    }

    /// <summary>
    /// Coroutine that fetches one table and parses it into obj; public needs no download and is
    /// handled immediately.
    /// </summary>
    public IEnumerator LoadRemoteCfg(string fileName, bool geneClass, bool setDb, string type, string ver, GameObject obj = null)
    {
        byte[] bytes = null;

        if (fileName == "public")
        {
            LoadCfgByData(fileName, bytes, geneClass, setDb, obj);
            yield break;
        }

        // type already carries its own query pairs, so for npcs the query becomes
        // ?sid=<sid>&get_conf&name=npcs&ver=<ver>.
        string path = SystemManager.server_config_url + "?sid="+ SystemManager.sid  + "&" + type + "&ver=" + ver;
        bool isClientXmlCfg = false;

        if (fileName.IndexOf("client_") == 0)
        {
            fileName = fileName.Replace("client_", string.Empty);
            // Client tables come from DataBase/<name>.xml under the streaming assets path instead,
            // and the prefix is removed so that LoadClientCfgByData matches the bare name.
            path = AssetBundle.GetStreamingAssetsPath() + "/DataBase/" + fileName + ".xml";
            isClientXmlCfg = true;
        }

        WWW www = new WWW(path);

        // Polls once per frame until the request completes.
        while (!www.isDone)
        {
            yield return null;
        }

        // On a transfer error this logs and ends without parsing, so obj's data is not written by
        // this call.
        if (!String.IsNullOrEmpty(www.error))
        {
            UnityEngine.Debug.LogError(www.error);
            yield break;
        }

        // The response body becomes the input for whichever parser isClientXmlCfg selects.
        bytes = www.bytes;

        if (isClientXmlCfg)
            LoadClientCfgByData(fileName, bytes, geneClass, setDb, obj);
        else
            LoadCfgByData(fileName, bytes, geneClass, setDb, obj);

        www.Dispose();

        yield break;
    }

    /// <summary>
    /// Same parse, generate and fill pattern as the client version, applied to server tables. For
    /// public nothing is parsed; with setDb it only stores the shared SHMgr instance in the
    /// DatabasePublic component.
    /// </summary>
    void LoadCfgByData(string fileName, byte[] bytes, bool geneClass, bool setDb, GameObject obj = null)
    {
        if (fileName == "public")
        {
            if (setDb)
                obj.GetComponent<DatabasePublic>().data.sh = SHMgr;
        }
        else if (fileName == "skils")
        {
            SvrSkillConfig newConfig = new SvrSkillConfig();
            newConfig.LoadSkillConfig(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassSkill>(newConfig._svrConfig);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataSkill, cfg_skill_root>(newConfig._svrConfig, ref obj.GetComponent<DatabaseSkill>().data);
            }
        }
        else if (fileName == "items")
        {

            SvrItemsConfig newConfig = new SvrItemsConfig();
            newConfig.LoadItemConfig(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassItem>(newConfig._svrConfig);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataItem, cfg_item_root>(newConfig._svrConfig, ref obj.GetComponent<DatabaseItem>().data);
            }
        }
        else if (fileName == "level")
        {

            SvrLevelConfig newConfig = new SvrLevelConfig();
            newConfig.LoadLevelConfig(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassLevel>(newConfig._svrConfig);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataLevel, cfg_level_root>(newConfig._svrConfig, ref obj.GetComponent<DatabaseLevel>().data);
            }
        }
        else if (fileName == "mis")
        {
            SvrMissionConfig newConfig = new SvrMissionConfig();
            newConfig.LoadMissionConfig(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassMission>(newConfig._svrConfig);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataMission, cfg_mission_root>(newConfig._svrConfig, ref obj.GetComponent<DatabaseMission>().data);
            }
        }
        else if (fileName == "general")
        {
            SvrGeneralConfig newConfig = new SvrGeneralConfig();
            newConfig.LoadGeneralConfig(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassGeneral>(newConfig._svrConfig);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataGeneral, cfg_general_root>(newConfig._svrConfig, ref obj.GetComponent<DatabaseGeneral>().data);
            }
        }
        else if (fileName == "mons")
        {
            SvrMonsterConfig newConfig = new SvrMonsterConfig();
            newConfig.LoadMonsterConfig(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassMonster>(newConfig._svrConfig);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataMonster, cfg_monster_root>(newConfig._svrConfig, ref obj.GetComponent<DatabaseMonster>().data);
            }
        }
        else if (fileName == "carr_lvl")
        {
            SvrCarrLvlConfig newConfig = new SvrCarrLvlConfig();
            newConfig.LoadCarrLvlConfig(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassCarrlvl>(newConfig._svrConfig);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataCarrlvl, cfg_carrlvl_root>(newConfig._svrConfig, ref obj.GetComponent<DatabaseCarrlvl>().data);
            }
        }
        else if (fileName == "npcs")
        {
            SvrNpcConfig newConfig = new SvrNpcConfig();
            newConfig.LoadNPCConfig(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassNpc>(newConfig._svrConfig);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataNpc, cfg_npc_root>(newConfig._svrConfig, ref obj.GetComponent<DatabaseNpc>().data);
            }
        }
        else if (fileName == "market")
        {
            SvrMarketConfig newConfig = new SvrMarketConfig();
            newConfig.LoadMarketConfig(bytes);

            if (geneClass)
            {
                ParseVariantGeneClass.GeneClassFile<ParseVariantGeneClassMarket>(newConfig._svrConfig);
            }

            if (setDb)
            {
                ParseVariantGeneData.GeneAndSetCfgData<ParseVariantGeneDataMarket, cfg_market_root>(newConfig._svrConfig, ref obj.GetComponent<DatabaseMarket>().data);
            }
        }
    }

    /// <summary>
    /// Raw-data route: each table is built on a new GameObject from parsed data.
    /// </summary>
    public IEnumerator LoadAndCreateAllDatabase()
    {
        UnityEngine.Debug.Log("LoadAndCreateAllDatabase");
        DestroyAllDBObj();

        // Milliseconds since the Unix epoch, passed as ver so that each run's server URLs differ.
        TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1);
        string tick = ts.TotalMilliseconds.ToString();

        // Client tables load first, then server tables in three batches separated by one-second
        // pauses. Each StartCoroutine is awaited, so only one table loads at a time.
        yield return StartCoroutine(LoadAndCreateDatabase("client_general", string.Empty, string.Empty));
        yield return StartCoroutine(LoadAndCreateDatabase("client_items", string.Empty, string.Empty));
        yield return StartCoroutine(LoadAndCreateDatabase("client_activityview", string.Empty, string.Empty));
        yield return StartCoroutine(LoadAndCreateDatabase("client_ai", string.Empty, string.Empty));

        yield return new WaitForSeconds(1.0f);

        yield return StartCoroutine(LoadAndCreateDatabase("npcs", "get_conf&name=npcs", tick));
        yield return StartCoroutine(LoadAndCreateDatabase("market", "get_conf&name=market", tick));
        yield return StartCoroutine(LoadAndCreateDatabase("skils", "get_conf&name=skils", tick));

        yield return new WaitForSeconds(1.0f);

        yield return StartCoroutine(LoadAndCreateDatabase("mons", "get_mons", tick));
        yield return StartCoroutine(LoadAndCreateDatabase("carr_lvl", "get_conf&name=carr_lvl", tick));
        yield return StartCoroutine(LoadAndCreateDatabase("items", "get_conf&name=items", tick));
        yield return StartCoroutine(LoadAndCreateDatabase("level", "get_conf&name=level", tick));

        yield return new WaitForSeconds(1.0f);

        yield return StartCoroutine(LoadAndCreateDatabase("mis", "get_conf&name=mis", tick));
        yield return StartCoroutine(LoadAndCreateDatabase("general", "get_conf&name=general", tick));

        // public comes last here, so its component receives SHMgr as it stands after every other
        // table has been parsed.
        yield return StartCoroutine(LoadAndCreateDatabase("public", string.Empty, string.Empty));

        // This route has assigned svrItemConfig and svrMissionConfig by now even if their data
        // failed to load, which this call needs.
        OnLoadAllCfgFinish();
    }

    /// <summary>
    /// Creates db_&lt;fileName&gt; under this transform and adds the component for that table. It
    /// then fills the component through LoadRemoteCfg with class generation off, publishes it to
    /// the matching static field and deserializes its root.
    /// </summary>
    public IEnumerator LoadAndCreateDatabase(string fileName, string type, string ver)
    {
        // The object is tracked in dbObjs right after creation, so DestroyAllDBObj removes it even
        // when loading later fails.
        GameObject dataObj = new GameObject("db_" + fileName);
        if (dataObj == null)
        {
            Debug.LogErrorFormat("LoadAndCreateDatabase {0} -- create gameobject error", fileName);
            yield break;
        }

        dataObj.transform.position = Vector3.zero;
        dataObj.transform.parent = transform;
        dbObjs.Add(dataObj);

        // An unknown name gets no component; no branch below matches it, so cfg stays null and an
        // error is logged.
        switch (fileName)
        {
            case "public":
                dataObj.AddComponent<DatabasePublic>();
                break;
            case "skils":
                dataObj.AddComponent<DatabaseSkill>();
                break;
            case "items":
                dataObj.AddComponent<DatabaseItem>();
                break;
            case "level":
                dataObj.AddComponent<DatabaseLevel>();
                break;
            case "mis":
                dataObj.AddComponent<DatabaseMission>();
                break;
            case "general":
                dataObj.AddComponent<DatabaseGeneral>();
                break;
            case "mons":
                dataObj.AddComponent<DatabaseMonster>();
                break;
            case "carr_lvl":
                dataObj.AddComponent<DatabaseCarrlvl>();
                break;
            case "npcs":
                dataObj.AddComponent<DatabaseNpc>();
                break;
            case "market":
                dataObj.AddComponent<DatabaseMarket>();
                break;
            case "client_general":
                dataObj.AddComponent<DatabaseClientGeneral>();
                break;
            case "client_items":
                dataObj.AddComponent<DatabaseClientItem>();
                break;
            case "client_activityview":
                dataObj.AddComponent<DatabaseClientActivityview>();
                break;
            case "client_ai":
                dataObj.AddComponent<DatabaseClientAI>();
                break;
        }

        // setDb true and geneClass false: the parsed data goes into dataObj's component without
        // writing class files.
        yield return StartCoroutine(LoadRemoteCfg(fileName, false, true, type, ver, dataObj));

        GameObject obj = dataObj;

        cfg_root_base cfg = null;

        if (fileName == "public")
        {
            publicConfig = obj.GetComponent<DatabasePublic>();
            cfg = publicConfig.data;
        }
        else if (fileName == "skils")
        {
            svrSkillConfig = obj.GetComponent<DatabaseSkill>();
            cfg = svrSkillConfig.data;
        }
        else if (fileName == "items")
        {
            svrItemConfig = obj.GetComponent<DatabaseItem>();
            cfg = svrItemConfig.data;
        }
        else if (fileName == "level")
        {
            svrLevelConfig = obj.GetComponent<DatabaseLevel>();
            cfg = svrLevelConfig.data;
        }
        else if (fileName == "mis")
        {
            svrMissionConfig = obj.GetComponent<DatabaseMission>();
            cfg = svrMissionConfig.data;
        }
        else if (fileName == "general")
        {
            svrGeneralConfig = obj.GetComponent<DatabaseGeneral>();
            cfg = svrGeneralConfig.data;
        }
        else if (fileName == "mons")
        {
            svrMonsterConfig = obj.GetComponent<DatabaseMonster>();
            cfg = svrMonsterConfig.data;
        }
        else if (fileName == "carr_lvl")
        {
            svrCarrLvlConfig = obj.GetComponent<DatabaseCarrlvl>();
            cfg = svrCarrLvlConfig.data;
        }
        else if (fileName == "npcs")
        {
            svrNpcConfig = obj.GetComponent<DatabaseNpc>();
            cfg = svrNpcConfig.data;
        }
        else if (fileName == "market")
        {
            svrMarketConfig = obj.GetComponent<DatabaseMarket>();
            cfg = svrMarketConfig.data;
        }
        else if (fileName == "client_general")
        {
            clientGeneralConfig = obj.GetComponent<DatabaseClientGeneral>();
            cfg = clientGeneralConfig.data;
        }
        else if (fileName == "client_items")
        {
            clientItemsConf = obj.GetComponent<DatabaseClientItem>();
            cfg = clientItemsConf.data;
        }
        else if (fileName == "client_activityview")
        {
            clientActivityViewConf = obj.GetComponent<DatabaseClientActivityview>();
            cfg = clientActivityViewConf.data;
        }
        else if (fileName == "client_ai")
        {
            clientAiConf = obj.GetComponent<DatabaseClientAI>();
            cfg = clientAiConf.data;
        }
        
        // A null root, for example after a failed download, logs and skips deserialization; the
        // static field has already been assigned at this point.
        if (cfg == null)
        {
            Debug.LogErrorFormat("{0} root is null", fileName);
            yield break;
        }


        cfg_root_base.DeserializeAll(cfg);

        TestDatabase(fileName);
    }

    /// <summary>
    /// Bundle route: loads a ready-made table object from db_&lt;fileName&gt;.unity3d instead of
    /// parsing data.
    /// </summary>
    public IEnumerator DownLoadDatabase(string fileName)
    {
        string path = "config/db/db_" + fileName + ".unity3d";

        // Prefers a copy under persistentDataPath; for items the part after AssetBundleDir is
        // config/db/db_items.unity3d.
        string url = "file:///" + UnityEngine.Application.persistentDataPath + AssetBundle.AssetBundleDir + path;
            
        if (!File.Exists(url.Replace("file:///", string.Empty)))
        {
            url = AssetBundle.GetStreamingAssetsPath() + AssetBundle.AssetBundleDir + path;
        }
        
        Debug.Log("cfgdb " + url);

        WWW www = new WWW(url);

        while (!www.isDone)
        {
            yield return null;
        }

        // A download error logs, disposes the request and ends without touching dbObjs or any
        // static field.
        if (www.error != null)
        {
            Debug.LogError(www.error + ", can not download database url = " + url);
            www.Dispose();
            www = null;
            yield break;
        }

        // A response that is not an asset bundle is handled the same way.
        if (www.assetBundle == null)
        {
            Debug.LogError(path + " asset is not exist");
            www.Dispose();
            www = null;
            yield break;
        }

        GameObject dataObj = null;
        var bundle = www.assetBundle;
        string dbPath = "db_" + fileName;

        // The asset is looked up by the name db_<fileName> and loaded asynchronously; the
        // coroutine resumes once the request finishes.
        AssetBundleRequest request = bundle.LoadAssetAsync<UnityEngine.Object>(dbPath);
        yield return request;

        var dObj = request.asset;
        // The as cast yields null when the asset is not a GameObject, which triggers the mainAsset
        // fallback below.
        dataObj = dObj != null ? Instantiate(dObj) as GameObject : null;
        if (dataObj == null)
        {
            dObj = www.assetBundle.mainAsset;
            dataObj = dObj != null ? Instantiate(dObj) as GameObject : null;
        }


        if (dataObj != null)
        {
            // Renamed and parented under this transform, matching the objects the raw-data route
            // creates.
            dataObj.name = dbPath;
            dataObj.transform.parent = transform;
        }
        else
        {
            Debug.LogError("data base is load failed...");
        }

        // Unload(false) releases the bundle but keeps the assets already loaded, so the
        // instantiated copy stays valid. It runs before the null check, so a failed instantiate
        // still frees the bundle.
        www.assetBundle.Unload(false);
        www.Dispose();
        www = null;

        if (dataObj == null)
        {
            yield break;
        }

        // Tracked only on success; a failed instantiate leaves the table's static field null.
        dbObjs.Add(dataObj);

        GameObject obj = dataObj;

        cfg_root_base cfg = null;

        if (fileName == "public")
        {
            publicConfig = obj.GetComponent<DatabasePublic>();
            // The public table carries its own hash manager, which replaces the static SHMgr.
            // DownLoadAllDatabase fetches public first, so the replacement is in place before any
            // other table deserializes.
            SHMgr = publicConfig.data.sh;
            cfg = publicConfig.data;
        }
        else if (fileName == "skils")
        {
            svrSkillConfig = obj.GetComponent<DatabaseSkill>();
            cfg = svrSkillConfig.data;
        }
        else if (fileName == "items")
        {
            svrItemConfig = obj.GetComponent<DatabaseItem>();
            cfg = svrItemConfig.data;
        }
        else if (fileName == "level")
        {
            svrLevelConfig = obj.GetComponent<DatabaseLevel>();
            cfg = svrLevelConfig.data;
        }
        else if (fileName == "mis")
        {
            svrMissionConfig = obj.GetComponent<DatabaseMission>();
            cfg = svrMissionConfig.data;
        }
        else if (fileName == "general")
        {
            svrGeneralConfig = obj.GetComponent<DatabaseGeneral>();
            cfg = svrGeneralConfig.data;
        }
        else if (fileName == "mons")
        {
            svrMonsterConfig = obj.GetComponent<DatabaseMonster>();
            cfg = svrMonsterConfig.data;
        }
        else if (fileName == "carr_lvl")
        {
            svrCarrLvlConfig = obj.GetComponent<DatabaseCarrlvl>();
            cfg = svrCarrLvlConfig.data;
        }
        else if (fileName == "npcs")
        {
            svrNpcConfig = obj.GetComponent<DatabaseNpc>();
            cfg = svrNpcConfig.data;
        }
        else if (fileName == "market")
        {
            svrMarketConfig = obj.GetComponent<DatabaseMarket>();
            cfg = svrMarketConfig.data;
        }
        else if (fileName == "client_general")
        {
            clientGeneralConfig = obj.GetComponent<DatabaseClientGeneral>();
            cfg = clientGeneralConfig.data;
        }
        else if (fileName == "client_items")
        {
            clientItemsConf = obj.GetComponent<DatabaseClientItem>();
            cfg = clientItemsConf.data;
        }
        else if (fileName == "client_activityview")
        {
            clientActivityViewConf = obj.GetComponent<DatabaseClientActivityview>();
            cfg = clientActivityViewConf.data;
        }
        else if (fileName == "client_ai")
        {
            clientAiConf = obj.GetComponent<DatabaseClientAI>();
            cfg = clientAiConf.data;
        }
        
        // A component without data logs and skips deserialization, although its static field is
        // already set.
        if (cfg == null)
        {
            Debug.LogErrorFormat("{0} root is null", fileName);
            yield break;
        }

        cfg_root_base.DeserializeAll(cfg);

        TestDatabase(fileName);
    }

    void TestDatabase(string fileName)
    {
    }

    /// <summary>
    /// Bundle route for all tables: public first, then client tables, then server tables in three
    /// batches. Each batch is followed by a progress step, a forced cleanup and a one-second pause.
    /// </summary>
    public IEnumerator DownLoadAllDatabase(bool opening)
    {
        UnityEngine.Debug.Log("DownLoadAllDatabase");

        DestroyAllDBObj();

        yield return StartCoroutine(DownLoadDatabase("public"));

        yield return StartCoroutine(DownLoadDatabase("client_general"));
        yield return StartCoroutine(DownLoadDatabase("client_items"));
        yield return StartCoroutine(DownLoadDatabase("client_activityview"));
        yield return StartCoroutine(DownLoadDatabase("client_ai"));

        // Progress is reported only when an UpdateManager instance exists; the three steps of 0.1
        // add up to 0.3.
        if (UpdateManager.Instance != null)
        {
            UpdateManager.Instance.UpdateLoadResStep(0.1f, "CfgDB");
        }
        
        gc();

        yield return new WaitForSeconds(1.0f);

        yield return StartCoroutine(DownLoadDatabase("npcs"));
        yield return StartCoroutine(DownLoadDatabase("market"));
        yield return StartCoroutine(DownLoadDatabase("skils"));

        if (UpdateManager.Instance != null)
        {
            UpdateManager.Instance.UpdateLoadResStep(0.1f, "CfgDB");
        }

        gc();

        yield return new WaitForSeconds(1.0f);

        yield return StartCoroutine(DownLoadDatabase("mons"));
        yield return StartCoroutine(DownLoadDatabase("carr_lvl"));
        yield return StartCoroutine(DownLoadDatabase("items"));
        yield return StartCoroutine(DownLoadDatabase("level"));

        if (UpdateManager.Instance != null)
        {
            UpdateManager.Instance.UpdateLoadResStep(0.1f, "CfgDB");
        }
        
        gc();

        yield return new WaitForSeconds(1.0f);
        
        yield return StartCoroutine(DownLoadDatabase("mis"));
        yield return StartCoroutine(DownLoadDatabase("general"));

        // Reached even when tables failed to download, so items and mis must have produced their
        // components here.
        OnLoadAllCfgFinish();
    }

    /// <summary>
    /// Chooses the route. With useLocal true, bundles load only on mobile or when UseAssetbundleDB
    /// is set. With useLocal false, raw data loads only on other platforms without
    /// UseAssetbundleDB. Every remaining combination loads nothing and never reaches
    /// OnLoadAllCfgFinish.
    /// </summary>
    public IEnumerator LoadAll(bool useLocal, bool opening)
    {
        // Reset so that client XML paths resolve to the plain DataBase folder.
        ClientXmlPathExtName = string.Empty;

        if (useLocal)
        {
            if (UnityEngine.Application.isMobilePlatform || this.UseAssetbundleDB)
            {
                yield return StartCoroutine(DownLoadAllDatabase(opening));
            }
        }
        else if (!UnityEngine.Application.isMobilePlatform && !this.UseAssetbundleDB)
        {
            yield return StartCoroutine(LoadAndCreateAllDatabase());
        }
    }

    /// <summary>
    /// Post-load hook for the item and mission tables, called by both routes after all tables are
    /// processed; both static fields must be non-null when it runs.
    /// </summary>
    protected void OnLoadAllCfgFinish()
    {
        svrItemConfig.OnLoadAllCfgFinish();
        svrMissionConfig.OnLoadAllCfgFinish();
    }

    /// <summary>
    /// Destroys every tracked table object and nulls all static handles, so code cannot read tables
    /// from an earlier load after a reload begins. SHMgr is left as it is.
    /// </summary>
    public void DestroyAllDBObj()
    {
        foreach (var obj in dbObjs)
            Destroy(obj);

        // Unity's Destroy takes effect at the end of the frame, but the list is cleared at once so
        // that new loads start from an empty list.
        dbObjs.Clear();


        {
            publicConfig = null;
            svrSkillConfig = null;
            svrItemConfig = null;
            svrLevelConfig = null;
            svrMissionConfig = null;
            svrGeneralConfig = null;
            svrMonsterConfig = null;
            svrCarrLvlConfig = null;
            svrNpcConfig = null;
            svrMarketConfig = null;
        }

        {
            clientGeneralConfig = null;
            clientItemsConf = null;
            clientActivityViewConf = null;
            clientAiConf = null;
        }
    }

    /// <summary>
    /// Frees assets that are no longer referenced and forces a managed collection;
    /// DownLoadAllDatabase calls it between batches.
    /// </summary>
    public void gc()
    {
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }
}
