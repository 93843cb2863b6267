// Stand-in for Unity Standard Assets' BloomOptimized camera effect; the game only turns it on and
// off; nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class BloomOptimized : MonoBehaviour
    {
    }
}
