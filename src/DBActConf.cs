/*
 * Plain data record of activity configuration entries, marked Hotfix so XLua can patch its methods
 * from Lua.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
public class DBActConf {

	public cfg_tmchk tmchk;
	public int fin_get_awd;
	public cfg_general_awdact_target_dict target;
	public cfg_general_target_dict target1;
	public List<cfg_general_finawds> finawds;
	public List<cfg_general_encourage_awd> encourage_awd;
}
