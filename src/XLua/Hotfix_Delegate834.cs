/*
 * Parameterless hotfix delegate that returns a DLManager.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate DLManager __Gen_Hotfix_Delegate834();

}
