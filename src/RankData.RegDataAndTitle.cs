/*
 * Plain data holders for rank registration entries and rank column titles, each with public
 * fields.
 */
using UnityEngine;
using Cross;


public class rank_reg_data
{
    public uint type;
    public string[] attrNames;
    public int mode = -9999999;
    public uint rnkvIndex;
}

public class rank_title
{
    public string                   attrName;
    public _titleIndexDataObj       titleFuncAttr;
    public _rankIndexDataObj        valueFuncAttr;
}
