// Stand-in for the Unity engine's GameObject: not the engine, only what the game calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's GameObject with plain lists. Each object keeps its components in a list
    /// whose first entry is the Transform made by the constructor. Activity in the hierarchy is
    /// cached per object and worked out again whenever the shared s_ActivityEpoch counter has
    /// moved. Child searches walk Transform.m_Children recursively, and the SendMessage family
    /// finds receiver methods by reflection through Messages.
    /// </summary>
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }

    public sealed class GameObject : Object
    {
        // The game object that a component being constructed belongs to (read by Component's constructor).
        [ThreadStatic] internal static GameObject s_Constructing;

        internal readonly List<Component> m_Components = new List<Component>();
        Transform m_Transform;
        bool m_ActiveSelf = true;
        // An asset (a prefab): never in the scene, never active in the hierarchy, only copied by Instantiate.
        internal bool m_IsAsset;
        internal static int s_ActivityEpoch;
        int m_ActiveEpoch = -1;
        bool m_ActiveCached;
        // Made from a prefab placeholder (the placeholder, its copies, the children made under them): GetComponent and
        // Transform.Find make there what is missing (Prefabs).
        internal bool m_FromPrefab;
        int m_Layer;
        string m_Tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            base.SetName(name);
            m_Transform = (Transform)CreateComponent(typeof(Transform));
            if (components != null)
                foreach (Type t in components) AddComponent(t);
        }

        // Takes a copy's activity, layer, tag, flags and prefab mark from the original (not its asset mark).
        internal void CopyStateFrom(GameObject original)
        {
            m_ActiveSelf = original.m_ActiveSelf;
            s_ActivityEpoch++;
            m_FromPrefab = original.m_FromPrefab;
            m_Layer = original.m_Layer;
            m_Tag = original.m_Tag;
            isStatic = original.isStatic;
            hideFlags = original.hideFlags;
        }

        // The blank placeholder of a prefab asset: a game object of that name, out of the scene.
        internal static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            go.m_IsAsset = true;
            s_ActivityEpoch++;
            go.m_FromPrefab = true;
            go.m_Transform.Detach();
            return go;
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        // A prefab asset and its parts are in no scene; any other object is in the active one.
        public SceneManagement.Scene scene { get { return m_Transform.root.gameObject.m_IsAsset ? default(SceneManagement.Scene) : SceneManagement.SceneManager.GetActiveScene(); } }

        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                // Kept until an object's activity, parent or life changes anywhere (s_ActivityEpoch): the frame asks it of each behaviour.
                if (m_ActiveEpoch == s_ActivityEpoch) return m_ActiveCached;
                Transform p = m_Transform.parent;
                m_ActiveCached = m_ActiveSelf && !m_Destroyed && !m_IsAsset && (p == null || p.gameObject.activeInHierarchy);
                m_ActiveEpoch = s_ActivityEpoch;
                return m_ActiveCached;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool wasActive = activeInHierarchy;
            m_ActiveSelf = value;
            s_ActivityEpoch++;
            EngineHost.ActiveChanged(this, wasActive);
        }

        [Obsolete("gameObject.active is obsolete. Use GameObject.SetActive(), GameObject.activeSelf or GameObject.activeInHierarchy.")]
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public int layer
        {
            get { return m_Layer; }
            set
            {
                if (value < 0 || value > 31) Debug.LogError("A game object can only be in one layer. The layer needs to be in the range [0...31]");
                else m_Layer = value;
            }
        }

        /// <summary>
        /// Any string is kept as the tag, and null becomes Untagged; Unity accepts only tags
        /// defined in the project and reports an error for any other.
        /// </summary>
        public string tag { get { return m_Tag; } set { m_Tag = value ?? "Untagged"; } }
        public bool CompareTag(string tag) { return m_Tag == tag; }
        public bool isStatic { get; set; }

        internal Component CreateComponent(Type type)
        {
            GameObject saved = s_Constructing;
            s_Constructing = this;
            Component c;
            try
            {
                c = (Component)Activator.CreateInstance(type, true);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException ?? e;
            }
            finally
            {
                s_Constructing = saved;
            }
            c.m_GameObject = this;
            m_Components.Add(c);
            return c;
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type");
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(componentType)) return null;
            Component c = CreateComponent(componentType);
            EngineHost.ComponentAdded(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        // The component of the type that is there (none is made).
        internal Component FindComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        /// <summary>
        /// On a miss this falls back to Prefabs.AddMissing, unlike Unity, whose GetComponent
        /// returns null and never adds a component.
        /// </summary>
        public Component GetComponent(Type type) { return FindComponent(type) ?? Prefabs.AddMissing(this, type); }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        // Unlike GetComponent, never adds to a placeholder: what is there, or nothing.
        public bool TryGetComponent(Type type, out Component component) { component = FindComponent(type); return component != null; }
        public bool TryGetComponent<T>(out T component) { component = (T)(object)FindComponent(typeof(T)); return component != null; }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> found = new List<Component>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) found.Add(c);
            return found.ToArray();
        }
        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            GetComponents(found);
            return found.ToArray();
        }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in m_Components.ToArray())
                if (!c.m_Destroyed && c is T) results.Add((T)(object)c);
        }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component c = FindInChildren(type, includeInactive);
            // None anywhere below a prefab's part: made on the object itself (an inactive one answers only when asked to).
            if (c == null && (includeInactive || activeInHierarchy) && FindInChildren(type, true) == null) c = Prefabs.AddMissing(this, type);
            return c;
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

        Component FindInChildren(Type type, bool includeInactive)
        {
            if (includeInactive || activeInHierarchy)
            {
                Component c = FindComponent(type);
                if (c != null) return c;
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                Component c = child.gameObject.FindInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> found = new List<Component>();
            CollectInChildren(this, includeInactive, c => { if (type.IsInstanceOfType(c)) found.Add(c); });
            return found.ToArray();
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            GetComponentsInChildren(includeInactive, found);
            return found.ToArray();
        }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            CollectInChildren(this, includeInactive, c => { if (c is T) results.Add((T)(object)c); });
        }

        static void CollectInChildren(GameObject go, bool includeInactive, Action<Component> visit)
        {
            if (includeInactive || go.activeInHierarchy)
                foreach (Component c in go.m_Components.ToArray())
                    if (!c.m_Destroyed) visit(c);
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                CollectInChildren(child.gameObject, includeInactive, visit);
        }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                Component c = t.gameObject.FindComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }
        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            for (Transform t = m_Transform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy)
                    found.AddRange(t.gameObject.GetComponents<T>());
            return found.ToArray();
        }

        // Calls the named method on every component of this object that has it (with value as its argument if it takes one).
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Messages.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        // The same, on this object's ancestors too.
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            for (Transform t = m_Transform; t != null; t = t.parent)
                received |= Messages.Send(t.gameObject, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }

        // The same, on this object and all of its active descendants.
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!Broadcast(this, methodName, parameter) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

        static bool Broadcast(GameObject go, string methodName, object parameter)
        {
            if (!go.activeInHierarchy) return false;
            bool received = Messages.Send(go, methodName, parameter);
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                received |= Broadcast(child.gameObject, methodName, parameter);
            return received;
        }

        // By name among the active objects, or by path ("a/b/c") from the root objects.
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.IndexOf('/') >= 0)
            {
                bool fromRoot = name.StartsWith("/");
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                foreach (Transform root in Transform.Roots())
                {
                    if (root.name != first || !root.gameObject.activeInHierarchy) continue;
                    Transform t = slash < 0 ? root : root.FindPath(path.Substring(slash + 1), false);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                if (fromRoot) return null;
                foreach (Object o in LiveObjects())
                {
                    GameObject go = o as GameObject;
                    if (go == null || go.name != first || !go.activeInHierarchy) continue;
                    Transform t = slash < 0 ? go.transform : go.transform.FindPath(path.Substring(slash + 1), false);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (Object o in LiveObjects())
            {
                GameObject go = o as GameObject;
                if (go != null && go.name == name && go.activeInHierarchy) return go;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (Object o in LiveObjects())
            {
                GameObject go = o as GameObject;
                if (go != null && go.m_Tag == tag && go.activeInHierarchy) return go;
            }
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (Object o in LiveObjects())
            {
                GameObject go = o as GameObject;
                if (go != null && go.m_Tag == tag && go.activeInHierarchy) found.Add(go);
            }
            return found.ToArray();
        }

        /// <summary>
        /// Only a MeshFilter and a MeshRenderer are added, with no mesh assigned and no collider;
        /// Unity also gives each primitive its built-in mesh and a collider.
        /// </summary>
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            return go;
        }

        // Destroys the children and components first, then this object; it leaves its parent.
        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            // As the engine does, the whole hierarchy is disabled (OnDisable) before any of it is destroyed.
            SetActive(false);
            foreach (Transform child in m_Transform.m_Children.ToArray())
                child.gameObject.DestroyNow();
            for (int i = m_Components.Count - 1; i >= 0; i--)
                if (!(m_Components[i] is Transform)) m_Components[i].DestroyNow();
            m_Transform.Detach();
            m_Transform.MarkDestroyed();
            MarkDestroyed();
        }
    }

    public enum PrimitiveType
    {
        Sphere = 0,
        Capsule = 1,
        Cylinder = 2,
        Cube = 3,
        Plane = 4,
        Quad = 5,
    }

    // Finds and calls a component's method by name, as SendMessage does.
    static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static bool Send(GameObject go, string methodName, object value)
        {
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c.m_Destroyed || !(c is MonoBehaviour)) continue;
                MethodInfo m = Find(c.GetType(), methodName, value);
                if (m == null) continue;
                received = true;
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
            return received;
        }

        internal static MethodInfo Find(Type type, string methodName, object value)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Flags | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != methodName) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0) return m;
                    if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) return m;
                }
            }
            return null;
        }
    }
}
