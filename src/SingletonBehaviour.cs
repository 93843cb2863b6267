/*
 * Lazily supplies one shared component per type argument T. The first read of Instance searches
 * loaded objects. If none is found, it creates a hidden, persistent GameObject carrying a new T;
 * later reads reuse the cached reference.
 */
using System;
using UnityEngine;

public class SingletonBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get
		{
			Type typeFromHandle = typeof(T);
			// Unity's overloaded equality treats a destroyed component as null, so a destroyed
			// instance triggers a fresh lookup.
			if (instance == null)
			{
				instance = (T)((object)UnityEngine.Object.FindObjectOfType(typeFromHandle));
				if (instance == null)
				{
					GameObject gameObject = new GameObject();
					gameObject.hideFlags = HideFlags.HideAndDontSave;
					UnityEngine.Object.DontDestroyOnLoad(gameObject);
					instance = gameObject.AddComponent<T>();
					if (instance == null)
					{
						Debug.LogError(string.Concat("An instance of ", typeFromHandle, "is needed in the scene, but there is none."));
					}
				}
			}
			return instance;
		}
	}
}
