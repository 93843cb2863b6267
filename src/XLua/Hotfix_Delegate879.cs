/*
 * Parameterless hotfix delegate that returns a Pad_Vip.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_Vip __Gen_Hotfix_Delegate879();

}
