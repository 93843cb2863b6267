/*
 * Serializable wrapper holding a single uint value in its data field.
 */
using System;

[Serializable]
public class cfg_uint
{
	public uint data;
}
