public partial class GUIManager
{
	/// <summary>
	/// Keyed "FriendPanel", OpenWindow's FriendPanel screen; null until the load completes.
	/// </summary>
	public static FriendPanel FriendPanel
	{
		get { return Screen<FriendPanel>("FriendPanel"); }
	}
}
