/*
 * A drag picks a direction flag; Update then slides this object 0.02 units per frame toward a
 * bound, showing model1 going right and model2 going left.
 */
using UnityEngine;

public class DragModelMove : MonoBehaviour
{
	private Vector3 starpos;
	private bool rightflag;
	private bool leftflag;
	/// <summary>
	/// Cleared while a slide runs, so drags are ignored until it stops.
	/// </summary>
	private bool canmove=true;

	public GameObject model1;
	public GameObject model2;
	void Awake ()
	{
		starpos = transform.localPosition;
	}

	public void OnDragObject (Vector2 deltaPos)
	{

		if (deltaPos.x > 0) {
			if (canmove) {
				rightflag = true;
			}
		} else if (deltaPos.x < 0) {
			if (canmove) {
				leftflag = true;
			}
		}
	}

	void Update ()
	{
		if (rightflag) {
			canmove = false;
			if (transform.localPosition.x < 0) {
				transform.Translate (Vector3.right*0.02f);
				model2.SetActive (false);
				model1.SetActive (true);
			} else {
				
				if (transform.localPosition.x >= 0) {
					rightflag = false;
					canmove = true;
				}
			}
		} else if (leftflag) {
			canmove = false;
			transform.Translate (Vector3.left*0.02f);
			model1.SetActive (false);
			model2.SetActive (true);
			// The left slide ends only after x drops below -327, checked after each step.
			if(transform.localPosition.x < -327){
				leftflag = false;
				canmove = true;
			}
		}

	}
}
