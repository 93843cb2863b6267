/*
 * Static helpers exposed for Lua scripts. They cover reflection-based array filtering and list
 * creation, string formatting and trimming, and world-to-screen conversion. They also cover asset
 * loads that start coroutines on LuaPanelManager.Instance and removal of cached Messenger
 * listeners. The loaders require LuaPanelManager.Instance to be non-null when called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Mogo.Util;
using AssetBundles;

public class LuaHelper
{
    public delegate void VoidDelegate();
    /// <summary>
    /// Maps a Messenger argument type to a wrapper object exposing a Listener property;
    /// RemoveAllCachedListenMessage consumes and clears it.
    /// </summary>
    public static Dictionary<Type, object> cachedListen = new Dictionary<Type, object>();

    private static System.Reflection.Assembly assembly = null;
    public static T[] Execute<T>(T[] ListT, System.Collections.Hashtable ht)
    {
        // Only one entry of ht is used, and with several entries which one comes first follows
        // Hashtable enumeration order. An empty table yields a null Key, and ToString then throws.
        string Key = ht.Cast<System.Collections.DictionaryEntry>().FirstOrDefault().Key.ToString();
        string Value = ht.Cast<System.Collections.DictionaryEntry>().FirstOrDefault().Value.ToString();
        T[] Result = null;
        System.Collections.Generic.IEnumerable<T> query = ListT.Where(
            m =>
            {
                if (m != null)
                {
                    // Compares by string form: with ht {"id": 5}, an element whose public field id
                    // is 5 gives "5" == "5" and is kept. A missing field or a null field value
                    // throws here, and null elements are skipped.
                    string val = m.GetType().GetField(Key).GetValue(m).ToString();
                    return (val == Value);
                }
                else
                    return false;
            }
        );
        Result = query.ToArray();
        return Result;
    }

    public static string Format(string formatString, object[] args)
    {
        return string.Format(formatString, args);
    }

    public static System.Type GetType(string typeName)
    {
        return System.Type.GetType(typeName);
    }
    public static System.Collections.IList CreateGeneric(string typeName)
    {
        System.Type baseClass = typeof(System.Collections.Generic.List<>);
        // Type.GetType needs an assembly-qualified name for types outside the calling assembly and
        // mscorlib; if it returns null, MakeGenericType throws. "System.Int32" produces a
        // List<int>.
        System.Collections.IList newClass = System.Activator.CreateInstance(baseClass.MakeGenericType(new Type[] { System.Type.GetType(typeName) })) as System.Collections.IList;
        return newClass;
    }

    /// <summary>
    /// 加载3dModel模型
    /// </summary>
    public static void LoadModel(int modelId, object callBackLuaFunction, object luaParam)
    {
        LuaPanelManager.Instance.StartCoroutine(LuaHelper.LoadModelCoroutine(modelId, callBackLuaFunction, luaParam));
    }
    public static IEnumerator LoadModelCoroutine(int modelId, object callBackLuaFunction, object luaParam)
    {
        yield break;
    }
    public static void UnLoadModel(int modelID)
    {
        //前端不知道GameObject引用关系，故一律不做Object卸载操作
    }

    /// <summary>
    /// 加载Texture的接口放在LuaHelper里进行管理
    /// </summary>
    public static void LoadTexture(string name, Action<Texture2D> callBackFunction)
    {
        string lanPath = string.Empty;
        if (LocalizationManager.Instance != null)
        {
            // The lowercased localization suffix is appended to name; with no LocalizationManager
            // the name is used unchanged.
            lanPath = LocalizationManager.Instance.GetLocalizationTextureString(name).ToLower();
        }
        LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadTexture2D(name + lanPath, (Texture2D obj) =>
        {
            callBackFunction(obj);
            return;
        }));
    }

    /// <summary>
    /// 加载LanguageUI的接口放在LuaHelper里进行管理
    /// </summary>
    public static void LoadLanguageUI(string name, Action<Texture2D> callBackFunction)
    {
        string lanPath = string.Empty;
        if (LocalizationManager.Instance != null)
        {
            // Here the suffix comes from the localization database path rather than from the
            // per-texture lookup used by LoadTexture.
            lanPath = LocalizationManager.Instance.GetDatabasePath().ToLower();
        }


        LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadLangueUI(name + lanPath, (Texture2D obj) =>
        {
            callBackFunction(obj);
            return;
        }));
    }
    public static void LoadUIAtlas(string name, Action<UIAtlas> callBackAction)
    {
        LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(name, (UIAtlas obj) =>
        {
            callBackAction(obj);
            return;
        }));
    }

    public static void UnloadObject(string name, bool force = false)
    {
        // Names are lowercased before lookup, so callers may pass any case.
        name = name.ToLower();
        if (LuaPanelManager.Instance == null)
        {
            return;
        }
        var download = LuaPanelManager.Instance.GetAtlas(name);
        // Unloads only an existing entry whose IsUnLoad flag is set; the force flag is passed
        // through.
        if (download != null && download.IsUnLoad)
        {
            download.Unload(force);
        }
    }


    /// <summary>
    /// 检查过滤字典，方便关闭内容过滤
    /// </summary>
    public static bool CheckShieldWorld(string str)
    {
        // Returns false for every input, and ReplaceShieldWorld returns its input unchanged, so no
        // text is filtered.
        return false;
    }
    public static string ReplaceShieldWorld(string str)
    {
        return str;
    }
    public static string Trim(string str)
    {
        return str.Trim();
    }


    public static Vector3 GetUIPosition(Vector3 pos)
    {
        // Uses whichever camera UICamera.currentCamera holds when called.
        return UICamera.currentCamera.WorldToScreenPoint(pos);
    }

    public static void RemoveAllCachedListenMessage()
    {
        foreach (var pair in cachedListen)
        {
            Type messengerType = typeof(Messenger<>);
            // Builds Messenger<T> with T being the cached key type, then calls its static
            // RemoveListener with the type's short Name as the message name and the wrapper's
            // Listener value.
            messengerType = messengerType.MakeGenericType(pair.Key);
            MethodInfo removeMessageMethod = messengerType.GetMethod("RemoveListener");
            object messageListener = pair.Value;
            object listener = messageListener.GetType().GetProperty("Listener").GetValue(messageListener, null);
            removeMessageMethod.Invoke(null, new object[] { pair.Key.Name, listener });
        }
        // Cleared after the loop, so each cached listener is removed once.
        cachedListen.Clear();
    }
}
