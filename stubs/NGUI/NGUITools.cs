// Stand-in for NGUI's NGUITools: helpers on the engine's object hierarchy (children added from
// prefabs, widgets added, children destroyed, layers set, components found up the parents),
// widget colliders fitted to their widgets, the camera of a layer, and a UI sound played.
using UnityEngine;

public static class NGUITools
{
    static AudioSource mSource;

    public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
    {
        if (clip == null || volume <= 0.01f) return null;
        if (mSource == null) mSource = new GameObject("NGUI Sound").AddComponent<AudioSource>();
        mSource.pitch = pitch;
        mSource.PlayOneShot(clip, volume);
        return mSource;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    /// <summary>Puts the object and all below it on the layer.</summary>
    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        SetChildLayer(go.transform, layer);
    }

    /// <summary>Puts all the objects below the transform on the layer.</summary>
    public static void SetChildLayer(Transform t, int layer)
    {
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            child.gameObject.layer = layer;
            SetChildLayer(child, layer);
        }
    }

    /// <summary>Destroys the children, taking them off the transform at once.</summary>
    public static void DestroyChildren(Transform t)
    {
        for (int i = t.childCount - 1; i >= 0; --i) Destroy(t.GetChild(i).gameObject);
    }

    /// <summary>Destroys the object; a game object leaves its parent at once.</summary>
    public static void Destroy(Object obj)
    {
        if (obj == null) return;
        GameObject go = obj as GameObject;
        if (go != null) go.transform.SetParent(null, false);
        Object.Destroy(obj);
    }

    /// <summary>A new empty child of the parent, at its origin, on its layer.</summary>
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        Attach(parent, go);
        return go;
    }

    /// <summary>A copy of the prefab (named as it) made a child of the parent, at its origin, on its layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        go.name = prefab.name;
        Attach(parent, go);
        return go;
    }

    static void Attach(GameObject parent, GameObject go)
    {
        if (parent == null) return;
        Transform t = go.transform;
        t.SetParent(parent.transform, false);
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    /// <summary>A new widget of the type on a new child, drawn over the others below the object
    /// unless a depth is given.</summary>
    public static T AddWidget<T>(GameObject go, int depth = int.MaxValue) where T : UIWidget
    {
        if (depth == int.MaxValue) depth = CalculateNextDepth(go);
        GameObject child = AddChild(go);
        child.name = typeof(T).Name;
        T w = child.AddComponent<T>();
        w.depth = depth;
        return w;
    }

    /// <summary>One more than the greatest depth of the widgets at and below the object.</summary>
    public static int CalculateNextDepth(GameObject go)
    {
        int depth = -1;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>()) depth = Mathf.Max(depth, w.depth);
        return depth + 1;
    }

    /// <summary>Gives the object a box collider (if it has none) fitted to its widget.</summary>
    public static BoxCollider AddWidgetCollider(GameObject go)
    {
        BoxCollider box = go.GetComponent<BoxCollider>();
        if (box == null) box = go.AddComponent<BoxCollider>();
        UpdateWidgetCollider(go);
        return box;
    }

    /// <summary>Fits the object's box collider to its widget, or to the widgets below it when it
    /// has none.</summary>
    public static void UpdateWidgetCollider(GameObject go)
    {
        if (!go.TryGetComponent(out BoxCollider box)) return;
        go.TryGetComponent(out UIWidget w);
        Bounds b;
        if (w != null)
        {
            Vector3[] c = w.localCorners;
            b = new Bounds((c[0] + c[2]) * 0.5f, c[2] - c[0]);
        }
        else b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, go.transform);
        box.center = b.center;
        box.size = new Vector3(b.size.x, b.size.y, 0f);
    }

    /// <summary>The camera that draws the layer: an event camera's first, else any camera's.</summary>
    public static Camera FindCameraForLayer(int layer)
    {
        UICamera ui = UICamera.FindCameraForLayer(layer);
        if (ui != null) return ui.cachedCamera;
        int mask = 1 << layer;
        foreach (Camera cam in Camera.allCameras)
            if ((cam.cullingMask & mask) != 0) return cam;
        return null;
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go != null ? FindInParents<T>(go.transform) : null;
    }

    /// <summary>The component of the type on the transform or the nearest of its parents.</summary>
    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            if (t.TryGetComponent(out T comp)) return comp;
        }
        return null;
    }
}
