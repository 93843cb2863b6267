// Stand-in for NGUI's SpringPanel: moves a panel's object to a target position a little each frame
// (faster with more strength), shifting the clip offset back so the clip region stays put;
// onFinished runs when it arrives.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    void Update()
    {
        Vector3 before = transform.localPosition;
        Vector3 after = Vector3.Lerp(before, target, 1f - Mathf.Exp(-strength * Time.deltaTime));
        bool arrived = (after - target).sqrMagnitude < 0.01f;
        if (arrived) after = target;
        transform.localPosition = after;
        TryGetComponent(out UIPanel p);
        if (p != null)
        {
            Vector2 co = p.clipOffset;
            p.clipOffset = new Vector2(co.x - (after.x - before.x), co.y - (after.y - before.y));
        }
        if (!arrived) return;
        enabled = false;
        if (onFinished != null) onFinished();
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength, OnFinished onFinished = null)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = onFinished;
        sp.enabled = true;
        return sp;
    }
}
