using UnityEngine;

/// <summary>
/// A transform's place and turn as sent over the network.
/// </summary>
public class NetworkTransform
{
    public Vector3 position;
    public Quaternion rotation;

    public NetworkTransform(Transform transform)
    {
        position = transform.position;
        rotation = transform.rotation;
    }
}
