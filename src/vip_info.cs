using System.Collections.Generic;

/// <summary>
/// The vip level and the vip awards fetched (s2c_get_vip_res).
/// </summary>
public class vip_info
{
	public int vip = -9999999;
	public List<fbvip_awd> fbvip_awd;
}
