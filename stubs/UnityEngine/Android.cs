// Stand-in for the Unity engine's Java bridge (AndroidJavaObject, AndroidJavaClass): not the engine, only what
// the game calls. There is no Java VM: a call does nothing and returns the default; a Java object that is
// asked for is another such stand-in, so that calls on it do nothing too.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }

        static T Default<T>(string what)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(what);
            if (typeof(T) == typeof(AndroidJavaClass)) return (T)(object)new AndroidJavaClass(what);
            return default(T);
        }

        public void Call(string methodName, params object[] args) { }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { return Default<ReturnType>(m_ClassName + "." + methodName); }
        public void CallStatic(string methodName, params object[] args) { }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return Default<ReturnType>(m_ClassName + "." + methodName); }
        public FieldType Get<FieldType>(string fieldName) { return Default<FieldType>(m_ClassName + "." + fieldName); }
        public void Set<FieldType>(string fieldName, FieldType val) { }
        public FieldType GetStatic<FieldType>(string fieldName) { return Default<FieldType>(m_ClassName + "." + fieldName); }
        public void SetStatic<FieldType>(string fieldName, FieldType val) { }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
