/*
 * Serializable record of two ints, id and rate, with no initialization logic.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_mis
{
    public int id;
    public int rate;

    public cfg_mission_mis() : base() 
    {
    }
}
