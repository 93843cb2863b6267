/*
 * Serializable wrapper holding a single int value in its data field.
 */
using System;

[Serializable]
public class cfg_int
{
	public int data;
}
