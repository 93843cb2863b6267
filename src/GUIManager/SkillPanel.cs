public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Skills", typed PlayerSkills, also OpenWindow's SkillPanel screen; null while
	/// loading.
	/// </summary>
	public static PlayerSkills SkillPanel
	{
		get { return Screen<PlayerSkills>("Pad_Skills"); }
	}
}
