using UnityEngine;

/// <summary>
/// The title bar that the big screens show above themselves while they are open.
/// </summary>
public class TitleShow : MonoBehaviour
{
	public void ShowTitle(bool isShow)
	{
		if (base.gameObject.activeSelf != isShow)
		{
			base.gameObject.SetActive(isShow);
		}
	}
}
