using System.Collections.Generic;

/// <summary>
/// One rank of the nobility (wuxun) or one pet level as the screens list it: the rank's number and
/// stars, what it needs (player level, nobility points), its attributes and the next rank's, and
/// their combat power.
/// </summary>
public class Nobdata
{
	public int index;
	public int lvl;
	public int star;
	public int needlvl;
	public int nobpt;
	public int Combpt;
	public List<ArrDescr> atts;
	public List<ArrDescr> nextatts;
}
