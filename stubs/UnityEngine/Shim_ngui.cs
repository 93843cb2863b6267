// Shim for the UI kit's part (dropped at merge with the engine stand-in): the engine members that
// stubs/NGUI is written against, with Unity's public signatures and no work done.
using System;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class Object
    {
        public string name { get { throw null; } set { } }
        public static void Destroy(Object obj) { }
        public static T Instantiate<T>(T original) where T : Object { throw null; }
        public static implicit operator bool(Object exists) { throw null; }
        public static bool operator ==(Object x, Object y) { throw null; }
        public static bool operator !=(Object x, Object y) { throw null; }
        public override bool Equals(object other) { throw null; }
        public override int GetHashCode() { throw null; }
    }

    public sealed class GameObject : Object
    {
        public GameObject() { }
        public GameObject(string name) { }
        public Transform transform { get { throw null; } }
        public int layer { get { throw null; } set { } }
        public bool activeSelf { get { throw null; } }
        public void SetActive(bool value) { }
        public T GetComponent<T>() { throw null; }
        public T AddComponent<T>() where T : Component { throw null; }
        public T[] GetComponents<T>() { throw null; }
        public T[] GetComponentsInChildren<T>() { throw null; }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { throw null; }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { }
    }

    public class Component : Object
    {
        public GameObject gameObject { get { throw null; } }
        public Transform transform { get { throw null; } }
        public T GetComponent<T>() { throw null; }
        public T[] GetComponentsInChildren<T>() { throw null; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get { throw null; } set { } }
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Transform parent { get { throw null; } set { } }
        public void SetParent(Transform parent, bool worldPositionStays) { }
        public Vector3 position { get { throw null; } set { } }
        public Vector3 localPosition { get { throw null; } set { } }
        public Vector3 localScale { get { throw null; } set { } }
        public Quaternion localRotation { get { throw null; } set { } }
        public Vector3 localEulerAngles { get { throw null; } set { } }
        public int childCount { get { throw null; } }
        public Transform GetChild(int index) { throw null; }
        public Vector3 TransformPoint(Vector3 position) { throw null; }
        public Vector3 InverseTransformPoint(Vector3 position) { throw null; }
    }

    public class Collider : Component
    {
        public bool enabled { get { throw null; } set { } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get { throw null; } set { } }
        public Vector3 size { get { throw null; } set { } }
    }

    public class Camera : Behaviour
    {
        public int cullingMask { get { throw null; } set { } }
        public static Camera[] allCameras { get { throw null; } }
    }

    public class Texture : Object
    {
        public virtual int width { get { throw null; } set { } }
        public virtual int height { get { throw null; } set { } }
    }

    public class Material : Object
    {
        public Texture mainTexture { get { throw null; } set { } }
    }

    public sealed class Font : Object
    {
        public Material material { get { throw null; } set { } }
    }

    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        public float pitch { get { throw null; } set { } }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public class AnimationCurve
    {
        public float Evaluate(float time) { throw null; }
    }

    public struct RaycastHit { }

    public static class Time
    {
        public static float deltaTime { get { throw null; } }
        public static float unscaledDeltaTime { get { throw null; } }
    }

    public struct Mathf
    {
        public const float PI = (float)Math.PI;
        public static float Sin(float f) { throw null; }
        public static float Exp(float power) { throw null; }
        public static float Sign(float f) { throw null; }
        public static float Round(float f) { throw null; }
        public static int RoundToInt(float f) { throw null; }
        public static float Floor(float f) { throw null; }
        public static float Ceil(float f) { throw null; }
        public static float Max(float a, float b) { throw null; }
        public static int Max(int a, int b) { throw null; }
        public static float Clamp01(float value) { throw null; }
        public static float Lerp(float a, float b, float t) { throw null; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { throw null; } }
        public static Vector2 one { get { throw null; } }
        public static implicit operator Vector2(Vector3 v) { throw null; }
        public static implicit operator Vector3(Vector2 v) { throw null; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { throw null; } }
        public static Vector3 one { get { throw null; } }
        public float sqrMagnitude { get { throw null; } }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { throw null; }
        public static Vector3 Min(Vector3 lhs, Vector3 rhs) { throw null; }
        public static Vector3 Max(Vector3 lhs, Vector3 rhs) { throw null; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { throw null; }
        public static Vector3 operator -(Vector3 a, Vector3 b) { throw null; }
        public static Vector3 operator *(Vector3 a, float d) { throw null; }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { throw null; } }
        public static Quaternion Euler(Vector3 euler) { throw null; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
        public static Color white { get { throw null; } }
        public static Color black { get { throw null; } }
        public static Color grey { get { throw null; } }
        public static Color Lerp(Color a, Color b, float t) { throw null; }
    }

    public struct Bounds
    {
        public Bounds(Vector3 center, Vector3 size) { }
        public Vector3 center { get { throw null; } set { } }
        public Vector3 size { get { throw null; } set { } }
        public Vector3 min { get { throw null; } set { } }
        public Vector3 max { get { throw null; } set { } }
    }
}
