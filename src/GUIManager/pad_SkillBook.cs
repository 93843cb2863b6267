public partial class GUIManager
{
	/// <summary>
	/// Keyed "pad_SkillBook" with a lower-case p; null while it loads.
	/// </summary>
	public static pad_SkillBook pad_SkillBook
	{
		get { return Screen<pad_SkillBook>("pad_SkillBook"); }
	}

	/// <summary>
	/// An instance-side path to the same static getter, so it is also null while the screen loads.
	/// </summary>
	public pad_SkillBook _pad_SkillBook
	{
		get { return pad_SkillBook; }
	}
}
