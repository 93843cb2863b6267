// Stand-in for the Behavior Designer plug-in's Behavior component, the base of the game's
// BehaviorTree. No behaviour tree is run: the game's code only places the component.
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public abstract class Behavior : MonoBehaviour
    {
    }
}
