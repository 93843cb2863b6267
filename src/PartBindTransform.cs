using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bind points of a model (its "addon_*" and "effect_*" bones, "name", "horse"...) by name, so
/// that parts and effects can be hung on them.
/// </summary>
public class PartBindTransform
{
    public class PartInfo
    {
        public Transform trans;
    }

    public Dictionary<string, PartInfo> partTransfroms = new Dictionary<string, PartInfo>();

    /// <summary>
    /// Takes the bind points of the model under root: every named transform below it.
    /// </summary>
    public void StartBindTransform(Transform root)
    {
        partTransfroms.Clear();
        Add(root);
    }

    private void Add(Transform t)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            if (!partTransfroms.ContainsKey(child.name))
            {
                PartInfo info = new PartInfo();
                info.trans = child;
                partTransfroms[child.name] = info;
            }
            Add(child);
        }
    }

    public Transform GetBindParent(string name)
    {
        PartInfo info;
        return name != null && partTransfroms.TryGetValue(name, out info) ? info.trans : null;
    }

    public void ClearPatInfo()
    {
        partTransfroms.Clear();
    }
}
