/*
 * Parameterless hotfix delegate that returns a ForgePanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate ForgePanel __Gen_Hotfix_Delegate852();

}
