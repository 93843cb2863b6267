/*
 * Two int fields with no constructor, so maxbuy_once and remindTime both default to 0.
 */
using System;


[Serializable]
public class cfg_client_general_lvl_add_time
{
    public int maxbuy_once;
    //提醒续费时间
    public int remindTime;
}
