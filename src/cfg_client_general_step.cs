/*
 * Serializable record pairing an integer id with a list of cfg_attchk_base entries.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_step
{
	public int id;
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
}
