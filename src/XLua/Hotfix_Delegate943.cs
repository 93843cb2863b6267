/*
 * Hotfix delegate that takes one object and returns a charge_first.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate charge_first __Gen_Hotfix_Delegate943(object p0);

}
