public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_CrossServiceHall"; null before the screen's load has finished.
	/// </summary>
	public static Pad_CrossServiceHall crossServiceHall
	{
		get { return Screen<Pad_CrossServiceHall>("Pad_CrossServiceHall"); }
	}
}
