/*
 * Registers its base class as an addable Unity component, adding no members of its own.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    [AddComponentMenu("Behavior Designer/Behavior Tree")]
    public class BehaviorTree : Behavior
    {

    }
}
