using UnityEngine;

/// <summary>
/// The name that the editor shows for a screen's field (its tooltip); it only marks.
/// </summary>
public class UIFieldTooltipAttribute : PropertyAttribute
{
	public readonly string tooltip;

	public UIFieldTooltipAttribute(string tooltip)
	{
		this.tooltip = tooltip;
	}
}
