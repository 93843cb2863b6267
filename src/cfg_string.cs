/*
 * Serializable wrapper holding a string that starts empty rather than null.
 */
using System;

[Serializable]
public class cfg_string
{
	public string data = string.Empty;
}
