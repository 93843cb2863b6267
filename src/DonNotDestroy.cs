/*
 * Keeps this object alive across scene loads from Awake on.
 */
using UnityEngine;


public class DonNotDestroy : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(this);
    }
}
