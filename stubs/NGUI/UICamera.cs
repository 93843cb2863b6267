// Stand-in for NGUI's UICamera: the camera that sends UI messages (OnClick, OnPress, OnSelect...)
// to the objects under the pointer. There is no pointer here; it keeps the camera and hit of the
// last event, the selected object, and which camera draws a layer.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    static readonly List<UICamera> mList = new List<UICamera>();
    static GameObject mSelected;

    public static Camera currentCamera;
    public static RaycastHit lastHit;

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    /// <summary>The selected object; a change sends OnSelect(false) to the old one and
    /// OnSelect(true) to the new one.</summary>
    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            GameObject old = mSelected;
            mSelected = value;
            if (old != null) old.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
            if (value != null) value.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnEnable()
    {
        if (!mList.Contains(this)) mList.Add(this);
    }

    void OnDisable()
    {
        mList.Remove(this);
    }

    /// <summary>The enabled event camera whose camera draws the layer.</summary>
    public static UICamera FindCameraForLayer(int layer)
    {
        int mask = 1 << layer;
        foreach (UICamera cam in mList)
        {
            Camera c = cam.cachedCamera;
            if (c != null && (c.cullingMask & mask) != 0) return cam;
        }
        return null;
    }
}
