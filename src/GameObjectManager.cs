/*
 * Loads asset bundles through a first-in, first-out request queue, using a fixed array of six
 * download slots. CreateABObject enqueues a request. UpdateABQueue(index) hands the head request
 * to a coroutine on that slot, which fills objInst, calls SetDone and frees the slot. Objects
 * flagged as public are cached by bundle name in PublicObjs, so later requests for that name reuse
 * the cached object without downloading again. RemovePublicObj and RemoveUIABMaps destroy cached
 * objects and drop their entries.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// дČФхВц
/// </summary>
[System.Serializable]
public class LvlResInfo
{
    // ц╕╕цИПчнЙч║з
    public int MinLvl;
    // хнШхЬичЪДц▓ЩчЫТш╡Дц║Р
    public int StartDownLoadLevel;
    public int MaxLvl;
    // ш╡Дц║Рchecksum
    public string SvrRRAssetbundleName;
    public int versionAdd;
}
/// <summary>
/// XmlцЦЗф╗╢цХ░цНоH
/// </summary>
public class GameObjectManager : MonoBehaviour
{
    /// <summary>
    /// цЬАхдзхИЫх╗║ш╡Дц║Рщб╣чЫоцХ░щЗП
    /// </summary>
    private const int MaxQueues = 6;
    /// <summary>
    /// цЙАцЬЙfabч╝УхнШхкТф╜Уф┐бцБп (UIцибхЭЧшбищЭвчФихИ░)
    /// </summary>
    private Dictionary<string, ABInfo> UIABMaps = new Dictionary<string, ABInfo>();
    /// <summary>
    /// ч╝УхнШчЪДabф┐бцБп
    /// </summary>
    private TQueue<ABInfo> ABQueue = new TQueue<ABInfo>();
    /// <summary>
    /// ч╗ДхКиф╜ЬчЪДwwwхИЧшби
    /// </summary>
    private WWW[] ABQueueWWWList = new WWW[MaxQueues];
    /// <summary>
    /// хЕмхЕ▒ш╡Дц║Р
    /// </summary>
    private Dictionary<string, UnityEngine.Object> PublicObjs = new Dictionary<string, UnityEngine.Object>();

    /// <summary>
    /// хИЫх╗║abш╡Дц║Р
    /// </summary>
    /// <param name="modelId"></param>
    /// <param name="disableInst">цШпхРжчж╗шзВхоЮф╛ЛхМЦ</param>
    /// <param name="isPublicObj">цШпхРжцШпхЕ▒ф║лшК▓ч▓Т</param>
    /// <returns></returns>
    public ABInfo CreateAB(int modelId, bool disableInst = false, bool isPublicObj = false)
    {
        var modelInfo = SystemManager.database.GetModle(modelId);
        // An unknown model id is logged and null is returned.
        if (modelInfo == null)
        {
            UnityEngine.Debug.Log(modelId + " modelid is not exist in CreateAB");
            return null;
        }

        return null;
    }
    /// <summary>
    /// хИЫх╗║abцибхЭЧ
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public ABInfo CreateABObject(string name, bool disableInst = false, bool isPublicObj = false)
    {
        // The returned ABInfo is the same object that sits in the queue, so the caller can watch
        // it until SetDone is called.
        var abInfo = new ABInfo();
        abInfo.abName = name;
        abInfo.disableInstantiate = disableInst;
        abInfo.isPublicObj = isPublicObj;
        ABQueue.Enqueue(abInfo);
        return abInfo;
    }

    /// <summary>
    /// чФЯцИРAssetbundle queue
    /// </summary>
    private void UpdateABQueue(int index)
    {
        // Out-of-range, busy or empty-queue calls do nothing, so calling this every frame for
        // every slot is harmless.
        if (index < 0 || index >= ABQueueWWWList.Length) return;
        if (ABQueueWWWList[index] != null) return;
        if (ABQueue.Count <= 0) return;

        try
        {
            ABInfo info = ABQueue.Peek();
            // Only slot 0 may take a public request. Other slots return without dequeuing, and
            // because the queue is FIFO, every request behind that public head also waits until
            // slot 0 is free.
            if (index != 0 && info.isPublicObj)
            {
                return; // ч╗Щф╕╗цибхЭЧф┐ЭчХЩш╡Дц║Р
            }
            info = ABQueue.Dequeue();
            // StartCoroutine runs the coroutine up to its first yield before returning, so a
            // download slot is already marked busy when this call returns.
            StartCoroutine(_UpdateABQueue(index, info));
        }
        catch (Exception ex)
        {
            // Any exception from the queue or coroutine start is logged and the slot is reset, so
            // the slot is not left blocked.
            UnityEngine.Debug.Log("!!! UpdateABQueue error - " + ex.Message);
            ABQueueWWWList[index] = null;
        }
    }
    /// <summary>
    /// хКаш╜╜ab
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    IEnumerator _UpdateABQueue(int index, ABInfo info)
    {
        if (ABQueueWWWList[index] == null)
        {
            //хИдцЦнц╜Ьхная╝Мца╣цНоchecksum
            var publicObj = GetPublicObj(info.abName);
            if (publicObj != null)
            {
                info.objInst = publicObj;
                info.SetDone();
                ABQueueWWWList[index] = null;
            }
            else
            {
                // The URL is the base URL, then the bundle name, then the asset suffix. Storing
                // the WWW in the slot marks the slot busy.
                ABQueueWWWList[index] = new UnityEngine.WWW(AssetBundleManager.AssetbundleBaseURL + info.abName + SystemManager.assetEnd);
                WWW www = ABQueueWWWList[index];
                // Polls once per frame. If the request is destroyed while loading, the download is
                // disposed, the slot is freed and the coroutine ends.
                while (!www.isDone)
                {
                    if (info.IsDestroy())
                    {
                        info.objInst = null;
                        info.SetDone();
                        www.Dispose();
                        ABQueueWWWList[index] = null;
                        yield break;
                    }
                    yield return null;
                }

                // Checked again after completion, because destruction can happen on the frame the
                // download finishes.
                if (info.IsDestroy())
                {
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    ABQueueWWWList[index] = null;
                }
                else if (www.error != null)
                {
                    UnityEngine.Debug.LogError(www.url + "\n" + www.error);
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    ABQueueWWWList[index] = null;
                }
                else if (www.assetBundle == null)
                {
                    UnityEngine.Debug.Log("!!!! " + info.abName + " asset is not exist");
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    ABQueueWWWList[index] = null;
                }
                else
                {
                    var abObj = www.assetBundle.mainAsset;
                    if (abObj == null)
                    {
                        UnityEngine.Debug.Log("!!!! gene ab obj error -- not gameobject " + info.abName);
                        // Unload(false) frees the bundle's data but leaves any objects already
                        // loaded from it alive.
                        www.assetBundle.Unload(false);
                        info.objInst = null;
                        info.SetDone();
                        www.Dispose();
                        ABQueueWWWList[index] = null;
                    }
                    else
                    {
                        // With disableInstantiate, the loaded asset itself is stored; otherwise a
                        // scene clone is made.
                        if (info.disableInstantiate)
                        {
                            info.objInst = abObj;
                        }
                        else
                        {
                            info.objInst = UnityEngine.Object.Instantiate(abObj);
                        }
                        if (info.isPublicObj)
                        {
                            // The cached value is whatever objInst now holds, the asset or the
                            // clone, and it replaces any earlier entry with the same name.
                            PublicObjs[info.abName] = info.objInst;
                        }

                        // The bundle is unloaded only after the object is taken or cloned;
                        // Unload(false) keeps that object valid.
                        www.assetBundle.Unload(false);
                        info.SetDone();
                        www.Dispose();
                        ABQueueWWWList[index] = null;

                    }
                }
            }
        }
    }

    /// <summary>
    /// шО╖хПЦхЕмхЕ▒abш╡Дц║Р
    /// </summary>
    public UnityEngine.Object GetPublicObj(string name)
    {
        UnityEngine.Object tex = null;
        if (!PublicObjs.TryGetValue(name, out tex)) return null;
        return tex;
    }
    public UnityEngine.Object GetTexturePublicObj(string name)
    {
        UnityEngine.Object tex = null;
        // Texture lookups prepend the texture directory to the given name, so callers pass the
        // bare name.
        if (!PublicObjs.TryGetValue(AssetBundleManager.DirTexture + name, out tex)) return null;
        return tex;
    }
    /// <summary>
    /// чз╗щЩдхЕмхЕ▒ш╡Дц║Р
    /// </summary>
    /// <param name="name"></param>
    public void RemovePublicObj(string name)
    {
        if (PublicObjs.ContainsKey(name))
        {
            // The second argument allows destroying an asset, which the cached object can be when
            // it was stored without instantiation.
            DestroyImmediate(PublicObjs[name], true);
            PublicObjs.Remove(name);
        }
    }
    /// <summary>
    /// чз╗щЩдUIч╝УхнШ
    /// </summary>
    public void RemoveUIABMaps()
    {
        // Keys are collected first, because removing from a Dictionary while enumerating it
        // throws.
        List<string> keys = new List<string>();
        foreach (var kvInfo in UIABMaps)
        {
            if (!kvInfo.Value.isPublicObj && !kvInfo.Value.disableInstantiate)
            {
                UnityEngine.Debug.Log(string.Format("removeuiab {0}, {1}", kvInfo.Value.abName, UIABMaps[kvInfo.Key].objInst));
                keys.Add(kvInfo.Key);
            }
        }

        foreach (var key in keys)
        {
            var info = UIABMaps[key];
            if (info.disableInstantiate)
            {
                UnityEngine.Object.DestroyImmediate(info.objInst, true);
            }
            else
            {
                UnityEngine.Object.Destroy(info.objInst);
            }
            
            info.objInst = null;
            UIABMaps.Remove(key);
        }
        keys.Clear();
        keys = null;
        // The whole map is cleared afterwards, so entries that are public or not instantiated are
        // dropped without being destroyed.
        UIABMaps.Clear();
    }

}
