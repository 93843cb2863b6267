/*
 * Defines serializable lists of VIP entries, each holding a lvl and an icon string, together with
 * a list that reuses cfg_client_general_itm. Constructors create the lists empty and set strings
 * to string.Empty.
 */
using System.Collections.Generic;

[System.Serializable]
public class cfg_client_general_vipState
{
// VIP商城打折标志
    public List<cfg_client_general_vip> vip ;//m
    public cfg_client_general_vipState()
    {
        vip = new List<cfg_client_general_vip>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_vip
{
    public int lvl ;//1
    public string icon ;//s
    public cfg_client_general_vip()
    {
        icon = string.Empty ;    
    }
}

[System.Serializable]
public class cfg_client_general_vipNeedItm
{
// VIP可领取物品配置
    public List<cfg_client_general_itm> itm ;//m
    public cfg_client_general_vipNeedItm()
    {
            this.itm = new List<cfg_client_general_itm>() ;
    }
}
