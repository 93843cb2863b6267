/*
 * Describes one subpackage resource row and derives its bundle path from ResourceType, with the
 * package levels named by eSubpackageLevel.
 */
using System;

[Serializable]
public class SubpackageConfig
{
    public int PackageLevel;
    public int ResourceType;
    public string ResourceName;

    public string FilePathName
    {
        get
        {
            // Type 3 with name "fx" gives "/particle/fx.unity3d"; types 2 and 4 share the
            // character folder, and any other type gives an empty path.
            switch (ResourceType)
            {
                case 1:
                    return "/scene/" + ResourceName + ".unity3d";
                case 2:
                case 4:
                    return "/character/" + ResourceName + ".unity3d";
                case 3:
                    return "/particle/" + ResourceName + ".unity3d";
                default:
                    return string.Empty;
            }
        }
    }
}

public struct eSubpackageLevel
{
    /// <summary>
    /// First takes the default 0, so the named levels run from 0 to 3.
    /// </summary>
    public static int First;
    public static int Second = 1;
    public static int Third = 2;
    public static int Fourth = 3;
}
