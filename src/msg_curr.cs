/*
 * Holds an id and a tar list of msg_tar entries, null until assigned.
 */
using System.Collections.Generic;


public class msg_curr
{
	public uint id;
	public List<msg_tar> tar;
}
