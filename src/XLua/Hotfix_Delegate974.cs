/*
 * Hotfix delegate that takes one object and returns a List of kf_info.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<kf_info> __Gen_Hotfix_Delegate974(object p0);

}
