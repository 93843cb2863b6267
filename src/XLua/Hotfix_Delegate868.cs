/*
 * Parameterless hotfix delegate that returns a RoleInfoScript.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate RoleInfoScript __Gen_Hotfix_Delegate868();

}
