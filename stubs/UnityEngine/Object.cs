// Stand-in for the Unity engine's Object (the base of every engine object): not the engine, only what the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
        DontSaveInEditor = 4,
        NotEditable = 8,
        DontSaveInBuild = 16,
        DontUnloadUnusedAsset = 32,
        DontSave = 52,
        HideAndDontSave = 61,
    }

    // A destroyed object compares equal to null and converts to false, as in the engine.
    public class Object
    {
        static int s_NextId;
        // Every object that is alive (created and not yet destroyed), by id, so in creation order.
        internal static readonly SortedDictionary<int, Object> s_Live = new SortedDictionary<int, Object>();

        string m_Name = "";
        int m_InstanceID;
        internal bool m_Destroyed;
        internal bool m_DontDestroyOnLoad;

        public Object()
        {
            m_InstanceID = ++s_NextId;
            s_Live.Add(m_InstanceID, this);
        }

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value ?? ""; }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceID; }

        public override int GetHashCode() { return m_InstanceID; }

        public override bool Equals(object other)
        {
            Object obj = other as Object;
            if (obj == null && other != null && !(other is Object)) return false;
            return CompareBaseObjects(this, obj);
        }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool CompareBaseObjects(Object lhs, Object rhs)
        {
            bool lhsNull = (object)lhs == null || lhs.m_Destroyed;
            bool rhsNull = (object)rhs == null || rhs.m_Destroyed;
            if (lhsNull && rhsNull) return true;
            if (lhsNull || rhsNull) return false;
            return ReferenceEquals(lhs, rhs);
        }

        public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
        public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }
        public static implicit operator bool(Object exists) { return !CompareBaseObjects(exists, null); }

        // Destroys the object at the end of the frame (or after t seconds).
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            EngineHost.QueueDestroy(obj, t);
        }
        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        [Obsolete("use Object.Destroy instead.")]
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
        [Obsolete("use Object.Destroy instead.")]
        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (obj == null) return;
            // allowDestroyingAssets is ignored here, so an asset is torn down like any other
            // object. Unity refuses to destroy an asset unless that argument is true.
            obj.DestroyNow();
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

        // Tears the object down; GameObject and Component extend it.
        internal virtual void DestroyNow() { MarkDestroyed(); }

        internal void MarkDestroyed()
        {
            if (m_Destroyed) return;
            m_Destroyed = true;
            GameObject.s_ActivityEpoch++;
            s_Live.Remove(m_InstanceID);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target == null) return;
            GameObject go = target as GameObject;
            Component c = target as Component;
            if (c != null) go = c.gameObject;
            if (go != null)
            {
                go.transform.root.gameObject.m_DontDestroyOnLoad = true;
                return;
            }
            target.m_DontDestroyOnLoad = true;
        }

        public static Object Instantiate(Object original) { return Instantiate(original, null, false); }
        public static Object Instantiate(Object original, Transform parent) { return Instantiate(original, parent, false); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Object clone = Cloner.Clone(original);
            Transform t = CloneTransform(clone);
            if (t != null && parent != null) t.SetParent(parent, instantiateInWorldSpace);
            return clone;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate(original, position, rotation, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Object clone = Cloner.Clone(original);
            Transform t = CloneTransform(clone);
            if (t != null)
            {
                if (parent != null) t.SetParent(parent, false);
                t.position = position;
                t.rotation = rotation;
            }
            return clone;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)Instantiate((Object)original, parent, worldPositionStays);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation, parent);
        }

        static Transform CloneTransform(Object clone)
        {
            GameObject go = clone as GameObject;
            if (go != null) return go.transform;
            Component c = clone as Component;
            return c != null ? c.transform : null;
        }

        // Objects of a component type count only while their game object is active in the hierarchy.
        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in LiveObjects())
                if (type.IsInstanceOfType(o) && IsFindable(o)) return o;
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (Object o in LiveObjects())
                if (type.IsInstanceOfType(o) && IsFindable(o)) found.Add(o);
            return found.ToArray();
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return LiveOfType<T>(true); }

        // The live objects of a type: those that a find sees (findableOnly), or all that are not destroyed.
        internal static T[] LiveOfType<T>(bool findableOnly) where T : Object
        {
            List<T> found = new List<T>();
            foreach (Object o in LiveObjects())
            {
                T t = o as T;
                if (t != null && (findableOnly ? IsFindable(o) : !o.m_Destroyed)) found.Add(t);
            }
            return found.ToArray();
        }

        internal static Object[] LiveObjects()
        {
            Object[] all = new Object[s_Live.Count];
            s_Live.Values.CopyTo(all, 0);
            return all;
        }

        static bool IsFindable(Object o)
        {
            if (o.m_Destroyed) return false;
            GameObject go = o as GameObject;
            if (go != null) return go.activeInHierarchy;
            Component c = o as Component;
            if (c != null) return c.gameObject != null && c.gameObject.activeInHierarchy;
            return true;
        }
    }
}
