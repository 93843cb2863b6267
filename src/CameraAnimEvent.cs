/*
 * Logs animation start and end callbacks, with their id, at error level.
 */
using UnityEngine;



public class CameraAnimEvent : MonoBehaviour
{
	void OnAnimationStart(int id)
	{
		Debug.LogError (id+"  OnAnimationStart");
	}

	void OnAnimationEnd(int id)
	{
		Debug.LogError (id + "  OnAnimationEnd");
	}
}
