/// <summary>
/// The special colour of a monster's head name (none keeps the ordinary one).
/// </summary>
public enum SpecialNameColorType
{
	none,
	yellow,
	blue
}
