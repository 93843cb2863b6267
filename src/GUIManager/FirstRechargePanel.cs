public partial class GUIManager
{
	/// <summary>
	/// Keyed "FirstRecharge", which OpenWindow's FirstRechargePanel type also opens; null while
	/// loading.
	/// </summary>
	public static FirstRecharge FirstRechargePanel
	{
		get { return Screen<FirstRecharge>("FirstRecharge"); }
	}
}
