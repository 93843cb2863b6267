public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_ScriptEnter" and typed GUIScriptEnter; null while it loads.
	/// </summary>
	public static GUIScriptEnter ScriptEnter
	{
		get { return Screen<GUIScriptEnter>("Pad_ScriptEnter"); }
	}
}
