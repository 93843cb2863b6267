// Stand-in for Colorful FX's RadialBlur camera effect: the game sets how strong it is and turns it
// on and off; nothing is drawn.
using UnityEngine;

namespace Colorful
{
    public class RadialBlur : MonoBehaviour
    {
        public float Strength;
    }
}
