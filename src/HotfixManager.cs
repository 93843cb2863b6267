/*
 * Downloads a Lua hotfix script for the configured release version and runs it through
 * LuaBindingManager.Hotfix. The DownLoadHotfixFile coroutine first requests an asset bundle and
 * reads a text asset inside it. Only if that request errors does it request a plain text file at
 * the same location. SetConfig must run before the coroutine, because the URLs are built from the
 * fields it sets. The optional callback runs at the end whether or not any script was found.
 */
using System.Collections;
using UnityEngine;


/// <summary>
/// Lua代码热修复模块
/// </summary>
public class HotfixManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so Instance returns the most recently awakened component and is null
    /// before any Awake has run.
    /// </summary>
    public static HotfixManager _instance;
    public static HotfixManager Instance
    {
        get
        {
            return _instance;
        }
    }

    private string ServerPath = string.Empty;
    private string pathDir = string.Empty;
    private int releaseVersion;

    void Awake()
    {
        _instance = this;
    }

    public void SetConfig(string ServerPath1,string pathDir1, int releaseVersion1)
    {
        ServerPath = ServerPath1;
        pathDir = pathDir1;
        releaseVersion = releaseVersion1;
    }

    /// <summary>
    /// 加载patch后绑定Lua的前置操作[AssetBundle文件类型为Binary（const）]
    /// </summary>
    public IEnumerator DownLoadHotfixFile(System.Action action = null)
    {
        string tempVersion = releaseVersion.ToString();
        string luaFiles = string.Empty;
        // With ServerPath "A/", pathDir "p" and releaseVersion 12, this gives "A/p/12.unity3d"; no
        // separator is inserted between ServerPath and pathDir.
        string url = ServerPath + pathDir + "/" + tempVersion + ".unity3d";

        WWW www = new WWW(url);
        yield return www;
        if (www.error == null)
        {
            AssetBundle bundle = www.assetBundle;
            // A bundle that loads but lacks the text asset is only logged as an error; it does not
            // lead to the plain-text fallback.
            if (bundle != null && bundle.Contains(tempVersion + ".txt"))
            {
                TextAsset text = bundle.LoadAsset<TextAsset>(tempVersion + ".txt");
                if (text != null && !text.text.IsNullOrEmpty())
                {
                    luaFiles = text.text;
                }
                Mogo.Util.LoggerHelper.Info("~~~Exist hotfix assetBundlefile in resources server !!!!!!!! url is \n" + url);
            }
            else
            {
                Mogo.Util.LoggerHelper.Error("!!! assetBundle hotfix file is null or error");
            }
            if (bundle != null)
            {
                // Unload(true) also destroys the loaded TextAsset, but its string is already held
                // in luaFiles.
                bundle.Unload(true);
            }
        }
        else
        {
            www.Dispose();
            www = null;
            Mogo.Util.LoggerHelper.Info("!!!No hotfix assetBundlefile in resources server !!!!!!!! url is \n" + url);
            // Same folder and version, with a .txt extension, read directly as text.
            url = ServerPath + pathDir + "/" + tempVersion + ".txt";
            www = new WWW(url);
            yield return www;
            if (www.error == null)
            {
                luaFiles = www.text;
                Mogo.Util.LoggerHelper.Info("~~~Exist hotfix txtfile in resources server !!!!!!!! url is \n" + url);
            }
            else
            {
                Mogo.Util.LoggerHelper.Info("!!!No hotfix txtfile in resources server !!!!!!!! url is \n" + url);
            }
        }
        
        // Every failure path above leaves luaFiles empty, so no Lua runs.
        if (luaFiles != string.Empty)
        {
            Mogo.Util.LoggerHelper.Info("~~~~~~~~~ Hotfix Start ~~~~~~~~~~");
            LuaBindingManager.Hotfix(luaFiles);
        }
        // Disposes whichever request is current, either the bundle request or the text fallback.
        www.Dispose();
        www = null;
        // Two frames pass before the callback runs.
        yield return null;

        yield return null;

        if (action != null) action();
    }
}
