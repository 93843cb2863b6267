public partial class GUIManager
{
	/// <summary>
	/// Keyed "ChatRoom", which OpenWindow shows for chattingroomPanel; null while loading.
	/// </summary>
	public static ChatRoom chattingroomPanel
	{
		get { return Screen<ChatRoom>("ChatRoom"); }
	}
}
