/*
 * Serializable record of a cfg_general_awd list, starting empty, and the ints retper and day.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_dayret
{
	public List<cfg_general_awd> awd = new List<cfg_general_awd>();
	public int retper;
	public int day;
}
