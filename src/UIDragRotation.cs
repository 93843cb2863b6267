using UnityEngine;

/// <summary>
/// Turns a model about its up axis as the finger drags across it: a drag to the left turns it to
/// the left.
/// </summary>
public class UIDragRotation : MonoBehaviour
{
	public Transform target;

	public float speed = 0.5f;

	public void OnDragObject(Vector2 delta)
	{
		Transform t = (target != null) ? target : base.transform;
		t.localRotation = Quaternion.Euler(0f, -delta.x * speed, 0f) * t.localRotation;
	}
}
