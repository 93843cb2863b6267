/*
 * Serializable wrapper holding a single bool value in its data field.
 */
using System;

[Serializable]
public class cfg_bool
{
	public bool data;
}
