/*
 * Serializable record pairing an idx with a grade.
 */
using System;

[Serializable]
public class cfg_client_item_show_stn
{
	public int idx;
	public int grade;
}
