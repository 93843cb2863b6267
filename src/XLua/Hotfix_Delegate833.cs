/*
 * Parameterless hotfix delegate that returns a CharbuilderManager.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate CharbuilderManager __Gen_Hotfix_Delegate833();

}
