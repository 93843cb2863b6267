/*
 * On Start, fills four labels with two localized activity panel strings: the first and last labels
 * share one text, and the middle two share the other.
 */
using UnityEngine;

public class SinisterZone : MonoBehaviour
{
	public UILabel uilab0;
	public UILabel uilab1;
	public UILabel uilab2;
	public UILabel uilab3;

	void Start()
	{
		uilab0.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab23");
		uilab1.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab24");
		uilab2.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab24");
		uilab3.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab23");
    }
}
