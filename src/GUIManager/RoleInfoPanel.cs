public partial class GUIManager
{
	/// <summary>
	/// Keyed "RoleInfoScript", OpenWindow's RoleInfoPanel screen; null until it is loaded.
	/// </summary>
	public static RoleInfoScript RoleInfoPanel
	{
		get { return Screen<RoleInfoScript>("RoleInfoScript"); }
	}
}
