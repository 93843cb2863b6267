/*
 * Serializable wrapper holding a single float value in its data field.
 */
using System;


[Serializable]
public class cfg_float
{
	public float data;
}
