// Not Unity API: the stand-in engine's face to the host program and the tests. The host sets the
// folders, registers its scenes and calls RunFrame in its loop; this class drives the behaviours'
// lifecycle (Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy),
// coroutines, Invoke and the end-of-frame destroys.
// Assets on the host's folders: a text asset is the bytes of the file it names (in a bundle, the bundle file
// under StreamingAssetsPath or PersistentDataPath that the game loads; Resources.Load("a/b"), DataPath/Resources/a/b.*).
// A prefab is a blank placeholder (Prefabs): on it and its copies, Transform.Find and GetComponent make what is missing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        static string s_StreamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        static string s_PersistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");
        static string s_DataPath = AppContext.BaseDirectory;
        static float s_FrameSeconds = 1f / 30f;

        /// <summary>Folder that Application.streamingAssetsPath gives (the game's shipped data).</summary>
        public static string StreamingAssetsPath { get { return s_StreamingAssetsPath; } set { s_StreamingAssetsPath = value; } }

        /// <summary>Folder that Application.persistentDataPath gives (writable; PlayerPrefs live here).</summary>
        public static string PersistentDataPath { get { return s_PersistentDataPath; } set { s_PersistentDataPath = value; PlayerPrefs.Unload(); } }

        /// <summary>Folder that Application.dataPath gives.</summary>
        public static string DataPath { get { return s_DataPath; } set { s_DataPath = value; } }

        /// <summary>Seconds that one RunFrame advances game time by (Time.deltaTime at timeScale 1); default 1/30.</summary>
        public static float FrameSeconds { get { return s_FrameSeconds; } set { s_FrameSeconds = value; } }

        /// <summary>True once the game has called Application.Quit; the host ends its loop.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Registers what builds the scene of that name when SceneManager loads it (replaces an earlier one).</summary>
        public static void RegisterScene(string name, Action build)
        {
            SceneManager.s_Builders[name] = build;
        }

        /// <summary>
        /// Registers what a prefab asset of that name holds beyond its placeholder (the name compared without case):
        /// fill gets the placeholder, with the game's script of that name, each time the asset is made.
        /// </summary>
        public static void RegisterPrefab(string name, Action<GameObject> fill)
        {
            Prefabs.s_Fillers[name] = fill;
        }

        // Destroys queued with their due time (game time).
        static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        // The behaviours of the scene (not of a prefab asset; each numbered as added, m_Serial) that can run (on an active
        // object, or with routines or invokes waiting), in the order they were added: most of a game's screens are closed,
        // and a frame steps only these; the frame's own list, and whether a frame is running.
        static readonly List<MonoBehaviour> s_Running = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_Frame = new List<MonoBehaviour>();
        static bool s_InFrame;
        static int s_Serial;
        static float s_FixedAccumulator;
        // As in the engine, the frame thread has a synchronization context whose posts run in the frame's Update phase.
        static readonly FrameContext s_Context = new FrameContext();

        /// <summary>Runs one frame: scene loads, Start, FixedUpdate, Update, the animators, coroutines, Invoke, LateUpdate, end-of-frame routines, destroys.</summary>
        public static void RunFrame()
        {
            // What a host's input destroyed between the frames goes first: the engine takes input in a frame's Update, and
            // destroys at that frame's end, before the next frame's routines look at what is left.
            RunDestroys();
            Time.s_FrameCount++;
            Time.s_UnscaledDeltaTime = s_FrameSeconds;
            Time.s_DeltaTime = s_FrameSeconds * Time.timeScale;
            Time.s_UnscaledTime += Time.s_UnscaledDeltaTime;
            Time.s_Time += Time.s_DeltaTime;

            SynchronizationContext.SetSynchronizationContext(s_Context);
            SceneManager.RunPendingLoads();

            // The frame's behaviours: those that can run (the destroyed and those that stopped leave the list here, at once:
            // removing each as it goes costs the square of their number); one that wakes or is given a routine or an invoke during the frame joins them (Joins).
            s_Running.RemoveAll(b => !(b.m_Running = !b.m_Destroyed && (b.m_OnEnableCalled || b.m_Coroutines.Count > 0 || b.m_Invokes.Count > 0)));
            List<MonoBehaviour> all = s_Frame;
            all.Clear();
            foreach (MonoBehaviour b in s_Running)
            {
                b.m_JoinedFrame = Time.s_FrameCount;
                all.Add(b);
            }
            s_InFrame = true;
            for (int i = 0; i < all.Count; i++)
                StartOnce(all[i]);

            s_FixedAccumulator += Time.s_DeltaTime;
            while (s_FixedAccumulator >= Time.fixedDeltaTime)
            {
                s_FixedAccumulator -= Time.fixedDeltaTime;
                Time.s_FixedTime += Time.fixedDeltaTime;
                for (int i = 0; i < all.Count; i++)
                    if (!all[i].m_Destroyed && all[i].m_Started && all[i].isActiveAndEnabled) Call(all[i], "FixedUpdate");
                StepCoroutines(all, c => c.WaitsForFixedUpdate);
            }

            for (int i = 0; i < all.Count; i++)
                if (!all[i].m_Destroyed && all[i].m_Started && all[i].isActiveAndEnabled) Call(all[i], "Update");
            Animator.s_All.RemoveAll(a => a.m_Destroyed);
            foreach (Animator a in Animator.s_All.ToArray())
                if (a.isActiveAndEnabled) a.Update(Time.s_DeltaTime);

            s_Context.RunPosted();
            StepCoroutines(all, c => !c.WaitsForEndOfFrame && !c.WaitsForFixedUpdate);
            RunInvokes(all);

            for (int i = 0; i < all.Count; i++)
                if (!all[i].m_Destroyed && all[i].m_Started && all[i].isActiveAndEnabled) Call(all[i], "LateUpdate");

            StepCoroutines(s_Running.ToArray(), c => c.WaitsForEndOfFrame);
            s_InFrame = false;
            RunDestroys();
        }

        /// <summary>
        /// Starts what the next frame would start first: the behaviours woken since the last frame's Start. The engine
        /// reads input in an Update (the UI kit's camera's), after the Start of all that the frames before it showed,
        /// so a host calls this before it sends an input event between frames (a tab shown by the last frame is
        /// started, as a click on it finds it in the engine).
        /// </summary>
        public static void StartPending()
        {
            foreach (MonoBehaviour b in s_Running.ToArray())
                StartOnce(b);
        }

        /// <summary>A behaviour's Start, the first time that it runs active and enabled.</summary>
        static void StartOnce(MonoBehaviour b)
        {
            if (!b.m_Destroyed && !b.m_Started && b.isActiveAndEnabled)
            {
                b.m_Started = true;
                Call(b, "Start");
            }
        }

        /// <summary>For tests: destroys every object, forgets the scenes, and puts time back to zero.</summary>
        public static void Reset()
        {
            foreach (Object o in Object.LiveObjects())
                if (o is GameObject && ((GameObject)o).transform.parent == null) Object.DestroyImmediate(o);
            foreach (Object o in Object.LiveObjects()) Object.DestroyImmediate(o);
            Object.s_Live.Clear();
            Transform.ClearRoots();
            s_Running.Clear();
            s_Frame.Clear();
            s_InFrame = false;
            s_Destroys.Clear();
            s_FixedAccumulator = 0f;
            s_Context.Clear();
            SceneManager.Reset();
            Prefabs.s_Fillers.Clear();
            Time.Reset();
            QuitRequested = false;
        }

        static void StepCoroutines(IList<MonoBehaviour> behaviours, Predicate<Coroutine> which)
        {
            for (int i = 0; i < behaviours.Count; i++)
            {
                MonoBehaviour b = behaviours[i];
                if (b.m_Destroyed || b.m_Coroutines.Count == 0) continue;
                foreach (Coroutine co in b.m_Coroutines.ToArray())
                    if (!co.m_Done && which(co)) co.Step();
            }
        }

        static void RunInvokes(List<MonoBehaviour> behaviours)
        {
            for (int i = 0; i < behaviours.Count; i++)
            {
                MonoBehaviour b = behaviours[i];
                if (b.m_Destroyed || b.m_Invokes.Count == 0) continue;
                foreach (InvokeEntry e in b.m_Invokes.ToArray())
                {
                    if (Time.time < e.Due || !b.m_Invokes.Contains(e)) continue;
                    if (e.Rate > 0f) e.Due += e.Rate;
                    else b.m_Invokes.Remove(e);
                    MethodInfo m = Messages.Find(b.GetType(), e.MethodName, null);
                    if (m == null || m.GetParameters().Length != 0)
                    {
                        Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + e.MethodName + " couldn't be called.");
                        continue;
                    }
                    Invoke(b, m);
                    if (b.m_Destroyed) break;
                }
            }
        }

        static void RunDestroys()
        {
            float now = Time.time;
            List<Object> due = new List<Object>();
            for (int i = s_Destroys.Count - 1; i >= 0; i--)
            {
                if (s_Destroys[i].Value > now) continue;
                due.Add(s_Destroys[i].Key);
                s_Destroys.RemoveAt(i);
            }
            for (int i = due.Count - 1; i >= 0; i--)
                if (due[i] != null) due[i].DestroyNow();
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Mathf.Max(0f, delay)));
        }

        // Lifecycle messages found by name on the behaviour's class, cached per class.
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        static MethodInfo Lifecycle(Type type, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!s_Methods.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo>();
                s_Methods[type] = byName;
            }
            MethodInfo m;
            if (!byName.TryGetValue(name, out m))
            {
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                byName[name] = m;
            }
            return m;
        }

        static void Call(MonoBehaviour b, string name)
        {
            MethodInfo m = Lifecycle(b.GetType(), name);
            if (m != null) Invoke(b, m);
        }

        // Runs a message as the engine does: an exception is logged and the frame goes on. A routine it returns is started.
        static void Invoke(MonoBehaviour b, MethodInfo m)
        {
            try
            {
                object result = m.Invoke(b, null);
                System.Collections.IEnumerator routine = result as System.Collections.IEnumerator;
                if (routine != null && !b.m_Destroyed) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        // Brings a behaviour's Awake/OnEnable/OnDisable in line with its enabled flag and its object's activity.
        static void Sync(MonoBehaviour b)
        {
            if (b.m_Destroyed || b.gameObject == null) return;
            bool active = b.gameObject.activeInHierarchy;
            if (active && !b.m_Awoken)
            {
                b.m_Awoken = true;
                Call(b, "Awake");
                if (b.m_Destroyed) return;
            }
            bool shouldRun = active && b.enabled;
            if (shouldRun && !b.m_OnEnableCalled)
            {
                Joins(b);
                b.m_OnEnableCalled = true;
                Call(b, "OnEnable");
            }
            else if (!shouldRun && b.m_OnEnableCalled)
            {
                b.m_OnEnableCalled = false;
                Call(b, "OnDisable");
            }
            if (!active) b.StopAllCoroutines();
        }

        // A behaviour that may run now (woken, or given a routine or an invoke) is among those that can run, in its place; if it
        // was among the scene's behaviours when the frame began, it joins the frame's behaviours.
        internal static void Joins(MonoBehaviour b)
        {
            if (!b.m_Running && b.m_Serial > 0)
            {
                b.m_Running = true;
                int at = s_Running.BinarySearch(b, BySerial);
                s_Running.Insert(at < 0 ? ~at : at, b);
            }
            if (s_InFrame && b.m_JoinedFrame != Time.s_FrameCount && b.m_AddedFrame < Time.s_FrameCount)
            {
                b.m_JoinedFrame = Time.s_FrameCount;
                s_Frame.Add(b);
            }
        }

        static readonly Comparer<MonoBehaviour> BySerial = Comparer<MonoBehaviour>.Create((a, b) => a.m_Serial.CompareTo(b.m_Serial));

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            // A prefab asset's parts never run (its copies do): only the scene's behaviours are stepped each frame.
            if (b == null || b.transform.root.gameObject.m_IsAsset) return;
            b.m_AddedFrame = Time.s_FrameCount;
            b.m_Serial = ++s_Serial;
            Sync(b);
        }

        internal static void EnabledChanged(Behaviour c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null) Sync(b);
        }

        // A game object's activity may have changed (SetActive, or a new parent): every behaviour below it follows.
        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            if (go.activeInHierarchy == wasActive) return;
            SyncTree(go);
        }

        static void SyncTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b != null) Sync(b);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                if (child.gameObject.activeSelf) SyncTree(child.gameObject);
        }

        internal static void ComponentDestroying(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null) return;
            if (b.m_OnEnableCalled)
            {
                b.m_OnEnableCalled = false;
                Call(b, "OnDisable");
            }
            if (b.m_Awoken) Call(b, "OnDestroy");
            b.StopAllCoroutines();
            b.CancelInvoke();
        }
    }

    // The frame thread's synchronization context: Post queues the callback for the next Update phase.
    sealed class FrameContext : SynchronizationContext
    {
        readonly Queue<KeyValuePair<SendOrPostCallback, object>> m_Posted = new Queue<KeyValuePair<SendOrPostCallback, object>>();

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (m_Posted) m_Posted.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
        }

        public override SynchronizationContext CreateCopy() { return this; }

        internal void RunPosted()
        {
            KeyValuePair<SendOrPostCallback, object>[] due;
            lock (m_Posted) { due = m_Posted.ToArray(); m_Posted.Clear(); }
            foreach (KeyValuePair<SendOrPostCallback, object> p in due)
            {
                try { p.Key(p.Value); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        internal void Clear() { lock (m_Posted) m_Posted.Clear(); }
    }
}
