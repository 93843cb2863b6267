/*
 * Serializable wrapper around one int-keyed cfg_general_line_dict, created at construction.
 */
using System;

[Serializable]
public class cfg_general_iron_shield
{
	public cfg_general_line_dict line = new cfg_general_line_dict();
}
