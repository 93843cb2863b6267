/*
 * Serializable record of two int fields, hexpt and lvl.
 */
using System;

[Serializable]
public class cfg_general_hlvl
{
	public int hexpt;
	public int lvl;
}
