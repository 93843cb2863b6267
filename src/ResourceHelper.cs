/*
 * Unity component exposing a shot prefab field and a resource lookup that takes a behavior name.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using XLua;

public class ResourceHelper:MonoBehaviour {

	public GameObject ShotPrefab;

	public Object GetBehaviorResByName( string behaviorName)
    {
        if (behaviorName.Length < 8)
        {
            return null;
        }

		return null;
    }
}
