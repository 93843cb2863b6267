/*
 * Serializable record of ints, the int lists pos and tpids, and a name that starts as String.Empty
 * rather than null.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_eqpchk
{
	public String name = String.Empty;
	public int cnt;
	public List<int> pos = new List<int>();
	public int flvl;
	public List<int> tpids = new List<int>();
	public int qual;
}
