// Stand-in for the Unity engine's copying of objects (what Object.Instantiate does): not the engine.
// A game object is copied with its whole tree and its components' serialized field values (public or
// [SerializeField] fields of serializable types); a reference to anything inside the copied tree points
// at its copy. The copies wake up (Awake, OnEnable) only once the whole tree is built.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        const int MaxDepth = 7;

        internal static Object Clone(Object original)
        {
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp != null) go = comp.gameObject;
            if (go == null) return CloneAsset(original);

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<Component> created = new List<Component>();
            GameObject copy = CopyTree(go, null, map, created);
            copy.name = go.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> kv in map)
                if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
            foreach (Component c in created) EngineHost.ComponentAdded(c);
            return comp != null ? map[comp] : copy;
        }

        static GameObject CopyTree(GameObject go, Transform parent, Dictionary<Object, Object> map, List<Component> created)
        {
            GameObject copy = new GameObject(go.name);
            copy.CopyStateFrom(go);
            Transform t = copy.transform;
            if (parent != null) t.AttachUnder(parent);
            t.localPosition = go.transform.localPosition;
            t.localRotation = go.transform.localRotation;
            t.localScale = go.transform.localScale;
            map[go] = copy;
            map[go.transform] = t;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component cc = copy.CreateComponent(c.GetType());
                Behaviour b = c as Behaviour;
                if (b != null) ((Behaviour)cc).m_Enabled = b.m_Enabled;
                map[c] = cc;
                created.Add(cc);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                CopyTree(child.gameObject, t, map, created);
            return copy;
        }

        // An asset (material, text, ...) is copied field by field.
        static Object CloneAsset(Object original)
        {
            Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
            CopyFields(original, copy, new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance));
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static bool IsEngineBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform);
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(Fields))
                {
                    if (f.IsLiteral || f.IsInitOnly && !engine) continue;
                    if (!engine && !IsSerialized(f)) continue;
                    object value = f.GetValue(from);
                    f.SetValue(to, engine ? MapReference(value, map) : CopyValue(value, f.FieldType, map, 0));
                }
            }
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
            return IsSerializable(f.FieldType);
        }

        static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && IsSerializable(t.GetElementType());
            if (t.IsGenericType)
                return t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializable(t.GetGenericArguments()[0]);
            if (t.IsValueType && t.Namespace == "UnityEngine") return true;
            if (t == typeof(AnimationCurve)) return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface;
        }

        static object MapReference(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            Object mapped;
            if (o != null && map.TryGetValue(o, out mapped)) return mapped;
            return value;
        }

        static object CopyValue(object value, Type type, Dictionary<Object, Object> map, int depth)
        {
            // A null field stays null in the copy here. Unity's serializer instead gives a null
            // field of a serializable plain class type a new default instance.
            if (value == null) return null;
            if (value is Object) return MapReference(value, map);
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || value is string) return value;
            if (depth >= MaxDepth) return null;
            if (t.IsArray)
            {
                Array src = (Array)value;
                Type et = t.GetElementType();
                Array dst = Array.CreateInstance(et, src.Length);
                for (int i = 0; i < src.Length; i++) dst.SetValue(CopyValue(src.GetValue(i), et, map, depth + 1), i);
                return dst;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList src = (IList)value;
                IList dst = (IList)Activator.CreateInstance(t);
                Type et = t.GetGenericArguments()[0];
                foreach (object item in src) dst.Add(CopyValue(item, et, map, depth + 1));
                return dst;
            }
            if (value is AnimationCurve) return new AnimationCurve(((AnimationCurve)value).keys);
            if (t.IsValueType && t.Namespace == "UnityEngine") return value;
            object copy = Activator.CreateInstance(t, true);
            for (Type bt = t; bt != null && bt != typeof(object) && bt != typeof(ValueType); bt = bt.BaseType)
                foreach (FieldInfo f in bt.GetFields(Fields))
                    if (!f.IsLiteral && !f.IsInitOnly && IsSerialized(f)) f.SetValue(copy, CopyValue(f.GetValue(value), f.FieldType, map, depth + 1));
            return copy;
        }
    }
}
