/*
 * One entry with a type string, an int compt, three lists (attchk, qual, tmchk) and a fun string.
 * The constructor gives every string and list a non-null empty value.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_a
{
    public string type;
    public int compt;
    public List<cfg_attchk_base_ex> attchk;
    public List<cfg_client_general_qual> qual;
    public List<cfg_tmchk> tmchk;
    public string fun;
    public cfg_client_general_a()
    {
        type = string.Empty;
        attchk = new List<cfg_attchk_base_ex>();
        qual = new List<cfg_client_general_qual>();
        tmchk = new List<cfg_tmchk>();
        fun = string.Empty;
    }
}
