/*
 * Parameterless hotfix delegate that returns a TeamScript.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate TeamScript __Gen_Hotfix_Delegate870();

}
