/*
 * One entry in the camera fov list. Its int max and min both default to 0.
 */
using System;


[Serializable]
public class cfg_client_general_fov
{
    public int max;
    public int min;
}
