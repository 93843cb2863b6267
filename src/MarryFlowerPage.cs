/*
 * Reports whether this page's GameObject is active in the scene hierarchy.
 */
using UnityEngine;

public class MarryFlowerPage : MonoBehaviour
{
    public bool isOpen()
    {
        return gameObject.activeInHierarchy;
    }
}
