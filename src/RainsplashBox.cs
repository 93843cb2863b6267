/*
 * One tile of a rain-splash area parented to a RainsplashManager. On Start it takes the manager's
 * shared pre-generated mesh, builds bounds from the manager's area size, and disables itself.
 * Visibility callbacks then switch it on and off. In the editor it draws its volume as a wire
 * cube.
 */
using UnityEngine;

public class RainsplashBox : MonoBehaviour
{
	MeshFilter mf;
	Bounds bounds;
	RainsplashManager manager;

	// Use this for initialization
	public void Start()
	{
		transform.localRotation = Quaternion.identity;
		manager = transform.parent.GetComponent<RainsplashManager>();
		// Centred at y 0, with a height equal to the larger of areaSize and areaHeight; a size of
		// 10 and a height of 4 give a 10×10×10 box.
		bounds = new Bounds(new Vector3(transform.position.x, 0, transform.position.z), new Vector3(manager.areaSize, Mathf.Max(manager.areaSize, manager.areaHeight), manager.areaSize));
		mf = GetComponent<MeshFilter>();
		mf.sharedMesh = manager.GetPreGennedMesh();
		this.enabled = false;
	}

	void OnBecameVisible()
	{
		this.enabled = true;
	}

	void OnBecameInvisible()
	{
		this.enabled = false;
	}

	void OnDrawGizmos()
	{
		if (transform.parent)
		{
			manager = transform.parent.GetComponent<RainsplashManager>();
			Gizmos.color = new Color(0.5f, 0.5f, 0.65f, 0.5f);
			if (manager)
			{
				// Offset half of areaHeight along the tile's up axis, so the cube rests on the
				// tile instead of being centred on it.
				Gizmos.DrawWireCube(
					transform.position + new Vector3(
						transform.up.x * manager.areaHeight * 0.5f, 
						transform.up.y * manager.areaHeight * 0.5f, 
						transform.up.z * manager.areaHeight * 0.5f), 
					new Vector3(manager.areaSize, manager.areaHeight, manager.areaSize));
			}
		}
	}
}
