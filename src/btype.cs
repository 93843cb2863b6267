/// <summary>
/// The list a buddy is taken from when added as a friend: every caller that adds a friend moves
/// the player from list 3 (the blacklist).
/// </summary>
public enum btype
{
	add = 3
}
