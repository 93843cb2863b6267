public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_CloakConvert"; null until loaded, like the other screen getters.
	/// </summary>
	public static CloakConvert CloakConvertPanel
	{
		get { return Screen<CloakConvert>("Pad_CloakConvert"); }
	}
}
