/*
 * Hotfix delegate that takes one object and returns a List of RemberMessage.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<RemberMessage> __Gen_Hotfix_Delegate953(object p0);

}
