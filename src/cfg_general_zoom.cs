/*
 * Serializable record of the ints min, max and id plus one cfg_general_cost instance created at
 * construction.
 */
using System;

[Serializable]
public class cfg_general_zoom
{
	public int min;
	public int max;
	public int id;
	public cfg_general_cost cost = new cfg_general_cost();
}
