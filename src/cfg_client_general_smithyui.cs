/*
 * Describes one smithy page: open-condition groups of attribute checks, a list of tp entries, and
 * other inlay item types.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_general_smithyui
{
    /// <summary>
    /// 界面
    /// </summary>
    public int page;
    public List<cfg_client_general_openchk> openchk = new List<cfg_client_general_openchk>();
    public List<cfg_client_general_tp> tp = new List<cfg_client_general_tp>();
    /// <summary>
    /// Created with the page, so other and its item list exist on a new instance even when
    /// unconfigured.
    /// </summary>
    public cfg_client_general_other other = new cfg_client_general_other();
}

[Serializable]
public class cfg_client_general_openchk
{
    public List<cfg_client_general_attchk> attchk = new List<cfg_client_general_attchk>();
}

[Serializable]
public class cfg_client_general_other
{
    /// <summary>
    /// 镶嵌其他道具类型
    /// </summary>
    public List<cfg_client_general_item> item = new List<cfg_client_general_item>();
}
