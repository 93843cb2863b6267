// Stand-in for the Unity engine's assets: Resources, AssetBundle, AssetBundleManifest, TextAsset, ScriptableObject
// and the async requests. Not the engine, only what the game calls. Art is not rebuilt: an asset that is asked
// for is a blank placeholder of the asked type named after it; a text asset holds the bytes it was made from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;

        public bool isDone { get { return m_IsDone; } }
        public float progress { get { return m_IsDone ? 1f : 0f; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed;

        internal void Complete()
        {
            if (m_IsDone) return;
            m_IsDone = true;
            Action<AsyncOperation> c = completed;
            if (c != null) c(this);
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;

        public Object asset { get { return m_Asset; } }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object[] m_Assets = new Object[0];

        public Object asset { get { return m_Assets.Length > 0 ? m_Assets[0] : null; } }
        public Object[] allAssets { get { return m_Assets; } }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;

        public AssetBundle assetBundle { get { return m_Bundle; } }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(string className)
        {
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(className, false);
                if (t != null && typeof(ScriptableObject).IsAssignableFrom(t)) return CreateInstance(t);
            }
            return null;
        }
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }

    public class TextAsset : Object
    {
        internal byte[] m_Bytes = new byte[0];

        public TextAsset() { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_Bytes = bytes ?? new byte[0];
        }

        public byte[] bytes { get { return m_Bytes; } }

        // The bytes as UTF-8 (a byte order mark left out).
        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }

        public override string ToString() { return text; }
    }

    // Makes the blank stand-in of an asset that is not there.
    internal static class Placeholders
    {
        // The extensions of the files that the engine imports as text assets.
        static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".xml", ".json", ".csv", ".htm", ".html", ".yaml", ".fnt" };

        internal static string AssetName(string path)
        {
            if (string.IsNullOrEmpty(path)) return "";
            string file = path.Replace('\\', '/');
            int slash = file.LastIndexOf('/');
            if (slash >= 0) file = file.Substring(slash + 1);
            return file;
        }

        // The asset's name: its file name up to the first dot ("pad_bag.prefab.unity3d" is "pad_bag").
        internal static string BaseName(string path)
        {
            string file = AssetName(path);
            int dot = file.IndexOf('.');
            return dot > 0 ? file.Substring(0, dot) : file;
        }

        internal static bool IsText(string path)
        {
            string ext = Path.GetExtension(AssetName(path)).ToLowerInvariant();
            return Array.IndexOf(s_TextExtensions, ext) >= 0;
        }

        internal static Object Make(string path, Type type)
        {
            string name = BaseName(path);
            if (type == null || type == typeof(Object) || type == typeof(GameObject) || type.IsAbstract && !typeof(Component).IsAssignableFrom(type))
                return Prefabs.Make(name, null);
            if (typeof(Component).IsAssignableFrom(type))
                return Prefabs.Make(name, type).GetComponent(type);
            if (type == typeof(TextAsset)) return new TextAsset(name, new byte[0]);
            Object asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }
    }

    // Resources.Load("a/b") of a text asset reads the file Resources/a/b.* (a text extension) under
    // EngineHost.DataPath; any other asset, or a missing one, is a placeholder. The same path and type give the same asset until it is destroyed.
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance ?? typeof(Object);
            string key = type.FullName + ":" + path;
            Object asset;
            if (s_Loaded.TryGetValue(key, out asset) && asset != null) return asset;
            string file = type == typeof(TextAsset) || type == typeof(Object) ? FindFile(path) : null;
            if (file != null) asset = new TextAsset(Placeholders.BaseName(path), File.ReadAllBytes(file));
            else asset = Placeholders.Make(path, type);
            s_Loaded[key] = asset;
            return asset;
        }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        // The file that a Resources path names, whatever its extension (Resources paths have none).
        static string FindFile(string path)
        {
            string full = Path.Combine(EngineHost.DataPath, "Resources", path ?? "");
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (string f in Directory.GetFiles(dir, Path.GetFileName(full) + ".*"))
                if (Placeholders.IsText(f)) return f;
            return null;
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest();
            r.m_Asset = Load(path, type);
            r.Complete();
            return r;
        }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }

        public static void UnloadAsset(Object assetToUnload) { }

        // Every live object of the type, inactive ones and assets too.
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.LiveOfType<T>(false); }

        // Nothing to unload: placeholders are dropped by the garbage collector.
        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.Complete();
            return op;
        }
    }

    public struct Hash128 : IEquatable<Hash128>
    {
        readonly ulong m_U64_0;
        readonly ulong m_U64_1;

        public Hash128(ulong u64_0, ulong u64_1) { m_U64_0 = u64_0; m_U64_1 = u64_1; }

        public bool isValid { get { return m_U64_0 != 0 || m_U64_1 != 0; } }

        public static Hash128 Parse(string hashString)
        {
            string s = (hashString ?? "").PadRight(32, '0');
            return new Hash128(Convert.ToUInt64(s.Substring(0, 16), 16), Convert.ToUInt64(s.Substring(16, 16), 16));
        }

        public override string ToString() { return m_U64_0.ToString("x16") + m_U64_1.ToString("x16"); }
        public bool Equals(Hash128 other) { return m_U64_0 == other.m_U64_0 && m_U64_1 == other.m_U64_1; }
        public override bool Equals(object obj) { return obj is Hash128 && Equals((Hash128)obj); }
        public override int GetHashCode() { return m_U64_0.GetHashCode() ^ m_U64_1.GetHashCode(); }
        public static bool operator ==(Hash128 a, Hash128 b) { return a.Equals(b); }
        public static bool operator !=(Hash128 a, Hash128 b) { return !a.Equals(b); }
    }

    // A bundle made from a file or from bytes. Its assets are placeholders, except a text asset, which holds the
    // bundle's bytes, and the manifest, which reads them; the asset of a bundle of the audio folder (audio/NAME), asked
    // for as any object, is a blank clip of AudioPlaceholderSeconds. A bundle API (LoadFromFile, WWW.LoadFromCacheOrDownload)
    // given a file that is not there makes a blank bundle named after it (art is not rebuilt).
    public class AssetBundle : Object
    {
        internal byte[] m_Bytes;
        internal bool m_Audio;
        // The length of a blank audio clip.
        const float AudioPlaceholderSeconds = 2f;
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();

        internal static AssetBundle FromDownload(string url, byte[] bytes)
        {
            AssetBundle b = new AssetBundle();
            b.name = Placeholders.AssetName(url);
            b.m_Audio = url != null && url.Replace('\\', '/').Contains("/audio/");
            b.m_Bytes = bytes ?? new byte[0];
            return b;
        }

        public static AssetBundle LoadFromFile(string path)
        {
            return FromDownload(path, File.Exists(path) ? File.ReadAllBytes(path) : null);
        }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path); }
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset) { return LoadFromFile(path); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest();
            r.m_Bundle = LoadFromFile(path);
            r.Complete();
            return r;
        }
        public static AssetBundle LoadFromMemory(byte[] binary) { return binary == null ? null : FromDownload("", binary); }
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return LoadFromMemory(binary); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest();
            r.m_Bundle = LoadFromMemory(binary);
            r.Complete();
            return r;
        }

        public Object mainAsset { get { return LoadAsset(Placeholders.BaseName(name), typeof(Object)); } }

        public bool Contains(string name) { return !string.IsNullOrEmpty(name); }

        public string[] GetAllAssetNames() { return new string[] { Placeholders.BaseName(name) }; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            if (m_Destroyed) return null;
            string key = type.FullName + ":" + name;
            Object asset;
            if (m_Loaded.TryGetValue(key, out asset) && asset != null) return asset;
            if (type == typeof(TextAsset) || type == typeof(Object) && Placeholders.IsText(name)) asset = new TextAsset(Placeholders.BaseName(name), m_Bytes);
            else if (type == typeof(AssetBundleManifest)) asset = AssetBundleManifest.Read(m_Bytes);
            else if (m_Audio && (type == typeof(Object) || type == typeof(AudioClip))) asset = AudioClip.Create(Placeholders.BaseName(name), (int)(AudioPlaceholderSeconds * 44100), 1, 44100, false);
            else asset = Placeholders.Make(name, type);
            m_Loaded[key] = asset;
            return asset;
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            Object asset = LoadAsset(name, type);
            r.m_Assets = asset != null ? new Object[] { asset } : new Object[0];
            r.Complete();
            return r;
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return Array.ConvertAll(LoadAllAssets(typeof(T)), o => (T)o); }
        public Object[] LoadAllAssets(Type type) { return new Object[] { LoadAsset(Placeholders.BaseName(name), type) }; }

        // Unloading the bundle keeps what was loaded from it unless unloadAllLoadedObjects.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_Loaded.Values) Object.DestroyImmediate(o);
            m_Loaded.Clear();
            MarkDestroyed();
        }
    }

    // The bundles' names and dependencies, read from the manifest bundle's bytes as text: one line per bundle,
    // its name and then the names of the bundles it depends on, apart by blanks. A blank manifest knows of no bundle.
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();

        internal static AssetBundleManifest Read(byte[] bytes)
        {
            AssetBundleManifest m = new AssetBundleManifest();
            m.name = "AssetBundleManifest";
            string text = new TextAsset("", bytes).text;
            foreach (string line in text.Split('\n'))
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                string[] deps = new string[words.Length - 1];
                Array.Copy(words, 1, deps, 0, deps.Length);
                m.m_Dependencies[words[0]] = deps;
            }
            return m;
        }

        public string[] GetAllAssetBundles() { return new List<string>(m_Dependencies.Keys).ToArray(); }
        public string[] GetAllAssetBundlesWithVariant() { return new string[0]; }

        // The bundle's dependencies and theirs, each once.
        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            Queue<string> next = new Queue<string>(GetDirectDependencies(assetBundleName));
            while (next.Count > 0)
            {
                string d = next.Dequeue();
                if (d == assetBundleName || all.Contains(d)) continue;
                all.Add(d);
                foreach (string dd in GetDirectDependencies(d)) next.Enqueue(dd);
            }
            return all.ToArray();
        }
        public string[] GetDirectDependencies(string assetBundleName)
        {
            string[] deps;
            return assetBundleName != null && m_Dependencies.TryGetValue(assetBundleName, out deps) ? (string[])deps.Clone() : new string[0];
        }
        public Hash128 GetAssetBundleHash(string assetBundleName) { return new Hash128(); }
    }
}
