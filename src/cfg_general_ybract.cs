/*
 * Holds the id, minyb and maxrec ints, encourage_awd and finawds lists, and a cfg_tmchk; the
 * constructor creates both lists and tmchk, so none is null on a new instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_ybract
{
	public List<cfg_general_encourage_awd> encourage_awd;
	public List<cfg_general_finawds> finawds;
	public int maxrec;
	public int id;
	public int minyb;
	public cfg_tmchk tmchk;

	public cfg_general_ybract()
	{
		encourage_awd = new List<cfg_general_encourage_awd>();
		finawds = new List<cfg_general_finawds>();
		tmchk = new cfg_tmchk();
	}
}
