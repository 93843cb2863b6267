/*
 * Pairs an int carr with a list of cfg_client_general_camp entries, which starts empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_mainuiTZBtnTips
{
    public int carr;
    public List<cfg_client_general_camp> camp;
    public cfg_client_general_mainuiTZBtnTips()
    {
        camp = new List<cfg_client_general_camp>();
    }
}
