/*
 * Sets a GameObject's layer from a SceneLayer, skipping null objects.
 */
using UnityEngine;

public class CheckEnvironment : MonoBehaviour {



	public static void SetLayer(GameObject go,SceneLayer sceneLayer)
	{
		
		
		if(null==go)
		{
			return;
		}
		
		go.layer=(int)sceneLayer;
	}
}
