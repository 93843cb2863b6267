public partial class GUIManager
{
	/// <summary>
	/// Keyed "TaskPanel", OpenWindow's TaskPanel screen; null until its load completes.
	/// </summary>
	public static TaskPanel TaskPanel
	{
		get { return Screen<TaskPanel>("TaskPanel"); }
	}
}
