public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_changeName"; null until its bundle copy is kept under UI Root.
	/// </summary>
	public static Pad_changeName ChangeNamePanel
	{
		get { return Screen<Pad_changeName>("Pad_changeName"); }
	}
}
