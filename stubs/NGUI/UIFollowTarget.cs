// Stand-in for NGUI's UIFollowTarget: keeps a UI object over a scene object as seen by the game's
// camera. Nothing is drawn; the game only turns it on and off.
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
}
