/*
 * Interns strings into a list and uses each string's 1-based position as its hash, so 0 means
 * unknown. StringToHash adds a missing string, PeekHash only looks it up, and HashToString maps a
 * hash back to its string.
 */
using System;
using System.Collections.Generic;


[Serializable]
public class cfg_string_hash_mgr
{
	//str hash
	public List<string> StrList = new List<string>();

	public int StringToHash(string s)
	{

		int index = StrList.IndexOf(s);
		if (index >= 0)
		{
			return index + 1;
		}
        else
        {
			StrList.Add(s);
			return StrList.Count;
        }
	}

	public int PeekHash(string s)
	{
		int index = StrList.IndexOf(s);
		if (index >= 0)
		{
			return index + 1;
		}

		return 0;
	}

	public string HashToString(int h)
	{
		// E.g. hash 1 maps to StrList[0]; 0 or any value beyond Count returns an empty string.
		h -= 1;
		if (h < 0 || h >= StrList.Count)
		{
			return string.Empty;
		}

		return StrList[h];
	}
}
