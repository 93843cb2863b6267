/// <summary>
/// What a number over a head shows, each with its own cached digit glyphs: a monster's or the
/// player's lost blood, experience and coins, life regained, the shield's absorbed damage, and the
/// bitmap words.
/// </summary>
public enum HeadWordsUsage
{
	MosnterDropBlooad,
	PlayerDropBlood,
	Experience,
	Life,
	ShellReduceDamage,
	BitMapWords
}
