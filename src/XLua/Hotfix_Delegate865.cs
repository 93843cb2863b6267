/*
 * Parameterless hotfix delegate that returns a HeadsDisplay.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate HeadsDisplay __Gen_Hotfix_Delegate865();

}
