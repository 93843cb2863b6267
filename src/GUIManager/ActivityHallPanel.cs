public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_ActivityHall"; null until loaded, and the first call may start loading.
	/// </summary>
	public static ActivityHall ActivityHallPanel
	{
		get { return Screen<ActivityHall>("Pad_ActivityHall"); }
	}
}
