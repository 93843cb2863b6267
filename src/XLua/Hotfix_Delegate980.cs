/*
 * Hotfix delegate that takes one object and returns a Dictionary from int to msg_lvls_info.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate Dictionary<int, msg_lvls_info> __Gen_Hotfix_Delegate980(object p0);

}
