// Stand-in for NGUI's UIRoot: the top of a UI hierarchy, which gives the height in UI units that
// the screen's height is scaled to.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;

    public int activeHeight { get { return manualHeight; } }
}
