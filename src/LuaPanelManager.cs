/*
 * Loads UI panels from asset bundles when they are asked for, caches them by name, and loads and
 * reference-counts the atlases, fonts and textures those panels use. Static Open and InitPanel
 * methods, and the LoadMainUI coroutine, create or reuse a LuaPanelData entry in cachedPanel. A
 * new entry runs LoadPanel, which instantiates the bundle under UI Root/Camera and then calls
 * Show. Show's ShowPanel coroutine loads any missing atlases and fonts before it shows the pad.
 * Each named asset gets one AtlasDownloadInfo in cachedAtlasDownloadInfo; that entry starts a
 * single loader coroutine, queues callbacks until the load is done, and frees textures and
 * materials when its reference count reaches zero. All coroutines run on the singleton Instance,
 * so stopping its coroutines halts every pending load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuaPanelManager : MonoBehaviour
{
    /// <summary>
    /// Per-panel state: the load flags, the instantiated root and its PadBase, queued function
    /// calls, and the completion slots used while missing atlases and fonts load. LoadPanel only
    /// starts when both downloading and completed are false, and downloading is never cleared
    /// except on success, so each entry is instantiated at most once.
    /// </summary>
    public class LuaPanelData
    {
        /// <summary>
        /// When true, the next ShowPanel skips the atlas check and the pad display and only clears
        /// queued calls. ShowPanel then sets it back to false.
        /// </summary>
        public bool onlyInstantiate;

        public string luaFunctionName;

        public object[] paramObjs;

        public string panelName;

        public GameObject root;

        public Transform rootTransform;

        public string path;

        public PadBase padBase;

        public bool downloading;

        public bool completed;

        /// <summary>
        /// Holds one slot per resource that CheckUIAtlasState found missing. SetCompleted flips a
        /// slot each time a load reports back, and LoadUIAtlasList sets the field to null once all
        /// slots are true.
        /// </summary>
        public bool[] allCompleted = new bool[0];

        /// <summary>
        /// Parallel to paramObjsList: index i of both lists forms one queued call, so the two lists
        /// are always added to and cleared together.
        /// </summary>
        public List<string> luaFunctionNameList = new List<string>();

        public List<object[]> paramObjsList = new List<object[]>();

        public bool showLoadAnimation = true;

        /// <summary>
        /// Filled without duplicates by CollectAtlasInChildren, as is allFonts.
        /// </summary>
        public List<UIAtlas> allAtlas = new List<UIAtlas>();

        public List<UIFont> allFonts = new List<UIFont>();

        public LuaPanelData(string _panelName)
        {
            panelName = _panelName;
            // The bundle path starts equal to the panel name, so callers that pass a lowercased
            // name get a lowercased panelName and path while keeping their own spelling as the
            // cache key.
            path = panelName;
        }

        public void SetCallFunctionAndParams(string fName, object[] pObjs)
        {
            // When luaFunctionName equals string.Empty, the pair fills the single slot; otherwise
            // it is appended to the parallel lists.
            if (luaFunctionName == string.Empty)
            {
                luaFunctionName = fName;
                paramObjs = pObjs;
            }
            else
            {
                luaFunctionNameList.Add(fName);
                paramObjsList.Add(pObjs);
            }
        }

        /// <summary>
        /// Runs only once LoadPanel has set completed and padBase. It first makes sure every atlas
        /// and font the pad references is ready, then shows the pad or handles the queued calls.
        /// </summary>
        public IEnumerator ShowPanel()
        {
            if (completed && padBase != null)
            {
                // CheckUIAtlasState also sizes allCompleted, and LoadUIAtlasList relies on that
                // size to know how many loads to wait for.
                if (!onlyInstantiate && !CheckUIAtlasState(padBase.allAtlas, padBase.allFonts, padBase.allPopFont) && !onlyInstantiate)
                    yield return Instance.StartCoroutine(LoadUIAtlasList(padBase.allAtlas, padBase.allFonts, padBase.allPopFont));
                // With no queued function, the pad is shown directly unless it is one of the two
                // named panels or is already active. Any queued function, or onlyInstantiate, goes
                // to CallFunction instead.
                if (!onlyInstantiate && string.IsNullOrEmpty(luaFunctionName) && luaFunctionNameList.Count == 0)
                {
                    if (panelName != "tutorial3" && panelName != "Panel_TaskTalk" && !padBase.gameObject.activeSelf)
                        padBase.ShowPad(true);
                }
                else
                    CallFunction();
                // Resetting here makes onlyInstantiate apply to a single show, so the next Show
                // displays the pad normally.
                onlyInstantiate = false;
            }
            else
                Show();
        }

        /// <summary>
        /// Drops the calls queued in luaFunctionNameList and paramObjsList; luaFunctionName and
        /// paramObjs keep their values.
        /// </summary>
        public void CallFunction()
        {
            luaFunctionNameList.Clear();
            paramObjsList.Clear();
        }

        /// <summary>
        /// LuaPanelData is not a MonoBehaviour, so it starts ShowPanel on the manager's singleton.
        /// Before LoadPanel sets completed and padBase, this does nothing.
        /// </summary>
        public void Show()
        {
            if (completed && padBase != null)
                Instance.StartCoroutine(ShowPanel());
        }

        /// <summary>
        /// Releases this panel's share of each atlas and font, then hides the pad. Each entry is
        /// looked up by the asset's own name. For an unloadable entry, the replacement link is
        /// cleared first so the panel's reference asset no longer points at an object that Unload
        /// may destroy. Unload(false) frees the asset only once its reference count reaches zero.
        /// </summary>
        public void Close()
        {
            if (padBase == null)
                return;
            for (int i = 0; i < padBase.allAtlas.Length; i++)
            {
                UIAtlas atlas = padBase.allAtlas[i];
                if (atlas == null)
                    continue;
                else
                {
                    AtlasDownloadInfo adi = Instance.GetAtlas(atlas.name);
                    if (adi != null && adi.IsUnLoad)
                    {
                        atlas.replacement = null;
                        adi.Unload(false);
                    }
                }
            }
            for (int i = 0; i < padBase.allFonts.Length; i++)
            {
                UIFont font = padBase.allFonts[i];
                if (font == null)
                    continue;
                else
                {
                    AtlasDownloadInfo adi = Instance.GetAtlas(font.name);
                    if (adi != null && adi.IsUnLoad)
                    {
                        font.replacement = null;
                        adi.Unload(false);
                    }
                }
            }
            padBase.ShowPad(false);
        }

        /// <summary>
        /// Walks tf and all its descendants depth-first. A node with a UISprite contributes only
        /// its atlas; the UILabel branch is checked only when there is no sprite, so a node with
        /// both adds no font.
        /// </summary>
        public void CollectAtlasInChildren(Transform tf)
        {
            UISprite sprite = tf.GetComponent<UISprite>();
            if (sprite != null)
            {
                if (sprite.atlas != null && !allAtlas.Contains(sprite.atlas))
                    allAtlas.Add(sprite.atlas);
            }
            else
            {
                UILabel label = tf.GetComponent<UILabel>();
                if (label != null)
                {
                    if (!allFonts.Contains(label.bitmapFont))
                        allFonts.Add(label.bitmapFont);
                }
            }
            if (tf.childCount > 0)
            {
                for (int i = 0; i < tf.childCount; i++)
                    CollectAtlasInChildren(tf.GetChild(i));
            }
        }

        /// <summary>
        /// Counts the resources that are not ready: an atlas without a material or main texture; a
        /// dynamic font without dynamicFont; a bitmap font missing bmFont, material or texture; and
        /// a poplist font without trueTypeFont. It then makes allCompleted that many false slots,
        /// so the result is true only when the count is zero. Example: one atlas lacking its
        /// texture plus one dynamic font without dynamicFont gives a two-slot array and false.
        /// </summary>
        public bool CheckUIAtlasState(UIAtlas[] allAtlas, UIFont[] allFonts, PopListFont[] allPoplistFonts)
        {
            if (allAtlas == null || allFonts == null)
            {
                Debug.LogError("allAtlas or allFonts is null");
                return false;
            }
            int arrayLength = 0;
            if (allAtlas != null)
            {
                for (int i = 0; i < allAtlas.Length; i++)
                {
                    UIAtlas atlas = allAtlas[i];
                    if (atlas == null)
                        continue;
                    else if (atlas.spriteMaterial == null || atlas.spriteMaterial.mainTexture == null)
                    {
                        arrayLength++;
                    }
                }
            }
            if (allFonts != null)
            {
                for (int i = 0; i < allFonts.Length; i++)
                {
                    UIFont font = allFonts[i];
                    if (font == null)
                        continue;
                    else if (font.isDynamic && font.dynamicFont == null)
                    {
                        arrayLength++;
                    }
                    else if (!font.isDynamic)
                    {
                        if (font.bmFont == null || font.material == null || font.material.mainTexture == null)
                        {
                            arrayLength++;
                        }
                    }
                }
            }
            if (allPoplistFonts != null)
            {
                for (int i = 0; i < allPoplistFonts.Length; i++)
                {
                    PopListFont poplistfont = allPoplistFonts[i];
                    if (poplistfont == null)
                        continue;
                    else if (poplistfont.poplist.trueTypeFont == null)
                    {
                        arrayLength++;
                    }
                }
            }
            allCompleted = new bool[arrayLength];
            return CheckCompleted(allCompleted);
        }

        /// <summary>
        /// Starts one load for each resource that is not ready, using the same tests as
        /// CheckUIAtlasState so the number of loads matches the number of slots. It then waits one
        /// frame at a time until every slot is set.
        /// </summary>
        public IEnumerator LoadUIAtlasList(UIAtlas[] allAtlas, UIFont[] allFonts, PopListFont[] allPopFont)
        {
            if (allAtlas == null || allFonts == null)
            {
                Debug.LogError("allAtlas or allFonts is null");
                yield break;
            }
            else
            {
                if (allAtlas != null)
                {
                    for (int i = 0; i < allAtlas.Length; i++)
                    {
                        UIAtlas atlas = allAtlas[i];
                        if (atlas != null && (atlas.spriteMaterial == null || atlas.spriteMaterial.mainTexture == null))
                        {
                            // The name is lowercased before the lookup, and the manager may append
                            // a localization suffix. The callback matches the loaded atlas back by
                            // name and hooks it in as the replacement of the panel's reference
                            // atlas.
                            Instance.StartCoroutine(Instance.LoadAtlas<UIAtlas>(atlas.name.ToLower(),
                            delegate (UIAtlas loadedAtlas)
                            {
                                // A null result still fills a slot, so the wait below does not
                                // stall on a failed load. A loaded atlas whose name matches no
                                // entry fills no slot.
                                if (loadedAtlas == null)
                                {
                                    SetCompleted(ref allCompleted);
                                    return;
                                }
                                for (int k = 0; k < allAtlas.Length; k++)
                                {
                                    UIAtlas panelAtlas = allAtlas[k];
                                    if (loadedAtlas != null && panelAtlas != null)
                                        if (loadedAtlas.name == panelAtlas.name)
                                        {
                                            panelAtlas.replacement = loadedAtlas;
                                            SetCompleted(ref allCompleted);
                                            break;
                                        }
                                }
                            }));
                        }
                    }
                }
                if (allFonts != null)
                {
                    for (int i = 0; i < allFonts.Length; i++)
                    {
                        UIFont font = allFonts[i];
                        if (font == null)
                            continue;
                        else if (font.isDynamic && font.dynamicFont == null || !font.isDynamic && (font.bmFont == null || font.material == null || font.material.mainTexture == null))
                        {
                            // Same pattern as for atlases: a null result still fills a slot, and a
                            // loaded font becomes the replacement of the first entry with the same
                            // name.
                            Instance.StartCoroutine(Instance.LoadAtlas<UIFont>(font.name.ToLower(),
                            delegate (UIFont uifont)
                            {
                                if (uifont == null)
                                {
                                    SetCompleted(ref allCompleted);
                                    return;
                                }
                                for (int j = 0; j < allFonts.Length; j++)
                                {
                                    UIFont allFont1 = allFonts[j];
                                    if (uifont != null && allFont1 != null && uifont.name == allFont1.name)
                                    {
                                        allFont1.replacement = uifont;
                                        SetCompleted(ref allCompleted);
                                        break;
                                    }
                                }
                            }));
                        }
                    }
                }
                if (allPopFont != null)
                {
                    for (int i = 0; i < allPopFont.Length; i++)
                    {
                        PopListFont popfont = allPopFont[i];
                        if (popfont == null)
                            continue;
                        else if (popfont.poplist.trueTypeFont == null)
                        {
                            // A poplist font is assigned straight to its poplist's trueTypeFont.
                            // Every callback fills a slot, even when the font is null.
                            Instance.StartCoroutine(Instance.LoadDynamicFont(popfont.dynamicfontName.ToLower(),
                        delegate (Font loadedFont)
                        {
                            popfont.poplist.trueTypeFont = loadedFont;
                            SetCompleted(ref allCompleted);
                        }));
                        }
                    }
                }
                // If allCompleted is null the wait ends at once, and an empty array also counts as
                // done. Setting it to null afterwards marks that no batch is in progress.
                while (allCompleted != null && !CheckCompleted(allCompleted))
                    yield return null;
                allCompleted = null;
            }
        }

        /// <summary>
        /// Sets the first false slot to true. Only the number of true slots matters, so the order
        /// in which loads finish does not. Calls made after every slot is true change nothing.
        /// </summary>
        private void SetCompleted(ref bool[] allCompleted)
        {
            if (allCompleted != null)
            {
                for (int i = 0; i < allCompleted.Length; i++)
                {
                    if (!allCompleted[i])
                    {
                        allCompleted[i] = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Null counts as incomplete and an empty array as complete; otherwise every slot must be
        /// true.
        /// </summary>
        private bool CheckCompleted(bool[] allCompleted)
        {
            if (allCompleted == null) return false;
            if (allCompleted.Length == 0) return true;
            for (int i = 0; i < allCompleted.Length; i++)
            {
                bool c = allCompleted[i];
                if (!c) return false;
            }
            return true;
        }

        /// <summary>
        /// Reloads missing resources for a pad that is already loaded, without sizing allCompleted
        /// first. The wait therefore uses whatever array CheckUIAtlasState left behind, or none.
        /// </summary>
        public IEnumerator LoadUIAtlas()
        {
            yield return Instance.StartCoroutine(LoadUIAtlasList(padBase.allAtlas, padBase.allFonts, padBase.allPopFont));
        }

        public IEnumerator LoadPanel()
        {
            if (!completed && !downloading)
            {
                // If UI Root/Camera cannot be found, no flag has been set yet, so a later call can
                // retry.
                GameObject uiRoot = GameObject.Find("UI Root/Camera");
                if (uiRoot == null)
                {
                    Debug.LogError("cannot find UI Root/Camera");
                    yield break;
                }
                // downloading is set before the first yield, so calls that arrive while the bundle
                // loads skip the whole method.
                downloading = true;
                completed = false;
                var abinfo = GameManager.assetBundleNew.CreatUIAB(path, false);
                // Polls once per frame until the bundle has produced its object.
                while (!abinfo.IsDone)
                    yield return null;
                try
                {
                    // The bundle object may be the PadBase itself or a GameObject that carries
                    // one; both paths set root and padBase.
                    padBase = abinfo.objInst as PadBase;
                    if (padBase == null)
                    {
                        if (abinfo.objInst == null)
                        {
                            // Leaving here keeps downloading true and completed false, so this
                            // entry does not try to load again.
                            Debug.LogError("abinfo.objInst is null  assetBundle path is " + path);
                            yield break;
                        }
                        else
                        {
                            root = abinfo.objInst as GameObject;
                            padBase = root.GetComponent<PadBase>();
                        }
                    }
                    else
                    {
                        root = padBase.gameObject;
                    }
                    // Setting Transform.parent keeps the world transform, which changes the local
                    // values. Saving localScale and localPosition and restoring them keeps the
                    // layout stored in the prefab.
                    Vector3 scale = root.transform.localScale;
                    Vector3 position = root.transform.localPosition;
                    rootTransform = root.transform;
                    rootTransform.parent = uiRoot.transform;
                    rootTransform.localScale = scale;
                    rootTransform.localPosition = position;
                    // Order matters: padBase must be set and completed must be true before Show,
                    // because Show does nothing otherwise.
                    InitLuaScript();
                    padBase.InitialCacheLoadAtlasInfo();
                    downloading = false;
                    completed = true;
                    Show();
                }
                catch (Exception ex)
                {
                    // Errors are only logged. As with a missing object, downloading stays true and
                    // completed stays false.
                    Debug.LogError(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Only reports a missing padBase.
        /// </summary>
        public void InitLuaScript()
        {
            if (padBase == null)
            {
                Debug.LogError("LuaPanelManager:InitLuaScript padBase is null.");
                return;
            }
        }

        /// <summary>
        /// Hands the teardown to the pad; an entry that never loaded is skipped.
        /// </summary>
        public void UnloadLuaScript()
        {
            if (padBase != null)
                padBase.OnUnload();
        }
    }
    /// <summary>
    /// Cache entry for one named asset: an atlas, bitmap or dynamic font, texture or language
    /// texture. The first load request starts a loader coroutine. Later requests either get the
    /// result at once or queue their callback until the loader sets done and drains the queue with
    /// PushAction.
    /// </summary>
    public class AtlasDownloadInfo
    {
        /// <summary>
        /// Looked up once, by name, in the constructor; a missing config makes IsUnLoad true.
        /// </summary>
        private AtlasCtrlConfig atlasCtrlConfig;

        /// <summary>
        /// Starts at 1 for the creating caller. Unload frees the asset only when the count reaches
        /// zero or the call is forced.
        /// </summary>
        public int referenceCount;

        public string atlasName;

        /// <summary>
        /// When true, Unload also destroys the loaded object itself, not just its textures and
        /// materials. Entries created by SetLoadedAtlasAndFontToCache leave it false.
        /// </summary>
        public bool CanDestroySelf;

        /// <summary>
        /// Guards the loader so that only the first load call after construction or Unload starts
        /// it. Unload resets it together with done.
        /// </summary>
        public bool inited;

        private bool done;

        /// <summary>
        /// Pending completion callbacks, stored as object so one list can hold an Action&lt;T&gt;
        /// of any T; PushAction casts them back.
        /// </summary>
        public List<object> actions = new List<object>();

        public AssetBundles.ABLoadInfo abinfo;

        private UnityEngine.Object atlas;

        public AtlasDownloadInfo(string atlasName)
        {
            this.atlasName = atlasName;
            atlasCtrlConfig = SystemManager.database.GetAtlasConfig(atlasName);
            referenceCount = 1;
        }

        public bool IsUnLoad
        {
            get
            {
                return atlasCtrlConfig == null || atlasCtrlConfig.Unload;
            }
        }

        public bool IsDone
        {
            get
            {
                return done;
            }
        }

        public void Setdone()
        {
            done = true;
        }

        /// <summary>
        /// Anything that is not a UnityEngine.Object is stored as null.
        /// </summary>
        public void SetAtlas<T>(T obj)
        {
            atlas = obj as UnityEngine.Object;
        }

        public T GetAtlas<T>() where T : UnityEngine.Object
        {
            if (atlas == null)
                return null;
            else
                return atlas as T;
        }

        /// <summary>
        /// Invokes and removes callbacks from last to first, so the most recent caller is served
        /// first. Every queued callback must be an Action&lt;T&gt; of this same T, because a failed
        /// cast gives null and calling it throws.
        /// </summary>
        public void PushAction<T>() where T : UnityEngine.Object
        {
            int index = actions.Count - 1;
            while (index >= 0)
            {
                (actions[index] as Action<T>)(GetAtlas<T>());
                actions.RemoveAt(index);
                index = actions.Count - 1;
            }
        }

        /// <summary>
        /// Entry point for atlases and bitmap fonts. Unity runs a started coroutine up to its first
        /// yield straight away, so a load that finishes without yielding is already done at the
        /// IsDone check below. Otherwise the callback is queued, and this coroutine waits until the
        /// loader's PushAction has fired it.
        /// </summary>
        public IEnumerator LoadAtlas<T>(Action<T> completed = null) where T : UnityEngine.Component
        {
            if (!inited)
            {
                inited = true;
                Instance.StartCoroutine(Load<T>());
            }

            // These two names are resolved again on every call. Load takes them from fonts already
            // in memory without yielding, so atlas and done are set before IsDone is checked.
            if (atlasName.Equals("abobestd") || atlasName.Equals("fzcy"))
            {
                Instance.StartCoroutine(Load<T>());
            }
            if (IsDone)
            {
                if (completed != null)
                {
                    completed(GetAtlas<T>());
                }
            }
            else
            {
                if (completed != null)
                {
                    actions.Add(completed);
                    while (!IsDone)
                        yield return null;
                }
            }
        }

        /// <summary>
        /// Same pattern as LoadAtlas, for a plain Texture2D loaded by LoadTex.
        /// </summary>
        public IEnumerator LoadTexture(Action<Texture2D> completed = null)
        {
            if (!inited)
            {
                inited = true;
                Instance.StartCoroutine(LoadTex());
            }
            if (IsDone)
            {
                if (completed != null)
                    completed(GetAtlas<Texture2D>());
            }
            else
            {
                if (completed != null)
                {
                    actions.Add(completed);
                    while (!IsDone)
                        yield return null;
                }
            }
        }

        IEnumerator LoadTex()
        {
            // When the texture is already held, only the queued callbacks run. Setdone is called
            // even when abinfo is null, so waiters are released with a null texture.
            if (atlas == null)
            {
                abinfo = GameManager.assetBundleNew.CreatTexture(atlasName.ToLower(), true);
                while (abinfo != null)
                {
                    if (!abinfo.IsDone)
                        yield return null;
                    else
                        break;
                }
                if (abinfo != null)
                    atlas = abinfo.objInst as Texture2D;
                Setdone();
                abinfo = null;
            }
            PushAction<Texture2D>();
        }

        /// <summary>
        /// Same pattern as LoadAtlas, for a dynamic Font loaded by Loadfont.
        /// </summary>
        public IEnumerator LoadDynamicFont(Action<Font> completed = null)
        {
            if (!inited)
            {
                inited = true;
                Instance.StartCoroutine(Loadfont());
            }

            if (IsDone)
            {
                if (completed != null)
                {
                    completed(GetAtlas<Font>());
                }
            }
            else
            {
                if (completed != null)
                {
                    actions.Add(completed);
                    while (!IsDone)
                        yield return null;
                }
            }
        }

        /// <summary>
        /// Two names reuse dynamic fonts that are already in memory and finish without loading.
        /// Every other name is loaded from a lowercased UI bundle and read as a Font.
        /// </summary>
        IEnumerator Loadfont()
        {
            if (atlasName.Equals("adobeheitistd-regular (v5.010)"))
            {
                atlas = UIToolTipManager.Instance.allFonts[0].dynamicFont;

                done = true;
            }
            if (atlasName.Equals("fzcy"))
            {
                atlas = GUIManager.headsDisplay.mFont.dynamicFont;

                done = true;
            }

            if (atlas == null)
            {
                abinfo = GameManager.assetBundleNew.CreatUIAB(atlasName.ToLower(), true);
                while (abinfo != null)
                {
                    if (!abinfo.IsDone)
                        yield return null;
                    else
                        break;
                }
                if (abinfo != null)
                    atlas = abinfo.objInst as Font;
                Setdone();
                abinfo = null;
            }
            PushAction<Font>();
        }

        /// <summary>
        /// Resolves an atlas or bitmap font. Three names take objects already present in the scene;
        /// otherwise the bundle's GameObject is loaded and its component of type T is taken.
        /// </summary>
        IEnumerator Load<T>() where T : UnityEngine.Component
        {
            if (atlasName.Equals("abobestd"))
            {
                atlas = UIToolTipManager.Instance.allFonts[0];

                done = true;
            }
            if (atlasName.Equals("fzcy"))
            {
                atlas = GUIManager.headsDisplay.mFont;

                done = true;
            }
            if(atlasName.Equals("headwords"))
            {
                // headwords takes an existing font when it is present; otherwise the bundle path
                // below loads it and sets done.
                atlas = HeadTextEffectManager.Instance.comboHud.bitmapFont;
                if (atlas != null)
                    done = true;
            }

            if (atlas == null)
            {
                abinfo = GameManager.assetBundleNew.CreatUIAB(atlasName, true);
                if (abinfo != null)
                {
                    while (abinfo != null)
                    {
                        if (!abinfo.IsDone)
                            yield return null;
                        else
                            break;
                    }

                    // A missing object is logged, but done is still set, so queued callbacks
                    // receive null instead of waiting forever.
                    if (abinfo != null && abinfo.objInst != null)
                        atlas = (abinfo.objInst as GameObject).GetComponent<T>();
                    else
                        Debug.LogError("cannot CreateUIAtlas " + atlasName);
                    Setdone();
                    abinfo = null;
                }
            }
            PushAction<T>();
        }


        /// <summary>
        /// Each call drops one reference. Example: with referenceCount 2, the first Unload(false)
        /// leaves 1 and returns, and the second reaches 0 and frees the asset. force=true frees at
        /// once, still after the decrement.
        /// </summary>
        public void Unload(bool force = false)
        {
            if (--referenceCount > 0 && !force)
                return;
            // These shared names are never released, whatever the count.
            if (atlasName == "abobestd" || atlasName == "fzcy" || atlasName == "headwords" || atlasName == "headwords_atlas")
                return;
            // Clearing inited and done lets the next load call start a fresh load through the same
            // entry.
            inited = false;
            done = false;
            if (atlas != null)
            {
                UnloadRefObject(atlas);
                if (CanDestroySelf)
                    DestroyAsset(atlas, true);
            }
            abinfo = null;
            atlas = null;
            referenceCount = 0;
        }

        /// <summary>
        /// Destroys the texture and material behind an atlas or a non-dynamic bitmap font. The type
        /// test is an exact match, so subclasses of UIAtlas or UIFont are left untouched.
        /// </summary>
        void UnloadRefObject(UnityEngine.Object obj)
        {
            if (obj != null)
            {
                Type type = obj.GetType();
                if (type == typeof(UIAtlas))
                {
                    UIAtlas atlas = obj as UIAtlas;
                    if (atlas.spriteMaterial != null)
                    {
                        // Materials that use this shader carry a second texture in _AlphaTex,
                        // which is destroyed along with the main texture.
                        if (atlas.spriteMaterial.shader.name.Equals("Mogo/Transparent Colored"))
                        {
                            Texture alphaTex = atlas.spriteMaterial.GetTexture("_AlphaTex");
                            if (alphaTex != null)
                                DestroyAsset(alphaTex, true);
                        }
                        DestroyAsset(atlas.spriteMaterial.mainTexture, true);
                        DestroyAsset(atlas.spriteMaterial, true);
                    }
                }
                else if (type == typeof(UIFont))
                {
                    UIFont font = obj as UIFont;
                    if (font.material != null && !font.isDynamic)
                    {
                        if (font.material.shader.name.Equals("Mogo/Transparent Colored"))
                        {
                            Texture alphaTex = font.material.GetTexture("_AlphaTex");
                            if (alphaTex != null)
                                DestroyAsset(alphaTex, true);
                        }
                        DestroyAsset(font.material.mainTexture, true);
                        DestroyAsset(font.material, true);
                    }
                }
            }
        }

        /// <summary>
        /// Destroys the object immediately, including asset files, and counts it in the
        /// manager-wide UnloadObjectCount. The counter wraps to zero when it reaches
        /// WhenUnloadUnusedAsset: with the default 8, the eighth destroy resets it and the ninth
        /// sets it to 1.
        /// </summary>
        void DestroyAsset(UnityEngine.Object obj, bool allowDestroyingAssets)
        {
            UnityEngine.Object.DestroyImmediate(obj, allowDestroyingAssets);
            Resources.UnloadAsset(obj);
            UnloadObjectCount++;
            if (UnloadObjectCount >= WhenUnloadUnusedAsset)
            {
                UnloadObjectCount = 0;
            }
        }

        /// <summary>
        /// Same pattern as LoadAtlas, for language-specific textures loaded through CreateLanUI.
        /// </summary>
        public IEnumerator LoadLanguageUI(Action<Texture2D> completed = null)
        {
            if (!inited)
            {
                inited = true;
                Instance.StartCoroutine(LoadLanguageUITex());
            }

            if (IsDone)
            {
                if (completed != null)
                    completed(GetAtlas<Texture2D>());
            }
            else
            {
                if (completed != null)
                {
                    actions.Add(completed);
                    while (!IsDone)
                        yield return null;
                }
            }
        }

        IEnumerator LoadLanguageUITex()
        {
            if (atlas == null)
            {
                    // This local abinfo hides the field, so this loader never changes the field.
                    var abinfo = GameManager.assetBundleNew.CreateLanUI(atlasName.ToLower(), true);

                    while (abinfo != null)
                    {
                        if (!abinfo.IsDone)
                            yield return null;
                        else
                            break;
                    }
                    if (abinfo != null)
                    {
                        atlas = abinfo.objInst as Texture2D;
                    }
                    
                    Setdone();
                    abinfo = null;
            }
            PushAction<Texture2D>();
        }
    }
    /// <summary>
    /// Shared by every AtlasDownloadInfo through DestroyAsset.
    /// </summary>
    public static int UnloadObjectCount;

    private static LuaPanelManager instance;

    /// <summary>
    /// These fields serve the manager's own LoadLanguageUI. It loads one language texture named by
    /// atlasName, using the same queue-and-wait scheme as AtlasDownloadInfo.
    /// </summary>
    public bool inited;

    private bool done;

    private UnityEngine.Object atlas;

    public string atlasName;

    public static int WhenUnloadUnusedAsset = 8;

    /// <summary>
    /// Keyed by the panel name exactly as callers pass it. Entries are added as soon as loading
    /// starts, so repeated Open calls reuse the entry instead of loading again.
    /// </summary>
    public Dictionary<string, LuaPanelData> cachedPanel = new Dictionary<string, LuaPanelData>();

    /// <summary>
    /// Keyed by the resolved asset name, with one entry per asset shared by all panels. For atlases
    /// and bitmap fonts that name is lowercased and carries any localization suffix.
    /// </summary>
    public Dictionary<string, AtlasDownloadInfo> cachedAtlasDownloadInfo = new Dictionary<string, AtlasDownloadInfo>();

    public List<object> actions = new List<object>();

    /// <summary>
    /// Drops all panels; the atlas cache is left in place.
    /// </summary>
    public void UnloadResources()
    {
        UnLoadScripts();
        ShowLuaGCCount();
    }

    private void UnLoadScripts()
    {
        // Stopping coroutines first keeps a pending LoadPanel or ShowPanel from resuming against
        // entries that are about to be removed.
        StopAllCoroutines();
        foreach (var keyValue in cachedPanel)
        {
            keyValue.Value.UnloadLuaScript();
        }
        cachedPanel.Clear();
    }

    /// <summary>
    /// Falls back to a scene search when Awake has not run yet or the stored instance was
    /// destroyed, since Unity treats destroyed objects as equal to null.
    /// </summary>
    public static LuaPanelManager Instance
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType<LuaPanelManager>();
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Gets or creates the shared entry for the resolved name, then waits on its LoadAtlas. An
    /// existing entry gains a reference only when IsUnLoad is true, which matches Close, since
    /// Close releases only such entries.
    /// </summary>
    public IEnumerator LoadAtlas<T>(string atlasName, Action<T> completed = null) where T : UnityEngine.Component
    {
        string newAtlasName = GetAtalsName<T>(atlasName);
        AtlasDownloadInfo adi = null;
        if (cachedAtlasDownloadInfo.TryGetValue(newAtlasName, out adi))
        {
            if (adi.IsUnLoad)
            {
                adi.referenceCount++;
            }
        }
        else
        {
            adi = new AtlasDownloadInfo(newAtlasName);
            cachedAtlasDownloadInfo.Add(newAtlasName, adi);
            // Entries created here own their object, so the final Unload destroys it too.
            adi.CanDestroySelf = true;
        }
        yield return StartCoroutine(adi.LoadAtlas<T>(completed));
    }

    /// <summary>
    /// Appends the lowercased localization suffix for the name. Example: "common" with suffix "x"
    /// resolves to "commonx". Without a LocalizationManager the name is returned unchanged; the
    /// name itself is not lowercased here.
    /// </summary>
    static string GetAtalsName<T>(string atlasName) where T : UnityEngine.Component
    {
        string strat = string.Empty;
        if (LocalizationManager.Instance != null)
            strat = LocalizationManager.Instance.GetLocalizationAtlasString(atlasName).ToLower();

        string newAtlasName = atlasName + strat;
        return newAtlasName;
    }

    public bool IsDone
    {
        get
        {
            return done;
        }
    }

    public T GetAtlas<T>() where T : UnityEngine.Object
    {
        if (atlas == null)
            return null;
        else
            return atlas as T;
    }

    /// <summary>
    /// Uses the manager's own inited, done, atlas and actions fields, so it serves one texture
    /// named by atlasName. Nothing here resets done, so once loaded it is never reloaded.
    /// </summary>
    public IEnumerator LoadLanguageUI(Action<Texture2D> completed = null)
    {
        if (!inited)
        {
            inited = true;

            Instance.StartCoroutine(LoadLanguageUITex());
        }

        if (IsDone)
        {
            if (completed != null)
                completed(GetAtlas<Texture2D>());
        }
        else
        {
            if (completed != null)
            {
                actions.Add(completed);
                while (!IsDone)
                    yield return null;
            }
        }
    }

    /// <summary>
    /// Same last-to-first draining as AtlasDownloadInfo.PushAction, applied to the manager's own
    /// queue.
    /// </summary>
    public void PushAction<T>() where T : UnityEngine.Object
    {
        int index = actions.Count - 1;
        while (index >= 0)
        {
            (actions[index] as Action<T>)(GetAtlas<T>());
            actions.RemoveAt(index);
            index = actions.Count - 1;
        }
    }

    public void Setdone()
    {
        done = true;
    }

    /// <summary>
    /// Reads atlasName, which must be set before LoadLanguageUI is first called.
    /// </summary>
    IEnumerator LoadLanguageUITex()
    {
        if (atlas == null)
        {
                    var abinfo = GameManager.assetBundleNew.CreateLanUI(atlasName.ToLower(), true);
                    while (abinfo != null)
                    {
                        if (!abinfo.IsDone)
                            yield return null;
                        else
                            break;
                    }
                    if (abinfo != null)
                    {
                        atlas = abinfo.objInst as Texture2D;
                    }

                    Setdone();
                    abinfo = null;
        }
        PushAction<Texture2D>();
    }

    /// <summary>
    /// Uses the name as given for the cache key, with no lowercasing or localization suffix;
    /// LoadTex lowercases it only for the bundle request.
    /// </summary>
    public IEnumerator LoadTexture2D(string atlasName, Action<Texture2D> completed = null)
    {
        AtlasDownloadInfo adi = null;
        if (cachedAtlasDownloadInfo.TryGetValue(atlasName, out adi))
        {
            if (adi.IsUnLoad)
            {
                adi.referenceCount++;
            }
        }
        else
        {
            adi = new AtlasDownloadInfo(atlasName);
            adi.CanDestroySelf = true;
            cachedAtlasDownloadInfo.Add(atlasName, adi);
        }
        yield return StartCoroutine(adi.LoadTexture(completed));
    }

    /// <summary>
    /// Lowercases the key here. Unlike the other loaders, it adds no reference to an existing
    /// entry.
    /// </summary>
    public IEnumerator LoadLangueUI(string atlasName, Action<Texture2D> completed = null)
    {
        atlasName = atlasName.ToLower();
        AtlasDownloadInfo adi = null;
        if (!cachedAtlasDownloadInfo.TryGetValue(atlasName, out adi))
        {
            adi = new AtlasDownloadInfo(atlasName);
            adi.CanDestroySelf = true;
            cachedAtlasDownloadInfo.Add(atlasName, adi);
        }
        yield return StartCoroutine(adi.LoadLanguageUI(completed));
    }

    /// <summary>
    /// Same get-or-create step as LoadTexture2D, keyed by the font name as given; Loadfont
    /// lowercases it for the bundle.
    /// </summary>
    public IEnumerator LoadDynamicFont(string fontname, Action<Font> completed = null)
    {
        AtlasDownloadInfo adi = null;
        if (cachedAtlasDownloadInfo.TryGetValue(fontname, out adi))
        {
            if (adi.IsUnLoad)
            {
                adi.referenceCount++;
            }
        }
        else
        {
            adi = new AtlasDownloadInfo(fontname);
            adi.CanDestroySelf = true;
            cachedAtlasDownloadInfo.Add(fontname, adi);
        }
        yield return StartCoroutine(adi.LoadDynamicFont(completed));
    }

    /// <summary>
    /// Registers an object that is already loaded, so later loads by the same name reuse it instead
    /// of fetching a bundle. An existing entry whose config forbids unloading is left unchanged.
    /// </summary>
    public void SetLoadedAtlasAndFontToCache<T>(string atlasName, T obj, bool dynamicPanel = false)
    {
        AtlasDownloadInfo adi = null;
        if (cachedAtlasDownloadInfo.TryGetValue(atlasName, out adi))
        {
            if (adi.IsUnLoad)
            {
                // A count of zero means an earlier Unload emptied the entry. It is refilled with
                // obj and marked done, so the next load request gets obj at once.
                if (adi.referenceCount == 0)
                {
                    adi.inited = true;
                    adi.Setdone();
                    adi.SetAtlas(obj);
                }
                adi.referenceCount++;
                if (dynamicPanel)
                {
                    // dynamicPanel keeps the object itself from being destroyed when the entry is
                    // unloaded.
                    adi.CanDestroySelf = false;
                }
            }
        }
        else
        {
            // A new entry starts with one reference from its constructor and with CanDestroySelf
            // false, so Unload frees its textures and materials but not the object.
            adi = new AtlasDownloadInfo(atlasName);
            adi.inited = true;
            if (dynamicPanel)
            {
                adi.CanDestroySelf = false;
            }
            adi.Setdone();
            adi.SetAtlas(obj);
            cachedAtlasDownloadInfo.Add(atlasName, adi);
        }
    }

    /// <summary>
    /// Returns null for unknown names; the name must match the cache key exactly.
    /// </summary>
    public AtlasDownloadInfo GetAtlas(string atlasName)
    {
        AtlasDownloadInfo adi = null;
        cachedAtlasDownloadInfo.TryGetValue(atlasName, out adi);
        return adi;
    }

    /// <summary>
    /// Opens a panel and hands its entry to completed. A cached panel is shown again; an uncached
    /// one is created, cached and loaded, and this coroutine waits for LoadPanel.
    /// </summary>
    public IEnumerator LoadMainUI(string panelName, Action<LuaPanelData> completed, bool onlyInstantiate = false)
    {
        LuaPanelData luaPanelData = null;
        if (Instance.cachedPanel.TryGetValue(panelName, out luaPanelData))
        {
            //含有缓存再次打开面板
            try
            {
                // Show returns right after starting ShowPanel, so completed below can run before
                // the pad is visible.
                luaPanelData.onlyInstantiate = onlyInstantiate;
                luaPanelData.Show();
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.ToString());
            }
        }
        else
        {
            //新建缓存，没有缓存
            luaPanelData = new LuaPanelData(panelName);
            // The entry is cached before loading, so a second request during the load finds it
            // instead of adding a duplicate key.
            luaPanelData.showLoadAnimation = false;
            Instance.cachedPanel.Add(panelName, luaPanelData);
            luaPanelData.onlyInstantiate = onlyInstantiate;
            yield return Instance.StartCoroutine(luaPanelData.LoadPanel());
        }
        // completed also runs when the load failed, in which case luaPanelData.padBase is null.
        if (completed != null)
            completed(luaPanelData);
    }

    /// <summary>
    /// Loads or reuses a panel without showing it: onlyInstantiate makes ShowPanel skip the atlas
    /// loading and the pad display and only clear queued calls.
    /// </summary>
    public static void InitPanel(string panelName)
    {
        LuaPanelData luaPanelData = null;
        // The key is the name as passed, as in the other overloads; only the bundle path is
        // lowercased.
        if (Instance.cachedPanel.TryGetValue(panelName, out luaPanelData))
        {
            if(luaPanelData == null)
            {
                Debug.LogError("luaPanelData is nil  panelName is "+ panelName);
                return;
            }
            luaPanelData.onlyInstantiate = true;
            luaPanelData.Show();
        }
        else
        {

            luaPanelData = new LuaPanelData(panelName.ToLower());
            luaPanelData.onlyInstantiate = true;
            Instance.StartCoroutine(luaPanelData.LoadPanel());

            Instance.cachedPanel.Add(panelName, luaPanelData);
        }
    }

    /// <summary>
    /// Like InitPanel(string), but also queues a function name with no arguments. Here the name is
    /// used unchanged for both the key and the bundle path.
    /// </summary>
    public static void InitPanel(string panelName, string functionName)
    {
        LuaPanelData luaPanelData = null;
        if (Instance.cachedPanel.TryGetValue(panelName, out luaPanelData))
        {
            luaPanelData.onlyInstantiate = true;
            luaPanelData.SetCallFunctionAndParams(functionName, new object[0]);
            luaPanelData.Show();
        }
        else
        {
            luaPanelData = new LuaPanelData(panelName);
            luaPanelData.onlyInstantiate = true;
            luaPanelData.SetCallFunctionAndParams(functionName, new object[0]);
            Instance.StartCoroutine(luaPanelData.LoadPanel());

            Instance.cachedPanel.Add(panelName, luaPanelData);
        }
    }

    /// <summary>
    /// Force-unloads every entry except the shared font and atlas names, then clears the whole
    /// cache, skipped entries included, so later loads create fresh entries.
    /// </summary>
    public void UnLoadAllcachedAtlas()
    {
        foreach (var value in cachedAtlasDownloadInfo.Keys)
        {
            if (value == "abobestd" || value == "fzcy" || value.Equals("headwords") || value.Equals("headwords_atlas") || value.Equals("adobeheitistd-regular (v5.010)"))
                continue;
            var temp = GetAtlas(value);
            if (temp != null)
            {
                temp.Unload(true);
            }
        }
        cachedAtlasDownloadInfo.Clear();
    }

    /// <summary>
    /// Same as the two-parameter InitPanel, with one argument packed into the queued parameter
    /// array.
    /// </summary>
    public static void InitPanel(string panelName, string functionName, object arg1)
    {
        LuaPanelData luaPanelData = null;
        if (Instance.cachedPanel.TryGetValue(panelName, out luaPanelData))
        {
            luaPanelData.onlyInstantiate = true;
            luaPanelData.SetCallFunctionAndParams(functionName, new object[] { arg1 });
            luaPanelData.Show();
        }
        else
        {
            luaPanelData = new LuaPanelData(panelName);
            luaPanelData.onlyInstantiate = true;
            luaPanelData.SetCallFunctionAndParams(functionName, new object[] { arg1 });
            Instance.StartCoroutine(luaPanelData.LoadPanel());

            Instance.cachedPanel.Add(panelName, luaPanelData);
        }
    }

    /// <summary>
    /// Same again, with two arguments packed in order.
    /// </summary>
    public static void InitPanel(string panelName, string functionName, object arg1, object arg2)
    {
        LuaPanelData luaPanelData = null;
        if (Instance.cachedPanel.TryGetValue(panelName, out luaPanelData))
        {
            luaPanelData.onlyInstantiate = true;
            luaPanelData.SetCallFunctionAndParams(functionName, new object[] { arg1, arg2 });
            luaPanelData.Show();
        }
        else
        {
            luaPanelData = new LuaPanelData(panelName);
            luaPanelData.onlyInstantiate = true;
            luaPanelData.SetCallFunctionAndParams(functionName, new object[] { arg1, arg2 });
            Instance.StartCoroutine(luaPanelData.LoadPanel());

            Instance.cachedPanel.Add(panelName, luaPanelData);
        }
    }

    /// <summary>
    /// Does nothing while SystemManager.instance.disableDynamicLoadAtlas is set. A new entry uses a
    /// lowercased bundle path but keeps the original name as its key.
    /// </summary>
    public static void Open(string panelName)
    {
        if (!SystemManager.instance.disableDynamicLoadAtlas)
        {
            LuaPanelData luaPanelData = null;
            if (Instance.cachedPanel.TryGetValue(panelName, out luaPanelData))
            {
                luaPanelData.Show();
            }
            else
            {
                luaPanelData = new LuaPanelData(panelName.ToLower());
                Instance.StartCoroutine(luaPanelData.LoadPanel());

                Instance.cachedPanel.Add(panelName, luaPanelData);
            }
        }
    }

    /// <summary>
    /// Queues the function with no arguments; here the bundle path keeps the name's original case.
    /// </summary>
    public static void Open(string panelName, string functionName)
    {
        if (!SystemManager.instance.disableDynamicLoadAtlas)
        {
            LuaPanelData luaPanelData = null;
            if (Instance.cachedPanel.TryGetValue(panelName, out luaPanelData))
            {
                luaPanelData.SetCallFunctionAndParams(functionName, new object[0]);
                luaPanelData.Show();
            }
            else
            {
                luaPanelData = new LuaPanelData(panelName);
                luaPanelData.SetCallFunctionAndParams(functionName, new object[0]);
                Instance.StartCoroutine(luaPanelData.LoadPanel());

                Instance.cachedPanel.Add(panelName, luaPanelData);
            }
        }
    }

    /// <summary>
    /// One-argument variant; the bundle path is lowercased, as in Open(string).
    /// </summary>
    public static void Open(string panelName, string functionName, object arg1)
    {
        if (!SystemManager.instance.disableDynamicLoadAtlas)
        {
            LuaPanelData luaPanelData = null;
            if (Instance.cachedPanel.TryGetValue(panelName, out luaPanelData))
            {
                luaPanelData.SetCallFunctionAndParams(functionName, new object[] { arg1 });
                luaPanelData.Show();
            }
            else
            {
                luaPanelData = new LuaPanelData(panelName.ToLower());
                luaPanelData.SetCallFunctionAndParams(functionName, new object[] { arg1 });
                Instance.StartCoroutine(luaPanelData.LoadPanel());

                Instance.cachedPanel.Add(panelName, luaPanelData);
            }
        }
    }

    public static void Open(string panelName, string functionName, object arg1, object arg2)
    {
    }

    public static void Open(string panelName, string functionName, object arg1, object arg2, object arg3)
    {
    }

    /// <summary>
    /// Unknown names are ignored. The entry stays cached, so a later Open reuses it without
    /// reloading the bundle.
    /// </summary>
    public static void Close(string panelName)
    {
        LuaPanelData luaPanelData = null;
        if (Instance.cachedPanel.TryGetValue(panelName, out luaPanelData))
        {
            luaPanelData.Close();
        }
    }

    /// <summary>
    /// Reloads missing atlases and fonts for a panel that is already cached; nothing happens for an
    /// unknown name.
    /// </summary>
    public static void CheckAtlas(string panelName)
    {
        LuaPanelData luaPanelData = null;
        if (Instance.cachedPanel.TryGetValue(panelName, out luaPanelData))
            Instance.StartCoroutine(luaPanelData.LoadUIAtlas());
    }

    #region ClearPanelInfosWhenLoadLevel

    /// <summary>
    /// Lets each loaded pad unload but keeps the entries in cachedPanel; OnDestroy clears them
    /// afterwards.
    /// </summary>
    public void ClearPanelInfos()
    {
        foreach (var cp in cachedPanel)
        {
            if (cp.Value.padBase != null)
                cachedPanel[cp.Key].padBase.OnUnload();
        }
    }

    /// <summary>
    /// Coroutines are stopped before the caches are cleared, so no loader or callback resumes
    /// against emptied dictionaries.
    /// </summary>
    void OnDestroy()
    {
        StopAllCoroutines();
        ClearPanelInfos();
        cachedPanel.Clear();
        cachedAtlasDownloadInfo.Clear();
    }

    #endregion

    void ShowLuaGCCount()
    {
        
    }
}
