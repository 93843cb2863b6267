/*
 * Hotfix delegate that takes one object and returns a cfg_level_cltwar.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate cfg_level_cltwar __Gen_Hotfix_Delegate986(object p0);

}
