/*
 * Parameterless hotfix delegate that returns a PlayerShopPanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate PlayerShopPanel __Gen_Hotfix_Delegate853();

}
