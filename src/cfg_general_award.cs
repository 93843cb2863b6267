/*
 * Serializable record of an int list samecard, starting empty, and the int batpt.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_award
{
	public List<int> samecard = new List<int>();
	public int batpt;
}
