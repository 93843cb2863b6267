/*
 * Plain data that pairs a Transform with a hide flag.
 */
using UnityEngine;

public class PartSubInfo
{
    public Transform trans;
    public bool hide;
}
