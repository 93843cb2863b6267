/*
 * One entry with int sort, id and mode fields, a type string, two imgword strings and a tmchk
 * list. All strings and the list start empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_actShopingConf
{
    public int sort;
    public int id;
    public int mode;
    public string type;
    public string imgword_0;
    public string imgword_1;
    public List<cfg_tmchk> tmchk;
    public cfg_client_general_actShopingConf()
    {
        type = string.Empty;
        imgword_0 = string.Empty;
        imgword_1 = string.Empty;
        tmchk = new List<cfg_tmchk>();
    }
}
