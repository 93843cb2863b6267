// Stand-in for NGUI's UICenterOnChild and UICenterOnClick: springs the scroll view that holds
// them so that a child sits in the middle of its clip region, and tells onCenter which one.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public float springStrength = 8f;
    public OnCenterCallback onCenter;
    public SpringPanel.OnFinished onFinished;

    public void CenterOn(Transform target)
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        UIPanel p = sv != null ? sv.panel : null;
        if (p == null || target == null) return;
        Transform pt = p.transform;
        Vector4 clip = p.finalClipRegion;
        Vector3 offset = pt.InverseTransformPoint(target.position) - new Vector3(clip.x, clip.y, 0f);
        if (!sv.canMoveHorizontally) offset.x = 0f;
        if (!sv.canMoveVertically) offset.y = 0f;
        offset.z = 0f;
        SpringPanel.Begin(p.gameObject, pt.localPosition - offset, springStrength, onFinished);
        if (onCenter != null) onCenter(target.gameObject);
    }
}

public class UICenterOnClick : MonoBehaviour
{
    /// <summary>Centres this object in the scroll view whose UICenterOnChild holds it.</summary>
    public void OnClick()
    {
        UICenterOnChild center = NGUITools.FindInParents<UICenterOnChild>(gameObject);
        if (center != null && center.enabled) center.CenterOn(transform);
    }
}
