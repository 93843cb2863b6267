using UnityEngine;

namespace NL
{
    /// <summary>
    /// Keeps a model's shader effect going from frame to frame (CacheModelInfo's shaderEffUpdate).
    /// </summary>
    public class ShaderEffctUpdate : MonoBehaviour
    {
    }
}
