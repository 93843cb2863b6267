/*
 * Serializable wrapper around one cfg_general_office_dict, created at construction.
 */
using System;

[Serializable]
public class cfg_general_clter_office_awd
{
	public cfg_general_office_dict office = new cfg_general_office_dict();
}
