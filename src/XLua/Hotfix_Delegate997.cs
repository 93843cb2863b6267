/*
 * Hotfix delegate that takes one object and returns a List of kmtrigs.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<kmtrigs> __Gen_Hotfix_Delegate997(object p0);

}
