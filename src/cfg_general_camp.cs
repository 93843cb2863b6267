/*
 * Serializable record whose only field is the int id, defaulting to zero.
 */
using System;

[Serializable]
public class cfg_general_camp
{
	public int id;
}
