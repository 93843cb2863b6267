/*
 * Greys out up to two assigned sprites once, in Awake, and skips any that are unassigned.
 */
using UnityEngine;

public class setgrey : MonoBehaviour {

	public UISprite a;
	public UISprite c;

	void Awake () 
	{
		if (a!=null) {
				a.SetGray (true);
		}
		if (c!=null) {
			c.SetGray (true);
		}
	}

	void Start(){}

	void Update(){
	}
}
