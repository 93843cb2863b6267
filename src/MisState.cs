/// <summary>
/// A mission's state at an NPC: taken (agreed) or complete.
/// </summary>
public enum MisState
{
	Argee = 2,
	Complete = 3
}
