// Stand-in for NGUI's UIWrapContent: a scroll view's children kept itemSize apart along its axis
// (its movement), sorted by where they are.
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    public int itemSize = 100;

    /// <summary>Orders the children as they lie along the scroll axis and puts them itemSize apart.</summary>
    public void SortBasedOnScrollMovement()
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        bool horizontal = sv == null || sv.movement == UIScrollView.Movement.Horizontal;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i) list.Add(transform.GetChild(i));
        if (horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        for (int i = 0; i < list.Count; ++i)
        {
            Transform t = list[i];
            t.localPosition = horizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
        }
    }
}
