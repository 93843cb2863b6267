/*
 * Hotfix delegate that takes two objects and returns an act_tm_str.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate act_tm_str __Gen_Hotfix_Delegate924(object p0, object p1);

}
