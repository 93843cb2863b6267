/*
 * Serializable record pairing an int yb with a cfg_mission_awards object, which the constructor
 * creates so it does not start as null.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_buydaly
{
    public cfg_mission_awards awards;
    public int yb;

    public cfg_mission_buydaly() : base() 
    {
        this.awards = new cfg_mission_awards();
    }
}
