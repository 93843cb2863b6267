// What the stand-ins of NGUI's UIGrid and UITable share (not a type of the kit): children laid out
// when Reposition is called, when it starts, or on the frame after repositionNow is set; the
// inactive ones left out unless hideInactive is off.
using System.Collections.Generic;
using UnityEngine;

public abstract class UILayout : UIWidgetContainer
{
    public bool hideInactive = true;
    public bool repositionNow;

    protected virtual void Start()
    {
        Reposition();
    }

    protected virtual void Update()
    {
        if (repositionNow) Reposition();
    }

    public abstract void Reposition();

    /// <summary>The children to lay out, in their order, by name when asked.</summary>
    protected List<Transform> ChildList(bool byName)
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (byName) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        repositionNow = false;
        return list;
    }
}
