/*
 * Groups an activity award id with its list of tar entries.
 */
using System.Collections.Generic;

public class awdacts
{
	public uint id;
	public List<tar> tar;
}
