/*
 * Holds an Inspector reference to the rain panel of a terrain world.
 */
using UnityEngine;

public class TerrainWorldConfig : MonoBehaviour {

    public GameObject rainGameobject;//下雨功能对应的panel
}
