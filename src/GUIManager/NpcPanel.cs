public partial class GUIManager
{
	/// <summary>
	/// Keyed "Pad_Npc", typed pad_npc, also OpenWindow's NPCPanel screen; null while loading.
	/// </summary>
	public static pad_npc NpcPanel
	{
		get { return Screen<pad_npc>("Pad_Npc"); }
	}
}
