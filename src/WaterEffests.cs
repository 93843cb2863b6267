using UnityEngine;

/// <summary>
/// The camera's under-water look, turned on and off by the camera effects.
/// </summary>
public class WaterEffests : MonoBehaviour
{
}
