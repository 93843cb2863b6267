// Stand-in for NGUI's UIDrawCall: one batch of a panel's widgets sent to the renderer, with the
// render queue it was drawn at. Nothing is drawn, so no draw call is ever active.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    static readonly BetterList<UIDrawCall> mActiveList = new BetterList<UIDrawCall>();

    public static BetterList<UIDrawCall> activeList { get { return mActiveList; } }

    public int finalRenderQueue;
    public UIPanel panel;
}
