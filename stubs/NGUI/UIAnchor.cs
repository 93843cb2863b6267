// Stand-in for NGUI's UIAnchor: keeps an object at a side of the screen, moved by a part of the
// screen's size. Nothing is drawn and there is no screen to follow; it holds its offset.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public Vector2 relativeOffset = Vector2.zero;
}
