/*
 * Maps a platform name to its update handler, on which callers then run DoPlatformUpdate.
 */
using UnityEngine;

using XLua;


public class PlatformFactory
{



    /// <summary>
    /// 创建Platfrom平台对象
    /// </summary>
    public static IPlatformUpdate CreatePlatfrom(string platfrom)
    {
        IPlatformUpdate platformUpdate_ = null;
        // Matching is exact and case-sensitive, so "iOS" or any unknown name returns null; a null
        // name throws.
        if (platfrom.Equals("Android"))
        {
            platformUpdate_ = new PlatformUpdate_Android();
        }
        else if(platfrom.Equals("IOS"))
        {
            platformUpdate_ = new PlatformUpdate_Iphone();
        }

        return platformUpdate_;

    }
}
