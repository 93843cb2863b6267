// Shim for the outside-library stand-ins (part-libs) until the engine stand-in has these members.
// Only signatures; dropped at merge.
using System;

namespace UnityEngine
{
    public class Object
    {
        public static void Destroy(Object obj) { }
    }

    public class Component : Object
    {
        public GameObject gameObject { get { return null; } }
        public Transform transform { get { return null; } }
        public T GetComponent<T>() { return default(T); }
        public T[] GetComponentsInChildren<T>() { return null; }
        public Component GetComponentInChildren(Type type) { return null; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; }
        public bool isActiveAndEnabled { get { return false; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { }
        public void CancelInvoke(string methodName) { }
    }

    public sealed class GameObject : Object
    {
        public Transform transform { get { return null; } }
        public void SetActive(bool value) { }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Transform parent { get; set; }
    }

    public sealed class ParticleSystem : Component
    {
        public bool enableEmission { get; set; }
        public void Play() { }
        public void Stop() { }
    }

    public struct Vector2
    {
        public float x;
        public float y;
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
    }

    public struct RaycastHit
    {
        public Transform transform { get { return null; } }
    }

    public class Time
    {
        public static float time { get { return 0f; } }
        public static float deltaTime { get { return 0f; } }
        public static float realtimeSinceStartup { get { return 0f; } }
    }

    public class Debug
    {
        public static void Log(object message) { }
        public static void LogWarning(object message) { }
        public static void LogError(object message) { }
        public static void LogException(Exception exception) { }
    }
}
