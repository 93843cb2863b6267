using UnityEngine;

/// <summary>
/// Script used to organize the hierarchy of your widgets.
/// If you don't use this script then the widgets will appear on top of other NGUI windows (even if they have a depth setting).
/// It's a legacy organizational tool, and you don't need it unless you want your widgets to show up in front or behind others.
/// Instead of using this script you should consider using depth instead.
/// </summary>

[AddComponentMenu("NGUI/Examples/HUD Root")]
public class HUDRoot : MonoBehaviour
{
    /// <summary>
    /// Static holder for the most recently awakened HUDRoot; a second instance overwrites it.
    /// </summary>
    public static GameObject go;

    void Awake () { go = gameObject; }

}
