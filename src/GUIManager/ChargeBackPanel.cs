public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_ChargeBack"; null while loading, so callers should check before use.
	/// </summary>
	public static Pad_ChargeBack ChargeBackPanel
	{
		get { return Screen<Pad_ChargeBack>("Pad_ChargeBack"); }
	}
}
