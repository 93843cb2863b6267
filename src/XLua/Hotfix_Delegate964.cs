/*
 * Hotfix delegate that takes one object and returns a List of education.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<education> __Gen_Hotfix_Delegate964(object p0);

}
