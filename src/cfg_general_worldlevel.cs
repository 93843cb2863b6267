/*
 * Serializable record of four int fields: exp, id, gld and nobpt.
 */
using System;

[Serializable]
public class cfg_general_worldlevel
{
	public int exp;
	public int id;
	public int gld;
	public int nobpt;
}
