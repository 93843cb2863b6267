public partial class GUIManager
{
	/// <summary>
	/// Keyed "UIExperienceTip", OpenWindow's ExperiencePanel screen; null until it is kept.
	/// </summary>
	public static UIExperienceTip ExperiencePanel
	{
		get { return Screen<UIExperienceTip>("UIExperienceTip"); }
	}
}
