/*
 * Serializable record of the int line and a cfg_general_line_lvl list that starts empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_edu_line
{
	public List<cfg_general_line_lvl> line_lvl = new List<cfg_general_line_lvl>();
	public int line;
}
