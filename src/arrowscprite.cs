/*
 * Each frame, the arrow is shown only if Viewlist had four or more children at Start and its local
 * y is below count × 137.7 − 252; for five children that limit is 436.5.
 */
using UnityEngine;

public class arrowscprite : MonoBehaviour {
	public GameObject arrow;
	public Transform Viewlist;
	int index;
	float height = 137.7f;
	
	// Update is called once per frame
	void Update () {
		showArrow();
	}

	void Start()
	{
		index = Viewlist.childCount;
	}
	void showArrow()
	{
		if (index <= 3)
		{
			arrow.SetActive(false);
		}
		if (index >= 4)
		{
			float viewheight = Viewlist.localPosition.y;
			if (viewheight < (index * height) - 252)
			{
				arrow.SetActive(true);
			}
			else
			{
				arrow.SetActive(false);
			}
		}
	}
}
