/*
 * Hotfix delegate that takes one object and returns a List of RoleInfo.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<RoleInfo> __Gen_Hotfix_Delegate955(object p0);

}
