// Stand-in for the Unity engine's scene management (UnityEngine.SceneManagement): not the engine, only what the game calls.
// Scenes are not written: loading one keeps the DontDestroyOnLoad objects, destroys the rest (when not
// additive), and runs what the host registered for that name (EngineHost.RegisterScene), else leaves it empty.
// A load happens at the start of the next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public struct Scene
    {
        internal string m_Name;
        internal int m_Handle;

        public string name { get { return m_Name; } }
        public string path { get { return m_Name; } }
        /// <summary>
        /// Always -1 here, even for a scene loaded by index; Unity gives the scene's index in the
        /// build settings.
        /// </summary>
        public int buildIndex { get { return -1; } }
        public bool isLoaded { get { return m_Handle != 0 && SceneManager.s_Loaded.Contains(m_Name); } }
        public int handle { get { return m_Handle; } }
        public bool IsValid() { return m_Handle != 0; }

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (Transform t in Transform.Roots()) roots.Add(t.gameObject);
            return roots.ToArray();
        }

        public static bool operator ==(Scene lhs, Scene rhs) { return lhs.m_Handle == rhs.m_Handle; }
        public static bool operator !=(Scene lhs, Scene rhs) { return lhs.m_Handle != rhs.m_Handle; }
        public override bool Equals(object other) { return other is Scene && ((Scene)other).m_Handle == m_Handle; }
        public override int GetHashCode() { return m_Handle; }
    }

    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
        internal static readonly List<string> s_Loaded = new List<string>();
        static readonly List<KeyValuePair<string, LoadSceneMode>> s_Pending = new List<KeyValuePair<string, LoadSceneMode>>();
        static readonly List<AsyncOperation> s_PendingOps = new List<AsyncOperation>();
        static Scene s_Active;
        static int s_NextHandle;

        public static int sceneCount { get { return s_Loaded.Count; } }

        public static Scene GetActiveScene() { return s_Active; }

        public static Scene GetSceneByName(string name)
        {
            // Only the active scene is matched; Unity also finds any other loaded scene, such as
            // one loaded additively.
            return s_Active.m_Name == name ? s_Active : new Scene();
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadSceneAsync(sceneName, mode); }
        /// <summary>
        /// The index becomes a name, so 2 loads the scene registered as "2"; Unity loads the scene
        /// at that index in the build settings.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex.ToString(), LoadSceneMode.Single); }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            s_Pending.Add(new KeyValuePair<string, LoadSceneMode>(sceneName, mode));
            s_PendingOps.Add(op);
            return op;
        }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex.ToString(), LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return LoadSceneAsync(sceneBuildIndex.ToString(), mode); }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            // Only drops the name from the loaded list and completes at once; Unity also destroys
            // that scene's objects.
            s_Loaded.Remove(sceneName);
            AsyncOperation op = new AsyncOperation();
            op.Complete();
            return op;
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.IsValid()) return false;
            s_Active = scene;
            return true;
        }

        // Runs the loads asked for since the last frame, in order (a load held by allowSceneActivation waits).
        internal static void RunPendingLoads()
        {
            while (s_Pending.Count > 0)
            {
                AsyncOperation op = s_PendingOps[0];
                if (!op.allowSceneActivation) return;
                KeyValuePair<string, LoadSceneMode> load = s_Pending[0];
                s_Pending.RemoveAt(0);
                s_PendingOps.RemoveAt(0);
                Load(load.Key, load.Value);
                op.Complete();
            }
        }

        static void Load(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (Transform root in Transform.Roots())
                    if (!root.gameObject.m_DontDestroyOnLoad) Object.DestroyImmediate(root.gameObject);
                s_Loaded.Clear();
                Time.s_LevelLoadTime = Time.s_Time;
            }
            Scene scene = new Scene();
            scene.m_Name = name;
            scene.m_Handle = ++s_NextHandle;
            s_Loaded.Add(name);
            if (mode == LoadSceneMode.Single || !s_Active.IsValid()) s_Active = scene;
            Action build;
            if (s_Builders.TryGetValue(name, out build) && build != null) build();
        }

        internal static void Reset()
        {
            s_Builders.Clear();
            s_Loaded.Clear();
            s_Pending.Clear();
            s_PendingOps.Clear();
            s_Active = new Scene();
        }
    }
}
