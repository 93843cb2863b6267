public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_SceneName"; the property shares its name with its type.
	/// </summary>
	public static PadSceneName PadSceneName
	{
		get { return Screen<PadSceneName>("Pad_SceneName"); }
	}
}
