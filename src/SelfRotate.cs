/*
 * Spins the object about its local z axis at speed degrees per second.
 */
using UnityEngine;

public class SelfRotate : MonoBehaviour
{
    public float speed = 1;

    void Start()
    {
    }

    void Update()
    {
        transform.Rotate(new Vector3(0, 0, speed * Time.deltaTime));
    }
}
