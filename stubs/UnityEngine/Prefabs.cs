// Stand-in for the Unity engine's prefab assets: not the engine. Prefabs are not rebuilt: a prefab asset is a
// blank placeholder game object named after the asset, carrying the game's MonoBehaviour of that name where
// there is one (the script that the prefab would hold). A component on a placeholder has its engine-object
// fields (public or [SerializeField] fields of GameObject, Transform or a component type) filled with blank
// children named after the field, and so the fields of the components that those children carry, down the tree; a
// component whose type is already being filled above it (a type that holds itself) gets no children of its own.
// Serialized arrays and lists are empty and strings "", as the engine leaves them. The placeholder is an
// asset: its components wake up only on the copies that Object.Instantiate makes.
// Its parts (the placeholder, its copies, the children made under them) answer what the code asks: Transform.Find of
// a missing path makes blank children along it; GetComponent(InChildren) of a missing concrete component type adds
// it, filled as the script is. Arrays of components and childCount give only what is there.
// Game code that tests such a part for null now finds it there: acceptable for a stand-in.
// A host may say what a prefab holds beyond that (EngineHost.RegisterPrefab), e.g. the buttons of a screen's arrays.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Prefabs
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        const string GameAssembly = "Assembly-CSharp";

        // The game's MonoBehaviour of each asset name (null where there is none).
        static readonly Dictionary<string, Type> s_Scripts = new Dictionary<string, Type>();
        // What a host says a prefab of that name holds (EngineHost.RegisterPrefab).
        internal static readonly Dictionary<string, Action<GameObject>> s_Fillers = new Dictionary<string, Action<GameObject>>(StringComparer.OrdinalIgnoreCase);

        // The placeholder of a prefab asset; with a component type, one that carries that component too.
        internal static GameObject Make(string name, Type component)
        {
            GameObject prefab = GameObject.Prefab(name);
            Type script = ScriptNamed(name);
            if (script != null) Add(prefab, script, new List<Type>());
            if (component != null && !component.IsAbstract && prefab.FindComponent(component) == null) Add(prefab, component, new List<Type>());
            Action<GameObject> fill;
            if (s_Fillers.TryGetValue(name, out fill)) fill(prefab);
            return prefab;
        }

        // The component that the code asks a prefab's part for and that is not there, added as AddComponent adds it
        // (it wakes when its object is active; on the asset itself, only on the copies).
        internal static Component AddMissing(GameObject go, Type type)
        {
            if (!go.m_FromPrefab || go.m_Destroyed || !IsPart(type)) return null;
            Component c = Add(go, type, new List<Type>());
            if (c != null && !go.transform.root.gameObject.m_IsAsset) EngineHost.ComponentAdded(c);
            return c;
        }

        // A blank child of a prefab's part, named as asked; the children of other objects are not made.
        internal static Transform MakeChild(GameObject parent, string name)
        {
            if (!parent.m_FromPrefab || parent.m_Destroyed) return null;
            GameObject child = new GameObject(name);
            child.m_FromPrefab = true;
            child.transform.AttachUnder(parent.transform);
            return child.transform;
        }

        // A component type that a prefab's object can be given: concrete, not a Transform nor an engine base class.
        static bool IsPart(Type type)
        {
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !typeof(Transform).IsAssignableFrom(type)
                && type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour);
        }

        // Adds the component and fills it; filling: the types being filled above it, null when it gets no children.
        static Component Add(GameObject go, Type type, List<Type> filling)
        {
            Component c;
            try
            {
                c = go.CreateComponent(type);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return null;
            }
            Fill(c, filling);
            return c;
        }

        // Gives the component's serialized fields what a prefab would hold; only those still unset.
        static void Fill(Component c, List<Type> filling)
        {
            if (filling != null) filling.Add(c.GetType());
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Fields))
                {
                    if (f.IsLiteral || f.IsInitOnly || !Cloner.IsSerialized(f) || f.GetValue(c) != null) continue;
                    Type ft = f.FieldType;
                    object value = null;
                    if (ft == typeof(string)) value = "";
                    else if (ft.IsArray) value = Array.CreateInstance(ft.GetElementType(), 0);
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(ft);
                    else if (filling != null) value = Child(c.gameObject, f.Name, ft, filling);
                    if (value != null) f.SetValue(c, value);
                }
            }
            if (filling != null) filling.RemoveAt(filling.Count - 1);
        }

        // A blank child named after the field, as the field's type asks: the game object, its transform, or a component on it.
        static object Child(GameObject parent, string name, Type type, List<Type> filling)
        {
            if (type != typeof(GameObject) && type != typeof(Transform) && !IsPart(type)) return null;
            Transform child = MakeChild(parent, name);
            if (child == null || type == typeof(Transform)) return child;
            if (type == typeof(GameObject)) return child.gameObject;
            return Add(child.gameObject, type, filling.Contains(type) ? null : filling);
        }

        // Looks the script up by name among the loaded assemblies, the game's first; an exact name before one that differs in case only.
        static Type ScriptNamed(string name)
        {
            Type found;
            if (s_Scripts.TryGetValue(name, out found)) return found;
            List<Assembly> assemblies = new List<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            assemblies.Sort((a, b) => (b.GetName().Name == GameAssembly).CompareTo(a.GetName().Name == GameAssembly));
            foreach (StringComparison cmp in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
            {
                foreach (Assembly a in assemblies)
                {
                    if (a == typeof(Object).Assembly || a.IsDynamic) continue;
                    Type[] types;
                    try
                    {
                        types = a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types = Array.FindAll(e.Types, t => t != null);
                    }
                    foreach (Type t in types)
                    {
                        if (!string.Equals(t.Name, name, cmp) || t.IsAbstract || t.IsGenericTypeDefinition || !typeof(MonoBehaviour).IsAssignableFrom(t)) continue;
                        if (found == null || found.IsNested && !t.IsNested || found.Namespace != null && t.Namespace == null) found = t;
                    }
                    if (found != null) break;
                }
                if (found != null) break;
            }
            s_Scripts[name] = found;
            return found;
        }
    }
}
