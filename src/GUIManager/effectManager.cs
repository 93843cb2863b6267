public partial class GUIManager
{
	/// <summary>
	/// Keyed "EffectManager", loaded from the UI bundles like a screen; null while loading.
	/// </summary>
	public static EffectManager effectManager
	{
		get { return Screen<EffectManager>("EffectManager"); }
	}
}
