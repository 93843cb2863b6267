/*
 * Hotfix delegate that takes an object and a uint and returns a List of uint.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<uint> __Gen_Hotfix_Delegate994(object p0, uint p1);

}
