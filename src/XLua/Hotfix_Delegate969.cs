/*
 * Hotfix delegate that takes one object and returns a List of dropItem.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<dropItem> __Gen_Hotfix_Delegate969(object p0);

}
