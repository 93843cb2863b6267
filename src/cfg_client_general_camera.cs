/*
 * Holds a list of fov entries, each an int max and min. The list starts empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_camera
{
    public List<cfg_client_general_fov> fov;
    public cfg_client_general_camera()
    {
        fov = new List<cfg_client_general_fov>();
    }
}
