using UnityEngine;

/// <summary>
/// A texture of the language UI (the pictures that carry words, one per language).
/// </summary>
public class LanTexture : MonoBehaviour
{
}
