/*
 * Parameterless hotfix delegate that returns an OnlineShop.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate OnlineShop __Gen_Hotfix_Delegate864();

}
