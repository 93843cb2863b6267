// Stand-in for NGUI's UIWidgetContainer: the base of the components that act on widgets
// (buttons, toggles, grids, tables...).
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}
