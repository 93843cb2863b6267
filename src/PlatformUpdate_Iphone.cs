/*
 * iPhone update handler: opens the download URL with the system handler.
 */
using UnityEngine;

public class PlatformUpdate_Iphone : IPlatformUpdate
{

    void IPlatformUpdate.DoPlatformUpdate(string downLoadURL)
    {
        Application.OpenURL(downLoadURL);
    }
}
